namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// 打刻送信時のサーバーエラー種別
    /// </summary>
    public enum EnumScheduleErrorType
    {
        /// <summary>サーバーが打刻を受け付けなかった（再送しない）</summary>
        FAILURE,
        /// <summary>登録済みだが処理が完了しなかった（再送しない）</summary>
        REGISTERED_BUT_NOT_COMPLETED,
        /// <summary>その他（ローカルに保存して再送する）</summary>
        OTHER,
    }
}
