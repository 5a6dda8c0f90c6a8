using System;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// 列挙型用表示文字列属性クラス
    /// </summary>
    /// <remarks>
    /// 列挙型の日本語表示名を関連付けることができる（列挙型個々の要素に関連付ける）<br/>
    /// 利用方法の詳細は、EnumUtilクラスを参照のこと
    /// </remarks>
    public class EnumLabelAttribute : Attribute
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="label">日本語表示名</param>
        public EnumLabelAttribute(String label)
        {
            // Label has a protected setter, so a subclass may change it after construction.
            Label = label;
        }

        /// <summary>
        /// 日本語表示名
        /// </summary>
        public String Label { get; protected set; }
    }
}
