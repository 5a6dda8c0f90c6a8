/*
 * Builds the path of the application's settings file from a machine-level environment variable and
 * the testState application setting.
 */
using jp.co.selsatro.WorkingHours.CommonLib.util.general;
using System;
using System.Configuration;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// 払出／作業支援アプリケーション 環境設定取得クラス
    /// </summary>
    public class WorkingHoursEnvUtil
    {
        /// <summary>
        /// 払出／作業支援アプリケーションの環境情報が格納されている環境変数名
        /// </summary>
        public static readonly string ENV_WH_SETTING = "WH_SETTING";

        /// <summary>
        /// システム環境情報格納ファイル名
        /// </summary>
        public static readonly string SYS_ENV_FILE = "WorkingHoursSetting.xml";

        /// <summary>
        /// テスト自動化用システム環境情報格納ファイル名
        /// </summary>
        public static readonly string TEST_SYS_ENV_FILE = "TestWorkingHoursSetting.xml";

        /// <summary>
        /// 実運用時使用するシステムログ情報格納ファイル名
        /// </summary>
        public static readonly string SYS_LOG_CONF_FILE = "LoggerProperty.xml";

        /// <summary>
        /// テスト自動化用システムログ情報格納ファイル名
        /// </summary>
        public static readonly string TEST_SYS_LOG_CONF_FILE = "TestLoggerProperty.xml";

        /// <summary>
        /// プライベートコンストラクタ
        /// </summary>
        private WorkingHoursEnvUtil()
        {
        }

        /// <summary>
        /// 払出／作業支援アプリケーション環境変数からシステム環境情報格納ファイルの格納フォルダを取得する
        /// </summary>
        /// <returns>システム環境情報格納ファイルの格納フォルダ</returns>
        public static string GetWorkingHoursEnv()
        {
            // システム環境変数を取得
            string result = Environment.GetEnvironmentVariable(ENV_WH_SETTING, EnvironmentVariableTarget.Machine);
            // Reads only the machine-level variable, so a value set for the process or the user is
            // ignored; null when it is not defined.
            return result;
        }

        /// <summary>
        /// 払出／作業支援アプリケーション環境変数からシステム環境情報格納ファイルのパスを取得する
        /// </summary>
        /// <returns>システム環境情報格納ファイルのパス</returns>
        public static string GetWorkingHoursPropFilePath()
        {
            string result = null;

            string workingHoursEnv = GetWorkingHoursEnv();

            // テスト状態を取得
            string testState = ConfigurationManager.AppSettings.Get("testState");

            // With the variable unset or empty, the method returns null rather than a path.
            if (!string.IsNullOrEmpty(workingHoursEnv))
            {
                // Only the exact, case-sensitive text on selects the test file; a missing setting
                // or any other value selects the normal one.
                if (testState != null && testState.Equals("on"))
                {
                    // Joined with a backslash: a variable value X gives
                    // X\TestWorkingHoursSetting.xml here, and X\WorkingHoursSetting.xml in the
                    // else branch.
                    result = string.Format("{0}\\{1}", workingHoursEnv, TEST_SYS_ENV_FILE);
                }
                else
                {
                    result = string.Format("{0}\\{1}", workingHoursEnv, SYS_ENV_FILE);
                }
            }

            return result;
        }
    }
}
