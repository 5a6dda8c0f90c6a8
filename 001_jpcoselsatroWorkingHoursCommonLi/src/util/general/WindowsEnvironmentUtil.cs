/*
 * Reads an environment variable from the machine-wide scope.
 */
using System;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// 検討中（未使用）
    /// </summary>
    public class WindowsEnvironmentUtil
    {
        /// <summary>
        /// 検討中（未使用）
        /// </summary>
        public static String GetEnv(String key)
        {
            // Machine scope ignores process-level values, and an undefined variable returns null.
            return Environment.GetEnvironmentVariable(key, EnvironmentVariableTarget.Machine);
        }
    }
}
