/*
 * Append-only log file of JSON lines in the supplier folder. WriteEntry appends one serialized
 * EventLogEntry per line, and Entries reads them all back in file order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ClickToCall.Forms.Configuration;
using Newtonsoft.Json;

namespace ClickToCall.Forms.Model
{
	public class EventLog
	{
		private readonly string _logPath = $@"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\{SupplierConfig.Name}\log.txt";

		public List<EventLogEntry> Entries
		{
			get
			{
				var eventLogEntries = new List<EventLogEntry>();
				// A missing file gives an empty list.
				if (!File.Exists(_logPath)) return eventLogEntries;
				using (var streamReader = File.OpenText(_logPath))
				{
					string json;
					// Each line is parsed on its own. A line that does not deserialize throws out
					// of the getter.
					while ((json = streamReader.ReadLine()) != null)
						eventLogEntries.Add(JsonConvert.DeserializeObject<EventLogEntry>(json));
				}
				return eventLogEntries;
			}
		}

		public void WriteEntry(string message, EventLogEntryType eventLogEntryType)
		{
			// The serializer escapes newlines inside the message, which keeps each entry on a
			// single line.
			var json = JsonConvert.SerializeObject(new EventLogEntry { EntryType = eventLogEntryType, Message = message, TimeWritten = DateTime.Now });
			try
			{
				// AppendText creates the file but not its folder. Every write error, including a
				// missing folder, is swallowed, so logging never throws.
				using (var streamWriter = File.AppendText(_logPath))
				{
					streamWriter.WriteLine(json);
				}
			}
			catch (Exception)
			{
				// ignored
			}
		}
	}
}
