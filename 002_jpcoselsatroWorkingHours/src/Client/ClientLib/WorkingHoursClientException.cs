/*
 * Client-side exception that carries a WhErrorCode together with a display code and message for
 * the screen. It derives from WebException, so handlers that catch WebException also receive it.
 * The integer constants group error numbers by subject, while the code, display code and display
 * message all live in one WorkingHoursMessage instance that the properties forward to. All of the
 * constructors funnel into the four-argument form, which passes the message and inner exception to
 * the base class and stores the code. ToString writes every field as label pairs joined by "|".
 */
using System;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.util.general;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    public class WorkingHoursClientException : System.Net.WebException
    {
        /// <summary>
        /// Label for the first pair in ToString.
        /// </summary>
        protected static readonly String LABEL_CLASS_NAME = "CLASS_NAME";

        /// <summary>
        /// Plain integer codes, kept separate from the WhErrorCode values used by ErrorCode.
        /// </summary>
        public const int ERR_ILLEGAL_TERMINAL = 112;     // 不正な端末
        public const int ERR_INITIALIZE = 211;     // 初期化失敗
        public const int ERR_READER = 214;     // カードリーダ操作エラー
        public const int ERR_MAIL_SEND = 310;     // メール送信失敗

        #region ---------- リカバリー対象エラーコード ----------
        /// <summary>
        /// Each hundred-range covers one subject, in blocks of fifty: client 40x, office 45x,
        /// terminal 50x, user 55x, admin 60x, schedule 65x. The last number of each block (x49 or
        /// x99) means the cause is not known.
        /// </summary>
        public const int ERR_CLIENT_NOTFOUND = 401;     // 勤怠クライアント情報なし
        public const int ERR_CLIENT_DELETED = 402;     // 勤怠クライアント情報存在しない
        public const int ERR_CLIENT_INFO_DUPLICATE = 403;     // 勤怠クライアント情報重複
        public const int ERR_CLIENT_UNKNOWN = 449;     // 勤怠クライアント情報エラー（詳細不明）
        public const int ERR_OFFICE_NOTFOUND = 451;     // 拠点情報なし
        public const int ERR_OFFICE_DELETED = 452;     // 拠点情報存在しない
        public const int ERR_OFFICE_INFO_DUPLICATE = 453;     // 拠点情報重複
        public const int ERR_OFFICE_UNKNOWN = 499;     // 拠点情報エラー（詳細不明）
        public const int ERR_TERMINAL_NOTFOUND = 501;     // 端末情報なし
        public const int ERR_TERMINAL_DELETED = 502;     // 端末情報存在しない
        public const int ERR_TERMINAL_INFO_DUPLICATE = 503;     // 端末情報重複
        public const int ERR_TERMINAL_UNKNOWN = 549;     // 端末情報エラー（詳細不明）
        public const int ERR_USER_NOTFOUND = 551;     // 社員情報なし
        public const int ERR_USER_DELETED = 552;     // 社員情報存在しない
        public const int ERR_USER_INFO_DUPLICATE = 553;     // 社員情報重複
        public const int ERR_USER_REQUIRED_NAME = 554;     // 名前(性)の未設定エラー
        public const int ERR_USER_UNKNOWN = 599;     // 社員情報エラー（詳細不明）
        public const int ERR_ADMIN_NOTFOUND = 601;     // 管理者情報なし
        public const int ERR_ADMIN_DELETED = 602;     // 管理者情報存在しない
        public const int ERR_ADMIN_INFO_DUPLICATE = 603;     // 管理者情報重複
        public const int ERR_ADMIN_UNKNOWN = 649;     // 管理者情報エラー（詳細不明）
        public const int ERR_SCHEDULE_NOTFOUND = 651;     // 予定表外区分情報なし
        public const int ERR_SCHEDULE_DELETED = 652;     // 予定表外区分情報存在しない
        public const int ERR_SCHEDULE_INFO_DUPLICATE = 653;     // 予定表外区分情報重複
        public const int ERR_SCHEDULE_ACCEPT_AUTH_C = 654;     // 勤怠管理区分(区分別設定)エラー
        public const int ERR_SCHEDULE_ACCEPT_AUTH_T = 655;     // 勤怠管理区分(端末別設定)エラー
        public const int ERR_SCHEDULE_ACCEPT_AUTH_U = 656;     // 勤怠管理区分(個人別設定)エラー
        public const int ERR_SCHEDULE_UNKNOWN = 699;     // 予定表外区分情報エラー（詳細不明）
        #endregion

        /// <summary>
        /// Catch-all code for a server error outside the ranges above.
        /// </summary>
        public const int ERR_UNKNOWN = 999;     // サーバエラー

        /// <summary>
        /// 画面から参照するエラーコード
        /// </summary>
        public static class Code
        {
            /// <summary>リーダーの初期化失敗</summary>
            public const WhErrorCode EXC20202 = WhErrorCode.ERR_READER_INITIALIZE;
        }

        /// <summary>
        /// Holds the error state for this instance; the three properties below read and write it
        /// rather than fields of their own.
        /// </summary>
        private WorkingHoursMessage whMessage = new WorkingHoursMessage();

        public WhErrorCode ErrorCode
        {
            get
            {
                return this.whMessage.InternalErrorCode;
            }
            set
            {
                this.whMessage.InternalErrorCode = value;
            }
        }

        /// <summary>
        /// No constructor sets this or ViewErrorMsg, so both keep WorkingHoursMessage's starting
        /// values until a caller assigns them.
        /// </summary>
        public String ViewErrorCode
        {
            get
            {
                return this.whMessage.ViewErrorCode;
            }
            set
            {
                this.whMessage.ViewErrorCode = value;
            }
        }

        public String ViewErrorMsg
        {
            get
            {
                return this.whMessage.ViewErrorMsg;
            }
            set
            {
                this.whMessage.ViewErrorMsg = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public WorkingHoursClientException(WhErrorCode errorCode)
            : this(errorCode, (Exception)null, (String)null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="message">エラーメッセージ</param>
        public WorkingHoursClientException(WhErrorCode errorCode, String message)
            : this(errorCode, (Exception)null, message)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="innerException">発生した例外</param>
        public WorkingHoursClientException(WhErrorCode errorCode, Exception innerException)
            : this(errorCode, innerException, (String)null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="innerException">発生した例外</param>
        /// <param name="message">エラーメッセージ</param>
        public WorkingHoursClientException(
            WhErrorCode errorCode,
            Exception innerException,
            String message
            )
            : base(message, innerException)
        {
            // This goes through the property into whMessage, which already exists because field
            // initializers run before the constructor body.
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// フィールド情報を文字列表記で返します。
        /// </summary>
        /// <returns>文字列表記</returns>
        public override String ToString()
        {
            var sb = new System.Text.StringBuilder();
            // Uses the full runtime type name, so a subclass reports itself.
            sb.Append(StringUtil.FormatPair(LABEL_CLASS_NAME, this.GetType().FullName));
            sb.Append("|" + StringUtil.FormatPair("ErrorCode", Convert.ToString(this.ErrorCode)));
            sb.Append("|" + StringUtil.FormatPair("ViewErrorCode", this.ViewErrorCode));
            // A missing cause is written as the text "null" so that the Cause pair always appears.
            if (this.InnerException == null)
            {
                sb.Append("|" + StringUtil.FormatPair("Cause", "null"));
            }
            else
            {
                sb.Append("|" + StringUtil.FormatPair("Cause", this.InnerException.ToString()));
            }
            // Message comes from the base class, so it reflects the message passed in the
            // constructor.
            sb.Append("|" + StringUtil.FormatPair("InternalErrMsg", this.Message));
            sb.Append("|" + StringUtil.FormatPair("ViewErrMsg", this.ViewErrorMsg));
            return sb.ToString();
        }
    }
}
