/*
 * A rule that passes when the value is neither null nor empty; the attribute dictionary given to
 * the constructor is not used.
 */
using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.Validator
{
    public class RequiredRule : Rule
    {
        public RequiredRule(Dictionary<string, string> attributes) { }
        override
        public bool Validate(string value)
        {
            return ValidatorUtil.CheckRequired(value);
        }

        override
        public string GetResultMessage()
        {
            return message;
        }
    }
}
