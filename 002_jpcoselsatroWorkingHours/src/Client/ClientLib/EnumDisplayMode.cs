namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// 打刻画面の表示モード（2以降は登録種別の順番）
    /// </summary>
    public enum EnumDisplayMode
    {
        /// <summary>出勤</summary>
        REGIST_WORK_IN = 0,
        /// <summary>退勤</summary>
        REGIST_WORK_OUT = 1,
        /// <summary>その他の登録種別</summary>
        REGIST_OTHER = 2,
    }
}
