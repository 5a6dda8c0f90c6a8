/*
 * Shows a small always-on-top dialog where the user names this terminal and picks its office, then
 * registers both through the WorkingHours web service. The constructor builds the controls, wires
 * the button handlers, attaches a validator and a change observer to the name box and office
 * combo, loads the shared Config and calls SetScreen to fetch the current terminal and the office
 * list. The register button is enabled only while validation finds no error and the observer
 * reports a change. A successful registration writes the new terminal id, name and office into
 * Config, persists it, then closes the dialog and updates an optional caller text box.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using jp.co.selsatro.WorkingHours.SharedLib;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.view.workinghours;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Observer;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// <b>4-16.端末登録画面フォームクラス</b>
    /// </summary>
    public class RegistTerminalAndOfficeForm : WorkingHoursFormBase
    {
        private System.Windows.Forms.Label labelTerminalName;
        private System.Windows.Forms.TextBox textboxTerminalName;
        private System.Windows.Forms.Button registButton;
        private System.Windows.Forms.Button closeButton;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelOffice;
        private System.Windows.Forms.ComboBox comboOffice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Checks the name box and office combo and marks errors through errorProvider; it stays
        /// null until InitValidator runs.
        /// </summary>
        private Validator validator;
        /// <summary>
        /// Tracks whether the name box or office combo has changed; it stays null until
        /// InitControlObserver runs.
        /// </summary>
        private ControlObserver observer;

        /// <summary>
        /// ロガーを取得します。
        /// </summary>
        public override WorkingBaseLogger WorkingLogger
        {
            get
            {
                // A new wrapper is built on every access around the single static logger declared
                // at the end of the class.
                return new WorkingClientLogger(logger);
            }
        }

        /// <summary>
        /// クラス名を取得します。
        /// </summary>
        public override string ClassName
        {
            get
            {
                // GetType returns the runtime type, so a subclass of this form reports its own
                // name rather than this class name.
                return GetType().Name;
            }
        }

        /// <summary>
        /// Caller's terminal-name box, set through SetTerminalTextBox; while it is null,
        /// CloseAction updates no outside control.
        /// </summary>
        private TextBox parentTerminalNameTextBox = null;
        /// <summary>
        /// Shared Config instance: SetScreen reads and refreshes it, and registButton_Click writes
        /// the new values back and persists them.
        /// </summary>
        private Config m_conf = null;
        /// <summary>
        /// Maps each office name shown in the combo to its office id string. SetScreen builds it,
        /// and registButton_Click reads it to turn the selected name back into an id.
        /// </summary>
        private Hashtable m_locationMap = null;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RegistTerminalAndOfficeForm()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);

            try
            {
                // Controls must exist before the next steps attach handlers, the validator and the
                // observer to them.
                InitializeComponent();
                InitEvent();
                InitValidator();
                InitControlObserver();

                // Config must be loaded before SetScreen, which reads TerminalId and OfficeId from
                // it.
                m_conf = Config.Instance();

                SetScreen();
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }
        /// <summary>
        /// コントロールオブザーバーの初期化
        /// </summary>
        private void InitControlObserver()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);
            try
            {
                //コントロールオブザーバに監視対象となるコントロールを追加
                observer = new ControlObserver();
                observer.Add(textboxTerminalName);
                observer.Add(comboOffice);
                //ValueChangedイベントのハンドラを登録
                //フォーム上の項目に変更があった場合にボタンの状態を更新する。
                observer.ValueChanged += observer_ValueChanged;
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                throw ex;
            }
            WriteFuncFinish(EnumMethodType.MFORM, methodName);

        }

        /// <summary>
        /// フォーム上の項目に変更があった場合に処理される
        /// </summary>
        /// <param name="observer">イベント発行元のオブザーバー</param>
        private void observer_ValueChanged(ControlObserver observer)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName, observer);
            try
            {
                ChangeButtonEnabled();
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                throw ex;
            }
            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }

        /// <summary>
        /// バリデータの初期化
        /// </summary>
        private void InitValidator()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);
            try
            {
                //バリデータに検証対象となるコントロールを追加
                validator = new Validator(Name, errorProvider);
                validator.Add(textboxTerminalName);
                validator.Add(comboOffice);
                //ValidateFinishedイベントのハンドラを登録
                //フォーム上の項目の検証後、ボタンの状態を更新する。
                validator.ValidateFinihed += validator_ValidateFinihed;
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                throw ex;
            }
            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }

        /// <summary>
        /// フォーム上の項目の検証後に処理される
        /// </summary>
        /// <param name="control">検証されたコントロール</param>
        /// <param name="provider">エラープロバイダ</param>
        /// <param name="hasError">エラーの有無</param>
        private void validator_ValidateFinihed(Control control, ErrorProvider provider, bool hasError)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName, control, provider, hasError);
            try
            {
                ChangeButtonEnabled();
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                throw ex;
            }
            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }

        /// <summary>
        /// ボタンの状態を更新
        /// </summary>
        private void ChangeButtonEnabled()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);
            try
            {
                // The check guards a handler firing before both helpers exist. For example,
                // InitValidator runs before InitControlObserver, so a validation event in between
                // would see a null observer.
                if (validator != null && observer != null)
                {
                    //入力エラーがなく、入力値に変更があった場合のみ登録ボタン活性化
                    registButton.Enabled = !validator.HasError() && observer.IsValueChanged();
                }
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                throw ex;
            }
            WriteFuncFinish(EnumMethodType.MFORM, methodName);

        }

        /// <summary>
        /// イベントハンドラのコンストラクタ内での定義
        /// </summary>
        private void InitEvent()
        {
            // Handlers go through EventInvoker instead of being attached directly to Click.
            registButton.Click += new EventInvoker(this, registButton_Click).Invoke;
            closeButton.Click += new EventInvoker(this, closeButton_Click).Invoke;
        }

        /// <summary>
        /// <p>
        /// 画面を初期化する。
        /// </p>
        /// <p>
        /// 端末情報と事業所を取得して表示する。
        /// </p>
        /// </summary>
        private void SetScreen()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);
            try
            {
                // Without an install key no server call is made. The name box and combo are locked
                // and registration is disabled, with no message shown.
                if (!string.IsNullOrEmpty(Helper.GetInstallKey()))
                {
                    //ユーザ認証を行う
                    var factory = new WebServiceFactory();
                    try
                    {
                        var webService = factory.getWorkingHoursWebService();
                        //端末情報を取得する。
                        WriteWebServiceCall(EnumMethodType.WS, "GetTerminal", factory.ToString(), Helper.GetInstallKey(), m_conf.TerminalId);
                        // Looks up the stored terminal by install key and the Config terminal id.
                        var terminalDataSet = webService.GetTerminal(Helper.GetInstallKey(), m_conf.TerminalId);
                        WriteWebServiceResult(EnumMethodType.WS, "GetTerminal", factory.ToString(), null, terminalDataSet);

                        // A null result leaves the name and office already in Config untouched.
                        if (terminalDataSet != null)
                        {
                            m_conf.TerminalName = terminalDataSet.TerminalName;
                            m_conf.OfficeId = terminalDataSet.OfficeId;
                        }

                        // Shows either the name just fetched from the server or the one already
                        // held in Config.
                        textboxTerminalName.Text = m_conf.TerminalName;

                        //事業所情報を取得する。
                        WriteWebServiceCall(EnumMethodType.WS, "GetOffices", factory.ToString(), Helper.GetInstallKey());
                        var officesDataSet = webService.GetOffices(Helper.GetInstallKey());
                        WriteWebServiceResult(EnumMethodType.WS, "GetOffices", factory.ToString(), null, officesDataSet);

                        // The office list must include a table named "data". Without it, the user
                        // is told to register an office first and the form is locked.
                        if (officesDataSet != null && officesDataSet.Tables["data"] != null)
                        {
                            // The combo is cleared first, so each loop index equals the combo
                            // index of the item it adds.
                            comboOffice.Items.Clear();
                            m_locationMap = new Hashtable();

                            // Example: for rows A(id 1) and B(id 2) with Config OfficeId "2", the
                            // combo gets A and B, the map gets A→1 and B→2, and index 1 is
                            // selected.
                            for (int cnt = 0; cnt < officesDataSet.Tables["data"].Rows.Count; cnt++)
                            {
                                //事業所名をコンボボックスにセットする。
                                comboOffice.Items.Add(officesDataSet.Tables["data"].Rows[cnt]["office_name"].ToString());
                                //事業所名と勤務地IDを定義する。
                                m_locationMap.Add(officesDataSet.Tables["data"].Rows[cnt]["office_name"].ToString(), officesDataSet.Tables["data"].Rows[cnt]["office_id"].ToString());

                                // Ids are compared as strings. If no row matches, nothing is
                                // selected and a registration would send a null office id.
                                if (m_conf.OfficeId == officesDataSet.Tables["data"].Rows[cnt]["office_id"].ToString())
                                {
                                    //事業所名のコンボボックスのインデックスを指定する。
                                    comboOffice.SelectedIndex = cnt;
                                }
                            }
                        }
                        else
                        {
                            label1.Text = "先に事業所を登録してください。";
                            textboxTerminalName.ReadOnly = true;
                            comboOffice.Enabled = false;
                            registButton.Enabled = false;
                        }
                    }
                    catch (SoapException ex)
                    {
                        var exInfo = new ExceptionLogInfoDto(ex);
                        exInfo.ExtraMessage = Helper.GetDisplayMessage(ex);
                        WriteWebServiceException(EnumMethodType.WS, methodName, factory.ToString(), null, exInfo);

                        label1.Text = Helper.GetDisplayMessage(ex);
                        textboxTerminalName.ReadOnly = true;
                        comboOffice.Enabled = false;
                        registButton.Enabled = false;
                    }
                }
                else
                {
                    textboxTerminalName.ReadOnly = true;
                    comboOffice.Enabled = false;
                    registButton.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                label1.Text = "予期しないエラーが発生しました。";
                textboxTerminalName.ReadOnly = true;
                comboOffice.Enabled = false;
                registButton.Enabled = false;
            }

            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }

        /// <summary>
        /// <p>
        /// 呼出し元のテキストボックスを定義します
        /// </p>
        /// </summary>
        /// <param name="textBox">呼出し元の端末名のテキストボックスコントロール</param>
        public void SetTerminalTextBox(TextBox textBox)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);

            // Only stores the reference; the box is written when the dialog closes through
            // CloseAction.
            parentTerminalNameTextBox = textBox;

            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }

        /// <summary>
        /// <p>
        /// リソースを解放する。
        /// </p>
        /// </summary>
        /// <param name="disposing">解放するリソースを識別する値</param>
        protected override void Dispose(bool disposing)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);

            try
            {
                // Managed components, including the error provider created on the components
                // container, are disposed only on an explicit dispose, not during finalization.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }

        /// <summary>
        /// <p>
        /// フォームの修正をしないでください。
        /// </p>
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistTerminalAndOfficeForm));
            this.textboxTerminalName = new System.Windows.Forms.TextBox();
            this.labelTerminalName = new System.Windows.Forms.Label();
            this.registButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.labelOffice = new System.Windows.Forms.Label();
            this.comboOffice = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // textboxTerminalName
            // 
            this.textboxTerminalName.Location = new System.Drawing.Point(109, 16);
            this.textboxTerminalName.MaxLength = 50;
            this.textboxTerminalName.Name = "textboxTerminalName";
            this.textboxTerminalName.Size = new System.Drawing.Size(152, 19);
            this.textboxTerminalName.TabIndex = 1;
            // 
            // labelTerminalName
            // 
            this.labelTerminalName.Location = new System.Drawing.Point(24, 16);
            this.labelTerminalName.Name = "labelTerminalName";
            this.labelTerminalName.Size = new System.Drawing.Size(80, 16);
            this.labelTerminalName.TabIndex = 3;
            this.labelTerminalName.Text = "端末名";
            this.labelTerminalName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // registButton
            // 
            this.registButton.BackColor = System.Drawing.Color.Cornsilk;
            this.registButton.Enabled = false;
            this.registButton.Location = new System.Drawing.Point(72, 96);
            this.registButton.Name = "registButton";
            this.registButton.Size = new System.Drawing.Size(80, 23);
            this.registButton.TabIndex = 3;
            this.registButton.Text = "登録";
            this.registButton.UseVisualStyleBackColor = false;
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Cornsilk;
            this.closeButton.Location = new System.Drawing.Point(168, 96);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = false;
            // 
            // labelOffice
            // 
            this.labelOffice.Location = new System.Drawing.Point(24, 48);
            this.labelOffice.Name = "labelOffice";
            this.labelOffice.Size = new System.Drawing.Size(80, 16);
            this.labelOffice.TabIndex = 6;
            this.labelOffice.Text = "事業所";
            this.labelOffice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboOffice
            // 
            this.comboOffice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOffice.Location = new System.Drawing.Point(109, 48);
            this.comboOffice.Name = "comboOffice";
            this.comboOffice.Size = new System.Drawing.Size(152, 20);
            this.comboOffice.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(26, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 24);
            this.label1.TabIndex = 8;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Image = ((System.Drawing.Image)(resources.GetObject("label17.Image")));
            this.label17.Location = new System.Drawing.Point(95, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 16);
            this.label17.TabIndex = 55;
            this.label17.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(95, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 16);
            this.label2.TabIndex = 56;
            this.label2.Text = "*";
            // 
            // RegistTerminalAndOfficeForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.Color.SeaShell;
            this.ClientSize = new System.Drawing.Size(307, 134);
            this.Controls.Add(this.comboOffice);
            this.Controls.Add(this.textboxTerminalName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelOffice);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.registButton);
            this.Controls.Add(this.labelTerminalName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistTerminalAndOfficeForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "端末登録画面";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// <p>
        /// 閉じるボタンが押下された場合に処理される
        /// </p>
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void closeButton_Click(Object sender, EventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);
            WriteDump(methodName, "閉じるボタンが押されました。");

            try
            {

                // Closing goes through CloseAction so the caller's text box is refreshed before
                // the form closes.
                this.CloseAction();
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }

        /// <summary>
        /// <p>
        /// 画面を閉じます。
        /// </p>
        /// </summary>
        private void CloseAction()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);

            try
            {
                if (parentTerminalNameTextBox != null)
                {
                    // The stored name is shown only when the install key, terminal id and terminal
                    // name are all non-empty; otherwise a not-registered placeholder is shown.
                    if (!string.IsNullOrEmpty(Helper.GetInstallKey()) && !string.IsNullOrEmpty(m_conf.TerminalId) && !string.IsNullOrEmpty(m_conf.TerminalName))
                    {
                        //テキストボックスに端末名を表示する。
                        parentTerminalNameTextBox.Text = m_conf.TerminalName;
                    }
                    else
                    {
                        //テキストボックスに端末未設定を表示する。
                        parentTerminalNameTextBox.Text = "（未だ登録されていません）";
                    }
                }

                //フォームを閉じる
                Close();
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }

        /// <summary>
        /// 登録ボタンが押下された場合に処理される
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント引数</param>
        private void registButton_Click(Object sender, EventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.MFORM, methodName);
            WriteDump(methodName, "登録ボタンが押されました。");

            // The box starts as a Normal message. Only a successful registration switches it to
            // Confirm, and the check after Show uses that type to decide whether to close.
            MessageBoxHandler box = new MessageBoxHandler(this, "");
            box.MessageType = EnumMessageType.Normal;
            try
            {
                string terminalId = null;
                // This fixed value is passed as is to RegistTerminal as the admin flag.
                string adminFlag = "9999999999999999";
                string officeId = null;

                // With nothing selected, officeId stays null and is sent as null.
                if (comboOffice.SelectedItem != null)
                {
                    // The selected display name is turned back into its office id through the map
                    // built in SetScreen.
                    officeId = m_locationMap[comboOffice.SelectedItem.ToString()].ToString();
                }
                
                var factory = new WebServiceFactory();
                var webService = factory.getWorkingHoursWebService();
                try
                {
                    //端末情報を新規登録(更新)する。
                    WriteWebServiceCall(EnumMethodType.WS, "RegistTerminal", factory.ToString(), Helper.GetInstallKey(), officeId, m_conf.TerminalId, adminFlag, textboxTerminalName.Text);
                    // Sends the install key, office id, current terminal id, admin flag and
                    // entered name. The id the service returns is stored as the terminal id.
                    terminalId = webService.RegistTerminal(Helper.GetInstallKey(), officeId, m_conf.TerminalId, adminFlag, textboxTerminalName.Text);
                    WriteWebServiceResult(EnumMethodType.WS, "RegistTerminal", factory.ToString(), null, terminalId);

                    //新規登録の場合は、取得したIDをセットして再読み込み
                    m_conf.TerminalId = terminalId;
                    m_conf.TerminalName = textboxTerminalName.Text;
                    m_conf.OfficeId = officeId;
                    // Config is written out first and then reread, so later reads see the
                    // persisted values.
                    m_conf.Flush();
                    m_conf.Reload();

                    // I00001 together with the Confirm type makes the dialog close after the
                    // message box is shown.
                    box.Message = ClientMessageHelper.Instance.GetViewMessage(WhErrorCode.I00001);
                    box.MessageType = EnumMessageType.Confirm;
                }
                catch (SoapException ex)
                {
                    var exInfo = new ExceptionLogInfoDto(ex);
                    exInfo.ExtraMessage = Helper.GetDisplayMessage(ex);
                    WriteWebServiceException(EnumMethodType.WS, methodName, factory.ToString(), null, exInfo);

                    // The server message is set before rethrowing so the outer handler keeps it
                    // instead of replacing it.
                    box.Message = Helper.GetDisplayMessage(ex);

                    throw ex;
                }                
            }
            catch (Exception ex)
            {
                var exInfo = new ExceptionLogInfoDto(ex);

                WriteExceptionInfo(EnumMethodType.MFORM, methodName, null, exInfo);

                // Only non-SOAP failures get the generic I00119 message; SOAP failures keep the
                // server's text from the inner catch.
                if (!(ex is SoapException))
                {
                    box.Message = ClientMessageHelper.Instance.GetViewMessage(WhErrorCode.I00119);
                }
            }

            // The message box is shown on every path: success, server error or other failure.
            box.Show();

            // On failure the type stays Normal, so the dialog stays open for another try.
            if (box.MessageType == EnumMessageType.Confirm)
            {
                //画面を閉じる。
                this.CloseAction();
            }

            WriteFuncFinish(EnumMethodType.MFORM, methodName);
        }

        /// <summary>
        /// One logger is shared by all instances, keyed on this declaring type; WorkingLogger wraps
        /// it.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
