/*
 * Calls the HTTP API to list SIP accounts and to start a call. Each request builds a timestamp, a
 * password digest, and an HMAC over the parameters keyed with the plugin key. It sends them as a
 * GET query to the configured base address, then logs the XML reply and maps it. Failures are
 * logged and give null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ClickToCall.Forms.Helper;
using ClickToCall.Forms.Mapper;
using ClickToCall.Forms.Model;

namespace ClickToCall.Forms.Repository
{
	public class ApiRepository : IApiRepository
	{
		/// <summary>
		/// Read from application settings on each use; it must be an absolute URI for new Uri to
		/// accept it.
		/// </summary>
		private static string BaseAddress => Properties.Settings.Default.ApiBaseAddress;
		private readonly SipAccountMapper _sipAccountMapper;
		private readonly CallMapper _callMapper;
		private readonly LogRepository _logRepository;

		/// <summary>
		/// Each instance has its own LogRepository, but all of them append to the same log file.
		/// </summary>
		public ApiRepository()
		{
			_sipAccountMapper = new SipAccountMapper();
			_callMapper = new CallMapper();
			_logRepository = new LogRepository();
		}

		public async Task<IEnumerable<SipAccount>> GetSipAccounts(SessionConfig sessionConfig)
		{
			try
			{
				// The same value goes into the signature and the ts parameter, so the server can
				// recompute the hash.
				var timeStamp = DateTime.Now.ToUnixTimestamp().ToString().Trim();

				var hashedPassword = HashHelper.GetHash(sessionConfig.CustomerPassword.Trim());
				// sipacc and telnr are fixed at "0" for the list request, matching the query
				// string below.
				var hash = HashHelper.GetHash(sessionConfig.PluginId.Trim(), sessionConfig.CustomerNumber.Trim(), hashedPassword.Trim(), "0", "0", timeStamp.Trim(), sessionConfig.PluginKey.Trim());

				_logRepository.LogInformation($"Getting SIP accounts for customer: {sessionConfig.CustomerNumber.Trim()}");
				using (var client = new HttpClient())
				{
					client.BaseAddress = new Uri(BaseAddress);

					// Blocking on .Result waits for the response. A non-success status falls
					// through to null without any log entry.
					var response = client.GetAsync($"api/ouctdpl.php?apiID={sessionConfig.PluginId.Trim()}&knummer={sessionConfig.CustomerNumber.Trim()}&pwd={hashedPassword.Trim()}&sipacc=0&telnr=0&f=xml&pass={hash.Trim()}&ts={timeStamp.Trim()}");
					if (response.Result.IsSuccessStatusCode)
					{
						var itemsXml = await response.Result.Content.ReadAsStringAsync();
						// The whole reply body is written to the log.
						_logRepository.LogInformation(itemsXml);
						return _sipAccountMapper.GetSipAccounts(itemsXml);
					}
				}
			}
			catch (Exception ex)
			{
				// Covers parse errors and null settings fields, since Trim on null throws.
				_logRepository.LogError(ex.Message);
			}


			// Null means failure. An empty list means the reply held no SIPusername, so callers
			// can tell the two apart.
			return null;
		}

		public async Task<Call> InitiateCall(SessionConfig sessionConfig, string phoneNumber)
		{
			// Task.Run moves the blocking .Result wait off the caller's thread, and awaiting it
			// unwraps the inner task.
			return await Task.Run(() => StartCall(sessionConfig, phoneNumber));
		}

		private async Task<Call> StartCall(SessionConfig sessionConfig, string phoneNumber)
		{
			try
			{
				var timeStamp = DateTime.Now.ToUnixTimestamp().ToString();

				var hashedPassword = HashHelper.GetHash(sessionConfig.CustomerPassword.Trim());
				// Here sipacc and telnr carry real values. phoneNumber is only trimmed, so it must
				// already be in the form the server expects.
				var hash = HashHelper.GetHash(sessionConfig.PluginId.Trim(), sessionConfig.CustomerNumber.Trim(), hashedPassword.Trim(), sessionConfig.SipAccount.Trim(), phoneNumber.Trim(), timeStamp.Trim(), sessionConfig.PluginKey.Trim());

				using (var client = new HttpClient())
				{
					client.BaseAddress = new Uri(BaseAddress);

					var response = client.GetAsync($"api/ouctdpl.php?apiID={sessionConfig.PluginId.Trim()}&knummer={sessionConfig.CustomerNumber.Trim()}&pwd={hashedPassword.Trim()}&sipacc={sessionConfig.SipAccount.Trim()}&telnr={phoneNumber.Trim()}&f=xml&pass={hash.Trim()}&ts={timeStamp.Trim()}");

					if (response.Result.IsSuccessStatusCode)
					{
						var itemsXml = await response.Result.Content.ReadAsStringAsync();
						_logRepository?.LogInformation(itemsXml);
						// The mapper can also return null when the reply lacks the status fields.
						return _callMapper.GetCallStatus(itemsXml);
					}
				}
			}
			catch (Exception ex)
			{
				_logRepository?.LogError(ex.Message);
			}

			return null;
		}
	}
}
