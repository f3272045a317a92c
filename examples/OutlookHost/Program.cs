// Example host: does Outlook's part for the ClickToCall add-in through the stand-ins of stubs/Office, and
// no more. It builds an Outlook from a mailbox file, loads the add-in by its ProgId, and shows the add-in's
// ribbon controls as buttons that raise their OnClick.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AddinExpress.MSO;
using RenvaLia.Belbevo.ClickToCall.AddIn;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;

namespace OutlookHost
{
    public static class Program
    {
        /// <summary>
        /// Shown and Context test only for MailReadRibbon, so any other ribbon id, even one
        /// matching neither constant, is treated as the explorer ribbon.
        /// </summary>
        public const string ExplorerRibbon = "Microsoft.Outlook.Explorer";
        public const string MailReadRibbon = "Microsoft.Outlook.Mail.Read";

        [STAThread]
        public static void Main(string[] args)
        {
            // Takes the first argument, else mailbox.xml beside the executable; a missing file or
            // bad XML throws before any window appears.
            var mailbox = XDocument.Load(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mailbox.xml")).Root;
            var ribbonId = (string) mailbox.Attribute("Ribbon") ?? ExplorerRibbon;
            var outlook = LoadOutlook(mailbox);
            // Needs the Outlook built first, since Connect hands it to the module as host
            // application; the ribbon-before-create event is raised inside, before the controls
            // are read below.
            var module = LoadAddin(outlook, ribbonId);

            // The ribbon as a list: a line for each tab and group, and a button for each button.
            var ribbon = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            // Every control directly under a tab counts as a group, with no type check, but only
            // ADXRibbonButton children of a group become buttons.
            foreach (var tab in Shown(module.GetContainer().Components.OfType<ADXRibbonTab>(), ribbonId))
            {
                ribbon.Controls.Add(new Label { Text = $"Tab {tab.Caption} [{tab.IdMso}]", AutoSize = true });
                foreach (var group in Shown(tab.Controls, ribbonId))
                {
                    ribbon.Controls.Add(new Label { Text = $"Group {group.Caption}", AutoSize = true });
                    foreach (var button in Shown(group.Controls.OfType<ADXRibbonButton>(), ribbonId))
                    {
                        var control = new Button { Text = button.Caption, AutoSize = true };
                        // The context is read at click time; for the read-mail ribbon it is null
                        // unless a selected mail set the inspector.
                        control.Click += (sender, e) => button.PerformClick(Context(outlook, ribbonId));
                        ribbon.Controls.Add(control);
                    }
                }
            }

            var window = new Form { Text = $"Outlook stand-in: {ribbonId}", Width = 420, Height = 300 };
            window.Controls.Add(ribbon);
            Application.Run(window);
        }

        public static Outlook._Application LoadOutlook(XElement mailbox)
        {
            var folders = new Dictionary<string, Outlook.MAPIFolder>
            {
                ["Contacts"] = new Outlook.MAPIFolder { DefaultItemType = Outlook.OlItemType.olContactItem },
                ["Inbox"] = new Outlook.MAPIFolder { DefaultItemType = Outlook.OlItemType.olMailItem },
                ["Calendar"] = new Outlook.MAPIFolder { DefaultItemType = Outlook.OlItemType.olAppointmentItem }
            };
            // Folder picks the current folder by name, Contacts if absent; a name other than
            // Contacts, Inbox or Calendar throws KeyNotFoundException.
            var outlook = new Outlook._Application { Explorer = new Outlook.Explorer { CurrentFolder = folders[(string) mailbox.Attribute("Folder") ?? "Contacts"] } };
            outlook.Session.DefaultFolders[Outlook.OlDefaultFolders.olFolderContacts] = folders["Contacts"];

            // ContactItem elements become contacts; any other element name becomes an Inbox mail.
            foreach (var element in mailbox.Elements())
            {
                object item;
                if (element.Name == "ContactItem")
                {
                    item = Fill(new Outlook.ContactItem(), element);
                    folders["Contacts"].Items.Add(item);
                }
                else
                {
                    var mail = Fill(new Outlook.MailItem(), element);
                    // The add-in reads the selected text through WordEditor, its Application and
                    // Selection, set from SelectedText or empty.
                    var selection = new Word.Selection { Text = (string) element.Attribute("SelectedText") ?? "" };
                    mail.GetInspector = new Outlook.Inspector { CurrentItem = mail, WordEditor = new Word.Document { Application = new Word._Application { Selection = selection } } };
                    folders["Inbox"].Items.Add(mail);
                    item = mail;
                }

                // A missing or false Selected ends here; a non-boolean value makes the cast throw
                // FormatException.
                if ((bool?) element.Attribute("Selected") != true) continue;
                // Selected items outside the current folder stay out of the explorer selection,
                // e.g. a mail while Folder is Contacts; the last selected mail still becomes the
                // active inspector.
                if (outlook.Explorer.CurrentFolder.Items.Contains(item)) outlook.Explorer.Selection.Add(item);
                if (item is Outlook.MailItem selectedMail) outlook.Inspector = selectedMail.GetInspector;
            }

            return outlook;
        }

        /// <summary>
        /// Registers the add-in as registration would, loads it by its ProgId into this Outlook, and has it
        /// prepare the ribbon.
        /// </summary>
        public static ADXAddinModule LoadAddin(Outlook._Application outlook, string ribbonId)
        {
            AddinModule.AddinRegister(typeof(AddinModule));
            // An unregistered ProgId throws KeyNotFoundException, so it must match AddinModule's
            // ProgIdAttribute.
            var module = ADXAddinModule.Connect("ClickToCall.AddinModule", outlook);
            module.RaiseRibbonBeforeCreate(ribbonId);
            return module;
        }

        /// <summary>
        /// Keeps controls whose Ribbons flags include the chosen ribbon's bit: 3 shows for either
        /// ribbon, 2 only for the explorer, 0 never.
        /// </summary>
        public static IEnumerable<T> Shown<T>(IEnumerable<T> controls, string ribbonId) where T : ADXRibbonControl
        {
            var ribbon = ribbonId == MailReadRibbon ? ADXRibbons.msrOutlookMailRead : ADXRibbons.msrOutlookExplorer;
            return controls.Where(control => (control.Ribbons & ribbon) != 0);
        }

        /// <summary>
        /// The ribbon control's context: the inspector for the read-mail ribbon, else the explorer.
        /// </summary>
        public static object Context(Outlook._Application outlook, string ribbonId)
        {
            return ribbonId == MailReadRibbon ? (object) outlook.ActiveInspector() : outlook.ActiveExplorer();
        }

        /// <summary>
        /// Sets each property of T named like an attribute to its text; unmatched attributes such
        /// as Selected are skipped, and a non-string property throws.
        /// </summary>
        private static T Fill<T>(T item, XElement element)
        {
            foreach (var attribute in element.Attributes())
                typeof(T).GetProperty(attribute.Name.LocalName)?.SetValue(item, attribute.Value);
            return item;
        }
    }
}
