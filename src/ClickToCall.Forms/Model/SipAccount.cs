/*
 * SIP account from the API list. DisplayName gives, for example, "Desk (1234)", with empty parts
 * where values are null.
 */
namespace ClickToCall.Forms.Model
{
    public class SipAccount
    {
        public string UserName { get; set; }
        public string Name { get; set; }

        public string DisplayName => $"{Name ?? ""} ({UserName ?? ""})";
    }
}
