/*
 * Severity of a log entry; by default its numeric value is what the JSON lines hold.
 */
namespace ClickToCall.Forms.Model
{
    public enum EventLogEntryType
    {
        Error = 1,
        Warning = 2,
        Information = 4
    }
}
