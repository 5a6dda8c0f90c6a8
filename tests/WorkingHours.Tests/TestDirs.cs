using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorkingHours.Tests
{
    internal static class TestDirs
    {
        /// <summary>
        /// The settings folder of the programs (ApplicationData) is moved under the temp folder
        /// before any test touches Config, so the tests never see the user's own settings.
        /// </summary>
        static TestDirs()
        {
            string home = Path.Combine(Path.GetTempPath(), "wh-tests", "config-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        }

        public static string NewTemp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wh-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
