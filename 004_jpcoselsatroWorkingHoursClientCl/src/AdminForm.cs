/*
 * Runs the administrator window of the IC attendance client and is also the program's entry point.
 * Main sets up the system and the validation rules, takes a mutex named after the product so that
 * only one copy runs, then builds AdminForm and runs it. The constructor loads or creates the
 * configuration into m_conf, which the handlers share. SetScreenStatus opens buttons step by step:
 * first the install key, then the terminal, then user/IC registration and settings. Other handlers
 * open modal dialogs, test the server and card reader, append timestamped lines to the message
 * box, zip recent logs, open folders in Explorer, or close the window for the clock-in screen.
 */
namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using System.Text;
    using System.Web.Services.Protocols;
    using System.Drawing;
    using System.Threading;
    using System.Net;
    using System.Security.Cryptography.X509Certificates;
    using System.Net.Security;
    using System.Reflection;
    using System.Deployment.Application;
    using jp.co.selsatro.WorkingHours.CommonLib.util.general;
    using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
    using jp.co.selsatro.WorkingHours.CommonLib.view.workinghours;
    using jp.co.selsatro.WorkingHours.Client.ClientLib;
    using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;
  
    /// <summary>
    /// 管理画面です。
    /// </summary>
    public class AdminForm : WorkingHoursFormBase
    {
        /// <summary>
        /// log4netインスタンス
        /// </summary>
        private static readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// ログクラス
        /// </summary>
        public override WorkingBaseLogger WorkingLogger { get { return new WorkingClientLogger(logger); } }

        /// <summary>
        /// クラスネーム
        /// </summary>
        /// <returns></returns>
        public override string ClassName { get { return this.GetType().Name; } }

        /// <summary>
        /// クラスネーム
        /// </summary>
        private static readonly string CLASS_NAME = "AdminForm";
        /// <summary>
        /// クライアントキー未設定
        /// </summary>
        public const string UNREGIST_TERMINAL_NAME = "（未だ登録されていません）";
        /// <summary>
        /// インストールキー未設定メッセージ
        /// </summary>
        private static readonly string MSG_REQ_INSTALL_KEY = "先ず始めに[キー登録...]ボタンを押してインストールキーを設定してください。";

        /// <summary>
        /// 端末登録要求メッセージ
        /// </summary>
        private static readonly string MSG_REQ_TERMINAL_SETTING = "[端末登録/変更...]ボタンを押して端末情報を設定してください。";

        /// <summary>
        /// 設定用のディレクトリまたはファイルに問題がある場合
        /// </summary>
        private const string ERR_APP_DIRECTORY = "設定用のディレクトリまたはファイルに問題があるため、処理を続行することができませんでした。";
        /// <summary>
        /// エラーメッセージ[多重起動]
        /// </summary>

        private static readonly string ERR_APP_DUPLICATION = "多重起動はできません。";

        /// <summary>
        /// 情報メッセージ[設定ファイルがありません]
        /// </summary>
        private static readonly string INFO_CREATE_CONFIG = "設定ファイルが存在しなかった為、新たにデフォルト値で作成されました。";
       
        /// <summary>
        /// 情報メッセージ[サーバーコネクト開始]
        /// </summary>
        private static readonly string INFO_WS_CONNECT_START = "勤怠サーバーとのWebサービス接続を確認します...";
        /// <summary>
        /// 情報メッセージ[サーバー疎通OK]
        /// </summary>
        private static readonly string INFO_WS_CONNECT_OK = "勤怠サーバーとのWebサービス接続は正常です。";

        /// <summary>
        /// エラーメッセージ[サーバー疎通NG]
        /// </summary>
        private static readonly string INFO_WS_CONNECT_NG = "勤怠サーバーとのWebサービス接続ができません。";

        /// <summary>
        /// 情報メッセージ[リーダーコネクト開始]
        /// </summary>
        private static readonly string INFO_READER_CONNECT_START = "カードリーダとの接続を確認します...";

        /// <summary>
        /// 情報メッセージ[リーダー疎通OK]
        /// </summary>
        private static readonly string INFO_READER_CONNECT_OK = "カードリーダとの接続は正常です。";

        /// <summary>
        /// エラーメッセージ[リーダー疎通NG]
        /// </summary>
        private static readonly string INFO_READER_CONNECT_NG = "カードリーダとの接続ができません。";


        /// <summary>
        /// ウィンドウタイトルの初期値
        /// </summary>
        public static readonly string DEFAULT_WINDOW_TITLE = "IC勤怠（管理）";
        /// <summary>
        /// IC勤怠へ移行する時に起動条件が揃って無かった場合の表示メッセージ
        /// </summary>
        public static readonly string DEFAULT_KEY_NO_SETTING = "「キー登録」、もしくは「端末登録」が設定されていません。";

        private Container components = null;
        private RichTextBox logTextBox;
        private Button exitButton;
        private Label labelTerminalName;
        private Button configButton;
        private Button testWsButton;
        private Button confirmButton;
        private Button terminalButton;
        private GroupBox groupBoxTest;
        private TextBox terminalNameTextBox;
        private Label labelProductVersion;
        private GroupBox groupIcRegist;
        private Label labelIcDescription;
        private Label labelScreenMessage;
        private GroupBox groupMessageField;
        private Button registICButton;
        private Button testReaderButton;
        private GroupBox groupSetting;
        private Button registKeyButton;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        /// <summary>
        /// Cursor position at the last left-button press, in the client coordinates of whichever
        /// control received it; AdminForm_MouseMove measures drag distance from this point. The
        /// form and every child control wired to the drag handlers share this one field, so each
        /// new press overwrites it.
        /// </summary>
        private Point mousePoint;
        private Button logDownButton;
        private Button folder_start;
        /// <summary>
        /// Its Click goes straight to button1_Click, which closes this window and sets
        /// Helper.ProgFlg to 3, but only when an install key and a terminal ID are both present.
        /// </summary>
        private Button button1;
        private Button pg_start;
        private Button Roaming_start;

        /// <summary>
        /// Active configuration, taken from Config.Instance() in the constructor and null before
        /// that. SetScreenStatus, GetTerminalName, confirmButton_Click, testReaderButton_Click and
        /// UpdateTerminalName all read it, so it must be assigned before any of them run.
        /// </summary>
        private Config m_conf = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdminForm()
        {
            // Each method here logs its entry under its own reflected name and logs its finish
            // only on the normal path; when a step fails, the catch writes the exception record
            // instead of the finish line.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // Steps run in a fixed order: the controls must exist before InitEvent wires them,
            // ConfigCheck runs before Instance, and SetScreenStatus needs m_conf. A failure in any
            // step is logged and rethrown, so Main's inner catch reports it and the window is not
            // shown.
            try
            {

                // コンポーネント初期化
                InitializeComponent();

                // イベントの定義
                InitEvent();

                // 設定ファイルの読込
                if (!Config.ConfigCheck())
                {
                    // A false result from ConfigCheck is reported as a newly created default
                    // config. The note can go to the on-screen log here because
                    // InitializeComponent has already created logTextBox.
                    SetLogMessage(INFO_CREATE_CONFIG);
                    WriteDump(methodName, INFO_CREATE_CONFIG);
                }

                // アクティブ設定を取得
                m_conf = Config.Instance();

                // バージョン表示
                this.labelProductVersion.Text =
                    string.Format(this.labelProductVersion.Text, this.GetVersionString());
                
                // 画面状態変更
                SetScreenStatus();

                // 設定の検証
                m_conf.StartUpValidate();
                
                // 設定の検証
                m_conf.ConfigUpdateValidate();

                // 設定の保存(※Configがインスタンス化された時点では、デフォルト値で生成されたコンフィグとなるので、更新して保存するよう呼出す)
                m_conf.Flush();

            // 期間を過ぎたログの削除
                WorkingClientLogger.DeleteLogFile();

            }
            catch (Exception ex)
            {
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                // The exception is wrapped in a DTO with no extra message and logged before being
                // rethrown to the caller.
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);

                // 発生例外を画面へ返す
                throw ex;
            }

            // 終了
            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// 画面項目表示状態を設定します。
        /// </summary>
        private void SetScreenStatus()
        {
            // Works as a three-state gate. With no install key, only the two test buttons are
            // enabled and the key button turns orange. With a key but GetTerminalName returning
            // UNREGIST_TERMINAL_NAME, the terminal button is added and turns orange. With both
            // set, all four setting and registration buttons open and the message is cleared.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            try
            {
                // 初期化
                this.registICButton.Enabled = false;
                // Every pass starts from the locked state, so running this again after a dialog
                // closes cannot leave a button enabled from an earlier state.
                this.terminalButton.Enabled = false;
                this.configButton.Enabled = false;
                this.confirmButton.Enabled = false;
                // The two test buttons are enabled in every state; neither depends on the key or
                // the terminal.
                this.testWsButton.Enabled = true;
                this.testReaderButton.Enabled = true;

                // Colors go back to Linen first, so a button highlighted orange in an earlier pass
                // loses the highlight once its step is done.
                this.registKeyButton.BackColor = Color.Linen;
                this.terminalButton.BackColor = Color.Linen;

                // インストールキーの設定状態を確認
                if (string.IsNullOrEmpty(Helper.GetInstallKey()))
                {
                    // The key step comes first. In this branch the terminal name box is left as it
                    // was, because it is only written in the else branch.
                    this.registKeyButton.BackColor = Color.DarkOrange;
                    this.labelScreenMessage.Text = MSG_REQ_INSTALL_KEY;
                }
                else
                {
                    // Once a key exists, the terminal button opens even before a terminal is set,
                    // which is what lets the second step be done.
                    this.terminalButton.Enabled = true;

                    // クライアント設定状態を確認
                    string terminalName = "";
                    // The check compares against the sentinel text, not null. GetTerminalName
                    // returns UNREGIST_TERMINAL_NAME when either the key or conf.TerminalName is
                    // empty, so a terminal whose stored name equals that text would also count as
                    // unregistered.
                    if ((terminalName = this.GetTerminalName(m_conf)).Equals(UNREGIST_TERMINAL_NAME))
                    {
                        this.terminalButton.BackColor = Color.DarkOrange;
                        this.labelScreenMessage.Text = MSG_REQ_TERMINAL_SETTING;
                    }
                    else
                    {
                        // エラー表示クリア
                        this.labelScreenMessage.Text = "";

                        // Full state: the registration, settings and confirmation buttons open,
                        // and terminalButton stays enabled.
                        this.registICButton.Enabled = true;
                        this.terminalButton.Enabled = true;
                        this.configButton.Enabled = true;
                        this.confirmButton.Enabled = true;
                    }

                    // クライアント端末名を更新します。
                    terminalNameTextBox.Text = terminalName;

                }
            }
            catch (Exception ex)
            {
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                // Same log-and-rethrow pattern as the constructor; a failure here during
                // construction also ends up in Main's inner catch.
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
                // 発生例外を画面へ返す
                throw ex;
            }

            // 終了
            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// イベントを定義します。
        /// </summary>
        private void InitEvent()
        {

            // Must run after InitializeComponent, because it dereferences controls that
            // InitializeComponent creates.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // These eight buttons get their handlers wrapped in an EventInvoker built with this
            // form. The buttons wired inside InitializeComponent (pg_start, button1, folder_start,
            // logDownButton, Roaming_start) get their handlers attached directly instead.
            exitButton.Click += new System.EventHandler(new EventInvoker(this, new System.EventHandler(exitButton_Click)).Invoke);

            configButton.Click += new System.EventHandler(new EventInvoker(this, new System.EventHandler(configButton_Click)).Invoke);
            testWsButton.Click += new System.EventHandler(new EventInvoker(this, new System.EventHandler(testWsButton_Click)).Invoke);
            confirmButton.Click += new System.EventHandler(new EventInvoker(this, new System.EventHandler(confirmButton_Click)).Invoke);

            // ボタン押下
            terminalButton.Click += new System.EventHandler(new EventInvoker(this, new System.EventHandler(terminalButton_Click)).Invoke);
            registICButton.Click += new System.EventHandler(new EventInvoker(this, new System.EventHandler(registICButton_Click)).Invoke);
            registKeyButton.Click += new System.EventHandler(new EventInvoker(this, new System.EventHandler(registKeyButton_Click)).Invoke);
            testReaderButton.Click += new System.EventHandler(new EventInvoker(this, new System.EventHandler(testReaderButton_Click)).Invoke);

            // 背景ドラッグ時のイベント
            this.pictureBox1.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            // The same MouseDown/MouseMove pair goes on the banner pictures, labels and group
            // boxes, and InitializeComponent also attaches it to the form itself. The window can
            // therefore be dragged from almost any surface that is not a button.
            this.pictureBox1.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            this.pictureBox2.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.pictureBox2.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            this.labelTerminalName.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.labelTerminalName.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            this.groupIcRegist.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.groupIcRegist.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            this.labelIcDescription.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.labelIcDescription.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            this.labelScreenMessage.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.labelScreenMessage.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            this.groupSetting.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.groupSetting.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            this.groupBoxTest.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.groupBoxTest.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            this.groupMessageField.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.groupMessageField.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            this.labelProductVersion.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.labelProductVersion.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);

            // Reached only when every subscription above succeeded.
            WriteFuncFinish(EnumMethodType.Private, methodName);
        }
        /// <summary>
        /// Disposeします。
        /// </summary>
        /// <param name="disposing">dispose指示</param>
        protected override void Dispose(bool disposing)
        {

            // Dispose is logged like the other methods, so closing the window leaves an
            // entry/finish pair in the log.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // インスタンス破棄
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // base.Dispose runs whether disposing is true or false, so the base form releases its
            // own resources in both cases.
            base.Dispose(disposing);

            // 終了処理
            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminForm));
            this.pg_start = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.folder_start = new System.Windows.Forms.Button();
            this.logDownButton = new System.Windows.Forms.Button();
            this.labelScreenMessage = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.terminalNameTextBox = new System.Windows.Forms.TextBox();
            this.labelTerminalName = new System.Windows.Forms.Label();
            this.groupSetting = new System.Windows.Forms.GroupBox();
            this.terminalButton = new System.Windows.Forms.Button();
            this.confirmButton = new System.Windows.Forms.Button();
            this.configButton = new System.Windows.Forms.Button();
            this.registKeyButton = new System.Windows.Forms.Button();
            this.groupIcRegist = new System.Windows.Forms.GroupBox();
            this.labelIcDescription = new System.Windows.Forms.Label();
            this.registICButton = new System.Windows.Forms.Button();
            this.groupBoxTest = new System.Windows.Forms.GroupBox();
            this.testWsButton = new System.Windows.Forms.Button();
            this.testReaderButton = new System.Windows.Forms.Button();
            this.labelProductVersion = new System.Windows.Forms.Label();
            this.exitButton = new System.Windows.Forms.Button();
            this.groupMessageField = new System.Windows.Forms.GroupBox();
            this.logTextBox = new System.Windows.Forms.RichTextBox();
            this.Roaming_start = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupSetting.SuspendLayout();
            this.groupIcRegist.SuspendLayout();
            this.groupBoxTest.SuspendLayout();
            this.groupMessageField.SuspendLayout();
            this.SuspendLayout();
            // 
            // pg_start
            // 
            this.pg_start.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pg_start.Location = new System.Drawing.Point(119, 467);
            this.pg_start.Name = "pg_start";
            this.pg_start.Size = new System.Drawing.Size(77, 20);
            this.pg_start.TabIndex = 14;
            this.pg_start.Text = "PGフォルダ";
            this.pg_start.UseVisualStyleBackColor = true;
            this.pg_start.Click += new System.EventHandler(this.pg_start_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Gainsboro;
            this.button1.Location = new System.Drawing.Point(380, 68);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(91, 28);
            this.button1.TabIndex = 13;
            this.button1.Text = "打刻画面";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // folder_start
            // 
            this.folder_start.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.folder_start.Location = new System.Drawing.Point(29, 467);
            this.folder_start.Name = "folder_start";
            this.folder_start.Size = new System.Drawing.Size(84, 19);
            this.folder_start.TabIndex = 12;
            this.folder_start.Text = "データフォルダ";
            this.folder_start.UseVisualStyleBackColor = true;
            this.folder_start.Click += new System.EventHandler(this.folder_start_Click);
            // 
            // logDownButton
            // 
            this.logDownButton.Image = ((System.Drawing.Image)(resources.GetObject("logDownButton.Image")));
            this.logDownButton.Location = new System.Drawing.Point(412, 469);
            this.logDownButton.Name = "logDownButton";
            this.logDownButton.Size = new System.Drawing.Size(19, 18);
            this.logDownButton.TabIndex = 11;
            this.logDownButton.UseVisualStyleBackColor = true;
            this.logDownButton.Visible = true;
            this.logDownButton.Click += new System.EventHandler(this.logDownButton_Click);
            // 
            // labelScreenMessage
            // 
            this.labelScreenMessage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelScreenMessage.ForeColor = System.Drawing.Color.Red;
            this.labelScreenMessage.Location = new System.Drawing.Point(17, 187);
            this.labelScreenMessage.Name = "labelScreenMessage";
            this.labelScreenMessage.Size = new System.Drawing.Size(664, 15);
            this.labelScreenMessage.TabIndex = 1;
            this.labelScreenMessage.Text = "エラーメッセージの表示領域です。";
            this.labelScreenMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.InitialImage")));
            this.pictureBox2.Location = new System.Drawing.Point(19, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(46, 46);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(17, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(665, 48);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // terminalNameTextBox
            // 
            this.terminalNameTextBox.Location = new System.Drawing.Point(66, 72);
            this.terminalNameTextBox.Name = "terminalNameTextBox";
            this.terminalNameTextBox.ReadOnly = true;
            this.terminalNameTextBox.Size = new System.Drawing.Size(286, 19);
            this.terminalNameTextBox.TabIndex = 7;
            this.terminalNameTextBox.TabStop = false;
            // 
            // labelTerminalName
            // 
            this.labelTerminalName.Location = new System.Drawing.Point(15, 67);
            this.labelTerminalName.Name = "labelTerminalName";
            this.labelTerminalName.Size = new System.Drawing.Size(56, 28);
            this.labelTerminalName.TabIndex = 6;
            this.labelTerminalName.Text = "端末名：";
            this.labelTerminalName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupSetting
            // 
            this.groupSetting.BackColor = System.Drawing.Color.White;
            this.groupSetting.Controls.Add(this.terminalButton);
            this.groupSetting.Controls.Add(this.confirmButton);
            this.groupSetting.Controls.Add(this.configButton);
            this.groupSetting.Controls.Add(this.registKeyButton);
            this.groupSetting.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupSetting.ForeColor = System.Drawing.Color.RoyalBlue;
            this.groupSetting.Location = new System.Drawing.Point(17, 216);
            this.groupSetting.Name = "groupSetting";
            this.groupSetting.Size = new System.Drawing.Size(664, 70);
            this.groupSetting.TabIndex = 2;
            this.groupSetting.TabStop = false;
            this.groupSetting.Text = "端末やアプリケーションの設定";
            // 
            // terminalButton
            // 
            this.terminalButton.BackColor = System.Drawing.Color.Linen;
            this.terminalButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.terminalButton.ForeColor = System.Drawing.Color.Black;
            this.terminalButton.Location = new System.Drawing.Point(180, 20);
            this.terminalButton.Name = "terminalButton";
            this.terminalButton.Size = new System.Drawing.Size(137, 40);
            this.terminalButton.TabIndex = 1;
            this.terminalButton.Text = "端末登録/変更...";
            this.terminalButton.UseVisualStyleBackColor = false;
            // 
            // confirmButton
            // 
            this.confirmButton.BackColor = System.Drawing.Color.Linen;
            this.confirmButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.confirmButton.ForeColor = System.Drawing.Color.Black;
            this.confirmButton.Location = new System.Drawing.Point(494, 20);
            this.confirmButton.Name = "confirmButton";
            this.confirmButton.Size = new System.Drawing.Size(137, 40);
            this.confirmButton.TabIndex = 3;
            this.confirmButton.Text = "各種設定の確認";
            this.confirmButton.UseVisualStyleBackColor = false;
            // 
            // configButton
            // 
            this.configButton.BackColor = System.Drawing.Color.Linen;
            this.configButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.configButton.ForeColor = System.Drawing.Color.Black;
            this.configButton.Location = new System.Drawing.Point(337, 20);
            this.configButton.Name = "configButton";
            this.configButton.Size = new System.Drawing.Size(137, 40);
            this.configButton.TabIndex = 2;
            this.configButton.Text = "各種設定...";
            this.configButton.UseVisualStyleBackColor = false;
            // 
            // registKeyButton
            // 
            this.registKeyButton.BackColor = System.Drawing.Color.Linen;
            this.registKeyButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.registKeyButton.ForeColor = System.Drawing.Color.Black;
            this.registKeyButton.Location = new System.Drawing.Point(23, 20);
            this.registKeyButton.Name = "registKeyButton";
            this.registKeyButton.Size = new System.Drawing.Size(137, 40);
            this.registKeyButton.TabIndex = 0;
            this.registKeyButton.Text = "キー登録...";
            this.registKeyButton.UseVisualStyleBackColor = false;
            // 
            // groupIcRegist
            // 
            this.groupIcRegist.BackColor = System.Drawing.Color.White;
            this.groupIcRegist.Controls.Add(this.labelIcDescription);
            this.groupIcRegist.Controls.Add(this.registICButton);
            this.groupIcRegist.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupIcRegist.ForeColor = System.Drawing.Color.RoyalBlue;
            this.groupIcRegist.Location = new System.Drawing.Point(17, 101);
            this.groupIcRegist.Name = "groupIcRegist";
            this.groupIcRegist.Size = new System.Drawing.Size(664, 80);
            this.groupIcRegist.TabIndex = 1;
            this.groupIcRegist.TabStop = false;
            this.groupIcRegist.Text = "利用者・IC情報の登録/変更";
            // 
            // labelIcDescription
            // 
            this.labelIcDescription.Font = new System.Drawing.Font("MS UI Gothic", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelIcDescription.ForeColor = System.Drawing.Color.Black;
            this.labelIcDescription.Location = new System.Drawing.Point(299, 24);
            this.labelIcDescription.Name = "labelIcDescription";
            this.labelIcDescription.Size = new System.Drawing.Size(359, 50);
            this.labelIcDescription.TabIndex = 1;
            this.labelIcDescription.Text = "IC勤怠管理システム利用者情報を追加登録/変更します。\r\n端末の設定完了後、登録が可能になります。";
            this.labelIcDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // registICButton
            // 
            this.registICButton.BackColor = System.Drawing.Color.LightSalmon;
            this.registICButton.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.registICButton.ForeColor = System.Drawing.Color.Black;
            this.registICButton.Location = new System.Drawing.Point(23, 21);
            this.registICButton.Name = "registICButton";
            this.registICButton.Size = new System.Drawing.Size(270, 50);
            this.registICButton.TabIndex = 0;
            this.registICButton.Text = "利用者・IC情報の登録/変更...";
            this.registICButton.UseVisualStyleBackColor = false;
            // 
            // groupBoxTest
            // 
            this.groupBoxTest.BackColor = System.Drawing.Color.White;
            this.groupBoxTest.Controls.Add(this.testWsButton);
            this.groupBoxTest.Controls.Add(this.testReaderButton);
            this.groupBoxTest.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBoxTest.ForeColor = System.Drawing.Color.RoyalBlue;
            this.groupBoxTest.Location = new System.Drawing.Point(17, 292);
            this.groupBoxTest.Name = "groupBoxTest";
            this.groupBoxTest.Size = new System.Drawing.Size(664, 67);
            this.groupBoxTest.TabIndex = 3;
            this.groupBoxTest.TabStop = false;
            this.groupBoxTest.Text = "動作確認";
            // 
            // testWsButton
            // 
            this.testWsButton.BackColor = System.Drawing.Color.Linen;
            this.testWsButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.testWsButton.ForeColor = System.Drawing.Color.Black;
            this.testWsButton.Location = new System.Drawing.Point(23, 18);
            this.testWsButton.Name = "testWsButton";
            this.testWsButton.Size = new System.Drawing.Size(137, 40);
            this.testWsButton.TabIndex = 0;
            this.testWsButton.Text = "サーバー接続のテスト";
            this.testWsButton.UseVisualStyleBackColor = false;
            // 
            // testReaderButton
            // 
            this.testReaderButton.BackColor = System.Drawing.Color.Linen;
            this.testReaderButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.testReaderButton.ForeColor = System.Drawing.Color.Black;
            this.testReaderButton.Location = new System.Drawing.Point(180, 18);
            this.testReaderButton.Name = "testReaderButton";
            this.testReaderButton.Size = new System.Drawing.Size(137, 40);
            this.testReaderButton.TabIndex = 1;
            this.testReaderButton.Text = "ICリーダのテスト";
            this.testReaderButton.UseVisualStyleBackColor = false;
            // 
            // labelProductVersion
            // 
            this.labelProductVersion.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelProductVersion.Location = new System.Drawing.Point(497, 468);
            this.labelProductVersion.Name = "labelProductVersion";
            this.labelProductVersion.Size = new System.Drawing.Size(178, 16);
            this.labelProductVersion.TabIndex = 8;
            this.labelProductVersion.Text = "製品バージョン(ver.{0})";
            this.labelProductVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.LightGray;
            this.exitButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.exitButton.Location = new System.Drawing.Point(519, 67);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(162, 28);
            this.exitButton.TabIndex = 0;
            this.exitButton.Text = "管理画面を終了";
            this.exitButton.UseVisualStyleBackColor = false;
            // 
            // groupMessageField
            // 
            this.groupMessageField.Controls.Add(this.logTextBox);
            this.groupMessageField.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupMessageField.ForeColor = System.Drawing.Color.RoyalBlue;
            this.groupMessageField.Location = new System.Drawing.Point(17, 365);
            this.groupMessageField.Name = "groupMessageField";
            this.groupMessageField.Size = new System.Drawing.Size(664, 98);
            this.groupMessageField.TabIndex = 4;
            this.groupMessageField.TabStop = false;
            this.groupMessageField.Text = "メッセージ領域";
            // 
            // logTextBox
            // 
            this.logTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.logTextBox.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.logTextBox.Location = new System.Drawing.Point(6, 17);
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            this.logTextBox.Size = new System.Drawing.Size(650, 76);
            this.logTextBox.TabIndex = 0;
            this.logTextBox.TabStop = false;
            this.logTextBox.Text = "";
            // 
            // Roaming_start
            // 
            this.Roaming_start.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Roaming_start.Location = new System.Drawing.Point(202, 467);
            this.Roaming_start.Name = "Roaming_start";
            this.Roaming_start.Size = new System.Drawing.Size(77, 20);
            this.Roaming_start.TabIndex = 14;
            this.Roaming_start.Text = "Roaming";
            this.Roaming_start.UseVisualStyleBackColor = true;
            this.Roaming_start.Click += new System.EventHandler(this.roaming_start_Click);
            // 
            // AdminForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(698, 498);
            this.ControlBox = false;
            this.Controls.Add(this.Roaming_start);
            this.Controls.Add(this.pg_start);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.folder_start);
            this.Controls.Add(this.logDownButton);
            this.Controls.Add(this.labelScreenMessage);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.terminalNameTextBox);
            this.Controls.Add(this.labelTerminalName);
            this.Controls.Add(this.groupSetting);
            this.Controls.Add(this.groupIcRegist);
            this.Controls.Add(this.groupBoxTest);
            this.Controls.Add(this.labelProductVersion);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.groupMessageField);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AdminForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IC勤怠（管理）";
            this.MouseDown += new MouseEventHandler(this.AdminForm_MouseDown);
            this.MouseMove += new MouseEventHandler(this.AdminForm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupSetting.ResumeLayout(false);
            this.groupIcRegist.ResumeLayout(false);
            this.groupBoxTest.ResumeLayout(false);
            this.groupMessageField.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// MainFormの開始処理
        /// </summary>
        [STAThread]
        public static void Main()
        {

            // Main is static and has no ClassName to use. It builds its own WorkingClientLogger
            // around the shared log4net logger and passes CLASS_NAME explicitly on every log call.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WorkingClientLogger logger = new WorkingClientLogger(AdminForm.logger);
            logger.WriteFuncEntry(CLASS_NAME, EnumMethodType.Private, methodName);

            try
            {
                // The start marker is written before any initializer runs, so even a failed
                // startup has a start line in the log.
                logger.WriteDump(CLASS_NAME, EnumMethodType.Private, methodName, "********** Application Start!");

                // システムの初期化
                WorkingHoursInitializer.Init();
                // Validationの初期化
                Validator.Init("validation-rule-admin.xml");                

                // 多重起動防止
                ProcessMutex mutex = new ProcessMutex(
                                               System.Windows.Forms.Application.ProductName);
                // The mutex is named by Application.ProductName and queried with a zero timeout,
                // so the answer comes at once without waiting. When it is not obtained,
                // ERR_APP_DUPLICATION is shown and no window is created.
                if (mutex.WaitOne(0, false))
                {
                    // f is declared outside the try so that the catch can dispose a form that was
                    // built but failed later, for example inside Application.Run.
                    Form f = null;
                    try
                    {
                        // 通常起動
                        f = new AdminForm();
                        AdminForm.SetWindowTitle(f);
                        // Application.Run blocks until the form closes, so everything after it in
                        // Main runs at shutdown.
                        Application.Run(f);
                    }
                    catch (Exception e)
                    {
                        ExceptionLogInfoDto dto = new ExceptionLogInfoDto(e);
                        // Any failure from the constructor, SetWindowTitle or the message loop is
                        // reported with the same directory/file message, whatever its actual type;
                        // the real exception goes only to the log.
                        dto.ExtraMessage = ERR_APP_DIRECTORY;
                        logger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.Private, methodName, null, dto);
                        MessageBox.Show(ERR_APP_DIRECTORY);
                        if (f != null)
                        {
                            f.Dispose();
                            f.Close();
                        }
                    }
                }
                else
                {
                    // The refusal is both shown and written to the log.
                    MessageBox.Show(ERR_APP_DUPLICATION);
                    logger.WriteDump(CLASS_NAME, EnumMethodType.Private, methodName, ERR_APP_DUPLICATION);
                }

                // KeepAlive keeps the mutex object reachable until this line, so the garbage
                // collector cannot reclaim it while Application.Run is still running. Close then
                // releases it explicitly.
                System.GC.KeepAlive(mutex);
                mutex.Close();
        }
            catch (Exception e)
        {
                // 想定外の例外処理
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(e);
                // This outer catch covers the initializers, validation setup and mutex creation.
                // Failures inside the form are already handled by the inner catch and do not reach
                // here.
                logger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.Private, methodName, null, dto);
                string msg = "プログラム内でエラーが発生しました。\nアプリケーションを再起動して処理をやり直してください。";
                MessageBox.Show(msg);
            }
            // Written after both catches, so the end marker is logged whether startup succeeded,
            // was refused as a duplicate, or failed.
            logger.WriteDump(CLASS_NAME, EnumMethodType.Private, methodName, "********** Application End!");

            // 終了
            logger.WriteFuncFinish(CLASS_NAME, EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// ウィンドウタイトルをセットします。
        /// </summary>
        /// <param name="form"></param>
        public static void SetWindowTitle(Form form)
        {

            // Example: with an install key registered and a client name of X, the title becomes
            // "IC勤怠（管理）[X]"; without a key it stays DEFAULT_WINDOW_TITLE.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WorkingClientLogger logger = new WorkingClientLogger(AdminForm.logger);
            logger.WriteFuncEntry(CLASS_NAME, EnumMethodType.Private, methodName);

            // A form of any other type is left untouched.
            if (form is AdminForm)
            {
                form.Text = DEFAULT_WINDOW_TITLE;

                // The client-name lookup is only tried when a key exists. It reads
                // Config.Instance() directly, not m_conf, so this static method can run without a
                // form instance.
                if (!string.IsNullOrEmpty(Helper.GetInstallKey()))
                {
                    try
                    {
                        // ウィンドウタイトル設定
                        form.Text = form.Text + "[" + WorkingHoursFormUtil.GetClientName(Config.Instance()) + "]";
                    }
                    catch (WebException exp)
                    {
                        // 例外ログ
                        ExceptionLogInfoDto dto = new ExceptionLogInfoDto(exp);
                        // Only a WebException is absorbed here, leaving the default title. Other
                        // exception types propagate to the caller, which in Main is the inner
                        // catch.
                        logger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.Private, methodName, null, dto);
                    }
                }
            }

            // 終了
            logger.WriteFuncFinish(CLASS_NAME, EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// 画面終了ボタンのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void exitButton_Click(object sender, EventArgs e)
        {
            // Closing goes through Close rather than ending the process, so Application.Run
            // returns normally to Main.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // ログダンプ
            WriteDump(methodName, "終了ボタンが押されました。");

            try
            {
                // Helper.ProgFlg is set to 1 only when Close returns without throwing; on an
                // exception the flag keeps its previous value.
                this.Close();
            }
            catch (Exception ex)
            {
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
                // 発生例外を画面へ返す
                throw ex;
            }

            // 終了フラグ
            Helper.ProgFlg = 1;

            // 終了
            WriteFuncFinish(EnumMethodType.Private, methodName);

        }

        /// <summary>
        /// ICカード登録ボタンのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void registICButton_Click(object sender, EventArgs e)
        {
            // Shows the user/IC registration dialog modally. Nothing on this screen is refreshed
            // afterwards, unlike the key and terminal handlers.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // ログダンプ
            WriteDump(methodName, "IC登録ボタンが押されました。");

            // 画面へのタスク追加
            try
            {
                // ダイアログ作成
                RegistICForm dlg = new RegistICForm();
                // Owning the dialog ties it to this window, and ShowDialog(this) blocks the
                // handler until the dialog closes.
                this.AddOwnedForm(dlg);

                // 画面表示
                dlg.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
                // 発生例外を画面へ返す
                throw ex;
            }

            // 終了
            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// クライアントキー登録ボタンのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void registKeyButton_Click(object sender, EventArgs e)
        {
            // After the key dialog closes, the handler calls SetScreenStatus so the buttons follow
            // whatever key is now stored.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // ログダンプ
            WriteDump(methodName, "クライアントキー登録ボタンが押されました。");

            // 画面へのタスク追加
            try
            {
                // ダイアログ作成
                RegistKeyForm dlg = new RegistKeyForm(this);
                // RegistKeyForm receives this form, and below also the terminal name box, before
                // it is shown modally.
                this.AddOwnedForm(dlg);

                // 画面表示
                dlg.SetTerminalTextBox(this.terminalNameTextBox);
                // The handler waits here until the dialog closes; SetScreenStatus then recomputes
                // every button state and color from the key now stored.
                dlg.ShowDialog(this);

                // 更新
                SetScreenStatus();

            }
            catch (Exception ex)
            {
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
                // 発生例外を画面へ返す
                throw ex;
            }
            // 終了
            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// 端末登録ボタンのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void terminalButton_Click(object sender, EventArgs e)
        {
            // Shows the terminal/office registration dialog only when an install key exists;
            // afterwards it refreshes the terminal name and the button states.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // ログダンプ
            WriteDump(methodName, "端末登録ボタンが押されました。");

            // 画面へのタスク追加
            try
            {
                // Checked again even though SetScreenStatus keeps this button disabled without a
                // key. Without a key, a warning box appears instead of the dialog.
                if (!string.IsNullOrEmpty(Helper.GetInstallKey()))
                {
                    // ダイアログ作成
                    RegistTerminalAndOfficeForm dlg = new RegistTerminalAndOfficeForm();
                    this.AddOwnedForm(dlg);

                    // 画面表示
                    dlg.SetTerminalTextBox(this.terminalNameTextBox);
                    // The dialog receives the terminal name box before it is shown, and
                    // UpdateTerminalName rereads the name from m_conf once it closes.
                    dlg.ShowDialog(this);

                    // 更新
                    UpdateTerminalName();
                }
                else
                {
                    //前提条件が揃っていない場合
                    string strMessage = "インストールキーの登録を先に行ってください。";
                    // The warning is owned by this form and uses the warning style instead of a
                    // plain MessageBox.
                    MessageBoxHandler handler = new MessageBoxHandler(this, strMessage);
                    handler.MessageType = EnumMessageType.warning;
                    handler.Show();
                }
                // Runs on both paths, after UpdateTerminalName when the dialog was shown, so the
                // enabled buttons follow any terminal that was just registered.
                SetScreenStatus();
            }
            catch (Exception ex)
            {
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
                // 発生例外を画面へ返す
                throw ex;
            }

            // 終了
            WriteFuncFinish(EnumMethodType.Private, methodName);

        }

        /// <summary>
        /// 設定ボタンのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void configButton_Click(object sender, EventArgs e)
        {
            // Shows the settings dialog modally. Afterwards the handler does not reload m_conf or
            // refresh the screen; confirmButton_Click reloads the configuration itself before
            // checking it.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // ログダンプ
            WriteDump(methodName, "設定ボタンが押されました。");

            // 画面へのタスク追加
            try
            {
                // ダイアログ作成
                ConfigForm dlg = new ConfigForm();
                this.AddOwnedForm(dlg);

                // 画面表示
                dlg.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
                // 発生例外を画面へ返す
                throw ex;
            }

            // 終了
            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// 設定確認ボタンのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void confirmButton_Click(object sender, EventArgs e)
        {
            // Builds one combined report: validation text first, then a proxy line when needed, or
            // a single "no problems" line when both are empty.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // ログダンプ
            WriteDump(methodName, "設定確認ボタンが押されました。");

            // Reload comes first so the check sees the stored settings, not only the copy held
            // since startup. Example: Validate returns nothing and ProxyUse is false, so strb
            // stays empty and the log says the settings are fine. With ProxyUse true and a failed
            // CallPing, the proxy line is appended after any validation text.
            try
            {
                // 再ロード
                m_conf.Reload();

                // 設定検証
                StringBuilder strb = new StringBuilder();
                strb.Append(m_conf.Validate());

                // ProxyUseがtrueの場合はプロキシ経由の疎通テストを行う
                if (m_conf.ProxyUse)
                {
                    // Ping is tried only when a proxy is in use, so without ProxyUse, server
                    // reachability is not part of this check.
                    if (!CallPing())
                    {
                        strb.Append("プロキシの設定に問題があるためサーバーに接続できません\r\n");
                    }
                }

                // ログ表示
                string strMessage = strb.Length > 0 ? strb.ToString() : "設定は問題ありません";
                SetLogMessage(strMessage);
            }
            catch (Exception ex)
            {
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
                // Unlike testReaderButton_Click, failures here are rethrown after logging.
                throw ex;
            }

            // 終了
            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// 疎通確認ボタンのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void testWsButton_Click(object sender, EventArgs e)
        {
            // Shows the server connection details, then pings the server and reports the result
            // both on screen and in the log.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // ログダンプ
            WriteDump(methodName, "接続確認ボタンが押されました。");

            try
            {
                // 開始ログ
                SetLogMessage(INFO_WS_CONNECT_START);

                // Webサーバー接続情報表示
                string text = new WebServiceFactory().ToString();
                // The factory's string form is split into lines by turning every '=' and '|' into
                // a newline. For example, "a=b|c=d" becomes the four lines a, b, c and d.
                text = text.Replace("=", "\n");
                text = text.Replace("|", "\n");
                SetLogMessage(string.Format("接続サーバー情報：\n{0}", text));

                // 動作は同期処理
                if (CallPing())
                {
                    // CallPing runs on the UI thread and blocks it until the call returns.
                    // SetLogMessage refreshes the form on each call, so the start line and server
                    // details are visible during the wait.
                    SetLogMessage(INFO_WS_CONNECT_OK);
                    WriteDump(methodName, INFO_WS_CONNECT_OK, "CallPing() returns true.");
                }
                else
                {
                    SetLogMessage(INFO_WS_CONNECT_NG);
                    WriteDump(methodName, INFO_WS_CONNECT_NG, "CallPing() returns false.");
                }
            }
            catch (Exception ex)
            {
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
                // 発生例外を画面へ返す
                throw ex;
            }
            // 終了
            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// ICカードリーダーチェックボタンのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void testReaderButton_Click(object sender, EventArgs e)
        {
            // Checks the card reader by opening it and releasing it right away; a success or
            // failure line goes to the message box.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // ログダンプ
            WriteDump(methodName, "リーダー接続ボタンが押されました。");

            // リーダーを取得
            AbstractCardReader reader = m_conf.GetReader();

            // リーソース解放フラグ
            bool isFinalized = false;

            // GetReader sits outside this try, so its exceptions propagate. Inside, a failed
            // InitDevice is logged and shown as INFO_READER_CONNECT_NG and is not rethrown.
            try
            {
                // 開始ログ
                SetLogMessage(INFO_READER_CONNECT_START);

                // 初期化
                reader.InitDevice();

                // 初期化終了連絡
                isFinalized = true;

                // リソースを解放
                reader.FinalizeDevice();

                // OKログ
                SetLogMessage(INFO_READER_CONNECT_OK);
                // The OK line is written only after both InitDevice and FinalizeDevice returned.
                WriteDump(methodName, INFO_READER_CONNECT_OK);

            }
            catch (Exception ex)
            {
                // isFinalized is set just before FinalizeDevice in the try. The finally therefore
                // releases the device only when InitDevice threw; if FinalizeDevice itself threw,
                // it is not called a second time.
                SetLogMessage(INFO_READER_CONNECT_NG);
                // 例外ログ
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
            }
            finally
            {
                // リーソース解放フラグが折れていた場合
                if (!isFinalized)
                {
                    // リソースを解放
                    reader.FinalizeDevice();
                }
            }
        }

        /// <summary>
        /// ログメッセージを設定します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        private void SetLogMessage(string message)
        {
            // Appends one line per call in the form "[ yyyy/MM/dd HH:mm:ss.fff ] message", using
            // local time. The text box keeps every line for the life of the form.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName, message);

            // 現在日時
            DateTime now = DateTime.Now;

            // メッセージをダンプ
            this.logTextBox.Text += string.Format("[ {0} ] {1}\n",
                                                  now.ToString("yyyy/MM/dd HH:mm:ss.fff"),
                                                  message);

            // リストの最後を選択（テキストボックスの一番下までスクロール）
            this.logTextBox.SelectionStart = this.logTextBox.TextLength;
            // Moving the caret to the end and scrolling keeps the newest line visible. Refresh
            // then repaints immediately, which is what makes lines appear while a caller such as
            // testWsButton_Click keeps the UI thread busy.
            this.logTextBox.ScrollToCaret();

            // リアルタイムに画面更新
            this.Refresh();

            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// Pingを実行します。
        /// </summary>
        /// <returns>通信結果</returns>
        private bool CallPing()
        {
            // Returns true only when ws.Ping() itself returns true. A null service from the
            // factory, a WebException or any other exception all leave result false.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            bool result = false;

            try
            {
                // Web Serviceのインスタンス生成
                ClientLib.WebService.WorkingHoursWebService ws = new WebServiceFactory().getWorkingHoursWebService();

                // A null service skips the call entirely and is not logged as an error.
                if (ws != null)
                {
                    // 通信設定
                    ws.AllowAutoRedirect = true;
                    // Both options are set on each call, because a new service object is created
                    // every time.
                    ws.PreAuthenticate = true;

                    // Ping処理呼び出しのログ
                    WriteWebServiceCall(EnumMethodType.WebService, "Ping", ws.ToString(), null);
                    try
                    {
                        // Ping呼び出し
                        result = ws.Ping();

                        // Ping処理呼び出し結果のログ
                        WriteWebServiceResult(EnumMethodType.WebService, "Ping", ws.ToString(), null, result, null);
                    }
                    catch (WebException e)
                    {
                        // 例外のログ（Warn）
                        ExceptionLogInfoDto dto = new ExceptionLogInfoDto(e);
                        // A WebException is logged as a web service failure with an extra note.
                        // Any other exception falls through to the outer catch and is logged as an
                        // error. Neither reaches the caller; both just produce false.
                        dto.ExtraMessage = "Pingに失敗しました。";
                        WriteWebServiceException(EnumMethodType.WebService, "Ping", ws.ToString(), null, dto);
                    }
                }
            }
            catch (Exception e)
            {
                // 例外ログ（Error）
                ExceptionLogInfoDto dto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);
            }

            // The boolean result is logged with the finish line, so every ping outcome appears in
            // the log.
            WriteFuncFinish(EnumMethodType.Private, methodName, null, result);
            return result;
        }

        /// <summary>
        /// エラー情報を表示します。
        /// </summary>
        /// <param name="message">エラー情報メッセージ</param>
        public void SetErrorMessage(string message)
        {
            // Same as SetScreenMessage with isErrorMessage set to true, which shows the text in
            // red.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            SetScreenMessage(message, true);

            WriteFuncFinish(EnumMethodType.Private, methodName);
        }
        /// <summary>
        /// メイン画面にメッセージを表示する。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="isErrorMessage">エラーメッセージかどうかのフラグ</param>
        public void SetScreenMessage(string message, bool isErrorMessage)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName, message, isErrorMessage);

            string strMessage = "";
            // A null or empty message becomes an empty label, so the label is cleared rather than
            // throwing.
            if (!string.IsNullOrEmpty(message))
            {
                strMessage = message;
            }

            this.labelScreenMessage.Text = strMessage;
            // Red for errors and blue for other messages. The designer starts the label red, and
            // SetScreenStatus changes only its text.
            this.labelScreenMessage.ForeColor = isErrorMessage ? Color.Red : Color.Blue;

            WriteFuncFinish(EnumMethodType.Private, methodName);

        }
        /// <summary>
        /// 端末情報を更新します。
        /// </summary>
        private void UpdateTerminalName()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // Writes the box first and then compares the box's text with the sentinel, so the
            // reminder appears whenever GetTerminalName reports no terminal.
            this.terminalNameTextBox.Text = GetTerminalName(m_conf);

            if (this.terminalNameTextBox.Text == AdminForm.UNREGIST_TERMINAL_NAME)
            {
                SetLogMessage("キー登録、端末登録を行ってください。");
            }

            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// クライアント端末名を取得します。
        /// </summary>
        /// <returns>クライアント端末名</returns>
        private string GetTerminalName(Config conf)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            string result = null;
            // Both conditions are required, so while no install key exists, a terminal name stored
            // in conf is hidden behind the sentinel.
            if (!string.IsNullOrEmpty(Helper.GetInstallKey()) && !string.IsNullOrEmpty(conf.TerminalName))
            {
                result = conf.TerminalName;
            }
            else
            {
                result = UNREGIST_TERMINAL_NAME;
            }

            WriteFuncFinish(EnumMethodType.Private, methodName, null, result);
            
            return result;
        }

        /// <summary>
        /// バージョン情報を返却します。
        /// </summary>
        /// <returns>バージョン情報</returns>
        private string GetVersionString()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // The assembly's ProductVersion is shown (ClickOnce deployment does not exist here).
            string result = Application.ProductVersion;

            WriteFuncFinish(EnumMethodType.Private, methodName, null, result);
            return result;
        }


        /// <summary>
        /// 背景ドラッグイベント（MouseDown）
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントメッセージ</param>
        private void AdminForm_MouseDown(object sender, MouseEventArgs e)
        {
            // The bit test on Button means a left press still counts when another mouse button is
            // held at the same time.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.mousePoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// 背景ドラッグイベント（MouseMove）
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントメッセージ</param>
        private void AdminForm_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Example: a press at (100, 20) followed by a move to (110, 25) shifts the form 10
                // to the right and 5 down. The control moves with the form, so the cursor lands on
                // the same client point again and the next delta is measured from it.
                this.Left += e.X - this.mousePoint.X;
                this.Top += e.Y - this.mousePoint.Y;
            }
        }

        /// <summary>
        /// Export runs behind two dialogs: a confirmation, then a folder chooser rooted at the
        /// desktop. Cancelling either one ends the handler without touching any files.
        /// </summary>
        private void logDownButton_Click(object sender, EventArgs e)
        {
            MessageBoxHandler messageBoxHandler = new MessageBoxHandler(this);
            messageBoxHandler.Message = "直近1週間分のログファイルを保存します。\nよろしいですか？";
            messageBoxHandler.ButtonStyle = MessageBoxButtons.OKCancel;
            messageBoxHandler.MessageType = EnumMessageType.confirmation;
            DialogResult saveres = messageBoxHandler.Show();
            if (saveres == DialogResult.OK)
            {

                // The folder dialog has the new-folder button enabled, so a destination can be
                // created on the spot.
                FolderBrowserDialogHandler folderDlg = new FolderBrowserDialogHandler(this);
                folderDlg.RootFolder = System.Environment.SpecialFolder.Desktop;
                folderDlg.ShowNewFolderButton = true;
                folderDlg.Description = "ログファイルの保存先を選択してください。";
                DialogResult result = folderDlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // 管理画面のログファイルを検索
                    string logDir = WorkingClientLogger.GetLogFileDirectory();
                    List<string> managePaths = new List<string>();
                    if (!string.IsNullOrEmpty(logDir))
                    {
                        // With no log directory, managePaths stays an empty list, which later
                        // leads to the "could not get log files" warning.
                        managePaths = GetLogFileForOneWeek(WorkingClientLogger.SearchICManageLogFile(logDir));
                    }

                    // 打刻画面のログの検索先を求める
                    string icLogRoot = "";
                    // When logDir is empty, icLogRoot stays empty and is passed unchanged to
                    // SearchICLogFile.
                    if (!string.IsNullOrEmpty(logDir))
                    {
                        // Both programs write their logs into the same log folder, so the clock-in
                        // logs are searched there. This sets the process-wide current directory to
                        // the log folder, and it stays changed after the handler returns.
                        Directory.SetCurrentDirectory(logDir);
                        icLogRoot = Directory.GetCurrentDirectory();
                    }

                    // 打刻画面のログファイルを検索
                    List<string> icPaths = GetLogFileForOneWeek(WorkingClientLogger.SearchICLogFile(icLogRoot));

                    // Both sets must contain at least one file. If either program has no log from
                    // the last week, no zip is written at all.
                    if (0 < managePaths.Count && 0 < icPaths.Count)
                    {
                        string manageFileName = string.Format("{0}-{1}.zip",
                                                              "IC勤怠管理ログ",
                                                              System.DateTime.Now.ToString("yyyyMMddHHmmssfffff"));
                        // Each file name reads DateTime.Now separately, so the two stamps can
                        // differ slightly. The pattern yyyyMMddHHmmssfffff gives the date, the
                        // time to the second, and five fraction digits.
                        string icFileName = string.Format("{0}-{1}.zip",
                                                          "IC勤怠ログ",
                                                          System.DateTime.Now.ToString("yyyyMMddHHmmssfffff"));
                        // Zipを作成
                        bool manageSaved = FileUtil.CreateZip(managePaths, folderDlg.SelectedPath + "\\" + manageFileName);
                        // Both zips are attempted even when the first one fails, and each file is
                        // saved directly inside the chosen folder.
                        bool icSaved = FileUtil.CreateZip(icPaths, folderDlg.SelectedPath + "\\" + icFileName);

                        MessageBoxHandler msgBoxHandler = new MessageBoxHandler(this);
                        // Both CreateZip calls have already run, so the non-short-circuit & only
                        // combines the results. The success message, which lists both file names,
                        // needs both to be true.
                        if (manageSaved & icSaved)
                        {
                            msgBoxHandler.Message = "・[" + manageFileName + "]\n・[" + icFileName + "]\n上記ファイルを保存しました。";
                            msgBoxHandler.ButtonStyle = MessageBoxButtons.OK;
                            msgBoxHandler.MessageType = EnumMessageType.information;
                        }
                        else
                        {
                            msgBoxHandler.Message = "ログファイルの保存に失敗しました。";
                            msgBoxHandler.ButtonStyle = MessageBoxButtons.OK;
                            msgBoxHandler.MessageType = EnumMessageType.error;
                        }
                        msgBoxHandler.Show();
                    }
                    else
                    {
                        MessageBoxHandler messageBox = new MessageBoxHandler(this);
                        messageBox.Message = "ログファイルが取得できませんでした。";
                        messageBox.ButtonStyle = MessageBoxButtons.OK;
                        messageBox.MessageType = EnumMessageType.warning;
                        messageBox.Show();
                    }
                }
            }
        }

        /// <summary>
        /// 直近1週間分のログファイルを抽出します。
        /// </summary>
        /// <param name="fileList">ログファイル一覧</param>
        /// <returns>直近1週間分のログファイル</returns>
        private List<string> GetLogFileForOneWeek(List<string> fileList)
        {
            // Keeps the input order and passes 7 as the day count to IsEffectiveDayLogFile. An
            // empty input gives an empty result.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            List<string> result = new List<string>();
            foreach (string file in fileList)
            {
                if (WorkingClientLogger.IsEffectiveDayLogFile(file, 7))
                {
                    result.Add(file);
                }
            }

            WriteFuncFinish(EnumMethodType.Private, methodName, null, result);
            return result;
        }

        /// <summary>
        /// Opens a file chooser that starts in the queue folder when it exists, otherwise in the
        /// root folder. The chosen file goes to Process.Start, which opens it with the program the
        /// shell associates with it.
        /// </summary>
        private void timeLogDownButton_Click(object sender, EventArgs e)
        {

            //OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();

            //タイトルを設定する
            ofd.Title = "ファイルを選択してください";
            //[ファイルの種類]に表示される選択肢を指定する
            ofd.Filter = "テキストファイル|*.txt|すべてのファイル|*.*";
            //[ファイルの種類]ではじめに選択されるものを指定する
            ofd.FilterIndex = 1;
            //はじめに表示されるフォルダを指定する
            ofd.InitialDirectory = Directory.Exists(Config.QueueDir) ? Config.QueueDir : Config.RootDir;

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき選択されたファイルを開く
                System.Diagnostics.Process.Start(ofd.FileName);
            }

        }

        /// <summary>
        /// Opens the per-user data folder, ApplicationData\SelsaTro\WorkingHours, in Explorer.
        /// </summary>
        private void folder_start_Click(object sender, EventArgs e)
        {

            // データフォルダ名
            string folder = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "SelsaTro", "WorkingHours");
            // フォルダが有れば
            if (Directory.Exists(folder))
            {
                // Explorer gets the folder as its argument. The existence check above means a
                // missing folder leads to the reinstall message instead.
                System.Diagnostics.Process.Start("EXPLORER.EXE", folder);
            }
            else
            {
                MessageBox.Show("フォルダーがありません。IC勤怠管理の再インストールを行ってください。");
            }
        }

        /// <summary>
        /// IC勤怠へ移行ボタンのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Closes this window to hand over to the clock-in screen, but only when an install key
            // and a terminal ID are both set.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // ログダンプ
            WriteDump(methodName, "IC勤怠へボタンが押されました。");

            // 前提条件
            Config conf;
            conf = Config.Instance();
            // This gate checks conf.TerminalId, while SetScreenStatus looks at TerminalName. It
            // also reads Config.Instance() instead of m_conf.
            if ((string.IsNullOrEmpty(Helper.GetInstallKey()) == false) && (string.IsNullOrEmpty(conf.TerminalId) == false))
            {
                try
                {
                    // 自己クローズ
                    this.Close();
                }
                catch (Exception ex)
                {

                    // 例外ログ
                    ExceptionLogInfoDto dto = new ExceptionLogInfoDto(ex);
                    WriteExceptionInfo(EnumMethodType.Private, methodName, null, dto);

                    // 発生例外を画面へ返す
                    throw ex;
                }
                // 終了フラグを立てて終了
                Helper.ProgFlg = 3;

                // The value 3 is stored only after Close returns without throwing. The 500 ms
                // sleep then runs on the UI thread before the handler returns.
                Thread.Sleep(500);

                // 終了
                WriteFuncFinish(EnumMethodType.Private, methodName);
            }
            else
            {
                //前提条件が揃っていない場合
                MessageBox.Show(DEFAULT_KEY_NO_SETTING);
            }
        }

        private void pg_start_Click(object sender, EventArgs e)
        {
            // The folder is the directory holding the running executable.
            string folder = Path.GetDirectoryName(Application.ExecutablePath);
            if (Directory.Exists(folder))
            {
                System.Diagnostics.Process.Start("EXPLORER.EXE", folder);
            }
            else
            {
                MessageBox.Show("フォルダーがありません。IC勤怠管理の再インストールを行ってください。");
            }
        }

        private void roaming_start_Click(object sender, EventArgs e)
        {
            string str1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // GetFileName on a folder path with no trailing separator returns that path's last
            // folder name.
            string str2 = Path.GetFileName(str1);
            // The result is the ApplicationData path trimmed to end at its own folder name, which is
            // "Roaming" on Windows. If the path does not contain that name, the result is "".
            string folder = this.GetDirectoryString(str1, str2);
            if (Directory.Exists(folder))
            {
                System.Diagnostics.Process.Start("EXPLORER.EXE", folder);
            }
            else
            {
                MessageBox.Show("フォルダーがありません。");
            }
        }

        /// <summary>
        /// Example: an executable in C:\A\Apps\B gives "C:\A\Apps" as the folder. With no "Apps"
        /// anywhere in the path, the result is "", which fails Directory.Exists, so the message box
        /// is shown.
        /// </summary>
        private void apps_start_Click(object sender, EventArgs e)
        {
            string str1 = Path.GetDirectoryName(Application.ExecutablePath);
            string str2 = "Apps";
            string folder = this.GetDirectoryString(str1, str2);
            if (Directory.Exists(folder))
            {
                System.Diagnostics.Process.Start("EXPLORER.EXE", folder);
            }
            else
            {
                MessageBox.Show("フォルダーがありません。");
            }
        }

        private string GetDirectoryString(string orgStr, string str1)
        {
            // Example: orgStr "C:\A\Apps\B" and str1 "Apps" give idx 5 and backLen 4, so the
            // result is Substring(0, 9), which is "C:\A\Apps".
            int backLen = str1.Length;
            // 指定文字列の位置を取得する
            int idx = orgStr.IndexOf(str1);
            string directory = "";
            // No match returns an empty string. The match is the first occurrence, even when it
            // lies inside a longer folder name.
            if (idx < 0) return directory;
            // idx + backLen ends exactly where the match ends, so the length cannot run past
            // orgStr. The catch returns an empty string, the same as no match.
            try
            {
                // 指定文字列までを取り出す
                directory = orgStr.Substring(0, (idx + backLen));
            }
            catch(Exception)
            {
                return directory;
            }
            return directory;
        }
    }
}
