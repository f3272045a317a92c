// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), which can't be had here: plain
// objects that hold settable data, with only the members that the add-in modules call.
using System.Collections.Generic;
using AddinExpress.MSO;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem,
        olContactItem,
        olAppointmentItem
    }

    public enum OlDefaultFolders
    {
        olFolderContacts
    }

    public class _Application
    {
        public Explorer Explorer { get; set; }
        public Inspector Inspector { get; set; }
        public NameSpace Session { get; } = new NameSpace();

        public Inspector ActiveInspector()
        {
            return Inspector;
        }

        public Explorer ActiveExplorer()
        {
            return Explorer;
        }

        public NameSpace GetNamespace(string type)
        {
            return Session;
        }
    }

    /// <summary>
    /// In Outlook a COM object, so Marshal.ReleaseComObject refuses this stand-in.
    /// </summary>
    public class NameSpace
    {
        public Dictionary<OlDefaultFolders, MAPIFolder> DefaultFolders { get; } = new Dictionary<OlDefaultFolders, MAPIFolder>();

        /// <summary>
        /// A folder type never stored in DefaultFolders throws KeyNotFoundException in this stub,
        /// whereas Outlook returns that default folder.
        /// </summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            return DefaultFolders[folderType];
        }
    }

    public class MAPIFolder
    {
        public OlItemType DefaultItemType { get; set; }
        public List<object> Items { get; } = new List<object>();
    }

    /// <summary>
    /// A plain list indexed from 0 in this stub; Outlook's Selection is a COM collection whose Item
    /// index starts at 1.
    /// </summary>
    public class Selection : List<object>
    {
    }

    public class _Explorer
    {
        public Selection Selection { get; } = new Selection();
        public MAPIFolder CurrentFolder { get; set; }
    }

    public class Explorer : _Explorer
    {
    }

    public class _Inspector : IOlInspector
    {
        public object CurrentItem { get; set; }
        public object WordEditor { get; set; }
    }

    public class Inspector : _Inspector
    {
    }

    public class _MailItem
    {
        public Inspector GetInspector { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
    }

    public class MailItem : _MailItem
    {
    }

    public class ContactItem
    {
        public string FullName { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
    }
}
