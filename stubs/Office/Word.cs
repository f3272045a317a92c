// Stand-in for Word's object model (Microsoft.Office.Interop.Word), Outlook's mail editor, which can't
// be had here: only the members that the add-in calls to read the selected text.
namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        public _Application Application { get; set; }
    }

    public class _Application
    {
        public Selection Selection { get; set; }
    }

    public class Selection
    {
        public string Text { get; set; }
    }
}
