/*
 * Supplies a logger bound to a caller-given log4net ILog, plus static helpers for the log files
 * themselves. GetLogFileDirectory finds the folder of the first FileAppender in log4net's
 * repositories, DeleteLogFile uses that folder to remove expired files, and the search methods
 * list files for the main application or the admin screen. All of these rely on IsLogFileName,
 * which accepts only names with one of four prefixes followed by eight digits and .log. Expiry is
 * judged by IsEffectiveDayLogFile from the date in the name. log4net must be configured before
 * these helpers run, or no directory is found.
 */
using jp.co.selsatro.WorkingHours.CommonLib.util.general;
using log4net;
using log4net.Appender;
using log4net.Repository;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// ログ出力用ユーティリティクラス
    /// </summary>
    public class WorkingClientLogger : WorkingBaseLogger
    {
        /// <summary>
        /// 実運用時使用するシステムログ情報格納ファイル名
        /// </summary>
        public static readonly string IC_LOG_MSG_RULE = "messages_";
        /// <summary>
        /// 払出アプリケーション運用時使用するシステムログ情報格納ファイル名
        /// </summary>
        public static readonly string IC_LOG_ERR_RULE = "error_";

        /// <summary>
        /// 管理画面用の実運用時使用するシステムログ情報格納ファイル名
        /// </summary>
        public static readonly string ICM_LOG_MSG_RULE = "AdminMessage_";
        /// <summary>
        /// 管理画面用の払出アプリケーション運用時使用するシステムログ情報格納ファイル名
        /// </summary>
        public static readonly string ICM_LOG_ERR_RULE = "AdminError_";

        /// <summary>
        /// プライベートコンストラクタ
        /// </summary>
        private WorkingClientLogger()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkingClientLogger(ILog logger)
        {
            // Fills the protected logger field inherited from WorkingBaseLogger, which every write
            // method of the base class uses.
            this.logger = new Log4NetLogger(logger);
        }

        /// <summary>
        /// ログファイルの出力先のディレクトリのパス
        /// </summary>
        /// <returns>ログファイルの出力先のディレクトリのパス</returns>
        public static string GetLogFileDirectory()
        {
            // ログファイルの出力先のディレクトリのパス
            string directory = null;

            // Repositories are checked in the order log4net returns them; within one, the first
            // FileAppender wins and the inner break stops the appender loop.
            ILoggerRepository[] repos = LogManager.GetAllRepositories();
            foreach (ILoggerRepository repo in repos)
            {
                foreach (IAppender appender in repo.GetAppenders())
                {
                    FileAppender file = appender as FileAppender;
                    if (file != null)
                    {
                        // FileAppender.File is the path of the log file, not its folder; the
                        // folder is cut from it below.
                        directory = file.File;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(directory))
                {
                    // This changes the process-wide current directory as a side effect. The path
                    // must contain a directory separator, or Substring gets -1 and throws.
                    Directory.SetCurrentDirectory(directory.Substring(0, directory.LastIndexOf(Path.DirectorySeparatorChar)));
                    directory = Directory.GetCurrentDirectory();
                    break;
                }
            }

            // Null when no repository has a FileAppender with a file set.
            return directory;
        }

        /// <summary>
        /// 起動時に古いログファイルを削除します。
        /// </summary>
        public static void DeleteLogFile()
        {
            // ログ格納ディレクトリを取得
            string directory = GetLogFileDirectory();
            if (!string.IsNullOrEmpty(directory))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(directory);
                // Searches subfolders too, so the logger's own logs in nested folders are also
                // candidates for deletion.
                FileInfo[] fileInfos = dirInfo.GetFiles("*.log", SearchOption.AllDirectories);
                foreach (FileInfo fileInfo in fileInfos)
                {
                    // A file whose name fits the pattern but whose eight digits are not a valid
                    // date, such as a month of 13, counts as not effective and is deleted; a
                    // future date gives negative days and is kept.
                    string fileName = fileInfo.FullName;
                    // 10日より前のログファイルの場合（ロガーの命名に合うファイルのみ）
                    if (IsLogFileName(fileName) && !IsEffectiveDayLogFile(fileName, 10))
                    {
                        // ファイルの削除を試みる
                        if (File.Exists(fileName))
                        {
                            // Errors from File.Delete, such as a file held open, are not caught
                            // here and end the loop with an exception.
                            File.Delete(fileName);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// ロギングフレームワークで追加されたログファイルかを判定する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>ロギングフレームワークで追加されたログファイルの場合はtrue</returns>
        public static bool IsLogFileName(string fileName)
        {
            var result = false;

            // Not anchored, so the pattern may occur anywhere in the full path, and the match is
            // case-sensitive. For example messages_ followed by 8 digits and .log matches, while a
            // name with only 7 digits or the prefix Messages_ does not.
            var regex = new Regex(@"(AdminMessage_|messages_|error_|AdminError_)\d{8}\.log");

            if (regex.IsMatch(fileName))
            {
                result = true;
            }

            return result;

        }


        /// <summary>
        /// 有効期限内のログファイルかを判定する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="day">有効日数</param>
        /// <returns>ログファイルの生成日が当日から引数分の日数以内の場合はtrueを返却</returns>
        public static bool IsEffectiveDayLogFile(string fileName, int day)
        {
            var result = false;

            if (IsLogFileName(fileName))
            {
                try
                {
                    // The eight characters after the last underscore are taken as the date; a
                    // Substring or ParseExact failure is swallowed below and the result stays
                    // false.
                    string strFileDate = fileName.Substring(fileName.LastIndexOf('_') + 1, 8);
                    DateTime elapsedDay = DateTime.ParseExact(strFileDate, "yyyyMMdd", null);

                    // Days counts whole days from midnight of that date to now: with day 10, a
                    // file dated nine days ago gives 9 and is kept, and one dated ten days ago
                    // gives 10 and is expired.
                    if (DateTime.Now.Subtract(elapsedDay).Days < day)
                    {
                        result = true;
                    }
                }
                catch (Exception)
                {
                    // 処理終了
                }
            }

            return result;

        }

        /// <summary>
        /// 管理画面のログファイルの検索を行います
        /// </summary>
        /// <param name="searchDirectory">検索するディレクトリのパス</param>
        /// <returns>ログファイルのパスのリスト</returns>
        public static List<string> SearchICManageLogFile(string searchDirectory)
        {
            List<string> validList = new List<string>();
            validList.Add(ICM_LOG_MSG_RULE);
            validList.Add(ICM_LOG_ERR_RULE);
            List<string> result = SearchLogFile(searchDirectory, validList);
            return result;
        }

        /// <summary>
        /// 払出アプリケーションのログファイルの検索を行います
        /// </summary>
        /// <param name="searchDirectory">検索するディレクトリのパス</param>
        /// <returns>ログファイルのパスのリスト</returns>
        public static List<string> SearchICLogFile(string searchDirectory)
        {
            List<string> validList = new List<string>();
            validList.Add(IC_LOG_MSG_RULE);
            validList.Add(IC_LOG_ERR_RULE);
            List<string> result = SearchLogFile(searchDirectory, validList);
            return result;
        }

        /// <summary>
        /// ログファイルの検索を行います
        /// </summary>
        /// <param name="searchDirectory">検索するディレクトリのパス</param>
        /// <param name="validList">対象のファイル名を含むリスト、NULLの場合は全て対象</param>
        /// <returns>ログファイルのパスのリスト</returns>
        private static List<string> SearchLogFile(string searchDirectory, List<String> validList)
        {

            List<String> result = new List<string>();

            DirectoryInfo dirInfo = new DirectoryInfo(searchDirectory);

            FileInfo[] fileInfos = dirInfo.GetFiles("*.log", SearchOption.AllDirectories);

            foreach (FileInfo fileInfo in fileInfos)
            {
                String filePath = fileInfo.FullName;
                if (IsLogFileName(filePath))
                {
                    // A null list accepts every file that passes IsLogFileName; both public
                    // callers pass two prefixes.
                    bool isValid = (validList == null) ? true : false;
                    if (validList != null)
                    {
                        foreach (string valid in validList)
                        {
                            // Prefixes are looked up anywhere in the full path, so a folder name
                            // containing one also makes a file match.
                            if (filePath.Contains(valid))
                            {
                                isValid = true;
                            }
                        }
                    }
                    // Keeps each path once, in the order GetFiles returns them.
                    if (isValid && !result.Contains(filePath))
                    {
                        result.Add(filePath);
                    }
                }
            }

            return result;
        }

    }
}
