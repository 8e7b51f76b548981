// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging (not served here): only the members
// LogTools calls. Its configuration is two appSettings of the program's .config file:
//   <add key="Category Filter" value="Info;Warning;Error;Critical;Debug" />  categories the filter named
//                                                                             "Category Filter" lets through
//   <add key="Logging.File" value="Log/trace.log" />                           file Logger.Write appends to
//                                                                             (relative to the program folder)
// A filter that is not configured is not found (GetFilter returns null); Logger.Write writes an entry
// only when one of its categories is let through, as one line:
//   yyyy-MM-dd HH:mm:ss.fff [Category,...] Severity: Message
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public ICollection<string> Categories { get; set; } = new List<string>();
        public DateTime TimeStamp { get; set; }
        public string Message { get; set; }
        public TraceEventType Severity { get; set; }
    }

    public static class Logger
    {
        private static readonly object writeLock = new object();

        public static void Write(LogEntry log)
        {
            CategoryFilter filter = GetFilter<CategoryFilter>("Category Filter");
            if (filter != null && !filter.ShouldLog(log.Categories))
            {
                return;
            }
            string file = ConfigurationManager.AppSettings["Logging.File"];
            if (string.IsNullOrEmpty(file))
            {
                throw new ConfigurationErrorsException("appSettings \"Logging.File\" is not configured.");
            }
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}",
                log.TimeStamp, string.Join(",", log.Categories), log.Severity, log.Message);
            lock (writeLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.AppendAllText(file, line + Environment.NewLine);
            }
        }

        public static T GetFilter<T>(string name) where T : CategoryFilter, new()
        {
            string categories = ConfigurationManager.AppSettings[name];
            if (categories == null)
            {
                return null;
            }
            T filter = new T();
            filter.Categories = categories.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Trim()).ToList();
            return filter;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Filters
{
    public class CategoryFilter
    {
        internal ICollection<string> Categories { get; set; } = new List<string>();

        public bool ShouldLog(IEnumerable<string> categories)
        {
            return categories.Any(c => Categories.Contains(c, StringComparer.OrdinalIgnoreCase));
        }
    }
}
