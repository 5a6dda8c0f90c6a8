/*
 * Defines validation rules that are built by name from a rule element's attributes. CreateRule
 * picks the subclass from the type string and stamps Type onto the result. Each constructor reads
 * its own attributes through GetAttribute, falling back to defaults when they are missing. Every
 * concrete Validate treats a null or empty value as valid, leaving emptiness to a separate
 * required rule. GetResultMessage either formats Message with the rule's bounds or returns it
 * unchanged.
 */
using System;
using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.Validator
{
    /// <summary>
    /// 検証ルールの基底クラス。ルール定義ファイルの rule 要素から CreateRule で作る。
    /// </summary>
    public abstract class Rule
    {
        /// <summary>検証エラー時のメッセージ</summary>
        protected string message;

        /// <summary>検証エラー時のメッセージ</summary>
        public string Message { get => message; set => message = value; }

        /// <summary>ルール種別（rule 要素の type 属性）</summary>
        public string Type { get; set; }

        /// <summary>値がルールを満たすか</summary>
        public abstract bool Validate(string value);

        /// <summary>検証エラー時に表示するメッセージ</summary>
        public abstract string GetResultMessage();

        /// <summary>
        /// ルール種別に応じたルールを作る。
        /// </summary>
        /// <param name="type">required, byteLength(min, max), int, range(from, to), match(pattern)</param>
        /// <param name="attributes">rule 要素の属性</param>
        public static Rule CreateRule(string type, Dictionary<string, string> attributes)
        {
            Rule rule;
            // The match is exact and case-sensitive, so "Int" or "ByteLength" falls through to the
            // exception.
            switch (type)
            {
                case "required": rule = new RequiredRule(attributes); break;
                case "byteLength": rule = new ByteLengthRule(attributes); break;
                case "int": rule = new IntRule(attributes); break;
                case "range": rule = new RangeRule(attributes); break;
                case "match": rule = new MatchRule(attributes); break;
                default: throw new ValidationRuleException(string.Format("{0}は検証ルールの種別ではありません", type));
            }
            // Type is set here rather than in each constructor, so a rule built directly through
            // its constructor keeps Type as null.
            rule.Type = type;
            return rule;
        }

        /// <summary>属性値（無い場合は既定値）</summary>
        protected static string GetAttribute(Dictionary<string, string> attributes, string name, string defaultValue)
        {
            // A missing key yields the default, but a key that is present with an empty value
            // returns that empty value.
            string value;
            return attributes.TryGetValue(name, out value) ? value : defaultValue;
        }
    }

    /// <summary>Shift_JIS のバイト数が min 以上 max 以下（0 は制限なし）。空は検証しない。</summary>
    public class ByteLengthRule : Rule
    {
        private readonly int min;
        private readonly int max;

        public ByteLengthRule(Dictionary<string, string> attributes)
        {
            // A missing min or max becomes 0. A value that is not numeric makes Convert.ToInt32
            // throw FormatException while the rule is being built.
            min = Convert.ToInt32(GetAttribute(attributes, "min", "0"));
            max = Convert.ToInt32(GetAttribute(attributes, "max", "0"));
        }

        public override bool Validate(string value)
        {
            return String.IsNullOrEmpty(value) || ValidatorUtil.CheckByteLength(value, min, max);
        }

        public override string GetResultMessage()
        {
            // The message receives min as {0} and max as {1}. For example, "{0}-{1} bytes" with
            // min 2 and max 10 gives "2-10 bytes".
            return string.Format(message, min, max);
        }
    }

    /// <summary>整数。空は検証しない。</summary>
    public class IntRule : Rule
    {
        /// <summary>
        /// This rule takes no attributes, and the dictionary is ignored.
        /// </summary>
        public IntRule(Dictionary<string, string> attributes) { }

        public override bool Validate(string value)
        {
            return String.IsNullOrEmpty(value) || ValidatorUtil.CheckInt(value);
        }

        public override string GetResultMessage()
        {
            return message;
        }
    }

    /// <summary>数値が from 以上 to 以下。空は検証しない。</summary>
    public class RangeRule : Rule
    {
        private readonly double from;
        private readonly double to;

        public RangeRule(Dictionary<string, string> attributes)
        {
            from = Convert.ToDouble(GetAttribute(attributes, "from", "0"));
            // A missing upper bound becomes Int32.MaxValue (2147483647), and a missing lower bound
            // becomes 0. The text is parsed with the current culture's number format.
            to = Convert.ToDouble(GetAttribute(attributes, "to", Int32.MaxValue.ToString()));
        }

        public override bool Validate(string value)
        {
            return String.IsNullOrEmpty(value) || ValidatorUtil.CheckRange(value, from, to);
        }

        public override string GetResultMessage()
        {
            // The bounds are doubles, so from 1 and to 2147483647 format as "1" and "2147483647"
            // in the {0} and {1} slots.
            return string.Format(message, from, to);
        }
    }

    /// <summary>正規表現 pattern に一致。空は検証しない。</summary>
    public class MatchRule : Rule
    {
        private readonly string pattern;

        public MatchRule(Dictionary<string, string> attributes)
        {
            // A missing pattern attribute becomes an empty string, which is handed to
            // ValidatorUtil.CheckMatch as the pattern.
            pattern = GetAttribute(attributes, "pattern", "");
        }

        public override bool Validate(string value)
        {
            return String.IsNullOrEmpty(value) || ValidatorUtil.CheckMatch(value, pattern);
        }

        public override string GetResultMessage()
        {
            // The message is returned as written, with no placeholders filled in.
            return message;
        }
    }
}
