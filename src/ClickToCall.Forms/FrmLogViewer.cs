/*
 * Fills a details list with log entries when the form loads, one row per entry showing time, type
 * and message.
 */
using ClickToCall.Forms.Repository;
using System;
using System.Windows.Forms;

namespace ClickToCall.Forms
{
    public partial class FrmLogViewer : Form
    {
        private readonly LogRepository _logRepository;

        public FrmLogViewer()
        {
            InitializeComponent();
            _logRepository = new LogRepository();
        }

        /// <summary>
        /// Rows are added in the order returned. Times use the general date/time pattern of the
        /// current culture.
        /// </summary>
        private async void FrmLogViewer_Load(object sender, EventArgs e)
        {
            // GetLogs already keeps the newest 50 entries, newest first.
            foreach (var entry in await _logRepository.GetLogs())
                lvLogs.Items.Add(new ListViewItem(new[] { entry.TimeWritten.ToString("G"), entry.EntryType.ToString(), entry.Message }));
        }
    }
}
