/*
 * Carries the parts of an exception that the loggers copy into a log record: the exception's full
 * type name, a free-text information field and an extra message. WorkingBaseLogger reads
 * OriginalExceptionClassName, Information and ExtraMessage when it writes exception and SQL
 * exception rows.
 */
using System;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// 例外ログの詳細情報を保持するDTOです
    /// </summary>
    public class ExceptionLogInfoDto
    {
        /// <summary>
        /// 元となった例外
        /// </summary>
        private Exception originalException;

        /// <summary>
        /// 元となった例外を取得もしくは設定します
        /// </summary>
        public Exception OriginalException
        {
            get
            {
                return originalException;
            }
            set
            {
                originalException = value;
            }
        }

        /// <summary>
        /// 例外クラスの識別情報を取得します
        /// </summary>
        public string OriginalExceptionClassName
        {
            get
            {
                // Null when no exception is held, so the exception class field of the resulting
                // log record is then null as well.
                string result = null;
                if (originalException != null)
                {
                    result = originalException.GetType().FullName;
                }
                return result;
            }
        }

        /// <summary>
        /// 例外情報
        /// </summary>
        private string information;

        /// <summary>
        /// 例外情報を取得もしくは設定します
        /// </summary>
        public string Information
        {
            get
            {
                return information;
            }
            set
            {
                information = value;
            }
        }

        /// <summary>
        /// 例外情報の補足情報
        /// </summary>
        private string extraMessage;

        /// <summary>
        /// 例外情報の補足情報を取得もしくは設定します
        /// </summary>
        public string ExtraMessage
        {
            get
            {
                return extraMessage;
            }
            set
            {
                extraMessage = value;
            }
        }

        /// <summary>
        /// パラメータなしコンストラクタ
        /// </summary>
        public ExceptionLogInfoDto()
        {
        }

        /// <summary>
        /// パラメータありコンストラクタ
        /// </summary>
        /// <param name="originalException">元となった例外</param>
        public ExceptionLogInfoDto(Exception originalException)
        {
            // Only this constructor fills Information; assigning OriginalException later through
            // the property leaves Information unchanged, and ExtraMessage is never filled here.
            this.originalException = originalException;
            if (originalException != null)
            {
                // StackTrace is null for an exception that was never thrown, so Information stays
                // null in that case too.
                this.information = originalException.StackTrace;
            }
        }
    }
}
