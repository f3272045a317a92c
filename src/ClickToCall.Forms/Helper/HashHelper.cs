/*
 * Produces the lowercase hex digests that API requests carry: a password digest and an HMAC
 * signature over the request parameters.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ClickToCall.Forms.Helper
{
	public static class HashHelper
	{
		/// <summary>
		/// MD5 of the UTF-8 password is written as 32 lowercase hex characters, and that text is
		/// hashed again with SHA-256, giving 64 lowercase hex characters.
		/// </summary>
		public static string GetHash(string password)
		{
			using (var md5 = MD5.Create())
			{
				var md5Bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(password));
				var md5Hash = string.Concat(md5Bytes.Select(x => x.ToString("X2"))).ToLower();

				using (var sha256 = SHA256.Create())
				{
					var bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(md5Hash));
					return string.Concat(bytes.Select(x => x.ToString("X2"))).ToLower();
				}
			}
		}

		public static string GetHash(string apiId, string customerNumber, string password, string sipAccount, string phoneNumber, string timeStamp, string privateKey)
		{
			// The labels and their order make up the signed text, so both must match what the
			// server rebuilds from the query string.
			var encodedToken = $"apiID{apiId}knummer{customerNumber}pwd{password}sipacc{sipAccount}telnr{phoneNumber}fxmlts{timeStamp}";

			// Keyed with the plugin key; the result is 64 lowercase hex characters.
			using (var hmacSha256 = new HMACSHA256(Encoding.UTF8.GetBytes(privateKey)))
			{
				var bytes = hmacSha256.ComputeHash(Encoding.UTF8.GetBytes(encodedToken));
				return string.Concat(bytes.Select(x => x.ToString("X2"))).ToLower();
			}
		}
	}
}
