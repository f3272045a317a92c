/*
 * Fixed supplier name, used as the folder for settings and log files, plus a branding flag.
 */
namespace ClickToCall.Forms.Configuration
{
	public static class SupplierConfig
	{
		public static string Name => "ClickToDial";
		public static bool Branded => false;
	}
}
