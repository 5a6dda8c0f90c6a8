/*
 * Reads the display labels attached to enum members with EnumLabelAttribute, and finds a member
 * from its label, by reflecting on the enum's member fields.
 */
using System;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// enum ユーティリティクラス。
    /// </summary>
    public class EnumUtil
    {
        /// <summary>
        /// コンストラクタ（隠蔽）
        /// </summary>
        private EnumUtil()
        {
        }

        /// <summary>
        /// 列挙値に関連付けられた表示文字列を返します。
        /// </summary>
        /// <param name="value">列挙値</param>
        /// <returns>列挙値に関連付けられた表示文字列</returns>
        public static String GetLabel(Enum value)
        {
            // A null value throws NullReferenceException here.
            Type enumType = value.GetType();
            // For a value with no named member, such as a cast number, GetName returns null and
            // the method returns null. Where several names share one value, as with aliases,
            // GetName returns any one of them.
            String name = Enum.GetName(enumType, value);
            String label = null;

            if (!String.IsNullOrEmpty(name))
            {
                EnumLabelAttribute[] objs = (EnumLabelAttribute[])enumType.GetField(name).GetCustomAttributes(typeof(EnumLabelAttribute), false);
                if (objs != null && objs.Length != 0)
                {
                    //EnumLabelAttributeが複数指定されていても、先頭のみ使用する
                    label = objs[0].Label;
                }
            }

            return label;
        }

        /// <summary>
        /// 列挙値に関連付けられた表示文字列を返します。
        /// </summary>
        /// <param name="value">列挙値</param>
        /// <param name="defaultLabel">デフォルト表示文字列</param>
        /// <returns>指定の列挙値に関連付けられた表示文字列。定義されていない場合はデフォルト表示文字列</returns>
        public static String GetLabel(Enum value, String defaultLabel)
        {
            return GetLabel(value) ?? defaultLabel;
        }

        /// <summary>
        /// 日本語文字列から列挙値を取得する
        /// </summary>
        /// <typeparam name="T">列挙型</typeparam>
        /// <param name="label">表示文字列</param>
        /// <returns>引数labelに対応する汎用区分、対応数値がなければnull</returns>
        public static T? GetEnumByLabel<T>(String label) where T : struct
        {
            T? e = null;

            // Values are scanned in the order Enum.GetValues returns them, and the first one whose
            // label equals the argument wins. Aliases share both value and label, so they do not
            // change the result.
            foreach (T val in Enum.GetValues(typeof(T)))
            {
                // A null label throws NullReferenceException here. The comparison is ordinal and
                // case-sensitive.
                if (label.Equals(GetLabel(val as Enum)))
                {
                    e = val;
                    break;
                }
            }

            return e;
        }
    }
}
