/*
 * Outlook add-in that puts a "Call Contact" button on the mail-reading ribbon and the explorer's
 * mail and contacts tabs, and opens FrmCall with a Contact when the button is clicked. Both
 * buttons share one click handler. That handler builds the contact from the open message window or
 * from the explorer selection. For mail items, digits selected in the message body take precedence
 * over looking up the sender's email address in the default Contacts folder. Ribbon captions and
 * built-in tab placement are set in OnRibbonBeforeCreate, which runs before each ribbon is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using ClickToCall.Forms;
using ClickToCall.Forms.Configuration;
using ClickToCall.Forms.Model;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;

namespace RenvaLia.Belbevo.ClickToCall.AddIn
{
    [
        Guid("39B76595-25DF-43DA-BD9F-F3296795C56B"),
        ProgId("ClickToCall.AddinModule")
    ]
    public class AddinModule
        : ADXAddinModule
    {
        /// <summary>
        ///     Provides access to the add-in instance for Microsoft Outlook.
        /// </summary>
        public new static AddinModule CurrentInstance => ADXAddinModule.CurrentInstance as AddinModule;

        /// <summary>
        ///     Returns a reference to the underlying Outlook application object.
        /// </summary>
        public new Outlook._Application OutlookApp => base.HostApplication as Outlook._Application;

        /// <summary>
        /// Wired to both btnCall and btnCallContacts. A context of IOlInspector means the click
        /// came from an open message window; any other context is treated as the explorer.
        /// </summary>
        private void btnCall_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            bool isInspectorContext = control.Context is IOlInspector;
            Contact contact = null;
            
            if (isInspectorContext)
            {
                // CurrentItem is cast with "as", so a non-mail item becomes null and GetContact
                // then returns null.
                Outlook._Inspector inspector = OutlookApp.ActiveInspector();
                contact = GetContact(inspector.CurrentItem as Outlook.MailItem);
            }
            else
            {
                if (OutlookApp.ActiveExplorer() == null)
                    return;

                // Selection is read only as a probe: if accessing it throws, the click is ignored.
                try
                {
                    Outlook.Selection selection = OutlookApp.ActiveExplorer().Selection;
                }
                catch (Exception)
                {
                    return;
                }

                // Only contact and mail folders produce a contact; any other folder type leaves
                // contact null.
                switch (OutlookApp.ActiveExplorer().CurrentFolder.DefaultItemType)
                {
                    case Outlook.OlItemType.olContactItem:
                        // Non-contact items in the selection are skipped, and only the first
                        // selected contact is used.
                        contact = OutlookApp.ActiveExplorer().Selection
                            .OfType<Outlook.ContactItem>()
                            .Select(GetContact)
                            .FirstOrDefault();
                        break;
                    case Outlook.OlItemType.olMailItem:
                        contact = GetContact(OutlookApp.ActiveExplorer().Selection
                            .OfType<Outlook.MailItem>()
                            .FirstOrDefault());
                        break;
                }
            }

            // This catches a null contact, a contact without a name, or one whose five phone
            // fields are all blank.
            if (string.IsNullOrWhiteSpace(contact?.Name) ||
                (string.IsNullOrWhiteSpace(contact.BusinessPhoneNumber1) &&
                 string.IsNullOrWhiteSpace(contact.BusinessPhoneNumber2) &&
                 string.IsNullOrWhiteSpace(contact.HomePhoneNumber1) &&
                 string.IsNullOrWhiteSpace(contact.HomePhoneNumber2) &&
                 string.IsNullOrWhiteSpace(contact.Mobile)))
            {
                MessageBox.Show(@"No phone number found.", @"Outlook Click-To-Dial");
            }

            var frmCall = new FrmCall(contact);
            frmCall.Show();
        }

        /// <summary>
        /// Reads the current Word selection in the message's editor and keeps only its digits, e.g.
        /// "+49 (30) 123-45" becomes "493012345". Any exception, such as a missing editor or
        /// selection, returns null so the caller falls back to the address-book lookup.
        /// </summary>
        private static Contact FindSelectedText(Outlook._MailItem mailItem)
        {
            try
            {
                Outlook.Inspector inspector = mailItem.GetInspector;
                var document = (Word.Document) inspector.WordEditor;

                string phoneNumber = string.Join("",
                    document.Application.Selection.Text.Where(char.IsDigit));
                if (string.IsNullOrWhiteSpace(phoneNumber))
                    return null;

                // The sender's display name is paired with the selected digits, stored as the
                // first business number.
                return new Contact
                {
                    Name = mailItem.SenderName,
                    BusinessPhoneNumber1 = phoneNumber
                };
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Scans the default Contacts folder in order and takes the first contact whose Email1,
        /// Email2 or Email3 address matches, ignoring case. If there is no folder or no match,
        /// contactItem is null and the result is a Contact with every field null, not a null
        /// reference.
        /// </summary>
        private Contact FindContact(string emailAddress)
        {
            Outlook.MAPIFolder addressBook = GetDefaultAddressBook();

            Outlook.ContactItem contactItem = addressBook?.Items
                .OfType<Outlook.ContactItem>()
                .FirstOrDefault(item =>
                    (!string.IsNullOrWhiteSpace(item.Email1Address) &&
                     item.Email1Address.Equals(emailAddress, StringComparison.InvariantCultureIgnoreCase)) ||
                    (!string.IsNullOrWhiteSpace(item.Email2Address) &&
                     item.Email2Address.Equals(emailAddress, StringComparison.InvariantCultureIgnoreCase)) ||
                    (!string.IsNullOrWhiteSpace(item.Email3Address) &&
                     item.Email3Address.Equals(emailAddress, StringComparison.InvariantCultureIgnoreCase)));

            return GetContact(contactItem);
        }

        /// <summary>
        /// The null-conditional reads make a null item produce an empty Contact, which then fails
        /// the name check in btnCall_OnClick.
        /// </summary>
        private static Contact GetContact(Outlook.ContactItem contactItem)
        {
            return new Contact
            {
                Name = contactItem?.FullName,
                BusinessPhoneNumber1 = contactItem?.BusinessTelephoneNumber,
                BusinessPhoneNumber2 = contactItem?.Business2TelephoneNumber,
                HomePhoneNumber1 = contactItem?.HomeTelephoneNumber,
                HomePhoneNumber2 = contactItem?.Home2TelephoneNumber,
                Mobile = contactItem?.MobileTelephoneNumber
            };
        }

        private Contact GetContact(Outlook.MailItem mailItem)
        {
            // Selected text wins over the sender lookup; the address book is searched only when
            // FindSelectedText returns null.
            return mailItem == null
                ? null
                : FindSelectedText(mailItem) ?? FindContact(mailItem.SenderEmailAddress);
        }

        /// <summary>
        /// The MAPI namespace is released in the finally block after the Contacts folder has been
        /// fetched; the returned folder is not released here.
        /// </summary>
        private Outlook.MAPIFolder GetDefaultAddressBook()
        {
            Outlook.NameSpace nameSpace = OutlookApp.GetNamespace("MAPI");

            try
            {
                return nameSpace?.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);
            }
            finally
            {
                if (nameSpace != null)
                    Marshal.ReleaseComObject(nameSpace);
            }
        }

        /// <summary>
        /// Captions switch on SupplierConfig.Branded. Setting IdMso merges the main tab into
        /// Outlook's built-in TabMail (explorer) or TabReadMessage (read window) instead of adding
        /// a separate tab.
        /// </summary>
        private void AddinModule_OnRibbonBeforeCreate(object sender, string ribbonId)
        {
            grpRaltaRio.Caption = SupplierConfig.Branded ? "RaltaRio" : "ClickToDial";
            grpRaltaRioContacts.Caption = SupplierConfig.Branded ? "RaltaRio" : "ClickToDial";

            if (ribbonId == "Microsoft.Outlook.Explorer")
                belbevoRibbonTab.IdMso = "TabMail";

            if (ribbonId == "Microsoft.Outlook.Mail.Read")
                belbevoRibbonTab.IdMso = "TabReadMessage";
        }

        #region AddinModule implementation
        public AddinModule()
        {
            // must be called before any windows are created in the host
            Application.EnableVisualStyles();

            InitializeComponent();
        }

        /// <summary>
        ///     This method allows you to dynamically provide the ADX engine with the container that
        ///     will be used for any components created in the designer. For example:
        /// 
        ///     public override IContainer GetContainer()
        ///     { 
        ///         return components ?? (components = new Container());
        ///     }
        /// </summary>
        /// <returns>An IContainer instance used by the designer to hold all added components.</returns>
        public override IContainer GetContainer()
        {
            // Creates the container lazily on first request and reuses it afterwards.
            return components ?? (components = new Container());
        }

        [ComRegisterFunction()]
        public static void AddinRegister(Type t) {
            // Runs when the assembly is registered for COM, so Office can discover the add-in
            // through the Guid and ProgId above.
            ADXRegister(t);
        }

        [ComUnregisterFunction()]
        public static void AddinUnregister(Type t) {
            ADXUnregister(t);
        }
        #endregion

        /// <summary>
        /// Disposing the container also disposes every ribbon control and the image list created
        /// with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// Shared by the mail-read and explorer ribbons; its IdMso is reassigned per ribbon in
        /// AddinModule_OnRibbonBeforeCreate.
        /// </summary>
        private ADXRibbonTab belbevoRibbonTab;
        private ADXRibbonGroup grpRaltaRio;
        private ADXRibbonButton btnCall;
        private ImageList imgListIcons;
        /// <summary>
        /// Shown only in the explorer and fixed to the built-in TabContacts.
        /// </summary>
        private ADXRibbonTab belbevoRibbonTabContacts;
        private ADXRibbonGroup grpRaltaRioContacts;
        private ADXRibbonButton btnCallContacts;

        //NOTE: The following procedure is required by ClickToCall.AddIn.
        //It can be modified using designer.
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddinModule));
            this.belbevoRibbonTab = new ADXRibbonTab(this.components);
            this.grpRaltaRio = new ADXRibbonGroup(this.components);
            this.btnCall = new ADXRibbonButton(this.components);
            this.imgListIcons = new ImageList(this.components);
            this.belbevoRibbonTabContacts = new ADXRibbonTab(this.components);
            this.grpRaltaRioContacts = new ADXRibbonGroup(this.components);
            this.btnCallContacts = new AddinExpress.MSO.ADXRibbonButton(this.components);
            //
            //belbevoRibbonTab
            //
            this.belbevoRibbonTab.Caption = "Click-To-Dial";
            this.belbevoRibbonTab.Controls.Add(this.grpRaltaRio);
            this.belbevoRibbonTab.Id = "adxRibbonTab_9f26973dc5cd471bb06d81157c2b08b3";
            this.belbevoRibbonTab.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            //
            //grpRaltaRio
            //
            this.grpRaltaRio.Caption = "RaltaRio";
            this.grpRaltaRio.Controls.Add(this.btnCall);
            this.grpRaltaRio.Id = "adxRibbonGroup_8ed43ece118d464d9897dd3582e549ce";
            this.grpRaltaRio.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.grpRaltaRio.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            //
            //btnCall
            //
            this.btnCall.Caption = "Call Contact";
            this.btnCall.Id = "adxRibbonButton_6864dce9ba2942fbb88792254d4ed063";
            this.btnCall.Image = 0;
            this.btnCall.ImageList = this.imgListIcons;
            this.btnCall.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnCall.Ribbons = ((AddinExpress.MSO.ADXRibbons)((AddinExpress.MSO.ADXRibbons.msrOutlookMailRead | AddinExpress.MSO.ADXRibbons.msrOutlookExplorer)));
            this.btnCall.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnCall.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnCall_OnClick);
            //
            //imgListIcons
            //
            this.imgListIcons.ImageStream = (ImageListStreamer)(
                resources.GetObject("imgListIcons.ImageStream"));
            this.imgListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListIcons.Images.SetKeyName(0, "outlook_call64.png");
            //
            //belbevoRibbonTabContacts
            //
            this.belbevoRibbonTabContacts.Caption = "Click-To-Dial";
            this.belbevoRibbonTabContacts.Controls.Add(this.grpRaltaRioContacts);
            this.belbevoRibbonTabContacts.Id = "adxRibbonTab_6E47775C11C64779805139E8D2100910";
            this.belbevoRibbonTabContacts.IdMso = "TabContacts";
            this.belbevoRibbonTabContacts.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            //
            //grpRaltaRioContacts
            //
            this.grpRaltaRioContacts.Caption = "RaltaRio";
            this.grpRaltaRioContacts.Controls.Add(this.btnCallContacts);
            this.grpRaltaRioContacts.Id = "adxRibbonGroup_5D3AD768C84F42358B6E08EFC51E64BA";
            this.grpRaltaRioContacts.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.grpRaltaRioContacts.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            //
            //btnCallContacts
            //
            this.btnCallContacts.Caption = "Call Contact";
            this.btnCallContacts.Id = "adxRibbonButton_D839A05D6DAA4830A123CB860FD6AA86";
            this.btnCallContacts.Image = 0;
            this.btnCallContacts.ImageList = this.imgListIcons;
            this.btnCallContacts.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnCallContacts.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.btnCallContacts.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.btnCallContacts.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.btnCall_OnClick);
            //
            //ClickToCall
            //
            this.AddinName = "ClickToCall";
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.OnRibbonBeforeCreate += new AddinExpress.MSO.ADXRibbonBeforeCreate_EventHandler(this.AddinModule_OnRibbonBeforeCreate);

        }

    }
}
