using System;

namespace jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours
{
    /// <summary>
    /// ユーザー通知情報クラス
    /// </summary>
    /// <remarks>
    /// ユーザーへの通知情報をまとめたクラス。<br/>
    /// 通知内容の種別としてエラーコードがある。<br/>
    /// </remarks>
    public class WorkingHoursMessage
    {
        /// <summary>
        /// 内部エラーコード
        /// </summary>
        private WhErrorCode internalErrorCode;
        /// <summary>
        /// 内部エラーコード
        /// </summary>
        public WhErrorCode InternalErrorCode
        {
            get { return internalErrorCode; }
            set { internalErrorCode = value; }
        }

        /// <summary>
        /// 外部表示用エラーコード
        /// </summary>
        private String viewErrorCode;
        /// <summary>
        /// 外部表示用エラーコード
        /// </summary>
        public String ViewErrorCode
        {
            get { return viewErrorCode; }
            set { viewErrorCode = value; }
        }

        /// <summary>
        /// 内部エラーメッセージ
        /// </summary>
        private String internalErrorMsg;
        /// <summary>
        /// 内部エラーメッセージ
        /// </summary>
        public String InternalErrorMsg
        {
            get { return internalErrorMsg; }
            set { internalErrorMsg = value; }
        }

        /// <summary>
        /// 外部表示用メッセージ
        /// </summary>
        private String viewErrorMsg;
        /// <summary>
        /// 外部表示用メッセージ
        /// </summary>
        public String ViewErrorMsg
        {
            get { return viewErrorMsg; }
            set { viewErrorMsg = value; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public WorkingHoursMessage()
            : this(WhErrorCode.SUCCESS, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="internalErrorCode">内部エラーコード</param>
        /// <param name="viewErrorCode">外部表示エラーコード</param>
        public WorkingHoursMessage(WhErrorCode internalErrorCode, String viewErrorCode)
        {
            // The view message fields start as null until they are set explicitly.
            this.internalErrorCode = internalErrorCode;
            this.viewErrorCode = viewErrorCode;
        }
    }
}
