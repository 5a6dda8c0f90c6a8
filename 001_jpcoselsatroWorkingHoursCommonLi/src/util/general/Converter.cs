/*
 * Converts text to an int and returns the caller's default instead of throwing when the text
 * cannot be parsed.
 */
using System;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// 型変換ユーティリティ
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// 文字列を数値に変換する。変換できない場合はデフォルト値を返す。
        /// </summary>
        public static int ToInt(String value, int defaultValue)
        {
            int result;
            // TryParse also fails on null, empty or out-of-range text. For example, "12" gives 12,
            // while "abc" or "99999999999" gives defaultValue.
            return int.TryParse(value, out result) ? result : defaultValue;
        }
    }
}
