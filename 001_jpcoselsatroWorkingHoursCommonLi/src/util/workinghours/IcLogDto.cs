/*
 * Holds one log record as typed fields and turns it into a fixed, ordered list of strings for CSV
 * output. ToList emits 27 entries: six header fields, twelve method parameter slots, six result
 * and exception fields, then three optional message slots. IcClientLogDto and IcServerLogDto call
 * the base list first and append their own entries after it. The two slot arrays have fixed sizes
 * taken from the static limits, and their accessors ignore or answer null for indexes outside
 * them, so every record yields the same column count. The copy constructor lets a subclass start
 * from an already filled base record, and FormatPair decides whether each entry carries its item
 * name.
 */
using System;
using System.Collections.Generic;
using jp.co.selsatro.WorkingHours.CommonLib.util.general;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// ログの詳細情報を保持するDTOです
    /// </summary>
    public class IcLogDto
    {
        /// <summary>
        /// メソッドの引数領域の最大数
        /// </summary>
        public static readonly int MAX_METHOD_PARAM_SIZE = 12;

        /// <summary>
        /// 任意情報領域の最大数
        /// </summary>
        public static readonly int MAX_OPTIONAL_MSG_SIZE = 3;
        /// <summary>
        /// ログ出力日時
        /// 
        /// 未指定の場合は期待しない動作となります。
        /// </summary>
        private string logTime;

        /// <summary>
        /// ログ出力日時を取得します。
        /// </summary>
        public string LogTime
        {
            // Kept as plain text; neither the constructors nor ToList fill it, so the first output
            // column holds whatever the caller assigned.
            get { return logTime; }
            set { logTime = value; }
        }

        /// <summary>
        /// ログレベルの情報
        /// 
        /// 未指定の場合は「<c>EnumLogLevel.UNDEFINED</c>」となります。
        /// </summary>
        private EnumLogLevel logLevel = EnumLogLevel.UNDEFINED;

        /// <summary>
        /// ログレベルの情報を取得もしくは設定します
        /// </summary>
        public EnumLogLevel LogLevel
        {
            // Starts as UNDEFINED; CreateFuncLogDto and the SQL dump methods in WorkingBaseLogger
            // assign it explicitly.
            get { return logLevel; }
            set { logLevel = value; }
        }

        /// <summary>
        /// ログレベルの情報を文字列で取得します
        /// </summary>
        public string LogLevelName
        {
            // Converted on every read, so it always reflects the current LogLevel; see
            // EnumToString for the conversion.
            get
            {
                return EnumToString(logLevel);
            }
        }

        /// <summary>
        /// クラス名
        /// </summary>
        private string className;

        /// <summary>
        /// クラス名を取得もしくは設定します
        /// </summary>
        public string ClassName
        {
            get
            {
                return className;
            }
            set
            {
                className = value;
            }
        }

        /// <summary>
        /// メソッドの分類
        /// 
        /// 未指定の場合は「<c>EnumMethodType.UNDEFINED</c>」となります。
        /// </summary>
        private EnumMethodType methodType = EnumMethodType.UNDEFINED;

        /// <summary>
        /// メソッドの分類を取得もしくは設定します
        /// </summary>
        public EnumMethodType MethodType
        {
            get { return methodType; }
            set { methodType = value; }
        }

        /// <summary>
        /// メソッドの分類を文字列で取得します
        /// </summary>
        public string MethodTypeName
        {
            get
            {
                // Same on-read conversion as LogLevelName, through the EnumMethodType overload.
                return EnumToString(methodType);
            }
        }

        /// <summary>
        /// メソッドの名称を取得もしくは設定します
        /// </summary>
        string methodName;

        public string MethodName
        {
            get
            {
                return methodName;
            }
            set
            {
                methodName = value;
            }
        }

        /// <summary>
        /// ログの種類を取得もしくは設定します
        /// </summary>
        string methodLogType;

        /// <summary>
        /// Any text is accepted; WorkingBaseLogger.CreateFuncLogDto sets START or FINISH here.
        /// </summary>
        public string MethodLogType
        {
            get
            {
                return methodLogType;
            }
            set
            {
                methodLogType = value;
            }
        }

        /// <summary>
        /// メソッドの引数を格納する項目
        /// 
        /// 指数にはそれぞれの項目番号が、値にはメソッドの引数が記述します。
        /// 
        /// 内部的には「<c>new String[MAX_METHOD_PARAM_SIZE]</c>」で初期化しています。
        /// </summary>
        private string[] methodParamList = new string[MAX_METHOD_PARAM_SIZE];

        /// <summary>
        /// メソッドの引数を取得します。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>メソッドの引数</returns>
        public string GetMethodParam(int index)
        {
            string result = null;
            // Valid indexes run from 0 to MAX_METHOD_PARAM_SIZE - 1, that is 0 to 11; any other
            // index, including a negative one, returns null, the same as an unset slot, so a
            // caller cannot tell the two apart.
            if (0 <= index && index < methodParamList.Length)
            {
                result = methodParamList[index];
            }
            return result;
        }

        /// <summary>
        /// メソッドの引数を設定します。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="value">設定値</param>
        public void SetMethodParam(int index, string value)
        {
            // An out-of-range index is dropped without error; for example SetMethodParam(12, "x")
            // changes nothing. CreateFuncLogDto also stops at twelve arguments.
            if (0 <= index && index < methodParamList.Length)
            {
                methodParamList[index] = value;
            }
        }

        /// <summary>
        /// メソッドの返却値
        /// </summary>
        string methodReturnValue;

        /// <summary>
        /// メソッドの返却値の詳細を取得もしくは設定します
        /// </summary>
        public string MethodReturnValue
        {
            get
            {
                return methodReturnValue;
            }
            set
            {
                methodReturnValue = value;
            }
        }

        /// <summary>
        /// メソッドの返却値の補足情報
        /// </summary>
        string methodReturnExtMessage;

        /// <summary>
        /// メソッドの返却値の補足情報を取得もしくは設定します
        /// </summary>
        public string MethodReturnExtMessage
        {
            get
            {
                return methodReturnExtMessage;
            }
            set
            {
                methodReturnExtMessage = value;
            }
        }

        /// <summary>
        /// 例外クラスの識別情報
        /// </summary>
        string exceptionClassName;

        /// <summary>
        /// 例外クラスの識別情報を取得もしくは設定します
        /// </summary>
        public string ExceptionClassName
        {
            get
            {
                return exceptionClassName;
            }
            set
            {
                exceptionClassName = value;
            }
        }

        /// <summary>
        /// 例外情報
        /// </summary>
        string exceptionInfo;

        /// <summary>
        /// 例外情報を取得もしくは設定します
        /// </summary>
        public string ExceptionInfo
        {
            get
            {
                return exceptionInfo;
            }
            set
            {
                exceptionInfo = value;
            }
        }

        /// <summary>
        /// 例外情報の補足情報
        /// </summary>
        string exceptionExtMessage;

        /// <summary>
        /// 例外情報の補足情報を取得もしくは設定します
        /// </summary>
        public string ExceptionExtMessage
        {
            get
            {
                return exceptionExtMessage;
            }
            set
            {
                exceptionExtMessage = value;
            }
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        string errorCode;

        /// <summary>
        /// エラーコードを取得もしくは設定します
        /// </summary>
        public string ErrorCode
        {
            get
            {
                return errorCode;
            }
            set
            {
                errorCode = value;
            }
        }

        /// <summary>
        /// 任意情報領域の配列を格納する項目
        ///
        /// 指数にはそれぞれの項目番号が、値には任意情報領域の配列を記述します。
        ///
        /// 内部的には「<c>new String[MAX_OPTIONAL_MSG_SIZE]</c>」で初期化しています。
        /// </summary>
        private string[] optionalMessageList = new string[MAX_OPTIONAL_MSG_SIZE];

        /// <summary>
        /// 任意情報領域の配列を取得します。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>任意情報領域の配列</returns>
        public string GetOptionalMessage(int index)
        {
            string result = null;
            // Same bounds rule as the parameter slots, with valid indexes 0 to 2; any other index
            // returns null.
            if (0 <= index && index < optionalMessageList.Length)
            {
                result = optionalMessageList[index];
            }
            return result;
        }

        /// <summary>
        /// 任意情報領域の配列を設定します。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="value">設定値</param>
        public void SetOptionalMessage(int index, string value)
        {
            // Out-of-range writes are ignored, so WriteSqlDump or Write given four or more
            // messages keep only the first three.
            if (0 <= index && index < optionalMessageList.Length)
            {
                optionalMessageList[index] = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IcLogDto() : this(null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logDto">ログDTO</param>
        public IcLogDto(IcLogDto logDto)
        {
            // A null source leaves every field at its default: null strings, UNDEFINED for both
            // enums and empty slots. The parameterless constructor relies on this by passing null.
            if (logDto != null)
            {
                // Reads the source's private logTime field directly, which holds the same value as
                // its LogTime property.
                this.LogTime = logDto.logTime;
                this.LogLevel = logDto.LogLevel;
                this.ClassName = logDto.ClassName;
                this.MethodType = logDto.MethodType;
                this.MethodName = logDto.MethodName;
                this.MethodLogType = logDto.MethodLogType;
                // Slots are copied value by value into this instance's own arrays, so later
                // changes to either record's slots do not affect the other.
                for (int i = 0; i < IcLogDto.MAX_METHOD_PARAM_SIZE; i++)
                {
                    this.SetMethodParam(i, logDto.GetMethodParam(i));
                }
                this.MethodReturnValue = logDto.MethodReturnValue;
                this.MethodReturnExtMessage = logDto.MethodReturnExtMessage;
                this.ExceptionClassName = logDto.ExceptionClassName;
                this.ExceptionInfo = logDto.ExceptionInfo;
                this.ExceptionExtMessage = logDto.ExceptionExtMessage;
                this.ErrorCode = logDto.ErrorCode;
                for (int i = 0; i < IcLogDto.MAX_OPTIONAL_MSG_SIZE; i++)
                {
                    this.SetOptionalMessage(i, logDto.GetOptionalMessage(i));
                }
            }
        }

        /// <summary>
        /// ログの待遇を文字に変換する
        /// </summary>
        /// <param name="val">ログの待遇の値</param>
        /// <returns>ログの待遇の文字</returns>
        public static string EnumToString(EnumLogLevel val)
        {
            // Both overloads pass the label of their own UNDEFINED member as EnumUtil.GetLabel's
            // second argument, so the two enums are converted the same way.
            return EnumUtil.GetLabel(val, EnumUtil.GetLabel(EnumLogLevel.UNDEFINED));
        }

        /// <summary>
        /// メソッド分類を文字に変換する
        /// </summary>
        /// <param name="val">メソッド分類の値</param>
        /// <returns>メソッド分類の文字</returns>
        public static string EnumToString(EnumMethodType val)
        {
            return EnumUtil.GetLabel(val, EnumUtil.GetLabel(EnumMethodType.UNDEFINED));
        }

        /// <summary>
        /// ログ情報を文字列のリストにして返却する。
        /// </summary>
        /// <returns>
        /// ICログ情報
        /// </returns>
        public virtual List<string> ToList()
        {
            // Defaults to bare values without item names; because ToList(bool) is virtual, a
            // subclass instance reached through an IcLogDto reference still gets its extra
            // entries.
            return this.ToList(false);
        }

        /// <summary>
        /// ログ情報を文字列のリストにして返却する。
        /// </summary>
        /// <param name="hasItemName">項目名が必要な場合は、trueを設定する。</param>
        /// <returns>
        /// ICログ情報
        /// </returns>
        public virtual List<string> ToList(bool hasItemName)
        {
            // The order of these Add calls is the column order of the CSV row; inserting or moving
            // an entry shifts every later column, including the ones subclasses append.
            List<string> result = new List<string>();
            result.Add(FormatPair("LogTime", LogTime, hasItemName));
            result.Add(FormatPair("LogLevelName", LogLevelName, hasItemName));
            result.Add(FormatPair("ClassName", ClassName, hasItemName));
            result.Add(FormatPair("MethodTypeName", MethodTypeName, hasItemName));
            result.Add(FormatPair("MethodName", MethodName, hasItemName));
            result.Add(FormatPair("MethodLogType", MethodLogType, hasItemName));
            // Every slot is emitted, set or not, so parameters always fill entries 7 to 18; for
            // example index 0 becomes MethodParam1, the seventh entry.
            for (int i = 0; i < methodParamList.Length; i++)
            {
                result.Add(FormatPair("MethodParam" + (i + 1), GetMethodParam(i), hasItemName));
            }
            result.Add(FormatPair("MethodReturnValue", MethodReturnValue, hasItemName));
            result.Add(FormatPair("MethodReturnExtMessage", MethodReturnExtMessage, hasItemName));
            result.Add(FormatPair("ExceptionClassName", ExceptionClassName, hasItemName));
            result.Add(FormatPair("ExceptionInfo", ExceptionInfo, hasItemName));
            result.Add(FormatPair("ExceptionExtMessage", ExceptionExtMessage, hasItemName));
            result.Add(FormatPair("ErrorCode", ErrorCode, hasItemName));

            // The three optional slots end the base list as entries 25 to 27.
            for (int i = 0; i < optionalMessageList.Length; i++)
            {
                result.Add(FormatPair("OptionalMessage" + (i + 1), GetOptionalMessage(i), hasItemName));
            }

            // A new list is created on each call and handed to the caller, so subclasses can
            // append to it.
            return result;
        }

        /// <summary>
        /// 出力の項目書式を整えます。
        /// </summary>
        /// <param name="key">項目名</param>
        /// <param name="value">項目値</param>
        /// <param name="hasItemName">項目名の有無</param>
        /// <returns>項目書式</returns>
        protected string FormatPair(string key, string value, bool hasItemName)
        {
            // Protected so subclasses format their extra entries the same way as the base ones.
            string result = null;
            // With names, key and value are combined by StringUtil.FormatPair; without them, only
            // the value is kept, with an empty string given to SetDefault as its default. Either
            // way one string is produced per item, so the entry count does not depend on
            // hasItemName.
            if (hasItemName)
            {
                // 項目名有り
                result = StringUtil.FormatPair(key, value);
            }
            else
            {
                // 項目名無し
                result = StringUtil.SetDefault(value, "");
            }
            return result;
        }
    }
}
