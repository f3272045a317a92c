using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ClickToCall.Forms;
using ClickToCall.Forms.Configuration;
using ClickToCall.Forms.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClickToCall.Tests
{
    /// <summary>
    /// Settings and logs under a temporary application-data folder, the telephony API stand-in on a free
    /// port of this machine, and helpers to drive the windows.
    /// </summary>
    public static class TestHost
    {
        public static readonly string ApiAddress;
        public static readonly string DataFolder;

        static TestHost()
        {
            var appData = Path.Combine(Path.GetTempPath(), "ClickToCall.Tests." + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), SupplierConfig.Name);
            var port = FreePort();
            new Thread(() => TelephonyApi.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            ApiAddress = $"http://127.0.0.1:{port}/";
        }

        /// <summary>
        /// Closes the windows, removes settings and log, and points both API settings at the address.
        /// </summary>
        public static void Reset(string apiAddress = null)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
            Directory.CreateDirectory(DataFolder);
            var settings = (ApplicationSettingsBase) typeof(FrmCall).Assembly.GetType("ClickToCall.Forms.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["ApiBaseAddress"] = settings["ApiWinBaseAddress"] = apiAddress ?? ApiAddress;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public static string UnusedAddress => $"http://127.0.0.1:{FreePort()}/";

        public static SessionConfig Customer(string pluginKey = "demo-key") => new SessionConfig
        {
            PluginId = "demo-plugin ",
            PluginKey = pluginKey,
            CustomerNumber = "100200",
            CustomerPassword = "demo-password",
            SipAccount = "100200-10"
        };

        public static void Save(SessionConfig sessionConfig)
        {
            var config = new Config();
            config.LoadSettings();
            config.SaveSettings(sessionConfig);
        }

        public static T Find<T>(Form form, string name) where T : Control => (T) form.Controls.Find(name, true).Single();

        /// <summary>
        /// Handles the window's events until the condition holds, for at most ten seconds.
        /// </summary>
        public static void Pump(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action and returns the dialog of type T that it showed, closing it, or null.
        /// </summary>
        public static T DialogShownBy<T>(Action action) where T : Form
        {
            T shown = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    shown = shown ?? Application.OpenForms.OfType<T>().FirstOrDefault();
                    shown?.Close();
                };
                timer.Start();
                action();
            }
            return shown;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
