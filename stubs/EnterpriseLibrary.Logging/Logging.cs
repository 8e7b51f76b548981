// Stand-in for Microsoft.Practices.EnterpriseLibrary.Logging (not served here): only the members
// LogTools calls. Compile-only skeleton; see README.
using System;
using System.Collections.Generic;
using System.Diagnostics;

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
        public static void Write(LogEntry log) { }
        public static T GetFilter<T>(string name) where T : Filters.CategoryFilter, new() => new T();
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Filters
{
    public class CategoryFilter
    {
        public bool ShouldLog(IEnumerable<string> categories) => true;
    }
}
