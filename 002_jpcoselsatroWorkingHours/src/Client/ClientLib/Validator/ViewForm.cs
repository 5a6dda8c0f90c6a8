/*
 * A named form definition holding its fields in load order. AddField rejects null. GetFieldById
 * returns the first field with a matching id, or null when none matches, and Validator then
 * applies only the custom check.
 */
using System;
using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.Validator
{
    public class ViewForm
    {
        #region フィールド
        private string id = null;
        private List<Field> fields = new List<Field>();
        #endregion

        #region プロパティ
        public string Id { get => id; set => id = value; }
        public List<Field> Fields { get => fields; set => fields = value; }
        #endregion

        #region メソッド
        public void AddField(Field field)
        {
            if(field == null)
            {
                throw new ArgumentNullException();
            }
            fields.Add(field);
        }
        
        public void ClearFields()
        {
            fields.Clear();
        }
        public Field GetFieldById(string id)
        {
            return Fields.Find(f => f.Id == id);
        }
        #endregion
    }
}
