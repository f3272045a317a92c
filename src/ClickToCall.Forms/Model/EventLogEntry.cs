/*
 * One log record as stored in a JSON line of the log file.
 */
using System;

namespace ClickToCall.Forms.Model
{
    public class EventLogEntry
    {
        public DateTime TimeWritten { get; set; }
        public string Message { get; set; }
        public EventLogEntryType EntryType { get; set; }
    }
}
