using System.Linq;
using System.Xml.Linq;
using ClickToCall.Forms.Model;

namespace ClickToCall.Forms.Mapper
{
    public class CallMapper
    {
        /// <summary>
        /// Reads rootTag/head first and uses rootTag/body only when head's status is not "0".
        /// </summary>
        public Call GetCallStatus(string xml)
        {
            if (!xml.Contains("body") && !xml.Contains("head")) return null;
            // The document is parsed twice, once for head and once for body.
            var xmlHead = XDocument.Parse(xml).Descendants("rootTag").Elements("head").FirstOrDefault();
            var xmlBody = XDocument.Parse(xml).Descendants("rootTag").Elements("body").FirstOrDefault();

            var statusElement = xmlHead?.Element("status");
            var errorNumberElement = xmlHead?.Element("error_number");
            var errorMessageElement = xmlHead?.Element("error_message");

            var statusElement2 = xmlBody?.Element("status");
            var errorNumberElement2 = xmlBody?.Element("error_number");
            var errorMessageElement2 = xmlBody?.Element("error_message");

            // Null only when both head and body lack one of status, error_number or error_message.
            return (statusElement == null || errorNumberElement == null || errorMessageElement == null) &&
                   (statusElement2 == null || errorNumberElement2 == null || errorMessageElement2 == null)
                ? null
                : new Call
                {
                    Status = int.Parse(statusElement?.Value == "0" ? statusElement.Value : statusElement2?.Value ?? "0"),
                    ErrorMessage = statusElement?.Value == "0" ? errorMessageElement?.Value ?? "" : errorMessageElement2?.Value ?? "",
                    ErrorNumber = statusElement?.Value == "0" ? errorNumberElement?.Value ?? "" : errorNumberElement2?.Value ?? "",
                };
        }
    }
}
