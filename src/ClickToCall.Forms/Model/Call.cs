/*
 * Result of a call request: a numeric status plus error number and message text.
 */
namespace ClickToCall.Forms.Model
{
    public class Call
    {
        public int Status { get; set; }
        public string ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }
    }
}
