using System;
using System.IO;

namespace WorkingHours.Tests
{
    internal static class TestDirs
    {
        public static string NewTemp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wh-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
