/*
 * Holds a date as three separate strings (year, month and day), each of which may be null or empty
 * so that a partial date can be kept. The property setters validate and zero-pad any non-empty
 * value, so a stored part is either empty or a normalized digit string, and the constructors go
 * through those setters. IsDayFilled and IsMonthFilled only test whether the parts are present.
 * IsDateExists checks the calendar by parsing the padded parts together, and ToDateTime relies on
 * that check before it builds a DateTime.
 */
using System;
using jp.co.selsatro.WorkingHours.CommonLib.util.general;

namespace jp.co.selsatro.WorkingHours.CommonLib.dto
{
    /// <summary>
    /// 日付ホルダクラス
    /// </summary>
    /// <remarks>
    /// 年月日を保持する。
    /// </remarks>
    public class DateHolder
    {
        /// <summary>
        /// 年を保持する。
        /// 西暦yyyyでセットすることが可能であるが、yyyymmddまで一括でセットすることはできない。
        /// </summary>
        private String year;
        /// <summary>
        /// 年を保持する。
        /// 西暦yyyyでセットすることが可能であるが、yyyymmddまで一括でセットすることはできない。
        /// </summary>
        public String Year
        {
            get { return year; }
            set
            {
                // Null and empty are stored as given, without validation, and this is how an
                // incomplete date is represented.
                if (!String.IsNullOrEmpty(value))
                {
                    int iValue = Converter.ToInt(value, -1);
                    // Only positive results are accepted. A conversion result of zero or below,
                    // including the -1 passed as the second argument to Converter.ToInt, raises
                    // ArgumentOutOfRangeException and leaves the previous year unchanged.
                    if (iValue <= 0)
                    {
                        throw new ArgumentOutOfRangeException("value", String.Format("Invalid year value[{0}]", value));
                    }
                    // Pads to at least four digits, so "5" is stored as "0005" and "2024" stays
                    // "2024"; a value above 9999 keeps all its digits.
                    this.year = String.Format("{0:D4}", iValue);
                }
                else
                {
                    this.year = value;
                }
            }
        }

        /// <summary>
        /// 月を保持する。
        /// </summary>
        private String month;
        /// <summary>
        /// 月を保持する。
        /// </summary>
        public String Month
        {
            get { return month; }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    int iValue = Converter.ToInt(value, -1);
                    // The month must be 1 to 12 and is padded to two digits, so "3" becomes "03".
                    if (iValue <= 0 || iValue > 12)
                    {
                        throw new ArgumentOutOfRangeException("value", String.Format("Invalid month value[{0}]", value));
                    }
                    this.month = String.Format("{0:D2}", iValue);
                }
                else
                {
                    this.month = value;
                }
            }
        }

        /// <summary>
        /// 日を保持する。
        /// </summary>
        private String day;
        /// <summary>
        /// 日を保持する。
        /// </summary>
        public String Day
        {
            get { return day; }
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    int iValue = Converter.ToInt(value, -1);
                    // The day is only checked against 1 to 31 here, so "31" is accepted for any
                    // month; whether the full date exists is left to IsDateExists.
                    if (iValue <= 0 || iValue > 31)
                    {
                        throw new ArgumentOutOfRangeException("value", String.Format("Invalid day value[{0}]", value));
                    }
                    this.day = String.Format("{0:D2}", iValue);
                }
                else
                {
                    this.day = value;
                }
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ（空のDateHolderを構築）
        /// </summary>
        public DateHolder()
            : this(null, null, null)
        {
        }

        /// <summary>
        /// DateHolder(year, month, day)
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="day">日</param>
        public DateHolder(String year, String month, String day)
        {
            // Each argument goes through its setter, so an invalid part makes the constructor
            // throw, while null or empty parts give an empty holder.
            this.Year = year;
            this.Month = month;
            this.Day = day;
        }

        /// <summary>
        /// 年月日が入っているか
        /// </summary>
        /// <returns>true:年月日がセットされている、falseその他</returns>
        public Boolean IsDayFilled()
        {
            Boolean ret = false;

            if (!String.IsNullOrEmpty(Year) && !String.IsNullOrEmpty(Month) && !String.IsNullOrEmpty(Day))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 年月が入っているか
        /// </summary>
        /// <returns>true:年月がセットされている、falseその他</returns>
        public Boolean IsMonthFilled()
        {
            Boolean ret = false;

            if (!String.IsNullOrEmpty(Year) && !String.IsNullOrEmpty(Month))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 日付として正しいか
        /// </summary>
        /// <returns>true:保持している年月日は日付として正しい、false:その他</returns>
        public Boolean IsDateExists()
        {
            Boolean ret = false;

            if (IsDayFilled())
            {
                int y = Converter.ToInt(Year, 0);
                int m = Converter.ToInt(Month, 0);
                int d = Converter.ToInt(Day, 0);

                // Because the setters pad each part, a four-digit year yields an eight-character
                // string. For example, "2023", "02" and "30" give "20230230", which ParseExact
                // rejects, so the result is false.
                String ymdString = String.Format("{0}{1}{2}", Year, Month, Day);
                try
                {
                    // Only FormatException is caught, and the null provider means the current
                    // culture is used for parsing.
                    DateTime.ParseExact(ymdString, "yyyyMMdd", null);
                    ret = true;
                }
                catch (FormatException)
                {
                    // 処理なし
                }
            }

            return ret;
        }

        /// <summary>
        /// 自身を複製したコピーを返す。
        /// </summary>
        /// <returns>自身を複製したコピー</returns>
        public DateHolder Copy()
        {
            // The stored values are passed back through the setters, which accept them unchanged
            // because they are already normalized.
            return new DateHolder(this.Year, this.Month, this.Day);
        }

        /// <summary>
        /// DateTimeに変換する。
        /// </summary>
        /// <returns>DateTimeの値。指定した値から生成する。</returns>
        /// <exception cref="ArgumentException">保持している年月日が日付として正しくない。</exception>
        public DateTime ToDateTime()
        {
            // Checking first guarantees that all three parts are present and parse as integers, so
            // the int.Parse calls below do not fail on missing or malformed text.
            if (!IsDateExists())
            {
                throw new ArgumentException("Date is invalid.");
            }
            DateTime dt = new DateTime(int.Parse(this.Year), int.Parse(this.Month), int.Parse(this.day));
            return dt;
        }
    }
}
