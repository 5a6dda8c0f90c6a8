/*
 * Provides one process-wide logger whose log4net configuration file is chosen on first use. The
 * first read of Instance picks TestLoggerProperty.xml when testState is on, otherwise
 * LoggerProperty.xml or the file named by the logProperty setting, in the folder from the
 * WH_SETTING machine variable.
 */
using jp.co.selsatro.WorkingHours.CommonLib.util.general;
using System.Configuration;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// 払出／作業支援アプリケーション Log4Net 用ログクラス
    /// </summary>
    public class WorkingHoursLogger : WorkingBaseLogger
    {
        /// <summary>
        /// Volatile so a thread that reads it without the lock sees either null or the fully
        /// assigned instance.
        /// </summary>
        protected static volatile WorkingHoursLogger instance;

        /// <summary>
        /// プライベートコンストラクタ
        /// </summary>
        private WorkingHoursLogger()
        {
        }
        /// <summary>
        ///インスタンス生成
        /// </summary>
        protected static object syncRoot = new System.Object();

        /// <summary>
        /// IClogクラスのインスタンスを返します。
        /// </summary>
        public static WorkingHoursLogger Instance
        {
            get
            {
                // Double-checked: the lock is taken only while no instance exists, and the check
                // is repeated inside it so two racing threads build only one logger.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            // instance is assigned only after its logger is set, so another thread
                            // that passes the outer check never gets an instance without a logger.
                            WorkingHoursLogger created = new WorkingHoursLogger();

                            // テスト状態を取得
                            string testState = ConfigurationManager.AppSettings.Get("testState");

                            string logConfFile = null;

                            // 払出／作業支援アプリケーション用環境情報を取得
                            string workingHoursLogEnv = WorkingHoursEnvUtil.GetWorkingHoursEnv();

                            // Same test switch as WorkingHoursEnvUtil: only the exact text on.
                            if (testState != null && testState.Equals("on"))
                            {
                                // テスト自動化用ログ情報
                                logConfFile = string.Format("{0}\\{1}", workingHoursLogEnv, WorkingHoursEnvUtil.TEST_SYS_LOG_CONF_FILE);
                            }
                            else
                            {
                                string SYS_LOG_CONF_FILE = WorkingHoursEnvUtil.SYS_LOG_CONF_FILE;

                                string logProperty = ConfigurationManager.AppSettings.Get("logProperty");

                                // A non-empty logProperty replaces only the file name; the folder
                                // still comes from WH_SETTING.
                                if (!string.IsNullOrEmpty(logProperty))
                                {
                                    SYS_LOG_CONF_FILE = logProperty;
                                }

                                // An unset WH_SETTING formats as empty, giving a path that begins
                                // with the backslash.
                                logConfFile = string.Format("{0}\\{1}", workingHoursLogEnv, SYS_LOG_CONF_FILE);
                            }

                            created.logger = new Log4NetLogger(logConfFile);
                            instance = created;
                        }
                    }
                }
                return instance;
            }
        }
    }
}
