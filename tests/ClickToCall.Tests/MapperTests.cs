/*
 * Checks how CallMapper and SipAccountMapper read the API's XML replies. Reply gives the head and
 * the body different error numbers and messages, so each assertion shows which part was read.
 */
using ClickToCall.Forms.Mapper;
using Xunit;

namespace ClickToCall.Tests
{
    public class MapperTests
    {
        private static string Reply(string headStatus, string bodyStatus) =>
            $"<rootTag><head><status>{headStatus}</status><error_number>7</error_number><error_message>head</error_message></head>" +
            $"<body><status>{bodyStatus}</status><error_number>0</error_number><error_message>body</error_message></body></rootTag>";

        [Fact]
        public void HeadStatusZeroGivesTheHeadsError()
        {
            var call = new CallMapper().GetCallStatus(Reply("0", "1"));

            // A head status of 0 makes the mapper take the head's error number and message and
            // ignore the body.
            Assert.Equal((0, "7", "head"), (call.Status, call.ErrorNumber, call.ErrorMessage));
        }

        [Fact]
        public void OtherHeadStatusGivesTheBodysResult()
        {
            var call = new CallMapper().GetCallStatus(Reply("1", "1"));

            // With any other head status, the status, number and message all come from the body.
            Assert.Equal((1, "0", "body"), (call.Status, call.ErrorNumber, call.ErrorMessage));
        }

        [Fact]
        public void ReplyWithoutHeadOrBody()
        {
            // A reply with no head gives null, and so does a non-zero head status with no body to
            // read.
            Assert.Null(new CallMapper().GetCallStatus("<rootTag><error>down</error></rootTag>"));
            Assert.Null(new CallMapper().GetCallStatus("<rootTag><head><status>1</status></head></rootTag>"));
            // A head status of 0 needs no body, because the head's error is returned.
            var call = new CallMapper().GetCallStatus("<rootTag><head><status>0</status><error_number>7</error_number><error_message>head</error_message></head></rootTag>");
            Assert.Equal((0, "7", "head"), (call.Status, call.ErrorNumber, call.ErrorMessage));
        }

        [Fact]
        public void NoSipUserNameGivesAnEmptyList()
        {
            // A reply with no SIP user names gives an empty list rather than null.
            Assert.Empty(new SipAccountMapper().GetSipAccounts("<rootTag><head><status>0</status></head></rootTag>"));
        }

        [Fact]
        public void ChildMissingAFieldGivesANullEntry()
        {
            var accounts = new SipAccountMapper().GetSipAccounts(
                "<rootTag><a><SIPusername>1-10</SIPusername><logname>Office</logname></a><a><SIPusername>1-11</SIPusername></a></rootTag>");

            // Each account element counts: the one without a logname still takes a place in the
            // list, but as null.
            Assert.Equal(2, accounts.Count);
            Assert.Equal(("1-10", "Office"), (accounts[0].UserName, accounts[0].Name));
            Assert.Null(accounts[1]);
        }
    }
}
