namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// ログ出力レベル
    /// </summary>
    /// <remarks>
    /// ログ出力レベルの識別子。<br/>
    /// ログ出力レベルは以下のようになっている。<br/>
    /// UNDEFINED, ERROR, TRACE, INFO, DEBUG<br/>
    /// </remarks>
    public enum EnumLogLevel
    {
        /// <summary>未設定値、特殊な識別子として使用。</summary>
        [EnumLabel("UNDEFINED")]
        UNDEFINED = -1,
        /// <summary>過去ログ用アペンダーのログ出力。ERROR以上が出力される想定。</summary>
        [EnumLabel("ERROR")]
        ERROR     = 1,
        /// <summary>過去ログ用アペンダーのログ出力。TRACE以上が出力される想定。</summary>
        [EnumLabel("TRACE")]
        TRACE     = 2,
        /// <summary>過去ログ用アペンダーのログ出力。INFO以上が出力される想定。</summary>
        [EnumLabel("INFO")]
        INFO      = 3,
        /// <summary>過去ログ用アペンダーのログ出力。DEBUG以上が出力される想定。</summary>
        [EnumLabel("DEBUG")]
        DEBUG     = 4
    }
}
