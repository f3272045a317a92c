/*
 * Calls the HTTP endpoint at the ApiWinBaseAddress setting for two requests, listing SIP accounts
 * and starting a call, both sent as GET queries to the same script. Each request hashes the
 * password, builds a signature hash over the request fields, a timestamp and the plugin key, and
 * then logs the response body and hands it to a mapper. A non-success status or any exception
 * yields null instead of a result.
 */
using ClickToCall.Forms.Helper;
using ClickToCall.Forms.Mapper;
using ClickToCall.Forms.Model;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ClickToCall.Forms.Repository
{
    public class ApiWinRepository : IApiRepository
    {
        private static string BaseAddress => Properties.Settings.Default.ApiWinBaseAddress;
        private readonly SipAccountMapper _sipAccountMapper;
        private readonly CallMapper _callMapper;
        private readonly LogRepository _logRepository;

        public ApiWinRepository()
        {
            _sipAccountMapper = new SipAccountMapper();
            _callMapper = new CallMapper();
            _logRepository = new LogRepository();
        }

        public async Task<IEnumerable<SipAccount>> GetSipAccounts(SessionConfig sessionConfig)
        {
            try
            {
                // The same timestamp string goes into both the signature and the query, so it is
                // computed once and reused.
                var timeStamp = DateTime.Now.ToUnixTimestamp().ToString().Trim();
                var hashedPassword = HashHelper.GetHash(sessionConfig.CustomerPassword.Trim());
                // The field order matches the query: id, customer number, hashed password, SIP
                // account, phone number, timestamp, and last the plugin key, which is never sent
                // itself. For this request the SIP account and number are "0" in both the hash and
                // the query.
                var hash = HashHelper.GetHash(sessionConfig.PluginId.Trim(), sessionConfig.CustomerNumber.Trim(), hashedPassword.Trim(), "0", "0", timeStamp.Trim(), sessionConfig.PluginKey.Trim());

                _logRepository.LogInformation($"Getting SIP accounts for customer: {sessionConfig.CustomerNumber.Trim()}");

                using (HttpClient client = new HttpClient())
                {
                    client.BaseAddress = new Uri(BaseAddress);

                    var response = client.GetAsync($"api/cltodlapp.php?apiID={sessionConfig.PluginId.Trim()}&knummer={sessionConfig.CustomerNumber.Trim()}&pwd={hashedPassword.Trim()}&sipacc=0&telnr=0&f=xml&pass={hash.Trim()}&ts={timeStamp.Trim()}");

                    // Blocks on the request. A non-success status returns null without reading or
                    // logging the body.
                    if (!response.Result.IsSuccessStatusCode) return null;

                    var itemsXml = await response.Result.Content.ReadAsStringAsync();

                    _logRepository.LogInformation(itemsXml);

                    return _sipAccountMapper.GetSipAccounts(itemsXml);
                }
            }
            catch (Exception ex)
            {
                _logRepository.LogError(ex.Message);
            }

            return null;
        }

        public async Task<Call> InitiateCall(SessionConfig sessionConfig, string phoneNumber)
        {
            // Runs StartCall on a thread-pool thread and awaits its inner task, so the blocking
            // request inside does not hold the caller's thread.
            return await Task.Run(() => StartCall(sessionConfig, phoneNumber));
        }

        private async Task<Call> StartCall(SessionConfig sessionConfig, string phoneNumber)
        {
            try
            {
                var timeStamp = DateTime.Now.ToUnixTimestamp().ToString();
                var hashedPassword = HashHelper.GetHash(sessionConfig.CustomerPassword.Trim());
                // Uses the same signature as the account lookup, but with the real SIP account and
                // phone number in place of the "0" values.
                var hash = HashHelper.GetHash(sessionConfig.PluginId.Trim(), sessionConfig.CustomerNumber.Trim(), hashedPassword.Trim(), sessionConfig.SipAccount.Trim(), phoneNumber.Trim(), timeStamp.Trim(), sessionConfig.PluginKey.Trim());

                using (HttpClient client = new HttpClient())
                {
                    client.BaseAddress = new Uri(BaseAddress);

                    var response = client.GetAsync($"api/cltodlapp.php?apiID={sessionConfig.PluginId.Trim()}&knummer={sessionConfig.CustomerNumber.Trim()}&pwd={hashedPassword.Trim()}&sipacc={sessionConfig.SipAccount.Trim()}&telnr={phoneNumber.Trim()}&f=xml&pass={hash.Trim()}&ts={timeStamp.Trim()}");

                    if (!response.Result.IsSuccessStatusCode) return null;

                    var itemsXml = await response.Result.Content.ReadAsStringAsync();

                    _logRepository?.LogInformation(itemsXml);

                    return _callMapper.GetCallStatus(itemsXml);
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
