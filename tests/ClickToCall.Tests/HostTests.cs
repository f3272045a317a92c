/*
 * Drives the add-in from the outside: each test builds an Outlook from an XML mailbox, loads the
 * add-in for one ribbon and then checks either the ribbon's components or the call window that its
 * button opens. xUnit creates a new instance of the class for each test, so the constructor's
 * reset runs before every test. ClickCallContact needs the click to leave exactly one call window
 * open.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AddinExpress.MSO;
using ClickToCall.Forms;
using OutlookHost;
using Xunit;

namespace ClickToCall.Tests
{
    public class HostTests
    {
        public HostTests()
        {
            // Disposes windows left by the previous test, so the Single in ClickCallContact sees
            // only the window this test opens.
            TestHost.Reset();
        }

        /// <summary>
        /// Loads the add-in into an Outlook built from the mailbox, as the example host does, and clicks its
        /// first Call Contact button.
        /// </summary>
        private static FrmCall ClickCallContact(string mailbox, string ribbonId)
        {
            var outlook = Program.LoadOutlook(XElement.Parse(mailbox));
            var module = Program.LoadAddin(outlook, ribbonId);
            // Only the buttons shown for this ribbon are considered, and the first of them is
            // clicked with a context built for the same ribbon.
            Program.Shown(module.GetContainer().Components.OfType<ADXRibbonButton>(), ribbonId).First().PerformClick(Program.Context(outlook, ribbonId));
            // Single throws if the click opened no call window or more than one.
            return Application.OpenForms.OfType<FrmCall>().Single();
        }

        [Fact]
        public void CallContactOffersTheSelectedContactsNumbers()
        {
            var frmCall = ClickCallContact(@"<Mailbox Folder='Contacts'>
                <ContactItem FullName='Max' HomeTelephoneNumber='030 998877' />
                <ContactItem Selected='true' FullName='Erika' BusinessTelephoneNumber='030 1234567' MobileTelephoneNumber='0170 7654321' />
            </Mailbox>", Program.ExplorerRibbon);

            Assert.Equal("Erika", TestHost.Find<Label>(frmCall, "lblContact").Text);
            // Only the selected contact counts: Max's home number is absent, and Erika's business
            // number comes before her mobile number.
            Assert.Equal(new object[] { "030 1234567", "0170 7654321" }, TestHost.Find<ComboBox>(frmCall, "cmbNumber").Items.Cast<object>());
        }

        [Theory]
        [InlineData(Program.ExplorerRibbon)]
        [InlineData(Program.MailReadRibbon)]
        public void CallContactOffersTheNumberSelectedInAMail(string ribbonId)
        {
            // The unselected mail also has selected text, so the result shows that only the
            // selected mail is read.
            var frmCall = ClickCallContact(@"<Mailbox Folder='Inbox'>
                <MailItem SenderName='Other' SelectedText='0' />
                <MailItem Selected='true' SenderName='Erika' SenderEmailAddress='erika@example.com' SelectedText='+49 (30) 123-45' />
            </Mailbox>", ribbonId);

            Assert.Equal("Erika", TestHost.Find<Label>(frmCall, "lblContact").Text);
            // '+49 (30) 123-45' arrives as 493012345, with the plus sign, spaces, parentheses and
            // hyphens removed.
            Assert.Equal("493012345", TestHost.Find<ComboBox>(frmCall, "cmbNumber").Text);
        }

        [Theory]
        [InlineData(Program.ExplorerRibbon, "TabMail")]
        [InlineData(Program.MailReadRibbon, "TabReadMessage")]
        public void RibbonBeforeCreatePlacesTheTab(string ribbonId, string idMso)
        {
            // An empty mailbox is enough because only the ribbon's layout is checked and nothing
            // is clicked.
            var module = Program.LoadAddin(Program.LoadOutlook(new XElement("Mailbox")), ribbonId);

            var tab = Program.Shown(module.GetContainer().Components.OfType<ADXRibbonTab>(), ribbonId).First();
            Assert.Equal(idMso, tab.IdMso);
            // Single also asserts that the tab holds exactly one control.
            Assert.Equal("ClickToDial", tab.Controls.Single().Caption);
        }
    }
}
