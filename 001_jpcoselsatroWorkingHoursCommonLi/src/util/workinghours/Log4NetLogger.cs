/*
 * Writes log lines through log4net, each line being a list of values rendered as one CSV record at
 * a chosen level. The logger is either handed in ready-made or fetched after optionally
 * configuring log4net from an XML file. Each WriteCsvFormatLog call then quotes and joins its
 * items and logs them at the level ToLevel maps to.
 */
using jp.co.selsatro.WorkingHours.CommonLib.util.general;
using log4net;
using log4net.Config;
using log4net.Core;
using System.Collections.Generic;
using System.IO;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// Log4Net を利用して CSV 形式のログを出力するクラス
    /// </summary>
    public class Log4NetLogger
    {
        /// <summary>
        /// log4net のロガー
        /// </summary>
        private readonly ILog log;

        /// <summary>
        /// コンストラクタ（生成済みのロガーを利用）
        /// </summary>
        /// <param name="log">log4net のロガー</param>
        public Log4NetLogger(ILog log)
        {
            this.log = log;
        }

        /// <summary>
        /// コンストラクタ（設定ファイルから log4net を構成）
        /// </summary>
        /// <param name="logConfFile">log4net 設定ファイル</param>
        public Log4NetLogger(string logConfFile)
        {
            // A missing config file is skipped without any report and the logger is still fetched,
            // so output then depends on whatever log4net configuration is already in place.
            if (File.Exists(logConfFile))
            {
                XmlConfigurator.Configure(new FileInfo(logConfFile));
            }
            this.log = LogManager.GetLogger(typeof(Log4NetLogger));
        }

        /// <summary>
        /// 指定のログレベルで、項目を CSV 形式の 1 行にして出力する。
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="items">出力項目</param>
        public void WriteCsvFormatLog(EnumLogLevel logLevel, List<string> items)
        {
            List<string> columns = new List<string>();
            foreach (string item in items)
            {
                // Each value has null turned into "", embedded quotes doubled, and surrounding
                // quotes added. For example, items [a"b, null] become "a""b","".
                columns.Add("\"" + StringUtil.SetDefault(item, "").Replace("\"", "\"\"") + "\"");
            }
            // Passing this class as the boundary type makes log4net take the code that called
            // WriteCsvFormatLog as the logging location.
            log.Logger.Log(typeof(Log4NetLogger), ToLevel(logLevel), StringUtil.JoinArray(columns, ","), null);
        }

        /// <summary>
        /// ログレベルを log4net のレベルに変換する。
        /// </summary>
        private static Level ToLevel(EnumLogLevel logLevel)
        {
            switch (logLevel)
            {
                case EnumLogLevel.ERROR: return Level.Error;
                case EnumLogLevel.INFO: return Level.Info;
                case EnumLogLevel.DEBUG: return Level.Debug;
                // Any level other than ERROR, INFO and DEBUG is logged at Trace.
                default: return Level.Trace;
            }
        }
    }
}
