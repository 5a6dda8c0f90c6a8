/*
 * Holds one form field as an id plus the rules attached to it. AddRule rejects null and appends,
 * so the list keeps load order, and Validator checks rules in that order and stops at the first
 * failure.
 */
using System;
using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.Validator
{
    public class Field
    {
        #region フィールド
        private string id = null;
        private List<Rule> rules = new List<Rule>();
        #endregion

        #region プロパティ
        public string Id { get => id; set => id = value; }
        public List<Rule> Rules { get => rules; set => rules = value; }
        #endregion

        
        #region メソッド
        public void AddRule(Rule rule)
        {
            if(rule == null)
            {
                throw new ArgumentNullException();
            }
            rules.Add(rule);
        }
        
        public void ClearRules()
        {
            rules.Clear();
        }
        #endregion
    }
}
