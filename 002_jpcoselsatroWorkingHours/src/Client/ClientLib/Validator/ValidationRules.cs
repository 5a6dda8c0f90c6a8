/*
 * Reads a validation definition XML into memory as forms, then fields, then rules, plus a table of
 * default messages keyed by rule type. LoadRules reads a file and hands its text to LoadRulesXml.
 * That method loads the messages before the forms, because each rule without its own message
 * element takes the default for its type from that table. Validator keeps one shared instance and
 * looks forms up by id with GetFormById.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using jp.co.selsatro.WorkingHours.CommonLib.util.general;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.Validator
{
    public class ValidationRuleException : ApplicationException
    {
        public ValidationRuleException()
        {
        }
        public ValidationRuleException(string message) : base(message)
        {
        }
    }

    public class ValidationRules
    {
        #region フィールド
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Forms in document order; loading again appends to this list without clearing it.
        /// </summary>
        private List<ViewForm> forms = new List<ViewForm>();
        /// <summary>
        /// Default message per rule type, filled from the root's messages/message elements.
        /// </summary>
        private Dictionary<string, string> messages = new Dictionary<string, string>();
        #endregion

        #region プロパティ
        public List<ViewForm> Forms { get => forms; set => forms = value; }
        public Dictionary<string,string> Messages { get => messages; set => messages = value; }
        #endregion
        #region メソッド
        public void AddForm(ViewForm form)
        {
            if(form == null)
            {
                throw new ArgumentNullException();
            }
            forms.Add(form);
        }
        
        public void ClearForms()
        {
            forms.Clear();
        }
        
        /// <summary>
        /// The whole file is read into a string before parsing; the reader is closed when the using
        /// block ends.
        /// </summary>
        public void LoadRules(string ruleFilePath)
        {
            using (System.IO.StreamReader reader =
                new System.IO.StreamReader(ruleFilePath))
            {
                LoadRulesXml(reader.ReadToEnd());
            }
        }
        
        /// <summary>
        /// Messages must be loaded before forms, because LoadRules reads defaults from the messages
        /// table.
        /// </summary>
        public void LoadRulesXml(string xmlString)
        {
            XmlSimpleReader reader = new XmlSimpleReader();
            reader.LoadXmlString(xmlString);
            LoadMessages(reader);
            LoadForms(reader);
        }
        
        protected void LoadMessages(XmlSimpleReader reader)
        {
            List<XmlElement> messageElems = reader.ReadRelativeChildElement(reader.RootElement,"messages/message");
            foreach(XmlElement messageElem in messageElems)
            {
                var type = messageElem.GetAttribute("type");
                var message = reader.ReadChildText(messageElem);
                // Dictionary.Add throws ArgumentException when two message elements share a type,
                // and also when this instance is loaded a second time.
                messages.Add(type, message);
            }
        }
        protected void LoadForms(XmlSimpleReader reader)
        {
            // Only form elements directly under the root are read; each becomes a ViewForm whose
            // fields are filled before the form is added.
            List<XmlElement> formElems = reader.ReadChildElement(reader.RootElement, "form");
            foreach(XmlElement formElem in formElems)
            {                
                ViewForm form = new ViewForm();
                form.Id = formElem.GetAttribute("id");
                LoadFields(reader, formElem, form);
                AddForm(form);
            }
        }

        protected void LoadFields(XmlSimpleReader reader, XmlElement parent, ViewForm form)
        {
            List<XmlElement> fieldElems = reader.ReadChildElement(parent, "field");
            foreach(XmlElement fieldElem in fieldElems)
            {
                Field field = new Field();
                field.Id = fieldElem.GetAttribute("id");
                LoadRules(reader, fieldElem, field);
                form.AddField(field);
            }
        }
        protected void LoadRules(XmlSimpleReader reader, XmlElement parent, Field field){
            List<XmlElement> ruleElems = reader.ReadChildElement(parent, "rule");
            foreach(XmlElement ruleElem in ruleElems)
            {
                // Every attribute of the rule element, including type, is passed on to the rule
                // factory as name/value pairs.
                Rule rule = Rule.CreateRule(ruleElem.GetAttribute("type"), ConvertToDictionary(ruleElem.Attributes));
                List<XmlElement> messageElems = reader.ReadChildElement(ruleElem, "message");
                // A message element inside the rule wins; only its first one is used.
                if (messageElems.Count > 0)
                {
                    rule.Message = reader.ReadChildText(messageElems[0]);
                }
                else
                {
                    // A missing default is only logged at debug level; the indexer on the next
                    // line then throws KeyNotFoundException.
                    if (!messages.ContainsKey(rule.Type))
                    {
                        logger.Debug(string.Format("{0}のメッセージが未定義", rule.Type));
                    }
                    rule.Message = messages[rule.Type];
                }
                field.AddRule(rule);
            }
        }
        private Dictionary<string, string> ConvertToDictionary(XmlAttributeCollection attributes)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach(XmlAttribute attribute in attributes)
            {
                // XML does not allow duplicate attribute names on one element, so Add does not
                // meet an existing key here.
                dictionary.Add(attribute.Name, attribute.Value);
            }
            return dictionary;
        }
        public ViewForm GetFormById(string id)
        {
            // Returns the first form with a matching id, or null when none matches.
            return Forms.Find(f => f.Id == id);
        }
        #endregion
    }
}
