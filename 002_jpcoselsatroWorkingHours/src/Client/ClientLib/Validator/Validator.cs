/*
 * Ties WinForms controls to the rules of one form and shows the outcome through an ErrorProvider.
 * Init must run before any Validator is built, because every instance reads the shared static
 * RULES. Each registered control is checked on Validating, and a TextBox is also checked on every
 * TextChanged. A check runs the field's rules and then an optional custom handler, writes the
 * message into the ErrorProvider and raises ValidateFinihed. HasError reads those stored messages
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib.Validator
{
    
    /// <summary>
    /// 検証を実行する
    /// </summary>
    public class Validator
    {

        // ルール定義ファイルのデフォルトファイル名
        private static readonly string DEFAULT_RULE_FILE = "validation-rule.xml";

        /// <summary>
        /// 静的な検証ルール定義
        /// </summary>
        private static ValidationRules RULES;
        // エラーコントロール
        private ErrorProvider errorProvider;
        // 検証ルール
        private ViewForm ruleForm;

        // 検証対象コントロール
        private Dictionary<Control, CustomValidationHandler> controls = new Dictionary<Control, CustomValidationHandler>();

        // 検証終了
        public event ValidateResultHandler ValidateFinihed;

        /// <summary>
        /// デフォルトの検証ルール定義ファイルを元に静的な検証ルール定義を用意する
        /// </summary>
        public static void Init()
        {
            // A relative path resolves against the folder of the program.
            Init(DEFAULT_RULE_FILE);
        }
        /// <summary>
        /// 指定した検証ルール定義ファイルを元に静的な検証ルール定義を用意する
        /// </summary>
        public static void Init(string ruleFile)
        {
            // Replaces the shared definition for all Validator instances built after this call.
            RULES = new ValidationRules();
            // Path.Combine returns ruleFile unchanged when it is already an absolute path.
            RULES.LoadRules(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ruleFile));
        }

        public Validator(string formName, ErrorProvider errorProvider)
        {
            if (errorProvider == null)
            {
                throw new ArgumentNullException();
            }
            this.errorProvider = errorProvider;
            // RULES is null if Init has not run, and this line then throws NullReferenceException.
            ruleForm = RULES.GetFormById(formName);
            if (ruleForm == null)
            {
                throw new ValidationRuleException(string.Format("{0}の検証定義がありません",formName));
            }
        }

        public void Add(Control control)
        {
            if(control == null)
            {
                throw new ArgumentNullException();
            }
            AddTarget(control, null);
        }

        public void Add(Control control, CustomValidationHandler customValidation)
        {
            if(control == null && customValidation == null)
            {
                throw new ArgumentNullException();
            }
            AddTarget(control, customValidation);
        }

        /// <summary>
        /// 検証処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Validate(object sender, EventArgs e)
        {
            // A sender that is not a Control arrives as null.
            Validate(sender as Control);
        }
        /// <summary>
        /// 一つのコントロールの検証処理
        /// </summary>
        /// <param name="control"></param>
        public void Validate(Control control)
        {
            Control target = FindControl(control);
            if (target == null) { return; }

            // The first failing rule of the field gives the message; the custom check runs only
            // when every rule passes.
            string message = null;
            // The field is looked up by the control's Name, so a control with no matching field
            // gets only its custom check.
            Field field = ruleForm.GetFieldById(target.Name);
            if (field != null)
            {
                Rule failed = field.Rules.Find(r => !r.Validate(target.Text));
                message = (failed != null) ? failed.GetResultMessage() : null;
            }
            // The handler is called only when no rule failed; a handler registered as null is
            // skipped.
            if (message == null && controls[target] != null)
            {
                message = controls[target](target);
            }
            // An empty string clears any error icon already shown for the control.
            errorProvider.SetError(target, message ?? "");
            // The last argument is true when a non-empty message was set, meaning the control has
            // an error.
            ValidateFinihed?.Invoke(target, errorProvider, !string.IsNullOrEmpty(message));
        }

        /// <summary>
        /// 登録されている検証対象コントロールのいずれかにエラーがある場合はTrue
        /// </summary>
        /// <returns></returns>
        public bool HasError()
        {
            // Only the message left by the last check of each control counts, so a control that
            // has never been checked reads as having no error.
            foreach(Control control in controls.Keys){
                if (!string.IsNullOrEmpty(errorProvider.GetError(control)))
                {
                    return true;
                }
            }
            return false;
        }

        private void AddTarget(Control control, CustomValidationHandler customValidation)
        {
            // A TextBox is checked on each keystroke as well as when it loses focus.
            if (control is TextBox)
            {
                control.TextChanged += new EventHandler(this.Validate);
                control.Validating += new CancelEventHandler(this.Validate);
            }
            else
                control.Validating += new CancelEventHandler(this.Validate);
            // Adding the same control twice throws ArgumentException from Dictionary.Add.
            controls.Add(control, customValidation);
        }

        private Control FindControl(object sender)
        {
            Control control = null;
            if (controls.ContainsKey(sender as Control))
            {
                control = sender as Control;
            }
            return control;
        }
    }
}
