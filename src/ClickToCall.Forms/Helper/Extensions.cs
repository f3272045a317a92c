/*
 * Date and phone-number helpers used when building API requests.
 */
using System;
using System.Linq;

namespace ClickToCall.Forms.Helper
{
	public static class Extensions
	{
		public static int ToUnixTimestamp(this DateTime dateTime)
		{
			// Whole seconds since the Unix epoch, with no time-zone conversion of the given value.
			return (int)(dateTime - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		public static string CleanNumber(this string phoneNumber)
		{
		    // Keeps digits only, so "+31 (0)20-123" becomes "31020123".
		    return string.Join("", phoneNumber.Where(char.IsDigit));
		}
    }
}
