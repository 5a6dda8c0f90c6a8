namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// 素材受信モード
    /// </summary>
    public enum ImageModeType
    {
        /// <summary>
        /// 画像
        /// </summary>
        PICTURE      = 0,
        /// <summary>
        /// アニメーション
        /// </summary>
        ANIMATION    = 1,
    }
}
