/*
 * Thin layer over EventLog that adds one write method per severity and reads back the newest
 * entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ClickToCall.Forms.Model;

namespace ClickToCall.Forms.Repository
{
	public class LogRepository
	{
		private readonly EventLog _eventLog;
		public LogRepository()
		{
			_eventLog = new EventLog();
		}

		public void LogInformation(string message)
		{
			Log(message, EventLogEntryType.Information);
		}
		public void LogError(string message)
		{
			Log(message, EventLogEntryType.Error);
		}
		public void LogWarning(string message)
		{
			Log(message, EventLogEntryType.Warning);
		}

		/// <summary>
		/// Runs the file read on the thread pool. A read or parse error surfaces through the
		/// returned task.
		/// </summary>
		public async Task<IEnumerable<EventLogEntry>> GetLogs()
		{
			return await Task.Run(() => GetEventLogEntries());
		}

		private IEnumerable<EventLogEntry> GetEventLogEntries()
		{
			// Reads the whole file each time, then keeps at most 50 entries, newest first by
			// TimeWritten.
			return _eventLog.Entries.OrderByDescending(eventLog => eventLog.TimeWritten).Take(50).ToList();
		}

		private void Log(string message, EventLogEntryType eventLogEntryType)
		{
			_eventLog.WriteEntry(message, eventLogEntryType);
		}
	}
}
