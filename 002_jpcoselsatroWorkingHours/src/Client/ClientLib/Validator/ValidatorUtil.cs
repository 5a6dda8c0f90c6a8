/*
 * Static checks that the rule classes call on raw text. Each method takes the value as a string
 * and returns false for null rather than throwing.
 */
using System.Text.RegularExpressions;
using System;
using System.Text;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.Validator
{
    /// <summary>
    /// 検証ルール
    /// </summary>
    public class ValidatorUtil
    {
        #region 静的メソッド
        /// <summary>
        /// 入力
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static public Boolean CheckRequired(String value)
        {
            // Both null and "" fail; whitespace such as " " passes.
            return !String.IsNullOrEmpty(value);
        }
        /// <summary>
        /// 文字列長のチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        static public Boolean CheckByteLength(String value, int min, int max)
        {
            Boolean result = false;
            if (value != null)
            {
                // Length counts Shift_JIS bytes, so "あa" is 3 bytes: 2 for the kana and 1 for the
                // ASCII letter.
                Encoding encoding = Encoding.GetEncoding("Shift_JIS");
                int length = encoding.GetByteCount(value);
                // A bound of 0 means no limit on that side; with min 0 and max 0 no branch matches
                // and the result is false.
                if (min != 0 && max != 0)
                {
                    // Both bounds are inclusive: with min 2 and max 4, "abc" is 3 bytes and
                    // passes, while "abcde" is 5 bytes and fails.
                    if (length >= min && length <= max)
                    {
                        result = true;
                    }
                }
                if (min == 0 && max != 0)
                {
                    if (length <= max)
                    {
                        result = true;
                    }
                }
                if (min != 0 && max == 0)
                {
                    if (length >= min)
                    {
                        result = true;
                    }
                }

            }
            return result;
        }
        /// <summary>
        /// 数値がINTの範囲であることをチェックする
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static public Boolean CheckInt(String value)
        {
            try
            {
                // Null, non-numeric text and numbers outside the Int32 range all throw here and
                // return false.
                int intValue = Int32.Parse(value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 範囲のチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        static public Boolean CheckRange(String value, Double from, Double to)
        {
            if (value != null)
            {
                // Parsing uses the current culture, and non-numeric text returns false. Both ends
                // are inclusive: from 1 and to 5 accepts "5".
                Double d;
                if (Double.TryParse(value, out d) && from <= d && to >= d)
                {
                    return true;
                }
            }
            return false;
        }

        static public Boolean CheckMatch(String value, String pattern)
        {
            if (value != null)
            {
                // Without ^ and $ anchors in the pattern, a match anywhere in the value passes.
                if (Regex.IsMatch(value, pattern))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
