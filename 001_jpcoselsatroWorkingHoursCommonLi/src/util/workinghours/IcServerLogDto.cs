/*
 * Extends the base log record with server-side details: SQL text, SQL result count text, database
 * information, a session ID and three request environment values. ToList returns the 27 base
 * entries followed by these seven, 34 in all. WorkingBaseLogger.WriteSqlDump and
 * WriteSqlExceptionDump build this type directly and fill its SQL and database fields.
 */
using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// サーバサイドで出力するのに必要な情報を保持するDTOです
    /// </summary>
    public class IcServerLogDto : IcLogDto
    {
        /// <summary>
        /// SQLコマンドの内容
        /// </summary>
        private string sqlCommandText;

        /// <summary>
        /// SQLコマンドの内容を取得もしくは設定します
        /// </summary>
        public string SqlCommandText
        {
            get
            {
                return sqlCommandText;
            }
            set
            {
                sqlCommandText = value;
            }
        }
        /// <summary>
        /// SQLコマンドの結果件数情報
        /// </summary>
        private string sqlResultCountInfo;

        /// <summary>
        /// SQLコマンドの結果件数情報を取得もしくは設定します
        /// </summary>
        public string SqlResultCountInfo
        {
            // Holds text, not a number; WriteSqlDump assigns it only when its commandResult
            // argument is non-empty, otherwise it stays null.
            get
            {
                return sqlResultCountInfo;
            }
            set
            {
                sqlResultCountInfo = value;
            }
        }

        /// <summary>
        /// DB情報
        /// </summary>
        private string databaseInfo;

        /// <summary>
        /// DB情報を取得もしくは設定します
        /// </summary>
        public string DatabaseInfo
        {
            get
            {
                return databaseInfo;
            }
            set
            {
                databaseInfo = value;
            }
        }

        /// <summary>
        /// セッションID
        /// </summary>
        private string sessionId;

        /// <summary>
        /// セッションIDを取得もしくは設定します
        /// </summary>
        public string SessionId
        {
            // SessionId and the three Env values below are plain settable strings; no constructor
            // fills them, including the copy constructor, which copies base fields only.
            get
            {
                return sessionId;
            }
            set
            {
                sessionId = value;
            }
        }

        /// <summary>
        /// getRemoteAddr
        /// </summary>
        private string envRemoteAddr;

        /// <summary>
        /// getRemoteAddrを取得もしくは設定します
        /// </summary>
        public string EnvRemoteAddr
        {
            get
            {
                return envRemoteAddr;
            }
            set
            {
                envRemoteAddr = value;
            }
        }

        /// <summary>
        /// getHttpReferer
        /// </summary>
        private string envHttpReferer;

        /// <summary>
        /// getHttpRefererを取得もしくは設定します
        /// </summary>
        public string EnvHttpReferer
        {
            get
            {
                return envHttpReferer;
            }
            set
            {
                envHttpReferer = value;
            }
        }

        /// <summary>
        /// getUserAgent
        /// </summary>
        private string envUserAgent;

        /// <summary>
        /// getUserAgentを取得もしくは設定します
        /// </summary>
        public string EnvUserAgent
        {
            get
            {
                return envUserAgent;
            }
            set
            {
                envUserAgent = value;
            }
        }

        /// <summary>
        /// パラメータなしコンストラクタ
        /// </summary>
        public IcServerLogDto()
        {
        }

        /// <summary>
        /// パラメータ付コンストラクタ
        /// </summary>
        /// <param name="logDto">ICログ情報</param>
        public IcServerLogDto(IcLogDto logDto)
            : base(logDto)
        {
        }

        /// <summary>
        ///  ICログ情報を文字列のリストにして返却する。
        ///  <para>
        ///  （項目名：なし）
        ///  </para>
        /// </summary>
        /// <returns>
        /// ICログ情報
        /// </returns>
        public override List<string> ToList()
        {
            // Passes false so the entries carry no item names; being an override, it returns the
            // server entries as well.
            return this.ToList(false);
        }

        /// <summary>
        /// ICログ情報を文字列のリストにして返却する。
        /// </summary>
        /// <param name="hasItemName">項目名の有無(true：項目名あり、false：項目名なし)。</param>
        /// <returns>ICログ情報</returns>
        public override List<string> ToList(bool hasItemName)
        {
            // Base entries come first, so their positions stay the same as in a plain IcLogDto
            // row; the server entries follow as entries 28 to 34, SqlCommandText first and
            // EnvUserAgent last.
            List<string> result = base.ToList(hasItemName);
            result.Add(FormatPair("SqlCommandText", SqlCommandText, hasItemName));
            result.Add(FormatPair("SqlResultCountInfo", SqlResultCountInfo, hasItemName));
            result.Add(FormatPair("DatabaseInfo", DatabaseInfo, hasItemName));
            // Entry 31; the order of these Add calls fixes the server column order in the same way
            // as in the base list.
            result.Add(FormatPair("SessionId", SessionId, hasItemName));
            result.Add(FormatPair("EnvRemoteAddr", EnvRemoteAddr, hasItemName));
            result.Add(FormatPair("EnvHttpReferer", EnvHttpReferer, hasItemName));
            result.Add(FormatPair("EnvUserAgent", EnvUserAgent, hasItemName));
            // The list comes from base.ToList, which creates a new one on each call, so appending
            // here touches no shared state.
            return result;
        }
    }
}
