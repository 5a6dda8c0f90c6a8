/*
 * Runs the settings window: it copies every stored value from the shared Config object into the
 * form's controls, lets the user edit them, and wires the buttons that pick, preview and apply
 * images, sounds and other options. The constructor is the only setup path. It fills the controls
 * first, then attaches the event handlers, builds the validator and the change observer, and
 * finally sets the apply button's state. Handlers are attached only after the values are loaded,
 * so loading triggers none of them except the two the constructor calls directly. After setup, a
 * change in any watched control makes the form re-evaluate its buttons.
 */
using log4net;
using System;
using System.Windows.Forms;
using jp.co.selsatro.BasicService;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Observer;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;
using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// 画像ファイルサイズ超過のメッセージ（{0}:項目, {1}:上限KB）
        /// </summary>
        private static readonly string FILE_SIZE_ERROR_MESSATE = "{0}の画像ファイルが{1}KBを超えています。";

        /// <summary>
        /// 送信周期の選択肢（分、0は即時送信）
        /// </summary>
        private static readonly KeyValuePair<int, string>[] SEND_CYCLES =
        {
            new KeyValuePair<int, string>(0, "即時"), new KeyValuePair<int, string>(5, "5分"),
            new KeyValuePair<int, string>(10, "10分"), new KeyValuePair<int, string>(30, "30分"),
            new KeyValuePair<int, string>(60, "60分"),
        };

        /// <summary>共通設定情報</summary>
        private Config conf;

        /// <summary>入力チェック</summary>
        private Validator validator;

        /// <summary>入力値の変更監視</summary>
        private ControlObserver observer;

        /// <summary>プレビュー画面</summary>
        private PreviewForm previewForm;

        /// <summary>素材の表示モード</summary>
        private ImageModeType imageMode = ImageModeType.PICTURE;

        /// <summary>
        /// 設定画面を保存済みの設定で開く。
        /// </summary>
        public ConfigForm()
        {
            // InitializeComponent has to run first, because every later line reads or writes
            // controls that it creates.
            InitializeComponent();
            // The shared settings object is kept in conf, because SetProxyFields reads the proxy
            // values from it again later.
            conf = Config.Instance();

            // Image and sound paths are copied as plain text with no conversion, in the same order
            // as the groups on the form.
            titleImageTextBox.Text = conf.TitleImagePath;
            titleSoundTextBox.Text = conf.TitleSoundPath;
            waitingImageTextBox.Text = conf.WaitingImagePath;
            waitingSoundTextBox.Text = conf.WaitingSoundPath;
            titleImageEveningTextBox.Text = conf.TitleImageEveningPath;
            titleSoundEveningTextBox.Text = conf.TitleSoundEveningPath;
            waitingImageEveningTextBox.Text = conf.WaitingImageEveningPath;
            waitingSoundEveningTextBox.Text = conf.WaitingSoundEveningPath;
            titleOtherImageTextBox.Text = conf.TitleOtherImagePath;
            titleOtherSoundTextBox.Text = conf.TitleOtherSoundPath;
            waitingOtherImageTextBox.Text = conf.WaitingOtherImagePath;
            waitingOtherSoundTextBox.Text = conf.WaitingOtherSoundPath;
            serviceMailSuccessImageTextBox.Text = conf.ServiceMailSuccessImagePath;
            serviceMailSuccessSoundTextBox.Text = conf.ServiceMailSuccessSoundPath;
            serviceMailFailureImageTextBox.Text = conf.ServiceMailFailureImagePath;
            serviceMailFailureSoundTextBox.Text = conf.ServiceMailFailureSoundPath;
            serviceMailSuccessImageEveningTextBox.Text = conf.ServiceMailSuccessImageEveningPath;
            serviceMailSuccessSoundEveningTextBox.Text = conf.ServiceMailSuccessSoundEveningPath;
            serviceMailFailureImageEveningTextBox.Text = conf.ServiceMailFailureImageEveningPath;
            serviceMailFailureSoundEveningTextBox.Text = conf.ServiceMailFailureSoundEveningPath;
            serviceMailSuccessOtherImagePathTextBox.Text = conf.ServiceMailSuccessOtherImagePath;
            serviceMailSuccessOtherSoundPathTextBox.Text = conf.ServiceMailSuccessOtherSoundPath;
            serviceMailFailureOtherImagePathTextBox.Text = conf.ServiceMailFailureOtherImagePath;
            serviceMailFailureOtherSoundPathTextBox.Text = conf.ServiceMailFailureOtherSoundPath;
            errorOfUnregistImageTextBox.Text = conf.ErrorOfUnregistCardImagePath;
            errorOfUnregistSoundTextBox.Text = conf.ErrorOfUnregistCardSoundPath;
            errorOfInitializeImageTextBox.Text = conf.ErrorOfInitializeImagePath;
            errorOfInitializeSoundTextBox.Text = conf.ErrorOfInitializeSoundPath;
            // Screen size values stay as unparsed text here; the maximize flag is a real bool and
            // goes straight into the checkbox.
            screenSizeXTextBox.Text = conf.ScreenSizeX;
            screenSizeYTextBox.Text = conf.ScreenSizeY;
            checkBox_Maximum.Checked = conf.ScreenMaximum;
            // Setting SelectedIndex raises SelectedIndexChanged, but no handler is attached until
            // InitEvent. The next line calls the handler directly so the form matches the loaded
            // design.
            comboBoxFormDesign.SelectedIndex = conf.FormDesign;
            comboBoxFormDesign_SelectedIndexChanged(comboBoxFormDesign, EventArgs.Empty);
            Punch00_focusTextBox.Text = conf.Punch00_focus;
            Punch01_focusTextBox.Text = conf.Punch01_focus;
            Forward00_focusTextBox.Text = conf.Forward00_focus;
            Forward01_focusTextBox.Text = conf.Forward01_focus;
            // DataSource, DisplayMember and ValueMember must be set before SelectedValue, because
            // SelectedValue is matched against each pair's Key. For example, a stored cycle of 30
            // selects the entry shown as "30分", and 0 selects "即時".
            SendCycleComboBox.DataSource = SEND_CYCLES;
            SendCycleComboBox.DisplayMember = "Value";
            SendCycleComboBox.ValueMember = "Key";
            SendCycleComboBox.SelectedValue = conf.Send_cycle;
            // The flag is stored as a string, and only an exact "1" checks the box. Any other
            // value, such as "0", leaves it unchecked.
            checkBox_buttonDisp.Checked = conf.Button_disp == "1";
            waitMillisecondTextBox.Text = conf.WaitMillisecond;
            waitReadingMillisecondTextBox.Text = conf.WaitReadingMillisecond;
            // The retry settings are numbers in the config, so they are turned into text for the
            // boxes.
            retryIntervalTextBox.Text = conf.RetryIntervalMillisecond.ToString();
            retryTimesTextBox.Text = conf.RetryTimes.ToString();
            // Each radio button is set explicitly from one comparison. If the stored device kind
            // matches none of the three constants, all three stay unchecked.
            cardDeviceFelicaRadioButton.Checked = conf.KindOfReadDevice == Config.DEVICE_FELICA;
            cardDeviceICODERadioButton.Checked = conf.KindOfReadDevice == Config.DEVICE_ICODE;
            cardDeviceMifareRadioButton.Checked = conf.KindOfReadDevice == Config.DEVICE_MIFARE;
            // Follows the same exact-"1" rule as the button display flag above.
            worktimeCheckBox.Checked = conf.WorkTime_Disp == "1";
            proxyUseCheckBox.Checked = conf.ProxyUse;
            // Called by hand for the same reason as the design combo box: its CheckedChanged
            // subscription is added later, in InitEvent.
            proxyUseCheckBox_CheckedChanged_1(proxyUseCheckBox, EventArgs.Empty);
            // Passing true both sets the four proxy inputs' Enabled state from the saved flag and
            // refills their text from conf.
            SetProxyFields(conf.ProxyUse, true);

            // The order matters. Events are wired after loading, so filling the controls runs no
            // wrapped handler. The validator and observer are built once the controls hold the
            // loaded values. ChangeButtonEnabled runs last to set the buttons' starting state.
            InitEvent();
            InitValidator();
            InitControlObserver();
            ChangeButtonEnabled();
        }

        /// <summary>
        /// 入力値の変更監視：読み込んだ値から変わった場合に反映ボタンの状態を更新する。
        /// </summary>
        private void InitControlObserver()
        {
            // A fresh observer is created here, and every control below is registered with it.
            observer = new ControlObserver();
            // The list holds every input the constructor fills, plus the four proxy boxes. A new
            // setting control must also be added here, or edits to it will not update the apply
            // button.
            foreach (Control control in new Control[] { titleImageTextBox, titleSoundTextBox, waitingImageTextBox, waitingSoundTextBox,
                titleImageEveningTextBox, titleSoundEveningTextBox, waitingImageEveningTextBox, waitingSoundEveningTextBox,
                titleOtherImageTextBox, titleOtherSoundTextBox, waitingOtherImageTextBox, waitingOtherSoundTextBox,
                serviceMailSuccessImageTextBox, serviceMailSuccessSoundTextBox, serviceMailFailureImageTextBox, serviceMailFailureSoundTextBox,
                serviceMailSuccessImageEveningTextBox, serviceMailSuccessSoundEveningTextBox, serviceMailFailureImageEveningTextBox,
                serviceMailFailureSoundEveningTextBox, serviceMailSuccessOtherImagePathTextBox, serviceMailSuccessOtherSoundPathTextBox,
                serviceMailFailureOtherImagePathTextBox, serviceMailFailureOtherSoundPathTextBox, errorOfUnregistImageTextBox,
                errorOfUnregistSoundTextBox, errorOfInitializeImageTextBox, errorOfInitializeSoundTextBox, screenSizeXTextBox,
                screenSizeYTextBox, checkBox_Maximum, comboBoxFormDesign, Punch00_focusTextBox, Punch01_focusTextBox,
                Forward00_focusTextBox, Forward01_focusTextBox, SendCycleComboBox, checkBox_buttonDisp, waitMillisecondTextBox,
                waitReadingMillisecondTextBox, retryIntervalTextBox, retryTimesTextBox, cardDeviceFelicaRadioButton,
                cardDeviceICODERadioButton, cardDeviceMifareRadioButton, worktimeCheckBox, proxyUseCheckBox, proxyAddressTextBox,
                proxyPortTextBox, ProxyUserTextBox, proxyPasswordTextBox })
            {
                // Each control is added one at a time; the array exists only to drive this loop.
                observer.Add(control);
            }
            // The anonymous delegate ignores its observer argument. A change in any registered
            // control re-runs the same button check.
            observer.ValueChanged += delegate (ControlObserver o) { ChangeButtonEnabled(); };
        }

        /// <summary>
        /// イベント初期化
        /// </summary>
        private void InitEvent()
        {
            // Every handler is wrapped in an EventInvoker built with this form and the real
            // handler, and the event is subscribed to the wrapper's Invoke. New handlers should be
            // wired the same way so they follow the same call path.
            CloseButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(CloseButton_Click)).Invoke);
            setValueButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(setValueButton_Click)).Invoke);
            // These two handlers were already called once by the constructor; from here on, user
            // changes invoke them through the wrapper.
            proxyUseCheckBox.CheckedChanged += new EventHandler(new EventInvoker(this, new EventHandler(proxyUseCheckBox_CheckedChanged_1)).Invoke);
            comboBoxFormDesign.SelectedIndexChanged += new EventHandler(new EventInvoker(this, new EventHandler(comboBoxFormDesign_SelectedIndexChanged)).Invoke);

            // Each media item has three buttons, for image reference, sound reference and preview,
            // and the subscriptions are grouped per item.
            errorOfInitializeImageRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(errorOfInitializeImageRefButton_Click)).Invoke);
            errorOfInitializeSoundRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(errorOfInitializeSoundRefButton_Click)).Invoke);
            errorOfInitializePreviewButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(errorOfInitializePreviewButton_Click)).Invoke);

            errorOfUnregistImageRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(errorOfUnregistImageRefButton_Click)).Invoke);
            errorOfUnregistSoundRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(errorOfUnregistSoundRefButton_Click)).Invoke);
            errorOfUnregistPreviewButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(errorOfUnregistPreviewButton_Click)).Invoke);

            serviceMailSuccessImageRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailSuccessImageRefButton_Click)).Invoke);
            serviceMailSuccessSoundRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailSuccessSoundRefButton_Click)).Invoke);
            serviceMailSuccessPreviewButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailSuccessPreviewButton_Click)).Invoke);

            serviceMailFailureImageRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailFailureImageRefButton_Click)).Invoke);
            serviceMailFailureSoundRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailFailureSoundRefButton_Click)).Invoke);
            serviceMailFailurePreviewButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailFailurePreviewButton_Click)).Invoke);

            serviceMailSuccessImageRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailSuccessImageRefEveningButton_Click)).Invoke);
            serviceMailSuccessPreviewEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailSuccessPreviewEveningButton_Click)).Invoke);
            serviceMailSuccessSoundRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailSuccessSoundRefEveningButton_Click)).Invoke);

            serviceMailFailureImageRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailFailureImageRefEveningButton_Click)).Invoke);
            serviceMailFailurePreviewEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailFailurePreviewEveningButton_Click)).Invoke);
            serviceMailFailureSoundRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailFailureSoundRefEveningButton_Click)).Invoke);

            serviceMailOtherSuccessImageRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailOtherSuccessImageRefEveningButton_Click)).Invoke);
            serviceMailOtherSuccessPreviewEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailOtherSuccessPreviewEveningButton_Click)).Invoke);
            serviceMailOtherSuccessSoundRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailOtherSuccessSoundRefEveningButton_Click)).Invoke);

            serviceMailOtherFailureImageRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailOtherFailureImageRefEveningButton_Click)).Invoke);
            serviceMailOtherFailurePreviewEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailOtherFailurePreviewEveningButton_Click)).Invoke);
            serviceMailOtherFailureSoundRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(serviceMailOtherFailureSoundRefEveningButton_Click)).Invoke);

            // The title, waiting and their evening and other variants follow the same three-button
            // pattern, though the order inside each group differs.
            titleSoundRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(titleSoundRefButton_Click)).Invoke);
            titlePreviewButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(titlePreviewButton_Click)).Invoke);
            titleImageRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(titleImageRefButton_Click)).Invoke);

            waitingImageRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(waitingImageRefButton_Click)).Invoke);
            waitingPreviewButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(waitingPreviewButton_Click)).Invoke);
            waitingSoundRefButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(waitingSoundRefButton_Click)).Invoke);

            titleImageRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(titleImageRefEveningButton_Click)).Invoke);
            titlePreviewEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(titlePreviewEveningButton_Click)).Invoke);
            titleSoundRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(titleSoundRefEveningButton_Click)).Invoke);

            waitingImageRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(waitingImageRefEveningButton_Click)).Invoke);
            waitingPreviewEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(waitingPreviewEveningButton_Click)).Invoke);
            waitingSoundRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(waitingSoundRefEveningButton_Click)).Invoke);

            titleOtherImageRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(titleOtherImageRefEveningButton_Click)).Invoke);
            titleOtherPreviewEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(titleOtherPreviewEveningButton_Click)).Invoke);
            titleOtherSoundRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(titleOtherSoundRefEveningButton_Click)).Invoke);

            waitingOtherImageRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(waitingOtherImageRefEveningButton_Click)).Invoke);
            waitingOtherPreviewEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(waitingOtherPreviewEveningButton_Click)).Invoke);
            waitingOtherSoundRefEveningButton.Click += new EventHandler(new EventInvoker(this, new EventHandler(waitingOtherSoundRefEveningButton_Click)).Invoke);

            // Both punch boxes share punch_timeTextbox_Leave, and both forward boxes share
            // timeTextbox_Leave, so each handler must tell the boxes apart by its sender. Leave
            // fires when focus moves away, not on each keystroke.
            Punch00_focusTextBox.Leave += new EventHandler(new EventInvoker(this, new EventHandler(punch_timeTextbox_Leave)).Invoke);
            Punch01_focusTextBox.Leave += new EventHandler(new EventInvoker(this, new EventHandler(punch_timeTextbox_Leave)).Invoke);
            Forward00_focusTextBox.Leave += new EventHandler(new EventInvoker(this, new EventHandler(timeTextbox_Leave)).Invoke);
            Forward01_focusTextBox.Leave += new EventHandler(new EventInvoker(this, new EventHandler(timeTextbox_Leave)).Invoke);
        }

        /// <summary>
        /// The four proxy inputs' Enabled state always ends up equal to useProxy. If
        /// recoverFromConfig is true, their text is also overwritten with the saved values and any
        /// edits are discarded. For example, (false, false) greys the boxes out but keeps a typed
        /// address.
        /// </summary>
        private void SetProxyFields(bool useProxy, bool recoverFromConfig)
        {
            if (useProxy)
            {
                this.proxyAddressTextBox.Enabled = true;
                this.proxyPortTextBox.Enabled = true;
                this.ProxyUserTextBox.Enabled = true;
                this.proxyPasswordTextBox.Enabled = true;
            }
            else
            {
                this.proxyAddressTextBox.Enabled = false;
                this.proxyPortTextBox.Enabled = false;
                this.ProxyUserTextBox.Enabled = false;
                this.proxyPasswordTextBox.Enabled = false;
            }
            // The text is restored only on request, so toggling the checkbox alone can leave the
            // user's entries in place.
            if (recoverFromConfig)
            {
                // Each value goes through ToString, so the boxes receive text whatever type the
                // config property has, including the port.
                this.proxyAddressTextBox.Text = this.conf.ProxyAddress.ToString();
                this.proxyPortTextBox.Text = this.conf.ProxyPort.ToString();
                this.ProxyUserTextBox.Text = this.conf.ProxyUser.ToString();
                this.proxyPasswordTextBox.Text = this.conf.ProxyPassword.ToString();
            }
        }

        /// <summary>
        /// The designer's component container is disposed only when disposing is true, which means
        /// an explicit Dispose rather than finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // base.Dispose always runs last, so the Form releases its handle and child controls
            // after the components are gone.
            base.Dispose(disposing);
        }
    }
}
