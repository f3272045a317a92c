/*
 * Parses the SIP-account list reply into SipAccount objects, one for each child of a rootTag
 * element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ClickToCall.Forms.Model;

namespace ClickToCall.Forms.Mapper
{
    public class SipAccountMapper
    {
        public List<SipAccount> GetSipAccounts(string xml)
        {
            // A reply without any SIPusername text gives an empty list rather than null.
            if (!xml.Contains("SIPusername")) return new List<SipAccount>();
            var elements = XDocument.Parse(xml).Descendants("rootTag").Elements();

            // A child that lacks SIPusername or logname adds a null entry. Entries are not
            // skipped, so the list length equals the number of children.
            return elements.Select(element =>
            {
                var sipUserName = element.Element("SIPusername");
                var logName = element.Element("logname");
                return sipUserName == null || logName == null
                    ? null
                    : new SipAccount
                    {
                        Name = logName.Value,
                        UserName = sipUserName.Value
                    };
            }).ToList();
        }
    }
}
