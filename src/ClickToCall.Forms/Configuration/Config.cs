/*
 * Stores one account's session settings as XML in a folder named after the supplier under the
 * user's application-data folder, with a separate file used when isWinForms is true. LoadSettings
 * reads the first Account element into a SessionConfig, and creates an empty file when the file is
 * missing or cannot be read. SaveSettings rewrites the file only if it already exists, so a
 * LoadSettings call has to create it before the first save is written. The customer password is
 * DPAPI-protected on save and unprotected on load. Load and create failures are reported through
 * ConfigException instead of being thrown.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ClickToCall.Forms.Model;
using System.Xml.Linq;

namespace ClickToCall.Forms.Configuration
{
	public class Config
    {
		/// <summary>
		/// Raised with only the exception message; nothing is raised when no handler is attached.
		/// </summary>
		public event ConfigExceptionEventHandler ConfigException;

		private readonly string _xmlDocumentPath = $@"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\{SupplierConfig.Name}\settings.xml";
		private readonly string _xmlDocumentPathWinForms = $@"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\{SupplierConfig.Name}\settings-windows.xml";
		/// <summary>
		/// Writes a document with an empty Accounts root. Any existing file at the chosen path is
		/// replaced.
		/// </summary>
		private void Create(bool isWinForms)
		{
			try
			{
				var fileInfo = new FileInfo(isWinForms ? _xmlDocumentPathWinForms : _xmlDocumentPath);
				if (fileInfo.DirectoryName != null) Directory.CreateDirectory(fileInfo.DirectoryName);
				// File.Create truncates an existing file, and its stream is closed so that Save
				// can reopen the same path.
				var fileStream = File.Create(isWinForms ? _xmlDocumentPathWinForms : _xmlDocumentPath);
				fileStream.Close();
				var xDocument = new XDocument(
					new XElement("Accounts")
				);
				xDocument.Save(isWinForms ? _xmlDocumentPathWinForms : _xmlDocumentPath);
			}
			catch (Exception e)
			{
				OnConfigException(e.Message);
			}
		}

		/// <summary>
		/// Returns null in three cases: the file is missing (it is then created), loading fails
		/// (the file is then recreated empty, which discards what it held), or no Account element
		/// exists. Any child element that is missing becomes "".
		/// </summary>
		public SessionConfig LoadSettings(bool isWinForms = false)
		{
			if (File.Exists(isWinForms ? _xmlDocumentPathWinForms : _xmlDocumentPath))
			{
				try
				{
					var xDocument = XDocument.Load(isWinForms ? _xmlDocumentPathWinForms : _xmlDocumentPath);
					return xDocument.Descendants("Account").Select(account => new SessionConfig
					{
						PluginId = account.Elements("PluginId").Any() ? account.Element("PluginId")?.Value : "",
						PluginKey = account.Elements("PluginKey").Any() ? account.Element("PluginKey")?.Value : "",
						CustomerNumber = account.Elements("CustomerNumber").Any() ? account.Element("CustomerNumber")?.Value : "",
						CustomerPassword = account.Elements("CustomerPassword").Any() ? Unprotect(account.Element("CustomerPassword")?.Value) : "",
						SipAccount = account.Elements("SipAccount").Any() ? account.Element("SipAccount")?.Value : "",
						HotKey = account.Elements("HotKey").Any() ? account.Element("HotKey")?.Value : ""
					}).FirstOrDefault();
				}
				catch (Exception e)
				{
					OnConfigException(e.Message);
					// Overwrites the unreadable file with an empty Accounts document, so the next
					// load returns null.
					Create(isWinForms);
				}
			}
			else
			{
				Create(isWinForms);
			}

			return null;
		}

		/// <summary>
		/// Does nothing when the file is absent. Exceptions here are not caught, so a null
		/// CustomerPassword, for example, makes the encoding step throw to the caller.
		/// </summary>
		public void SaveSettings(SessionConfig sessionConfig, bool isWinForms = false)
		{
			if (!File.Exists(isWinForms ? _xmlDocumentPathWinForms : _xmlDocumentPath)) return;

			// Always writes exactly one Account, replacing every account the file held before.
			var xDocument = new XDocument();
			var accounts = new XElement("Accounts");
			var account = new XElement("Account");
			account.Add(new XElement("PluginId", sessionConfig.PluginId));
			account.Add(new XElement("PluginKey", sessionConfig.PluginKey));
			account.Add(new XElement("CustomerNumber", sessionConfig.CustomerNumber));
			// The password is stored encrypted for the current Windows user (DPAPI), as Base64.
			account.Add(new XElement("CustomerPassword", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(sessionConfig.CustomerPassword), null, DataProtectionScope.CurrentUser))));
			account.Add(new XElement("SipAccount", sessionConfig.SipAccount));
			account.Add(new XElement("HotKey", sessionConfig.HotKey));
			accounts.Add(account);
			xDocument.Add(accounts);
			xDocument.Save(isWinForms ? _xmlDocumentPathWinForms : _xmlDocumentPath);
		}

		/// <summary>
		/// Decrypts a password written by SaveSettings; a file saved before the password was
		/// encrypted holds it as plain text, which is returned as it is.
		/// </summary>
		private static string Unprotect(string password)
		{
			try
			{
				// Plain text that is not valid Base64 throws FormatException. Valid Base64 that is
				// not a DPAPI blob for this user throws CryptographicException. Both fall back to
				// the raw value.
				return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(password), null, DataProtectionScope.CurrentUser));
			}
			catch (Exception e) when (e is FormatException || e is CryptographicException)
			{
				return password;
			}
		}

		/// <summary>
		/// Virtual, so a subclass can intercept the messages before they reach subscribers.
		/// </summary>
		protected virtual void OnConfigException(string message)
		{
			ConfigException?.Invoke(this, message);
		}
	}

	/// <summary>
	/// Carries the message text only, not the exception object.
	/// </summary>
	public delegate void ConfigExceptionEventHandler(object sender, string message);
}
