namespace jp.co.selsatro.WorkingHours.CommonLib.util.geohash
{
    /// <summary>
    /// 位置種類
    /// </summary>
    public enum EnumOddEven
    {
        /// <summary>偶数</summary>
        EVEN = 0,
        /// <summary>奇数</summary>
        ODD = 1
    }
}
