using System;
using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// 文字列ユーティリティ
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// コンストラクタ（隠蔽）
        /// </summary>
        private StringUtil()
        {
        }

        /// <summary>
        /// 配列が null 又は要素なしか
        /// </summary>
        public static bool IsEmpty(String[] array)
        {
            return array == null || array.Length == 0;
        }

        /// <summary>
        /// 配列の start 番目から length 個の要素を返す。
        /// </summary>
        public static String[] MidArray(String[] array, int start, int length)
        {
            String[] result = new String[length];
            Array.Copy(array, start, result, 0, length);
            return result;
        }

        /// <summary>
        /// 配列を区切り文字で連結する。
        /// </summary>
        public static String JoinArray(String[] array, String separator)
        {
            return String.Join(separator, array);
        }

        /// <summary>
        /// リストを区切り文字で連結する。
        /// </summary>
        public static String JoinArray(List<String> list, String separator)
        {
            return String.Join(separator, list);
        }

        /// <summary>
        /// ログ用に「項目名=[値]」の書式にする。
        /// </summary>
        public static String FormatPair(String key, String value)
        {
            return String.Format("{0}=[{1}]", key, value);
        }

        /// <summary>
        /// 値が null 又は空の場合はデフォルト値を返す。
        /// </summary>
        public static String SetDefault(String value, String defaultValue)
        {
            return String.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
