/*
 * Edits the session settings. On Load the form reads the saved SessionConfig from the given Config
 * and shows its fields in text boxes and two hot-key combo boxes. When OK is pressed it writes a
 * fresh SessionConfig, built from those controls, back through the same Config. The isWinForms
 * flag is passed on to every load, save and SIP-account lookup, and it also decides whether the
 * hot-key panel is shown. OK stays disabled while any text box is blank; this is checked after
 * loading and again on each text change.
 */
using ClickToCall.Forms.Configuration;
using ClickToCall.Forms.Model;
using ClickToCall.Forms.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ClickToCall.Forms
{
    public partial class FrmSettings : Form
    {
        private readonly Configuration.Config _config;
        private readonly bool _isWinForms;

        public FrmSettings(Configuration.Config config, bool isWinForms = false)
        {
            InitializeComponent();

            _config = config;
            _isWinForms = isWinForms;
            // The hot-key combos are still filled and read when the panel is hidden, so a hot-key
            // string is saved in both modes.
            pnlHotKey.Visible = isWinForms;
            picTitleBar.Image = (SupplierConfig.Branded ? Resources.raltario_settings : Resources.clicktodial_settings);
        }

        private void FrmSettings_Load(object sender, EventArgs e)
        {
            // This must run before the stored hot-key is applied below, because SelectedValue can
            // only match an item once the combos have their data sources.
            LoadKeys();
            Model.SessionConfig sc = _config.LoadSettings(_isWinForms);
            txtPluginId.Text = sc?.PluginId ?? "";
            txtPluginKey.Text = sc?.PluginKey ?? "";
            txtCustomerNumber.Text = sc?.CustomerNumber ?? "";
            txtCustomerPassword.Text = sc?.CustomerPassword ?? "";
            txtSipAccount.Text = sc?.SipAccount ?? "";

            // A stored hot-key has the form modifier+key, with each part an integer Keys value.
            // For example, "162+112" selects Control (Keys.LControlKey) and F1. A value without a
            // plus leaves the combos untouched.
            var hotKey = sc?.HotKey ?? "";
            if (hotKey != "" && hotKey.Contains("+"))
            {
                var keyCodes = hotKey.Split('+');
                cmbModifier.SelectedValue = int.Parse(keyCodes[0]);
                cmbKey.SelectedValue = int.Parse(keyCodes[1]);
            }

            EnableButton();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            _config.SaveSettings(CurrentConfig, _isWinForms);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            EnableButton();
        }

        private void btnSelectSipAccount_Click(object sender, EventArgs e)
        {
            // Passes the values currently typed in, saved or not, so the account list is fetched
            // with the credentials on screen. If the dialog returns no selection, the existing
            // text is kept.
            using (var sipAccountForm = new FrmSipAccounts(CurrentConfig, _isWinForms))
            {
                if (sipAccountForm.ShowDialog(this) == DialogResult.OK) txtSipAccount.Text = sipAccountForm.SelectedSipAccount ?? txtSipAccount.Text;
            }
        }

        private void EnableButton()
        {
            // Only text boxes placed directly on the form are checked, and all five are. The
            // hot-key combos sit inside pnlHotKey and play no part in this check.
            btnOk.Enabled = !Controls.OfType<TextBox>().Any(textBox => string.IsNullOrWhiteSpace(textBox.Text));
        }

        /// <summary>
        /// A new object is built from the controls on each read. HotKey is written in the same
        /// modifier+key form that FrmSettings_Load parses back.
        /// </summary>
        private SessionConfig CurrentConfig => new SessionConfig
        {
            PluginId = txtPluginId.Text,
            PluginKey = txtPluginKey.Text,
            CustomerNumber = txtCustomerNumber.Text,
            CustomerPassword = txtCustomerPassword.Text,
            SipAccount = txtSipAccount.Text,
            HotKey = $"{cmbModifier.SelectedValue}+{cmbKey.SelectedValue}"
        };

        private void LoadKeys()
        {
            // Value holds the integer of each Keys member and is what ends up in the stored
            // hot-key string; Name is only shown in the list.
            var modData = new List<HotKey>() {
                new HotKey() {Name = "Control", Value =  (int) Keys.LControlKey},
                new HotKey() {Name = "Alt", Value =  (int) Keys.Alt},
                new HotKey() {Name = "Shift", Value = (int) Keys.LShiftKey},
            };

            var keyData = new List<HotKey>() {
                new HotKey() {Name = "F1", Value =  (int) Keys.F1},
                new HotKey() {Name = "F2", Value =  (int) Keys.F2},
                new HotKey() {Name = "F3", Value = (int) Keys.F3},
                new HotKey() {Name = "F4", Value =  (int) Keys.F4},
                new HotKey() {Name = "F5", Value =  (int) Keys.F5},
                new HotKey() {Name = "F6", Value = (int) Keys.F6},
                new HotKey() {Name = "F7", Value =  (int) Keys.F7},
                new HotKey() {Name = "F8", Value =  (int) Keys.F8},
                new HotKey() {Name = "F9", Value = (int) Keys.F9},
                new HotKey() {Name = "F10", Value =  (int) Keys.F10},
                new HotKey() {Name = "F11", Value =  (int) Keys.F11},
                new HotKey() {Name = "F12", Value = (int) Keys.F12},
                new HotKey() {Name = "Pause", Value = (int) Keys.Pause},
                new HotKey() {Name = "Print Screen", Value =  (int) Keys.PrintScreen},
                new HotKey() {Name = "Space", Value =  (int) Keys.Space},
            };

            cmbModifier.DisplayMember = "Name";
            cmbModifier.ValueMember = "Value";
            cmbModifier.DataSource = modData;

            cmbKey.DisplayMember = "Name";
            cmbKey.ValueMember = "Value";
            cmbKey.DataSource = keyData;
        }

        private void BtnLog_Click(object sender, EventArgs e)
        {
            using (var logViewer = new FrmLogViewer()) logViewer.ShowDialog(this);
        }
    }
}
