/*
 * Drives the ClickToCall forms in-process: each test starts from TestHost.Reset, shows a form,
 * finds its controls by name with TestHost.Find and pumps messages with TestHost.Pump until the
 * form's asynchronous work shows. Modal dialogs are captured with TestHost.DialogShownBy and must
 * be disposed once closed.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClickToCall.Forms;
using ClickToCall.Forms.Configuration;
using ClickToCall.Forms.Model;
using ClickToCall.Forms.Repository;
using Xunit;

namespace ClickToCall.Tests
{
    public class FormTests
    {
        public FormTests()
        {
            TestHost.Reset();
        }

        private static FrmCall CallWindow()
        {
            var frmCall = new FrmCall(new Contact { Name = "Erika", BusinessPhoneNumber1 = "+49 30 1234567" });
            frmCall.Show();
            return frmCall;
        }

        private static string CallAndWait(FrmCall frmCall)
        {
            var status = TestHost.Find<Label>(frmCall, "lblStatus");
            TestHost.Find<Button>(frmCall, "btnCall").PerformClick();
            // Waits past any status starting with Calling, so the text returned is the call's
            // outcome rather than the in-progress message.
            TestHost.Pump(() => !status.Text.StartsWith("Calling"));
            return status.Text;
        }

        [Fact]
        public void CallWindowOffersTheContactsNumbersFirstSelected()
        {
            // The blank first business number and the empty fields give no entries, leaving the
            // second business number then the mobile, with the first chosen.
            var frmCall = new FrmCall(new Contact { Name = "Erika", BusinessPhoneNumber1 = " ", BusinessPhoneNumber2 = "030 111", Mobile = "0170 222" });
            frmCall.Show();

            var numbers = TestHost.Find<ComboBox>(frmCall, "cmbNumber");
            Assert.Equal(new object[] { "030 111", "0170 222" }, numbers.Items.Cast<object>());
            Assert.Equal("030 111", numbers.Text);
            Assert.Equal("Erika", TestHost.Find<Label>(frmCall, "lblContact").Text);
        }

        [Fact]
        public void CallEnabledOnlyWhileTheNumberHoldsADigit()
        {
            var frmCall = new FrmCall(null);
            frmCall.Show();
            var numbers = TestHost.Find<ComboBox>(frmCall, "cmbNumber");
            var call = TestHost.Find<Button>(frmCall, "btnCall");

            Assert.False(call.Enabled);
            // One digit is enough to enable Call, even beside letters and signs.
            numbers.Text = "+ab 5";
            Assert.True(call.Enabled);
        }

        [Fact]
        public void CallWithoutSavedSettingsOpensTheSettingsInstead()
        {
            var frmCall = CallWindow();

            // With no settings saved, Call opens the settings dialog instead of calling, and the
            // status stays empty.
            var settings = TestHost.DialogShownBy<FrmSettings>(() => TestHost.Find<Button>(frmCall, "btnCall").PerformClick());

            Assert.True(settings.IsDisposed);
            Assert.Equal("", TestHost.Find<Label>(frmCall, "lblStatus").Text);
        }

        [Fact]
        public void CallWithValidSettingsPlacesTheCall()
        {
            TestHost.Save(TestHost.Customer());

            // The status shows the number reduced to its digits: +49 30 1234567 becomes
            // 49301234567.
            Assert.Equal("Call started to 49301234567.", CallAndWait(CallWindow()));
        }

        [Fact]
        public void CallWithAWrongPluginKeyShowsTheApisError()
        {
            TestHost.Save(TestHost.Customer("wrong-key"));

            // A wrong plugin key fails the API's signature check, and the status shows its error
            // number and message.
            Assert.Equal("Error 3: bad signature", CallAndWait(CallWindow()));
        }

        [Fact]
        public void CallWithNothingListeningShowsItCouldNotBeStarted()
        {
            // Nothing listens at UnusedAddress, so the status gives the generic failure text
            // rather than an API error.
            TestHost.Reset(TestHost.UnusedAddress);
            TestHost.Save(TestHost.Customer());

            Assert.Equal("The call could not be started.", CallAndWait(CallWindow()));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SipAccountsListsTheCustomersAccounts(bool isWinForms)
        {
            var frmSipAccounts = new FrmSipAccounts(TestHost.Customer(), isWinForms);
            frmSipAccounts.Show();

            var accounts = TestHost.Find<ComboBox>(frmSipAccounts, "cmbSipAccount");
            // Each account displays as a name followed by its SIP username in parentheses, and the
            // selection reports that username, e.g. index 1 gives 100200-11.
            Assert.Equal(new[] { "Office (100200-10)", "Reception (100200-11)" }, accounts.Items.Cast<SipAccount>().Select(account => account.DisplayName));
            accounts.SelectedIndex = 1;
            Assert.Equal("100200-11", frmSipAccounts.SelectedSipAccount);
        }

        [Fact]
        public void SipAccountPickerOpenedFromTheSettingsIsDisposedWhenClosed()
        {
            var frmSettings = new FrmSettings(new Config());
            frmSettings.Show();

            var picker = TestHost.DialogShownBy<FrmSipAccounts>(() => TestHost.Find<Button>(frmSettings, "btnSelectSipAccount").PerformClick());

            Assert.True(picker.IsDisposed);
        }

        [Fact]
        public void WinFormsModeCallForTheCustomerIsStarted()
        {
            // InitiateCall returns a task, which the test pumps messages for until it completes;
            // Status 1 is what the API returns for a started call.
            var call = new ApiWinRepository().InitiateCall(TestHost.Customer(), "0301234567");
            TestHost.Pump(() => call.IsCompleted);

            Assert.Equal(1, call.Result?.Status);
        }

        [Fact]
        public void LogViewerListsTheNewest50EntriesNewestFirst()
        {
            var logRepository = new LogRepository();
            // Even i logs Information and odd i Error, so entry 54 is Information and entry 5
            // Error; Thread.Sleep(2) spaces the entries' times apart.
            for (var i = 0; i < 55; i++)
            {
                if (i % 2 == 0) logRepository.LogInformation($"entry {i}");
                else logRepository.LogError($"entry {i}");
                Thread.Sleep(2);
            }

            var frmLogViewer = new FrmLogViewer();
            frmLogViewer.Show();
            var logs = TestHost.Find<ListView>(frmLogViewer, "lvLogs");
            TestHost.Pump(() => logs.Items.Count > 0);

            // Of 55 entries only the newest 50 show, so entry 54 comes first and entry 5 last, the
            // oldest five, 0 to 4, dropping out.
            Assert.Equal(50, logs.Items.Count);
            Assert.Equal(("Information", "entry 54"), (logs.Items[0].SubItems[1].Text, logs.Items[0].SubItems[2].Text));
            Assert.Equal(("Error", "entry 5"), (logs.Items[49].SubItems[1].Text, logs.Items[49].SubItems[2].Text));
        }
    }
}
