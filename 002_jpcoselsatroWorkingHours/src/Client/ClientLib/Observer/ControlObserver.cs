/*
 * Tracks whether a set of WinForms controls still hold the values they had when they were added.
 * Add stores each control's current value as a string and subscribes to its change event. Every
 * change event raises ValueChanged, and IsValueChanged compares current values against the stored
 * snapshots.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.Observer
{
    /// <summary>
    /// 値の変更を通知する
    /// </summary>
    public delegate void ValueChangedHandler(ControlObserver observer);

    /// <summary>
    /// コントロールの値が追加時から変わったかを監視する
    /// </summary>
    public class ControlObserver
    {
        /// <summary>監視対象と追加時の値</summary>
        private readonly Dictionary<Control, string> initialValues = new Dictionary<Control, string>();

        /// <summary>監視対象の値が変わった</summary>
        public event ValueChangedHandler ValueChanged;

        /// <summary>
        /// 監視対象を追加する（今の値を変更前の値とする）。
        /// </summary>
        public void Add(Control control)
        {
            // The snapshot is taken before the handler is attached. Adding the same control twice
            // makes Dictionary.Add throw ArgumentException.
            initialValues.Add(control, GetValue(control));
            if (control is CheckBox)
            {
                ((CheckBox)control).CheckedChanged += OnValueChanged;
            }
            else if (control is RadioButton)
            {
                ((RadioButton)control).CheckedChanged += OnValueChanged;
            }
            else
            {
                // Any control that is neither a CheckBox nor a RadioButton is watched through its
                // Text.
                control.TextChanged += OnValueChanged;
            }
        }

        /// <summary>
        /// いずれかの監視対象の値が追加時から変わっているか
        /// </summary>
        public bool IsValueChanged()
        {
            foreach (KeyValuePair<Control, string> pair in initialValues)
            {
                // The comparison is against the snapshot, not against the previous event. If a box
                // is checked and then unchecked, ValueChanged fires twice, but this method still
                // returns false.
                if (GetValue(pair.Key) != pair.Value)
                {
                    return true;
                }
            }
            return false;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            // With no subscribers the event is null, and the null-conditional call then does
            // nothing.
            ValueChanged?.Invoke(this);
        }

        private static string GetValue(Control control)
        {
            if (control is CheckBox)
            {
                // Checked.ToString() yields "True" or "False", so check states compare as strings
                // just like Text does.
                return ((CheckBox)control).Checked.ToString();
            }
            return control is RadioButton ? ((RadioButton)control).Checked.ToString() : control.Text;
        }
    }
}
