/*
 * Lets the user pick one SIP account from a list that is fetched with the caller's current
 * settings. After the dialog closes with OK, the chosen account's UserName is read from
 * SelectedSipAccount.
 */
using ClickToCall.Forms.Model;
using ClickToCall.Forms.Repository;
using System;
using System.Windows.Forms;

namespace ClickToCall.Forms
{
    public partial class FrmSipAccounts : Form
    {
        private readonly IApiRepository _apiRepository;
        private readonly SessionConfig _currentConfig;

        public string SelectedSipAccount => (cmbSipAccount.SelectedItem as SipAccount)?.UserName;

        public FrmSipAccounts(SessionConfig currentConfig, bool isWinForms = false)
        {
            InitializeComponent();
            _currentConfig = currentConfig;
            if (isWinForms) _apiRepository = new ApiWinRepository();
            else _apiRepository = new ApiRepository();
        }

        private void FrmSipAccounts_Load(object sender, EventArgs e)
        {
            // Blocks on the task until the list arrives. If the repository returns null, the combo
            // stays empty and SelectedSipAccount is then null, so FrmSettings keeps its old text.
            var sipAccounts = _apiRepository.GetSipAccounts(_currentConfig);
            cmbSipAccount.DataSource = sipAccounts.Result;
            cmbSipAccount.DisplayMember = nameof(SipAccount.DisplayName);
            cmbSipAccount.ValueMember = nameof(SipAccount.UserName);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
