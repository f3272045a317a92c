/*
 * Shows a call dialog for one contact. The constructor fills the number list from the contact's
 * phone fields, and the Call button stays enabled only while the number text has a digit. Clicking
 * Call loads settings, sends the cleaned number through the API repository and shows the outcome
 * in the status label.
 */
using ClickToCall.Forms.Configuration;
using ClickToCall.Forms.Helper;
using ClickToCall.Forms.Model;
using ClickToCall.Forms.Properties;
using ClickToCall.Forms.Repository;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ClickToCall.Forms
{
    public partial class FrmCall : Form
    {
        private readonly Configuration.Config _config;
        private readonly IApiRepository _apiRepository;

        /// <summary>
        /// The contact may be null or have no numbers; the user can still type a number.
        /// </summary>
        public FrmCall(Contact contact)
        {
            InitializeComponent();

            _config = new Configuration.Config();
            _apiRepository = new ApiRepository();
            picTitleBar.Image = (SupplierConfig.Branded ? Resources.raltario_titlebar : Resources.clicktodial_titlebar);
            lblContact.Text = contact?.Name ?? "";

            // This array order sets the list order, so the first non-blank field is preselected.
            // Missing or blank fields are dropped, so a contact with only a mobile number gives a
            // one-item list.
            var phoneNumbers = new[] { contact?.BusinessPhoneNumber1, contact?.BusinessPhoneNumber2, contact?.HomePhoneNumber1, contact?.HomePhoneNumber2, contact?.Mobile }
                .Where(phoneNumber => !string.IsNullOrWhiteSpace(phoneNumber)).ToArray();
            cmbNumber.Items.AddRange(phoneNumbers);
            if (phoneNumbers.Any()) cmbNumber.SelectedIndex = 0;

            EnableButton();
        }

        private void cmbNumber_TextChanged(object sender, EventArgs e)
        {
            EnableButton();
        }

        private void EnableButton()
        {
            // One digit anywhere is enough: "ext" keeps Call disabled, while "ext 1" enables it.
            btnCall.Enabled = cmbNumber.Text.Any(char.IsDigit);
        }

        private async void btnCall_Click(object sender, EventArgs e)
        {
            var settings = _config.LoadSettings();
            if (settings == null || !settings.IsValid)
            {
                // Once the settings dialog closes, no call is placed; the user must click Call
                // again.
                using (var settingsForm = new FrmSettings(_config)) settingsForm.ShowDialog(this);
                return;
            }

            var phoneNumber = cmbNumber.Text.CleanNumber();
            // Disabling during the await stops a second click from starting another call.
            // EnableButton then restores the button from the current text.
            btnCall.Enabled = false;
            lblStatus.Text = $"Calling {phoneNumber} ...";

            var call = await _apiRepository.InitiateCall(settings, phoneNumber);
            // A status of zero counts as a rejection with an error number and message; any other
            // status counts as started.
            if (call == null) lblStatus.Text = "The call could not be started.";
            else if (call.Status == 0) lblStatus.Text = $"Error {call.ErrorNumber}: {call.ErrorMessage}";
            else lblStatus.Text = $"Call started to {phoneNumber}.";
            EnableButton();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (var settingsForm = new FrmSettings(_config)) settingsForm.ShowDialog(this);
        }
    }
}
