/*
 * Contact with a name and up to five phone numbers.
 */
namespace ClickToCall.Forms.Model
{
    public class Contact
    {
        public string Name { get; set; }
        public string BusinessPhoneNumber1 { get; set; }
        public string BusinessPhoneNumber2 { get; set; }
        public string HomePhoneNumber1 { get; set; }
        public string HomePhoneNumber2 { get; set; }
        public string Mobile { get; set; }
        /// <summary>
        /// Shows only the name and the first business number, for example "Sales - 123".
        /// </summary>
        public override string ToString()
        {
            return $"{Name} - {BusinessPhoneNumber1}";
        }
    }
}
