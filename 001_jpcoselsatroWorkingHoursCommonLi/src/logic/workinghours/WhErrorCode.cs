namespace jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours
{
    /// <summary>
    /// 情報ネットワークユーザ通知メッセージ用エラーコード
    /// </summary>
    public enum WhErrorCode
    {
        // 成功
        SUCCESS = 0,
        /// <summary>
        /// Codes from 20101 onward are grouped by area: 201xx for initialization, 202xx for the
        /// reader and time clock, with xx99 meaning unknown within each group.
        /// </summary>
        SUCCESS_INSTALLKEY_INITIALIZE = 1,
        SUCCESS_TERMINAL_REGIST = 2,

        // 初期化処理関連エラー
        ERR_INSTALLKEY_NOT_SET = 20101,
        ERR_INSTALLKEY_READ_ERR = 20102,
        ERR_INSTALLKEY_INVALID = 20103,
        ERR_INSTALLKEY_RELEASE = 20104,
        ERR_INSTALLKEY_UNKNOWN = 20109,

        ERR_TERMINAL_INFO_NOT_SET = 20111,
        ERR_TERMINAL_INFO_READ_ERR = 20112,
        ERR_TERMINAL_UNKNOWN = 20119,

        ERR_INIT_SERVER_CONNECT = 20121,

        ERR_INITIALIZE_UNKNOWN = 20199,

        // ICカードリーダ関連エラー
        ERR_READER_CONNECT = 20201,
        ERR_READER_INITIALIZE = 20202,

        // 打刻処理関連エラー
        ERR_CARD_SAVE_QUE_FAILURE = 20211,
        ERR_CARD_READ_QUE_FAILURE = 20212,
        ERR_CARD_READ_UNKNOWN = 20299,
    }
}
