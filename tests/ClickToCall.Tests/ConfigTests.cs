/*
 * Tests Config's handling of settings.xml in the test data folder, each test starting from
 * TestHost.Reset: a missing or unreadable file loads as null and is left as an empty Accounts
 * element, saving before the file exists writes nothing, saved settings load back equal without
 * the password's text in the file, and a plain-text password loads as written.
 */
using System.IO;
using System.Xml.Linq;
using ClickToCall.Forms.Configuration;
using Xunit;

namespace ClickToCall.Tests
{
    public class ConfigTests
    {
        private static string SettingsFile => Path.Combine(TestHost.DataFolder, "settings.xml");

        public ConfigTests()
        {
            TestHost.Reset();
        }

        [Fact]
        public void MissingFileGivesNullAndAnEmptyFile()
        {
            Assert.Null(new Config().LoadSettings());

            Assert.Equal("<Accounts />", XDocument.Load(SettingsFile).Root.ToString());
        }

        [Fact]
        public void UnreadableFileRaisesConfigExceptionAndIsReplaced()
        {
            // An Account start tag that is never closed makes the file unreadable XML.
            File.WriteAllText(SettingsFile, "<Accounts><Account>");
            var config = new Config();
            string message = null;
            // The handler only records that ConfigException fired with some text; its content is
            // not checked.
            config.ConfigException += (sender, text) => message = text;

            Assert.Null(config.LoadSettings());

            Assert.NotNull(message);
            Assert.Equal("<Accounts />", XDocument.Load(SettingsFile).Root.ToString());
        }

        [Fact]
        public void SaveSettingsBeforeTheFileExistsWritesNothing()
        {
            new Config().SaveSettings(TestHost.Customer());

            Assert.False(File.Exists(SettingsFile));
        }

        [Fact]
        public void SavedSettingsLoadBack()
        {
            var saved = TestHost.Customer();
            saved.HotKey = "162+112";
            TestHost.Save(saved);

            var loaded = new Config().LoadSettings();

            Assert.Equal((saved.PluginId, saved.PluginKey, saved.CustomerNumber, saved.CustomerPassword, saved.SipAccount, saved.HotKey),
                (loaded.PluginId, loaded.PluginKey, loaded.CustomerNumber, loaded.CustomerPassword, loaded.SipAccount, loaded.HotKey));
            // Checks only that the password's exact text is absent from the file, not how it is
            // stored.
            Assert.DoesNotContain(saved.CustomerPassword, File.ReadAllText(SettingsFile));
            Assert.False(File.Exists(Path.Combine(TestHost.DataFolder, "settings-windows.xml")));
        }

        [Fact]
        public void PasswordSavedAsPlainTextLoadsAsItIs()
        {
            File.WriteAllText(SettingsFile, "<Accounts><Account><CustomerPassword>demo</CustomerPassword></Account></Accounts>");

            Assert.Equal("demo", new Config().LoadSettings().CustomerPassword);
        }
    }
}
