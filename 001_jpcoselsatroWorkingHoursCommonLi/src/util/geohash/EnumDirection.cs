namespace jp.co.selsatro.WorkingHours.CommonLib.util.geohash
{
    /// <summary>
    /// 推定緯度経度方向
    /// </summary>
    public enum EnumDirection
    {
        /// <summary>右方向</summary>
        RIGHT = 0,
        /// <summary>左方向</summary>
        LEFT = 1,
        /// <summary>上方向</summary>
        TOP = 2,
        /// <summary>下方向</summary>
        BOTTOM = 3
    }
}
