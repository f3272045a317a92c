// Example of another program that uses ClickToCall.Forms in its Windows Forms mode.
using System;
using System.Windows.Forms;
using ClickToCall.Forms;
using ClickToCall.Forms.Configuration;

namespace WinFormsSettings
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmSettings(new Config(), true));
        }
    }
}
