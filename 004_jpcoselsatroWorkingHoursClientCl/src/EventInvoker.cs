/*
 * Wraps a form's event handler so every call is logged and its failures end in an error dialog
 * instead of escaping. Invoke first logs the handler name and the current value of each input
 * control on the form, then runs the handler. Known exception types each map to a user-facing
 * cause, and network or proxy failures also log the configured proxy settings. Exceptions are
 * never rethrown, so the caller's event dispatch keeps running.
 */
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using log4net;
using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Web.Services.Protocols;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// Usually registered by passing Invoke as the EventHandler in place of the handler it wraps.
    /// </summary>
    class EventInvoker
    {

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Owner of the error dialog and root of the control tree whose values are logged.
        /// </summary>
        private Form form;
        private EventHandler eh;


        /// <summary>
        /// Both arguments are required, so Invoke can rely on them later.
        /// </summary>
        public EventInvoker(Form form, EventHandler eh)
        {
            if (form == null || eh == null)
            {
                throw new ArgumentNullException();
            }
            this.form = form;
            this.eh = eh;
        }


        /// <summary>
        /// EventHandlerをラッピングして、共通例外ハンドラを用意する
        /// </summary>
        public void Invoke(object sender, EventArgs e)
        {
            // The dialog is prepared up front. Only the catch blocks assign a message, so the
            // finally block can decide whether to show it.
            MessageBoxHandler mb = new MessageBoxHandler(form);
            mb.MessageType = EnumMessageType.ERROR;
            String logMessageFormat = "{0} {1}";
            String messageFormat = "エラーが発生しました。次の原因が考えられます。\r\n　・{0}";
            try
            {
                if (eh != null)
                {
                    logger.Info(String.Format(logMessageFormat, eh.Method.Name, "起動"));
                    logger.Info("------ コンポーネント値出力 開始 -----");
                    // Input values are logged before the handler runs, so the log records what the
                    // user entered even when the handler fails.
                    this.PrintControlValues(form.Controls);
                    logger.Info("------ コンポーネント値出力 終了 -----");
                    eh.Invoke(sender, e);
                    logger.Info(String.Format(logMessageFormat, eh.Method.Name, "処理終了"));
                }
            }
            catch (WebException we)
            {
                logger.Error(String.Format(logMessageFormat, eh.Method.Name, "エラー発生"));
                this.LogProxyInfo();
                logger.Error(we.Message, we);
                mb.Message = String.Format(messageFormat, "ネットワークに接続されていない。又は設定に問題がある(プロキシサーバー等)");
            }
            catch (UriFormatException ue)
            {
                logger.Error(String.Format(logMessageFormat, eh.Method.Name, "エラー発生"));
                // A malformed URI here is treated as a proxy configuration problem, so the proxy
                // settings are logged as well.
                this.LogProxyInfo();
                logger.Error(ue.Message, ue);
                mb.Message = String.Format(messageFormat, "プロキシサーバーの設定に問題がある");
            }
            catch (SoapException se)
            {
                logger.Error(String.Format(logMessageFormat, eh.Method.Name, "エラー発生"));
                logger.Error(se.Message, se);
                mb.Message = String.Format(messageFormat, "サーバーで予期しないエラーが発生した");
            }
            catch (Exception ex)
            {
                logger.Error(String.Format(logMessageFormat, eh.Method.Name, "エラー発生"));
                logger.Error(ex.Message, ex);
                mb.Message = String.Format(messageFormat, "予期しないエラーが発生した");
            }
            finally
            {
                // The success path assigns no message, so the dialog appears only after a caught
                // exception.
                if (!String.IsNullOrEmpty(mb.Message))
                {
                    mb.Show();
                }
            }
        }

        /// <summary>
        /// 画面の入力欄の値をログ出力する
        /// </summary>
        private void PrintControlValues(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                // Containers such as panels and group boxes are searched recursively, but the
                // container itself is not logged.
                if (c.Controls.Count > 0)
                {
                    this.PrintControlValues(c.Controls);
                    continue;
                }
                this.PrintControlValue(c);
            }
        }

        /// <summary>
        /// 画面の入力欄の値をログ出力する
        /// </summary>
        private void PrintControlValue(Control c)
        {
            String format = "{0}=\"{1}\" Enabled={2}";
            String name = null;
            String value = null;
            Boolean enabled = false;
            // Only text boxes, combo boxes, check boxes and radio buttons are logged. Any other
            // control keeps a null name and is skipped at the check below.
            if (c is TextBox || c is ComboBox)
            {
                name = c.Name;
                value = c.Text;
                enabled = c.Enabled;
                TextBox textBox = c as TextBox;
                // Password fields are masked so the typed secret never reaches the log.
                if (textBox != null && (textBox.PasswordChar != '\0' || textBox.UseSystemPasswordChar))
                {
                    value = "********";
                }
            }
            else if (c is CheckBox)
            {
                name = c.Name;
                value = ((CheckBox)c).Checked.ToString();
                enabled = c.Enabled;
            }
            else if (c is RadioButton)
            {
                name = c.Name;
                value = ((RadioButton)c).Checked.ToString();
                enabled = c.Enabled;
            }
            // Controls with an empty Name are also skipped, even if their type matches.
            if (!String.IsNullOrEmpty(name))
            {
                logger.Info(String.Format(format, name, value, enabled));
            }
        }

        /// <summary>
        ///  例外発生時にプロキシの情報をログ出力
        /// </summary>
        private void LogProxyInfo()
        {
            Config c = Config.Instance();
            // Proxy details are written only when a proxy is in use. The password is always
            // replaced with a mask.
            if (c.ProxyUse)
            {
                String format = "[proxy] host:{0} port:{1} username:{2} password:{3}";
                logger.Error(String.Format(format, c.ProxyAddress, c.ProxyPort, c.ProxyUser, "********"));
            }
        }
    }
}
