using System;
using System.IO;
using Xunit;

// ConfigTools saves the test assembly's .config, which the logging stand-in reads, and two tests
// change Console: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValreRa.Libs.Tests
{
    internal static class TestDir
    {
        /// <summary>
        /// A new, not yet created folder under the temp folder.
        /// </summary>
        public static string New()
        {
            return Path.Combine(Path.GetTempPath(), "ValreRaTests", Guid.NewGuid().ToString("N"));
        }

        public static string Created()
        {
            return Directory.CreateDirectory(New()).FullName;
        }
    }
}
