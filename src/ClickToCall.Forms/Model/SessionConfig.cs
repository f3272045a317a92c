/*
 * Account settings needed for API requests, loaded and saved by Config, with a check that the
 * required values are filled in.
 */
namespace ClickToCall.Forms.Model
{
    public class SessionConfig
    {
        public string PluginId { get; set; }
        public string PluginKey { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerPassword { get; set; }
        public string SipAccount { get; set; }
        public string HotKey { get; set; }

        /// <summary>
        /// HotKey is not required. A value made only of spaces counts as missing.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return !string.IsNullOrWhiteSpace(this.PluginId) && 
                       !string.IsNullOrWhiteSpace(this.PluginKey) && 
                       !string.IsNullOrWhiteSpace(this.CustomerNumber) && 
                       !string.IsNullOrWhiteSpace(this.CustomerPassword) && 
                       !string.IsNullOrWhiteSpace(this.SipAccount);
            }
        }
    }
}
