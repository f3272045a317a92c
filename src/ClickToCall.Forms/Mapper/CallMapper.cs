/*
 * Maps the API's XML reply to a call request onto a Call, taking the status and error fields from
 * the head or the body under rootTag.
 */
using System.Linq;
using System.Xml.Linq;
using ClickToCall.Forms.Model;

namespace ClickToCall.Forms.Mapper
{
    public class CallMapper
    {
        public Call GetCallStatus(string xml)
        {
            // Returns null only when neither word appears anywhere. Other text goes on to
            // XDocument.Parse, which throws on malformed XML.
            if (!xml.Contains("body") && !xml.Contains("head")) return null;
            // Only the first head and the first body under rootTag elements are read.
            var xmlHead = XDocument.Parse(xml).Descendants("rootTag").Elements("head").FirstOrDefault();
            var xmlBody = XDocument.Parse(xml).Descendants("rootTag").Elements("body").FirstOrDefault();

            var headStatusElement = xmlHead?.Element("status");
            var headErrorNumberElement = xmlHead?.Element("error_number");
            var headErrorMessageElement = xmlHead?.Element("error_message");

            var bodyStatusElement = xmlBody?.Element("status");
            var bodyErrorNumberElement = xmlBody?.Element("error_number");
            var bodyErrorMessageElement = xmlBody?.Element("error_message");

            // Null only when neither head nor body has all three fields. A head status of "0"
            // selects the head's fields; otherwise the body's are used. So head "1" with body "3"
            // gives Status 3 and the body's errors. Head "1" with no body gives Status 0 and empty
            // errors. A non-numeric status makes int.Parse throw.
            return (headStatusElement == null || headErrorNumberElement == null || headErrorMessageElement == null) &&
                   (bodyStatusElement == null || bodyErrorNumberElement == null || bodyErrorMessageElement == null)
                ? null
                : new Call
                {
                    Status = int.Parse(headStatusElement?.Value == "0" ? headStatusElement.Value : bodyStatusElement?.Value ?? "0"),
                    ErrorMessage = headStatusElement?.Value == "0" ? headErrorMessageElement?.Value ?? "" : bodyErrorMessageElement?.Value ?? "",
                    ErrorNumber = headStatusElement?.Value == "0" ? headErrorNumberElement?.Value ?? "" : bodyErrorNumberElement?.Value ?? "",
                };
        }
    }
}
