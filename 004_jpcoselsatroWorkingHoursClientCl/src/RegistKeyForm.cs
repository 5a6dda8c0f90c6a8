/*
 * Windows Forms dialog that registers or releases an install key against a server URL and edits
 * proxy settings. The constructor builds the controls, then wires the button handlers, the
 * validator and the change observer, loads the shared Config, and calls SetScreen to fill the
 * controls from the stored key, server URL and proxy values. The register button is enabled only
 * when no key is stored, the key box is not empty, the validator reports no error and the observer
 * reports a change. Registering saves the proxy settings first and then asks the web service to
 * check the key; on success it stores the key, server URL and client name and refreshes the parent
 * window title. Releasing the key asks for confirmation, clears the stored registration data and
 * closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Observer;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.view.workinghours;
// ログ出力用
using log4net;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.SharedLib;


namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
	/// <summary>
	/// キー登録画面のクラスです。
	/// </summary>
	public class RegistKeyForm : WorkingHoursFormBase
	{
        private System.Windows.Forms.Label lblInstallKey;
        private System.Windows.Forms.Button registButton;
        private System.Windows.Forms.Button closeButton;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txbInstallKey;
        private System.Windows.Forms.Button unregistButton;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Created in InitValidator; its results re-run ChangeButtonEnabled, and HasError blocks
        /// the register button.
        /// </summary>
        private Validator validator;
        private System.Windows.Forms.TextBox txbPackageServerUrl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPackageServerUrl;
        private System.Windows.Forms.Label lblDescInstallKey;
        private System.Windows.Forms.Label lblTitlePackageServer;
        private System.Windows.Forms.Label lblTitleProxy;
        private System.Windows.Forms.TextBox txbProxyPort;
        private System.Windows.Forms.TextBox txbProxyServerUrl;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.CheckBox chbProxyServerUse;
        private System.Windows.Forms.TextBox txbProxyPassword;
        private System.Windows.Forms.TextBox txbProxyUser;
        private System.Windows.Forms.Label lblDescProxyServerUse;
        private System.Windows.Forms.Label lblProxyUser;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.Label lblProxyServerUrl;
        private System.Windows.Forms.Label lblProxyPassword;
        /// <summary>
        /// Created in InitControlObserver after the validator; IsValueChanged is the second
        /// condition for enabling the register button.
        /// </summary>
        private ControlObserver observer;

        /// <summary>
        ///     ロガーです。
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     ログ出力の共通メソッドを宣言した定義クラスのプロパティを取得します。(参照のみでセットは出来ないものとする)
        /// </summary>
        public override WorkingBaseLogger WorkingLogger
        {
            get
            {
                // A new WorkingClientLogger is built on each get, always wrapping the same static
                // log4net logger.
                return new WorkingClientLogger(logger);
            }
        }

        /// <summary>
        ///     クラス名を取得します。
        /// </summary>
        public override string ClassName
        {
            // GetType gives the runtime type, so a subclass would report its own name.
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Parent form's terminal-name box; null until SetTerminalTextBox is called. SetScreen
        /// writes the unregistered text into it, and registButton_Click clears it after a
        /// successful registration.
        /// </summary>
        private TextBox parentTerminalNameTextBox = null;

        /// <summary>
        /// Config singleton shared by SetScreen and the click handlers; it holds the proxy settings
        /// and client name and is written to disk by Flush.
        /// </summary>
        private Config m_conf = null;
        /// <summary>
        /// Passed to AdminForm.SetWindowTitle after a register or release; it is set only after the
        /// private constructor has finished.
        /// </summary>
        private Form parentForm = null;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        private RegistKeyForm()
		{
			// The order matters: the Init methods use controls created by InitializeComponent, and
			// m_conf must be set before SetScreen reads the proxy settings from it.
			string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.View, methodName);

            try
            {
                InitializeComponent();
                InitEvent();
                InitValidator();
                InitControlObserver();

                m_conf = Config.Instance();

                SetScreen();
            }
            catch (Exception ex)
            {
                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                // Any setup failure is logged and then rethrown, so the form is not constructed.
                WriteExceptionInfo(EnumMethodType.View, methodName, null, info);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        ///     非画面項目のコントロールの変更監視イベントを初期化します。
        /// </summary>
        private void InitControlObserver()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.View, methodName);

            try
            {
                // Only the install key and server URL boxes are watched; proxy fields do not
                // affect the register button.
                this.observer = new ControlObserver();
                this.observer.Add(txbInstallKey);
                this.observer.Add(txbPackageServerUrl);
                this.observer.ValueChanged += new ValueChangedHandler(observer_ValueChanged);
            }
            catch (Exception ex)
            {
                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.View, methodName, null, info);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        ///     非画面項目のコントロールの変更監視イベントが発火された際の処理です。
        /// </summary>
        /// <param name="observer"></param>
        private void observer_ValueChanged(ControlObserver observer)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.View, methodName, observer);

            try
            {
                // A change in a watched box makes the register button's state be worked out again.
                this.ChangeButtonEnabled();
            }
            catch (Exception ex)
            {
                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.View, methodName, null, info);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        /// 各コントロールのイベントを登録します。
        /// </summary>
        private void InitEvent()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            // Button clicks are routed through EventInvoker wrappers built with this form, not
            // attached directly; the proxy checkbox handler is attached in InitializeComponent
            // instead.
            WriteFuncEntry(EnumMethodType.View, methodName);

            // 登録ボタンクリック
            this.registButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(this.registButton_Click)).Invoke);
            // 閉じるボタンクリック
            this.closeButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(this.closeButton_Click)).Invoke);
            // 解除ボタンクリック
            this.unregistButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(this.unregistButton_Click)).Invoke);
           
            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        /// The private constructor runs in full first, including SetScreen, so parentForm and
        /// parentTerminalNameTextBox are still null at that point; SetScreen's null check skips the
        /// terminal box.
        /// </summary>
        public RegistKeyForm(Form parentForm) : this()
        {
            this.parentForm = parentForm;
        }

        /// <summary>
        ///     各コントロールのイベント変更イベントの監視を初期化します。
        /// </summary>
        private void InitValidator()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.View, methodName);

            try
            {
                // Name is already "RegistKeyForm" here because InitializeComponent ran before
                // this; errors are shown through errorProvider.
                this.validator = new Validator(Name, this.errorProvider);
                this.validator.Add(this.txbInstallKey);
                this.validator.Add(this.txbPackageServerUrl);
                this.validator.ValidateFinihed += new ValidateResultHandler(this.validator_ValidateFinihed);
            }
            catch (Exception ex)
            {
                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.View, methodName, null, info);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        ///     各コントロールのイベント変更イベントが発火する毎による処理です。
        /// </summary>
        /// <param name="control"></param>
        /// <param name="provider"></param>
        /// <param name="hasError"></param>
        private void validator_ValidateFinihed(Control control, ErrorProvider provider, bool hasError)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.View, methodName, control, provider, hasError);

            try
            {
                // Runs after each validation result, whether or not it found an error, so the
                // button follows the latest state.
                this.ChangeButtonEnabled();
            }
            catch (Exception ex)
            {
                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.View, methodName, null, info);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        ///     各ボタンの活性状態をコントロールの入力内容の変更状態に合わせて変更します。
        /// </summary>
        private void ChangeButtonEnabled()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.View, methodName);

            try
            {
                // ボタンは半活性状態
                this.registButton.Enabled = false;

                // The validator is created before the observer, so a validation callback that
                // arrives in between finds observer null and leaves the button disabled.
                if (this.validator != null && this.observer != null)
                {
                    //インストールキーが未登録かつ入力済みの場合
                    if (string.IsNullOrEmpty(Helper.GetInstallKey()) && !string.IsNullOrEmpty(this.txbInstallKey.Text))
                    {
                        // For example, with no stored key, a typed key, no validation error and a
                        // changed value, the button becomes enabled. If a key is already stored,
                        // the button stays disabled whatever is typed.
                        this.registButton.Enabled = !this.validator.HasError() && this.observer.IsValueChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.View, methodName, null, info);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        /// リソースファイルを解放します
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。</param>
		protected override void Dispose( bool disposing )
		{
			string methodName = MethodBase.GetCurrentMethod().Name;
			WriteFuncEntry(EnumMethodType.View, methodName, disposing);

			// components owns errorProvider, which was created with it, so disposing components
			// also releases the provider.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class disposes the controls; it runs for both managed and finalizer calls.
			base.Dispose( disposing );

			WriteFuncFinish(EnumMethodType.View, methodName);
		}

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// このメソッドの内容はフォーム デザイン エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistKeyForm));
            this.txbInstallKey = new System.Windows.Forms.TextBox();
            this.lblInstallKey = new System.Windows.Forms.Label();
            this.registButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.unregistButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.lblPackageServerUrl = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbPackageServerUrl = new System.Windows.Forms.TextBox();
            this.lblDescInstallKey = new System.Windows.Forms.Label();
            this.lblTitlePackageServer = new System.Windows.Forms.Label();
            this.lblTitleProxy = new System.Windows.Forms.Label();
            this.txbProxyPort = new System.Windows.Forms.TextBox();
            this.txbProxyServerUrl = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.chbProxyServerUse = new System.Windows.Forms.CheckBox();
            this.txbProxyPassword = new System.Windows.Forms.TextBox();
            this.txbProxyUser = new System.Windows.Forms.TextBox();
            this.lblDescProxyServerUse = new System.Windows.Forms.Label();
            this.lblProxyServerUrl = new System.Windows.Forms.Label();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.lblProxyUser = new System.Windows.Forms.Label();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // txbInstallKey
            // 
            this.txbInstallKey.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txbInstallKey.Location = new System.Drawing.Point(149, 21);
            this.txbInstallKey.MaxLength = 20;
            this.txbInstallKey.Name = "txbInstallKey";
            this.txbInstallKey.Size = new System.Drawing.Size(286, 23);
            this.txbInstallKey.TabIndex = 1;
            // 
            // lblInstallKey
            // 
            this.lblInstallKey.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInstallKey.Location = new System.Drawing.Point(16, 24);
            this.lblInstallKey.Name = "lblInstallKey";
            this.lblInstallKey.Size = new System.Drawing.Size(127, 16);
            this.lblInstallKey.TabIndex = 0;
            this.lblInstallKey.Text = "インストールキー：";
            this.lblInstallKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // registButton
            // 
            this.registButton.BackColor = System.Drawing.Color.Cornsilk;
            this.registButton.Enabled = false;
            this.registButton.Location = new System.Drawing.Point(186, 325);
            this.registButton.Name = "registButton";
            this.registButton.Size = new System.Drawing.Size(80, 23);
            this.registButton.TabIndex = 3;
            this.registButton.Text = "登録";
            this.registButton.UseVisualStyleBackColor = false;
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.Cornsilk;
            this.closeButton.Location = new System.Drawing.Point(273, 325);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = false;
            // 
            // unregistButton
            // 
            this.unregistButton.BackColor = System.Drawing.Color.Cornsilk;
            this.unregistButton.Location = new System.Drawing.Point(99, 325);
            this.unregistButton.Name = "unregistButton";
            this.unregistButton.Size = new System.Drawing.Size(80, 23);
            this.unregistButton.TabIndex = 2;
            this.unregistButton.Text = "解除";
            this.unregistButton.UseVisualStyleBackColor = false;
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
            this.label17.Location = new System.Drawing.Point(135, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "*";
            // 
            // lblPackageServerUrl
            // 
            this.lblPackageServerUrl.Location = new System.Drawing.Point(34, 106);
            this.lblPackageServerUrl.Name = "lblPackageServerUrl";
            this.lblPackageServerUrl.Size = new System.Drawing.Size(88, 16);
            this.lblPackageServerUrl.TabIndex = 0;
            this.lblPackageServerUrl.Text = "サーバーURL：";
            this.lblPackageServerUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Location = new System.Drawing.Point(122, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "*";
            // 
            // txbPackageServerUrl
            // 
            this.txbPackageServerUrl.Location = new System.Drawing.Point(138, 105);
            this.txbPackageServerUrl.MaxLength = 300;
            this.txbPackageServerUrl.Name = "txbPackageServerUrl";
            this.txbPackageServerUrl.Size = new System.Drawing.Size(297, 19);
            this.txbPackageServerUrl.TabIndex = 5;
            this.txbPackageServerUrl.Text = "https://www.timeservice.example/";
            // 
            // lblDescInstallKey
            // 
            this.lblDescInstallKey.Location = new System.Drawing.Point(147, 47);
            this.lblDescInstallKey.Name = "lblDescInstallKey";
            this.lblDescInstallKey.Size = new System.Drawing.Size(288, 19);
            this.lblDescInstallKey.TabIndex = 0;
            this.lblDescInstallKey.Text = "※.販売元から通知された8桁の数値情報です。";
            this.lblDescInstallKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitlePackageServer
            // 
            this.lblTitlePackageServer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitlePackageServer.Location = new System.Drawing.Point(17, 83);
            this.lblTitlePackageServer.Name = "lblTitlePackageServer";
            this.lblTitlePackageServer.Size = new System.Drawing.Size(418, 19);
            this.lblTitlePackageServer.TabIndex = 0;
            this.lblTitlePackageServer.Text = "■ パッケージ版の場合のみ設定を変更します。";
            this.lblTitlePackageServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitleProxy
            // 
            this.lblTitleProxy.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitleProxy.Location = new System.Drawing.Point(17, 146);
            this.lblTitleProxy.Name = "lblTitleProxy";
            this.lblTitleProxy.Size = new System.Drawing.Size(418, 19);
            this.lblTitleProxy.TabIndex = 0;
            this.lblTitleProxy.Text = "■ プロキシサーバーを利用する場合のみ設定を変更します。";
            this.lblTitleProxy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txbProxyPort
            // 
            this.txbProxyPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txbProxyPort.Location = new System.Drawing.Point(138, 242);
            this.txbProxyPort.MaxLength = 5;
            this.txbProxyPort.Name = "txbProxyPort";
            this.txbProxyPort.Size = new System.Drawing.Size(101, 19);
            this.txbProxyPort.TabIndex = 51;
            // 
            // txbProxyServerUrl
            // 
            this.txbProxyServerUrl.Enabled = false;
            this.txbProxyServerUrl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txbProxyServerUrl.Location = new System.Drawing.Point(138, 218);
            this.txbProxyServerUrl.MaxLength = 300;
            this.txbProxyServerUrl.Name = "txbProxyServerUrl";
            this.txbProxyServerUrl.Size = new System.Drawing.Size(297, 19);
            this.txbProxyServerUrl.TabIndex = 50;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.BackColor = System.Drawing.Color.Transparent;
            this.label79.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label79.ForeColor = System.Drawing.Color.Red;
            this.label79.Image = ((System.Drawing.Image)(resources.GetObject("label79.Image")));
            this.label79.Location = new System.Drawing.Point(122, 243);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(16, 16);
            this.label79.TabIndex = 59;
            this.label79.Text = "*";
            this.label79.Visible = false;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.BackColor = System.Drawing.Color.Transparent;
            this.label78.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label78.ForeColor = System.Drawing.Color.Red;
            this.label78.Image = ((System.Drawing.Image)(resources.GetObject("label78.Image")));
            this.label78.Location = new System.Drawing.Point(122, 219);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(16, 16);
            this.label78.TabIndex = 58;
            this.label78.Text = "*";
            this.label78.Visible = false;
            // 
            // chbProxyServerUse
            // 
            this.chbProxyServerUse.Location = new System.Drawing.Point(29, 168);
            this.chbProxyServerUse.Name = "chbProxyServerUse";
            this.chbProxyServerUse.Size = new System.Drawing.Size(406, 24);
            this.chbProxyServerUse.TabIndex = 49;
            this.chbProxyServerUse.Text = "プロキシサーバーを使用する。";
            this.chbProxyServerUse.CheckedChanged += new System.EventHandler(this.chbProxyServerUse_CheckedChanged);
            // 
            // txbProxyPassword
            // 
            this.txbProxyPassword.Location = new System.Drawing.Point(138, 292);
            this.txbProxyPassword.MaxLength = 100;
            this.txbProxyPassword.Name = "txbProxyPassword";
            this.txbProxyPassword.PasswordChar = '*';
            this.txbProxyPassword.Size = new System.Drawing.Size(178, 19);
            this.txbProxyPassword.TabIndex = 53;
            // 
            // txbProxyUser
            // 
            this.txbProxyUser.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txbProxyUser.Location = new System.Drawing.Point(138, 267);
            this.txbProxyUser.MaxLength = 100;
            this.txbProxyUser.Name = "txbProxyUser";
            this.txbProxyUser.Size = new System.Drawing.Size(178, 19);
            this.txbProxyUser.TabIndex = 52;
            // 
            // lblDescProxyServerUse
            // 
            this.lblDescProxyServerUse.Location = new System.Drawing.Point(46, 190);
            this.lblDescProxyServerUse.Name = "lblDescProxyServerUse";
            this.lblDescProxyServerUse.Size = new System.Drawing.Size(389, 19);
            this.lblDescProxyServerUse.TabIndex = 0;
            this.lblDescProxyServerUse.Text = "（ログインが必要な場合はユーザ名・パスワードも設定してください。）";
            this.lblDescProxyServerUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProxyServerUrl
            // 
            this.lblProxyServerUrl.Location = new System.Drawing.Point(34, 219);
            this.lblProxyServerUrl.Name = "lblProxyServerUrl";
            this.lblProxyServerUrl.Size = new System.Drawing.Size(88, 16);
            this.lblProxyServerUrl.TabIndex = 0;
            this.lblProxyServerUrl.Text = "サーバーURL：";
            this.lblProxyServerUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.Location = new System.Drawing.Point(34, 243);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(88, 16);
            this.lblProxyPort.TabIndex = 0;
            this.lblProxyPort.Text = "ポート番号：";
            this.lblProxyPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProxyUser
            // 
            this.lblProxyUser.Location = new System.Drawing.Point(34, 268);
            this.lblProxyUser.Name = "lblProxyUser";
            this.lblProxyUser.Size = new System.Drawing.Size(88, 16);
            this.lblProxyUser.TabIndex = 0;
            this.lblProxyUser.Text = "ユーザ名：";
            this.lblProxyUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.Location = new System.Drawing.Point(34, 293);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(88, 16);
            this.lblProxyPassword.TabIndex = 0;
            this.lblProxyPassword.Text = "パスワード：";
            this.lblProxyPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RegistKeyForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.SeaShell;
            this.ClientSize = new System.Drawing.Size(463, 367);
            this.Controls.Add(this.txbProxyPort);
            this.Controls.Add(this.txbProxyServerUrl);
            this.Controls.Add(this.label79);
            this.Controls.Add(this.label78);
            this.Controls.Add(this.chbProxyServerUse);
            this.Controls.Add(this.txbProxyPassword);
            this.Controls.Add(this.txbProxyUser);
            this.Controls.Add(this.txbPackageServerUrl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbInstallKey);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.unregistButton);
            this.Controls.Add(this.lblTitleProxy);
            this.Controls.Add(this.lblTitlePackageServer);
            this.Controls.Add(this.lblDescProxyServerUse);
            this.Controls.Add(this.lblDescInstallKey);
            this.Controls.Add(this.lblProxyPassword);
            this.Controls.Add(this.lblProxyUser);
            this.Controls.Add(this.lblProxyPort);
            this.Controls.Add(this.lblProxyServerUrl);
            this.Controls.Add(this.lblPackageServerUrl);
            this.Controls.Add(this.registButton);
            this.Controls.Add(this.lblInstallKey);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistKeyForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "キー登録画面";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region ########## Event

        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        private void registButton_Click(object sender, EventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            // 登録ボタンが押されたことをログ出力する
            WriteFuncEntry(EnumMethodType.View, methodName);
            WriteDump(methodName, "登録ボタンが押されました。");

            // インストールキーの登録を行うことをログ出力する
            string logMsgRegist = "インストールキーの登録を行います。インストールキー：[{0}]";
            // The entered key is written to the info log as it was typed.
            WriteInfo(methodName, string.Format(logMsgRegist, txbInstallKey.Text));

            // メッセージボックス取得
            MessageBoxHandler msg = new MessageBoxHandler(this);

            // メッセージ区分・・・エラー
            msg.MessageType = EnumMessageType.Error;

            // 指定サーバーURL：必ず末尾に"/"を付与
            String serverUrl = txbPackageServerUrl.Text.Trim();
            // The URL is trimmed and then a slash is added only when it is missing, so "…/app"
            // becomes "…/app/" and "…/app/" is left as it is.
            if ('/' != serverUrl[serverUrl.Length - 1])
            {
                serverUrl += "/";
            }
            WriteInfo(methodName, string.Format("接続先サーバ情報：[{0}]", serverUrl));

            // プロキシ利用
            m_conf.ProxyUse = chbProxyServerUse.Checked;
            // ProxyUse always follows the checkbox, so unchecking it turns the proxy off even
            // though the stored address, port, user and password are kept.
            WriteInfo(methodName, string.Format("プロキシ利用：[{0}]", m_conf.ProxyUse));

            // プロキシを使用する。
            if (chbProxyServerUse.Checked)
            {
                // The proxy fields are copied only when the box is checked; the password is masked
                // in the log line below.
                m_conf.ProxyUse = true;
                m_conf.ProxyAddress = txbProxyServerUrl.Text;
                m_conf.ProxyPort = txbProxyPort.Text;
                m_conf.ProxyUser = txbProxyUser.Text;
                m_conf.ProxyPassword = txbProxyPassword.Text;

                WriteInfo(methodName, string.Format("サーバーURL：[{0}]|ポート番号：[{1}]|ユーザ名：[{2}]|パスワード：[{3}]"
                                                    , m_conf.ProxyAddress, m_conf.ProxyPort, m_conf.ProxyUser, "********"));
            }
            // The config is saved before the key check, so proxy changes persist even if
            // registration then fails or throws.
            m_conf.Flush();
            
            // 接続先情報をパラメータで渡してサーバーと通信できるようにする。
            WebServiceFactory factory = new WebServiceFactory(serverUrl);
            // The service is created for the normalized URL taken from the form, not for the URL
            // saved by Helper.
            WorkingHoursWebService service = factory.getWorkingHoursWebService();

            try
            {
                Boolean result;

                // インストールキーチェック
                WriteWebServiceCall(EnumMethodType.Service, "Initialize", factory.ToString(), txbInstallKey.Text);
                // Initialize returns false when the key is rejected, which leads to the
                // ERR_CLIENT_20103 message. An exception instead leads to ERR_CLIENT_20109 in the
                // catch.
                result = service.Initialize(txbInstallKey.Text);
                WriteWebServiceResult(EnumMethodType.Service, "Initialize", factory.ToString(), null, result);

                if (result)
                {
                    //サーバーの認証が正常で、インストールキーの設定が成功した場合
                    //サーバーへの接続が成功したのでインストールキーを反映する
                    Helper.SetInstallKey(txbInstallKey.Text);
                    // The key is stored before the server URL and client name. If a later step
                    // throws, the key stays stored: the catch shows ERR_CLIENT_20109, and the
                    // check below then finds a key and closes the form.
                    WriteInfo(methodName, string.Format("インストールキーの設定完了：[{0}]", txbInstallKey.Text));

                    //サーバーへの接続が成功したのでサーバーURLを反映する
                    Helper.SetCustomServerUrl(serverUrl);
                    // The client name comes from a second service call made with the same key, and
                    // the second Flush saves it.
                    m_conf.ClientName = service.GetClientMst(txbInstallKey.Text).ClientName;
                    m_conf.Flush();

                    // The parent's title is refreshed so it reflects the new registration.
                    AdminForm.SetWindowTitle(parentForm);

                    WriteInfo(methodName, string.Format("サーバーURLの設定完了：[{0}]", serverUrl));

                    // msg starts as an error message; only this success path switches it to an
                    // informational one.
                    msg.Message = ClientMessageHelper.Instance.GetViewMessage(WhErrorCode.ERR_MSG_1);
                    msg.MessageType = EnumMessageType.Information;
                }
                else
                {
                    msg.Message = ClientMessageHelper.Instance.GetViewMessage(WhErrorCode.ERR_CLIENT_20103);
                }
            }
            catch (Exception ex)
            {
                // Network or service failures end up here; ex.Message is also logged as the extra
                // message.
                msg.Message = ClientMessageHelper.Instance.GetViewMessage(WhErrorCode.ERR_CLIENT_20109);

                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                info.ExtraMessage = ex.Message;
                WriteExceptionInfo(EnumMethodType.View, methodName, WhErrorCode.ERR_CLIENT_20109.ToString(), info);
            }

            // メッセージ表示
            msg.Show();

            // インストールキー登録済の場合
            if (!string.IsNullOrEmpty(Helper.GetInstallKey()))
            {
                // Success is judged by the stored key, not by result. The terminal box is cleared
                // and the dialog closes. On failure, SetScreen below reloads the server URL from
                // Helper or the default, so the URL typed into the box is replaced.
                parentTerminalNameTextBox.Text = "";
                this.Close();
            }
            else
            {
                SetScreen();
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        /// 解除ボタンクリック
        /// </summary>
        private void unregistButton_Click(object sender, EventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            // 解除ボタンが押されたことをログ出力する
            WriteFuncEntry(EnumMethodType.View, methodName);
            WriteDump(methodName, "解除ボタンが押されました。");

            try
            {
                // インストールキーの解除を行うことをログ出力する
                string logMsgUnregist = "インストールキーの解除を行います。インストールキー：[{0}]";
                WriteInfo(methodName, string.Format(logMsgUnregist, txbInstallKey.Text));

                //コンフィグ保存値の削除を確認するダイアログを表示する
                string confirmMessage = "インストールキーを解除すると、端末情報は初期化されます。よろしいですか？";
                // Releasing the key resets the terminal data, so it goes ahead only on an explicit
                // Yes.
                MessageBoxHandler confirm = new MessageBoxHandler(this, confirmMessage, MessageBoxButtons.YesNo);
                confirm.MessageType = EnumMessageType.Confirmation;
                confirm.Caption = "インストールキーの解除";

                string logMsgConfirm = "インストールキーの解除を行います。確認アクション：[{0}]";
                DialogResult result = confirm.Show();
                if (DialogResult.Yes == result)
                {
                    WriteDump(methodName, string.Format(logMsgConfirm, "Yes"));
                    // The config registration data is cleared and saved before the key is emptied.
                    // SetScreen then sees no key and writes the unregistered text into the parent
                    // terminal box before the form closes.
                    m_conf.ClearRegistInfo();
                    m_conf.Flush();
                    Helper.SetInstallKey("");
                    this.SetScreen();

                    // The parent title is refreshed after the release so it no longer shows the
                    // registered state.
                    AdminForm.SetWindowTitle(parentForm);

                    this.Close();

                    // This log line is written after Close has been called; the handler keeps
                    // running after Close returns.
                    WriteDump(methodName, "インストールキーの解除を完了しました。");
                }
                else
                {
                    WriteDump(methodName, string.Format(logMsgConfirm, "No"));
                }
            }
            catch (Exception ex)
            {
                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                info.ExtraMessage = ex.Message;
                // Any failure in the release steps, including Flush or SetInstallKey, is logged
                // and shown as ERR_CLIENT_20104; it is not rethrown.
                WriteExceptionInfo(EnumMethodType.View, methodName, WhErrorCode.ERR_CLIENT_20104.ToString(), info);

                MessageBoxHandler handler = new MessageBoxHandler(this);
                handler.MessageType = EnumMessageType.Error;
                handler.Message = ClientMessageHelper.Instance.GetViewMessage(WhErrorCode.ERR_CLIENT_20104);
                handler.Show();
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        /// キャンセルボタンクリック処理です。
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            // キャンセルボタンが押されたことをログ出力する
            WriteFuncEntry(EnumMethodType.View, methodName);
            WriteDump(methodName, "キャンセルボタンが押されました。");

            // Closes without saving; proxy edits made in the dialog are discarded.
            Close();

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        /// <summary>
        /// 登録状態に応じて各コントロールの表示を調整します。
        /// </summary>
        private void SetScreen()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.View, methodName);

            try
            {
                // 初期表示は登録ボタンは非活性
                registButton.Enabled = false;

                // インストールキー登録済の場合
                if (!string.IsNullOrEmpty(Helper.GetInstallKey()))
                {
                    // A stored key is never shown. The box gets a fixed mask and is locked
                    // together with the URL box, and the required marker is hidden.
                    txbInstallKey.Text = "**********";
                    txbInstallKey.Enabled = false;
                    txbPackageServerUrl.Enabled = false;
                    unregistButton.Enabled = true;
                    label17.Visible = false;
                }
                else
                {
                    // Without a stored key, the key and URL boxes open for input and releasing is
                    // not possible.
                    txbInstallKey.Enabled = true;
                    txbPackageServerUrl.Enabled = true;
                    unregistButton.Enabled = false;

                    if (parentTerminalNameTextBox != null)
                    {
                        parentTerminalNameTextBox.Text = "（未だ登録されていません）";
                    }
                }

                // チェックボックスとテキストボックスの設定
                chbProxyServerUse.Checked = m_conf.ProxyUse;
                // Proxy values always come from the config, whatever the registration state.
                txbProxyServerUrl.Text = m_conf.ProxyAddress;
                txbProxyPort.Text = m_conf.ProxyPort;
                txbProxyUser.Text = m_conf.ProxyUser;
                txbProxyPassword.Text = m_conf.ProxyPassword;

                // Setting Checked fires CheckedChanged only when the value actually changes. The
                // designer leaves several proxy boxes enabled, so an unchecked box is disabled
                // here explicitly.
                if (!chbProxyServerUse.Checked)
                {
                    txbProxyServerUrl.Enabled = false;
                    txbProxyPort.Enabled = false;
                    txbProxyUser.Enabled = false;
                    txbProxyPassword.Enabled = false;
                }

                // サーバーURL
                String serverUrl = Helper.GetCustomServerUrl();
                // A saved custom URL takes priority; otherwise Helper.URL_DEFAULT_SERVER is shown.
                if (!string.IsNullOrEmpty(serverUrl))
                {
                    txbPackageServerUrl.Text = serverUrl;
                }
                else
                {
                    txbPackageServerUrl.Text = Helper.URL_DEFAULT_SERVER;
                }

            }
            catch (Exception ex)
            {
                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.View, methodName, null, info);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }

        #endregion ########## Event

        #region　########## Method

        /// <summary>
        ///  呼出し元のフォームの端末情報テキストボックスを設定する
        /// </summary>
        /// <param name="textBox">設定元のテキストボックス</param>
        public void SetTerminalTextBox(TextBox textBox)
        {
            // registButton_Click writes to this box without a null check after a successful
            // registration, so callers set it before the dialog is used.
            this.parentTerminalNameTextBox = textBox;
        }

        #endregion

        #region ########## WindowsForms Event

        /// <summary>
        /// プロキシサーバを使用するチェックが入った時のイベント、プロキシ情報を入力できるようにする
        /// </summary>
        private void chbProxyServerUse_CheckedChanged(object sender, EventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.View, methodName);

            try
            {
                // The handler is attached only to chbProxyServerUse, so the sender is always that
                // checkbox; all four proxy boxes follow its state together.
                if (((CheckBox)sender).Checked)
                {
                    txbProxyServerUrl.Enabled = true;
                    txbProxyPort.Enabled = true;
                    txbProxyUser.Enabled = true;
                    txbProxyPassword.Enabled = true;
                }
                else // プロキシサーバを使用しない
                {
                    txbProxyServerUrl.Enabled = false;
                    txbProxyPort.Enabled = false;
                    txbProxyUser.Enabled = false;
                    txbProxyPassword.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // 例外をログ出力する
                ExceptionLogInfoDto info = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.View, methodName, null, info);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.View, methodName);
        }


        #endregion ########## WindowsForms Event
    }
}
