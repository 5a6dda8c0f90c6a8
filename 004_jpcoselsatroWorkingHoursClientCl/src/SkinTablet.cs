/*
 * Tablet clock-in screen that shows a clock, the current mode, messages and scrolling information,
 * and passes button presses to a WorkingHoursController. The controller and the information thread
 * call back through the IForm methods. Each of those methods does its work on the UI thread
 * through OnScreen, which logs exceptions and returns a fallback value once the form is closing,
 * disposed or has no handle. Shown creates and initialises the controller, and only after that
 * starts the card and information threads and the send timer. FormClosing sets the closing flag
 * first, so late callbacks do nothing, then stops the timers, aborts the threads and stops the
 * device.
 */
namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
    using jp.co.selsatro.WorkingHours.CommonLib.util.general;
    using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
    using jp.co.selsatro.WorkingHours.CommonLib.view.workinghours;
    using jp.co.selsatro.WorkingHours.Client.ClientLib;
    using jp.co.selsatro.WorkingHours.SharedLib;

    /// <summary>
    /// 打刻画面（タブレット）です。ICカードのタッチで出勤・退勤等を記録します。
    /// </summary>
    /// <remarks>
    /// IForm のメソッドはカード読取・一括送信・お知らせの各スレッドから呼ばれるため、
    /// 画面スレッドで実行し、例外は送出しません。
    /// </remarks>
    public class SkinTablet : WorkingHoursFormBase, IForm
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
        public override string ClassName { get { return this.GetType().Name; } }

        /// <summary>
        /// オフライン時の表示
        /// </summary>
        private static readonly string MSG_OFFLINE = "オフラインのため、打刻はこの端末に記録しています。";

        /// <summary>
        /// Designer controls. InitializeComponent gives timerClock a 1000 ms interval, timerInfo
        /// 100 ms and timerBlink 500 ms; timerSend and timerClearMessage get their intervals at run
        /// time.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label labelTitle;
        private Label labelClock;
        private PictureBox pictureBoxMain;
        private Label labelMode;
        private Label labelMessage;
        private Button buttonIn;
        private Button buttonOut;
        private Button buttonOther;
        private Label labelComment;
        private ComboBox comboComment;
        private Label labelWorktime;
        private ComboBox comboWorktime;
        private CheckBox checkCarryOver;
        private Label labelOffline;
        private Label labelNextSend;
        private Button buttonSend;
        private Label labelInformation;
        private Button buttonAdmin;
        private Button buttonExit;
        private System.Windows.Forms.Timer timerClock;
        private System.Windows.Forms.Timer timerSend;
        private System.Windows.Forms.Timer timerInfo;
        private System.Windows.Forms.Timer timerBlink;
        private System.Windows.Forms.Timer timerClearMessage;

        /// <summary>
        /// 共通設定情報
        /// </summary>
        private Config m_conf;

        /// <summary>
        /// 打刻制御
        /// </summary>
        private WorkingHoursController controller;

        /// <summary>
        /// 送信周期の定期送信（送信周期が設定されている場合）
        /// </summary>
        private QueueControl periodQueue;

        /// <summary>
        /// カード読取スレッドとお知らせスレッド
        /// </summary>
        private Thread cardThread;
        /// <summary>
        /// Both threads are background threads, so they do not keep the process alive. FormClosing
        /// aborts whichever of them is still running.
        /// </summary>
        private Thread informationThread;

        /// <summary>
        /// お知らせの表示
        /// </summary>
        private InformationHandler informationHandler;

        /// <summary>
        /// 登録種別（ID、名称、カテゴリ）
        /// </summary>
        private string[] registKindIds;
        /// <summary>
        /// Parallel to registKindIds and indexed by the integer value of EnumDisplayMode. It stays
        /// null until SetRegistKind runs, which is why GetModeName, IsValidInput and
        /// timerClock_Tick test for null.
        /// </summary>
        private string[] registKindNames;

        /// <summary>
        /// 表示中のモード
        /// </summary>
        private EnumDisplayMode displayMode = EnumDisplayMode.REGIST_WORK_IN;

        /// <summary>
        /// 最後にモードを確認した分
        /// </summary>
        private int lastMinute = -1;

        /// <summary>
        /// 次回のキュー送信時刻
        /// </summary>
        private DateTime nextSendTime;

        /// <summary>
        /// 閉じる処理に入ったか（以後、他のスレッドからの画面操作は行わない）
        /// </summary>
        private volatile bool closing;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="screenMaximum">最大化して表示するか</param>
        public SkinTablet(bool screenMaximum)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName, screenMaximum);

            // InitEvent must follow InitializeComponent because it subscribes to the controls and
            // timers that InitializeComponent creates.
            InitializeComponent();
            InitEvent();

            m_conf = Config.Instance();

            // フォームデザイン（1:枠なし）と画面サイズ
            if (m_conf.FormDesign == 1)
            {
                this.FormBorderStyle = FormBorderStyle.None;
            }
            // Replaces the designer's 800 by 534 client size with the configured width and height,
            // passing 800 and 600 as the second argument of each conversion.
            this.ClientSize = new Size(Converter.ToInt(m_conf.ScreenSizeX, 800), Converter.ToInt(m_conf.ScreenSizeY, 600));
            // Once the window is maximized, later SetSize calls leave the size unchanged.
            if (screenMaximum)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // 勤務体系と繰越の表示
            this.labelWorktime.Visible = this.comboWorktime.Visible = (m_conf.WorkTime_Disp == "1");
            // When the checkbox is hidden, IsPrevCarryOver reports false whatever its checked
            // state.
            this.checkCarryOver.Visible = (m_conf.Button_disp == "1");

            // お知らせ（背景画像に描画する）
            Bitmap informationBackground = new Bitmap(this.labelInformation.Width, this.labelInformation.Height);
            // Fills a bitmap the size of the label with the label's back colour, so the
            // information text starts on a blank strip. Only the Graphics object is disposed; the
            // bitmap stays as the label's Image.
            using (Graphics graphics = Graphics.FromImage(informationBackground))
            {
                graphics.Clear(this.labelInformation.BackColor);
            }
            this.labelInformation.Image = informationBackground;
            // InformationHandler draws on this label. It is driven by timerInfo, which starts only
            // at the end of a successful Shown.
            this.informationHandler = new InformationHandler(this.labelInformation);

            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// イベントを定義します。
        /// </summary>
        private void InitEvent()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // The Shown and button handlers are wrapped in EventInvoker with this form. The
            // checkbox, the timers and FormClosing are wired to their handlers directly.
            this.Shown += new EventHandler(new EventInvoker(this, new EventHandler(SkinTablet_Shown)).Invoke);
            this.buttonIn.Click += new EventHandler(new EventInvoker(this, new EventHandler(buttonIn_Click)).Invoke);
            this.buttonOut.Click += new EventHandler(new EventInvoker(this, new EventHandler(buttonOut_Click)).Invoke);
            this.buttonOther.Click += new EventHandler(new EventInvoker(this, new EventHandler(buttonOther_Click)).Invoke);
            this.buttonSend.Click += new EventHandler(new EventInvoker(this, new EventHandler(buttonSend_Click)).Invoke);
            this.buttonAdmin.Click += new EventHandler(new EventInvoker(this, new EventHandler(buttonAdmin_Click)).Invoke);
            this.buttonExit.Click += new EventHandler(new EventInvoker(this, new EventHandler(buttonExit_Click)).Invoke);
            this.checkCarryOver.CheckedChanged += new EventHandler(checkCarryOver_CheckedChanged);
            this.timerClock.Tick += new EventHandler(timerClock_Tick);
            this.timerSend.Tick += new EventHandler(timerSend_Tick);
            // Routed through informationHandler_Tick so that exceptions from InformationHandler
            // are logged and do not escape the timer.
            this.timerInfo.Tick += new EventHandler(this.informationHandler_Tick);
            this.timerBlink.Tick += new EventHandler(timerBlink_Tick);
            this.timerClearMessage.Tick += new EventHandler(timerClearMessage_Tick);
            this.FormClosing += new FormClosingEventHandler(SkinTablet_FormClosing);

            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// 表示後に打刻制御を初期化し、カード読取とお知らせのスレッドを開始します。
        /// 初期化に失敗した場合はメッセージを表示し、管理画面と終了のみ操作できます。
        /// </summary>
        private void SkinTablet_Shown(object sender, EventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // The clock starts before the controller is initialised, so the time is shown even if
            // Init fails.
            this.timerClock.Start();
            // The controller receives this form as its IForm and reports back through the methods
            // in the IForm region.
            this.controller = new WorkingHoursController(this);
            try
            {
                this.controller.Init();
                this.controller.AutoSettingMode();
            }
            catch (WorkingHoursClientException ex)
            {
                // On failure the threads, the send timer and the information timer are never
                // started, and only the admin and exit buttons remain usable. The controller field
                // stays set, so FormClosing still calls StopDevice.
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, new ExceptionLogInfoDto(ex));
                EnableActions(false);
                this.buttonSend.Enabled = false;
                SetMessage(ClientMessageHelper.Instance.GetViewMessage(ex.ErrorCode), EnumMessageType.ERROR);
                WriteFuncFinish(EnumMethodType.Private, methodName);
                return;
            }

            // The card thread runs the controller's loop, which calls back into this form from off
            // the UI thread.
            this.cardThread = new Thread(this.controller.Run) { IsBackground = true, Name = "CardReading" };
            this.cardThread.Start();
            this.informationThread = new Thread(new InformationController(this).Run) { IsBackground = true, Name = "Information" };
            this.informationThread.Start();

            // キュー送信：送信周期がある場合はその間隔で定期送信、無い場合は1分毎に溜まった打刻を送信
            if (m_conf.Send_cycle > 0)
            {
                // periodQueue exists only when a send cycle is configured; timerSend_Tick uses its
                // presence to choose between the two send paths.
                this.periodQueue = new QueueControl();
            }
            // The cycle is in minutes. A Send_cycle of 5 gives 300000 ms; a value of 0 or less
            // gives 60000 ms, one minute.
            this.timerSend.Interval = Math.Max(m_conf.Send_cycle, 1) * 60000;
            this.timerSend.Start();
            // SetDequeueNextRutineTime reads timerSend.Interval, so it has to run after the
            // interval is assigned.
            SetDequeueNextRutineTime();
            DisplayDequeueNextRutineTime();
            this.timerInfo.Start();

            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        /// <summary>
        /// 閉じる時にタイマー・スレッド・リーダーを止めます。
        /// </summary>
        private void SkinTablet_FormClosing(object sender, FormClosingEventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.Private, methodName);

            // closing is set before anything is stopped, so a callback arriving from the card or
            // information thread during shutdown returns its fallback in OnScreen and does not
            // touch controls.
            this.closing = true;
            this.timerClock.Stop();
            this.timerSend.Stop();
            this.timerInfo.Stop();
            this.timerBlink.Stop();
            this.timerClearMessage.Stop();
            // Either thread can be null if Init failed in Shown.
            foreach (Thread thread in new Thread[] { this.cardThread, this.informationThread })
            {
                if (thread != null && thread.IsAlive)
                {
                    thread.Abort();
                }
            }
            // The controller is null only if the form closes before Shown has run.
            if (this.controller != null)
            {
                this.controller.StopDevice();
            }

            WriteFuncFinish(EnumMethodType.Private, methodName);
        }

        private void buttonIn_Click(object sender, EventArgs e)
        {
            // The enum value is passed as an int, and the same integer indexes registKindIds and
            // registKindNames.
            this.controller.SelectMode((int)EnumDisplayMode.REGIST_WORK_IN);
        }

        private void buttonOut_Click(object sender, EventArgs e)
        {
            this.controller.SelectMode((int)EnumDisplayMode.REGIST_WORK_OUT);
        }

        /// <summary>
        /// その他の登録種別を順に切り替えます。
        /// </summary>
        private void buttonOther_Click(object sender, EventArgs e)
        {
            // Passes true when the current mode is already one of the other kinds (REGIST_OTHER or
            // later), and false when the current mode is in or out.
            this.controller.ChangeModeOver(this.controller.CurrentMode >= EnumDisplayMode.REGIST_OTHER);
        }

        /// <summary>
        /// 溜まった打刻を一括送信します。
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            this.controller.SendQueueClickEvent();
        }

        /// <summary>
        /// 管理画面へ
        /// </summary>
        private void buttonAdmin_Click(object sender, EventArgs e)
        {
            WriteDump(MethodBase.GetCurrentMethod().Name, "管理画面ボタンが押されました。");
            // The admin button sets ProgFlg to 2 and the exit button sets it to 1. That flag is
            // the only difference between the two buttons, because both then close the form
            // through FormClosing.
            Helper.ProgFlg = 2;
            this.Close();
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            WriteDump(MethodBase.GetCurrentMethod().Name, "終了ボタンが押されました。");
            Helper.ProgFlg = 1;
            this.Close();
        }

        private void checkCarryOver_CheckedChanged(object sender, EventArgs e)
        {
            // Checked can change before Shown creates the controller. The event also fires when
            // SetCarryOverFlag sets Checked, which writes that same value back to the controller.
            if (this.controller != null)
            {
                this.controller.IsCarryOver = this.checkCarryOver.Checked;
            }
        }

        /// <summary>
        /// 時計の更新と、1分毎の打刻モードの自動切替
        /// </summary>
        private void timerClock_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            this.labelClock.Text = now.ToString("yyyy/MM/dd HH:mm:ss");
            // The mode is re-evaluated once per minute. Ticks at 09:00:59 and 09:01:00 differ in
            // Minute, so the second tick calls SetTimeStampMode.
            if (now.Minute != this.lastMinute)
            {
                // lastMinute is updated even when the call below is skipped. If registKindIds
                // arrives partway through a minute, the first mode check waits for the next minute
                // change.
                this.lastMinute = now.Minute;
                if (this.controller != null && this.registKindIds != null)
                {
                    this.controller.SetTimeStampMode();
                }
            }
        }

        /// <summary>
        /// 溜まった打刻の送信
        /// </summary>
        private void timerSend_Tick(object sender, EventArgs e)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            try
            {
                // With a send cycle, the periodic queue sends; otherwise the controller sends
                // whatever has been queued.
                if (this.periodQueue != null)
                {
                    this.periodQueue.QueuePeriodTranmission();
                }
                else
                {
                    // timerSend starts only after Init succeeds in Shown, so controller is set
                    // whenever this runs.
                    this.controller.SendQueueTickedTimer();
                }
            }
            catch (Exception ex)
            {
                WriteExceptionInfo(EnumMethodType.Private, methodName, null, new ExceptionLogInfoDto(ex));
            }
            // Runs even after a logged failure, so the next-send label keeps advancing.
            SetDequeueNextRutineTime();
            DisplayDequeueNextRutineTime();
        }

        private void informationHandler_Tick(object sender, EventArgs e)
        {
            try
            {
                this.informationHandler.timerInfo_Tick(sender, e);
            }
            catch (Exception ex)
            {
                WriteExceptionInfo(EnumMethodType.Private, MethodBase.GetCurrentMethod().Name, null, new ExceptionLogInfoDto(ex));
            }
        }

        private void timerBlink_Tick(object sender, EventArgs e)
        {
            // EndMessageBlink stops this toggle and makes the label visible again, so the message
            // is not left hidden.
            this.labelMessage.Visible = !this.labelMessage.Visible;
        }

        private void timerClearMessage_Tick(object sender, EventArgs e)
        {
            // Stops itself on its first tick, so each ClearMessage clears the message once.
            this.timerClearMessage.Stop();
            this.labelMessage.Text = "";
        }

        /// <summary>
        /// 画面スレッドで処理を実行します（画面が閉じられた後や例外は無視します）。
        /// </summary>
        private T OnScreen<T>(Func<T> action, T failed)
        {
            try
            {
                // Checked before Invoke, because Invoke on a form without a handle throws. Testing
                // closing first avoids marshalling calls to the UI thread during shutdown.
                if (this.closing || this.IsDisposed || !this.IsHandleCreated)
                {
                    return failed;
                }
                // From another thread, Invoke blocks the caller until the delegate has run on the
                // UI thread and returns its result; on the UI thread the action runs directly.
                return this.InvokeRequired ? (T)this.Invoke(action) : action();
            }
            catch (Exception ex)
            {
                // Every exception, including one thrown inside the action, is logged and turned
                // into the fallback value, so no IForm method throws to its caller.
                WriteExceptionInfo(EnumMethodType.Private, MethodBase.GetCurrentMethod().Name, null, new ExceptionLogInfoDto(ex));
                return failed;
            }
        }

        private void OnScreen(Action action)
        {
            // Wraps a void action so that it gets the same checks; the bool result is dropped.
            OnScreen<bool>(() => { action(); return true; }, false);
        }

        /// <summary>
        /// モードの名称
        /// </summary>
        private string GetModeName(EnumDisplayMode mode)
        {
            int index = (int)mode;
            // For example, a mode with value 1 and three names gives names[1]. A null array or an
            // index past the end gives an empty string.
            return (this.registKindNames != null && index < this.registKindNames.Length) ? this.registKindNames[index] : "";
        }

        /// <summary>
        /// モードの表示を更新します。
        /// </summary>
        private void ShowMode(EnumDisplayMode mode)
        {
            // The stored mode is what IsValidInput checks and what ShowEndMessgeForm names in its
            // message.
            this.displayMode = mode;
            this.labelMode.Text = GetModeName(mode);
            this.buttonIn.BackColor = mode == EnumDisplayMode.REGIST_WORK_IN ? Color.LightSkyBlue : SystemColors.Control;
            this.buttonOut.BackColor = mode == EnumDisplayMode.REGIST_WORK_OUT ? Color.LightSalmon : SystemColors.Control;
            // Every mode at or after REGIST_OTHER highlights the single Other button.
            this.buttonOther.BackColor = mode >= EnumDisplayMode.REGIST_OTHER ? Color.LightGreen : SystemColors.Control;
        }

        #region IForm

        public bool IsValidInput()
        {
            // Valid only while the current display mode indexes an entry in registKindIds. It is
            // false before SetRegistKind has run, and also when OnScreen fails.
            return OnScreen(() => this.registKindIds != null && (int)this.displayMode < this.registKindIds.Length, false);
        }

        public void EnableActions(bool enabled)
        {
            OnScreen(() =>
            {
                this.buttonIn.Enabled = this.buttonOut.Enabled = enabled;
                // Other is enabled only when there are more than two kinds, because the first two
                // belong to the In and Out buttons.
                this.buttonOther.Enabled = enabled && this.registKindIds != null && this.registKindIds.Length > 2;
                this.comboComment.Enabled = this.comboWorktime.Enabled = this.checkCarryOver.Enabled = enabled;
            });
        }

        public void SetMessage(string message, EnumMessageType messageType)
        {
            OnScreen(() =>
            {
                // Stops any pending clear, so a timer started for an earlier message does not wipe
                // this one.
                this.timerClearMessage.Stop();
                this.labelMessage.Text = message;
                // All three spellings of the error type show in red; every other type shows in
                // black.
                this.labelMessage.ForeColor = (messageType == EnumMessageType.ERROR || messageType == EnumMessageType.Error
                    || messageType == EnumMessageType.error) ? Color.Red : Color.Black;
            });
        }

        public void StartMessageBlink()
        {
            OnScreen(() => this.timerBlink.Start());
        }

        public void EndMessageBlink()
        {
            OnScreen(() =>
            {
                this.timerBlink.Stop();
                this.labelMessage.Visible = true;
            });
        }

        public void ClearMessage(int seconds)
        {
            OnScreen(() =>
            {
                // For example, 3 gives 3000 ms, and 0 or less gives 1000 ms.
                this.timerClearMessage.Interval = Math.Max(seconds, 1) * 1000;
                this.timerClearMessage.Start();
            });
        }

        public void SetWorktimeNoIni()
        {
            OnScreen(() =>
            {
                // Selects the first work-time entry only when the list has items, so an unbound or
                // empty list is left as it is.
                if (this.comboWorktime.Items.Count > 0)
                {
                    this.comboWorktime.SelectedIndex = 0;
                }
            });
        }

        public void SetDisplayStampMode(bool stampMode)
        {
            // Shows the controller's current mode; the stampMode argument is not used in the body.
            OnScreen(() => ShowMode(this.controller.CurrentMode));
        }

        public void OffLineMessage()
        {
            OnScreen(() =>
            {
                // The offline label stays visible until FormReflash sets it from IsOffline.
                this.labelOffline.Visible = true;
                this.labelMessage.Text = MSG_OFFLINE;
                this.labelMessage.ForeColor = Color.Black;
            });
        }

        public void SetOnline()
        {
            // オンライン復帰の処理（サーバーへの問い合わせ）は画面スレッドで行わない
            new Thread(() =>
            {
                try
                {
                    // Exceptions are logged here, since an unhandled exception on a thread would
                    // end the process.
                    this.controller.SetOnline();
                }
                catch (Exception ex)
                {
                    WriteExceptionInfo(EnumMethodType.Private, "SetOnline", null, new ExceptionLogInfoDto(ex));
                }
            }) { IsBackground = true }.Start();
        }

        public bool ShowImage(string imagePath)
        {
            // Returns false when the form is closing or the call fails; otherwise returns
            // Helper.ShowImage's result.
            return OnScreen(() => Helper.ShowImage(imagePath, this.pictureBoxMain), false);
        }

        public void SetRegistKind(string[] ids, string[] names, string[] categoryIds)
        {
            OnScreen(() =>
            {
                // ids and names are parallel: index 0 labels In, index 1 labels Out, and index 2
                // onward are the kinds that Other cycles through.
                this.registKindIds = ids;
                this.registKindNames = names;
                this.buttonIn.Text = names.Length > 0 ? names[0] : "";
                this.buttonOut.Text = names.Length > 1 ? names[1] : "";
                this.buttonOther.Enabled = names.Length > 2;
            });
        }

        public void SetCommentList(DataSet comments)
        {
            OnScreen(() =>
            {
                this.comboComment.Items.Clear();
                // The blank first entry lets the comment be left empty. Only the comment column of
                // the first table is read.
                this.comboComment.Items.Add("");
                if (comments != null && comments.Tables.Count > 0)
                {
                    foreach (DataRow row in comments.Tables[0].Rows)
                    {
                        this.comboComment.Items.Add(row["comment"].ToString());
                    }
                }
            });
        }

        public void SetWorktimeList(DataSet worktimes)
        {
            OnScreen(() =>
            {
                if (worktimes != null && worktimes.Tables.Count > 0)
                {
                    // Binds the first table. worktime_name is shown, and worktime_no is the value
                    // that GetWorktimeNo returns.
                    this.comboWorktime.DataSource = worktimes.Tables[0];
                    this.comboWorktime.DisplayMember = "worktime_name";
                    this.comboWorktime.ValueMember = "worktime_no";
                }
            });
        }

        public void InitModeLabel()
        {
            OnScreen(() => ShowMode(this.controller.CurrentMode));
        }

        public void SetTitle(string title)
        {
            OnScreen(() => this.labelTitle.Text = title);
        }

        public void SetSize(Size size)
        {
            OnScreen(() =>
            {
                // A maximized window keeps its size; otherwise the controller's size is applied.
                if (this.WindowState != FormWindowState.Maximized)
                {
                    this.ClientSize = size;
                }
            });
        }

        public string GetComment()
        {
            // The null-coalescing operator turns a null Text into an empty string.
            return OnScreen(() => this.comboComment.Text, "") ?? "";
        }

        public bool IsPrevCarryOver()
        {
            return OnScreen(() => this.checkCarryOver.Visible && this.checkCarryOver.Checked, false);
        }

        public string GetWorktimeNo()
        {
            // Returns "0" when the combo is hidden, when nothing is selected, or when the call
            // fails.
            return OnScreen(() => (this.comboWorktime.Visible && this.comboWorktime.SelectedValue != null)
                ? this.comboWorktime.SelectedValue.ToString() : "0", "0");
        }

        public DateTime GetScduleWorkTime()
        {
            DateTime now = DateTime.Now;
            // Rebuilding the DateTime from its fields drops the sub-second part of the current
            // time.
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }

        public void Finished()
        {
            // Clears the comment after a stamp so that it does not carry over to the next person.
            OnScreen(() => this.comboComment.Text = "");
        }

        public void ShowEndMessgeForm(DateTime stampTime, string userName)
        {
            OnScreen(() =>
            {
                this.labelMessage.ForeColor = Color.Black;
                this.labelMessage.Text = string.IsNullOrEmpty(userName)
                    ? string.Format("{0:HH:mm} {1}を記録しました。", stampTime, GetModeName(this.displayMode))
                    : string.Format("{0}さん　{1:HH:mm} {2}を記録しました。", userName, stampTime, GetModeName(this.displayMode));
            });
        }

        public void ChangeMode(EnumDisplayMode mode)
        {
            OnScreen(() => ShowMode(mode));
        }

        public void ModeSelectCompleted(EnumDisplayMode mode)
        {
            OnScreen(() => ShowMode(mode));
        }

        public void ModeOverCompleted()
        {
            OnScreen(() => ShowMode(this.controller.CurrentMode));
        }

        public void SetCarryOverFlag(bool carryOver)
        {
            OnScreen(() => this.checkCarryOver.Checked = carryOver);
        }

        public void SetDequeueNextRutineTime()
        {
            // For example, a 5-minute interval set at 10:02 gives a next send at 10:07. The value
            // is an estimate based on when this runs, not on the timer's actual schedule.
            OnScreen(() => this.nextSendTime = DateTime.Now.AddMilliseconds(this.timerSend.Interval));
        }

        public void DisplayDequeueNextRutineTime()
        {
            OnScreen(() => this.labelNextSend.Text = string.Format("次回送信 {0:HH:mm}", this.nextSendTime));
        }

        public void FormReflash()
        {
            OnScreen(() =>
            {
                // The offline label follows the base class's IsOffline each time the form is
                // refreshed.
                this.labelOffline.Visible = this.IsOffline;
                this.Refresh();
            });
        }

        public void InformationArrived(string information)
        {
            // InformationHandler shows the new text as timerInfo ticks.
            OnScreen(() => this.informationHandler.Information = information);
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the five timers, so disposing it also disposes them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelClock = new System.Windows.Forms.Label();
            this.pictureBoxMain = new System.Windows.Forms.PictureBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonIn = new System.Windows.Forms.Button();
            this.buttonOut = new System.Windows.Forms.Button();
            this.buttonOther = new System.Windows.Forms.Button();
            this.labelComment = new System.Windows.Forms.Label();
            this.comboComment = new System.Windows.Forms.ComboBox();
            this.labelWorktime = new System.Windows.Forms.Label();
            this.comboWorktime = new System.Windows.Forms.ComboBox();
            this.checkCarryOver = new System.Windows.Forms.CheckBox();
            this.labelOffline = new System.Windows.Forms.Label();
            this.labelNextSend = new System.Windows.Forms.Label();
            this.buttonSend = new System.Windows.Forms.Button();
            this.labelInformation = new System.Windows.Forms.Label();
            this.buttonAdmin = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.timerSend = new System.Windows.Forms.Timer(this.components);
            this.timerInfo = new System.Windows.Forms.Timer(this.components);
            this.timerBlink = new System.Windows.Forms.Timer(this.components);
            this.timerClearMessage = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(12, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(360, 36);
            this.labelTitle.Text = "IC勤怠";
            // 
            // labelClock
            // 
            this.labelClock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelClock.Font = new System.Drawing.Font("MS UI Gothic", 16F);
            this.labelClock.Location = new System.Drawing.Point(528, 12);
            this.labelClock.Name = "labelClock";
            this.labelClock.Size = new System.Drawing.Size(260, 30);
            this.labelClock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBoxMain
            // 
            this.pictureBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxMain.Location = new System.Drawing.Point(12, 96);
            this.pictureBoxMain.Name = "pictureBoxMain";
            this.pictureBoxMain.Size = new System.Drawing.Size(600, 330);
            this.pictureBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMain.TabStop = false;
            // 
            // labelMode
            // 
            this.labelMode.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold);
            this.labelMode.Location = new System.Drawing.Point(12, 50);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(360, 40);
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMessage.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Bold);
            this.labelMessage.Location = new System.Drawing.Point(12, 432);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(776, 50);
            // 
            // buttonIn
            // 
            this.buttonIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonIn.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold);
            this.buttonIn.Location = new System.Drawing.Point(628, 96);
            this.buttonIn.Name = "buttonIn";
            this.buttonIn.Size = new System.Drawing.Size(160, 50);
            this.buttonIn.Text = "出勤";
            // 
            // buttonOut
            // 
            this.buttonOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOut.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold);
            this.buttonOut.Location = new System.Drawing.Point(628, 152);
            this.buttonOut.Name = "buttonOut";
            this.buttonOut.Size = new System.Drawing.Size(160, 50);
            this.buttonOut.Text = "退勤";
            // 
            // buttonOther
            // 
            this.buttonOther.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOther.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold);
            this.buttonOther.Location = new System.Drawing.Point(628, 208);
            this.buttonOther.Name = "buttonOther";
            this.buttonOther.Size = new System.Drawing.Size(160, 50);
            this.buttonOther.Text = "その他";
            // 
            // labelComment
            // 
            this.labelComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelComment.Location = new System.Drawing.Point(628, 266);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(160, 16);
            this.labelComment.Text = "コメント";
            // 
            // comboComment
            // 
            this.comboComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboComment.Location = new System.Drawing.Point(628, 284);
            this.comboComment.MaxLength = 40;
            this.comboComment.Name = "comboComment";
            this.comboComment.Size = new System.Drawing.Size(160, 20);
            // 
            // labelWorktime
            // 
            this.labelWorktime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWorktime.Location = new System.Drawing.Point(628, 312);
            this.labelWorktime.Name = "labelWorktime";
            this.labelWorktime.Size = new System.Drawing.Size(160, 16);
            this.labelWorktime.Text = "勤務体系";
            // 
            // comboWorktime
            // 
            this.comboWorktime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboWorktime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWorktime.Location = new System.Drawing.Point(628, 330);
            this.comboWorktime.Name = "comboWorktime";
            this.comboWorktime.Size = new System.Drawing.Size(160, 20);
            // 
            // checkCarryOver
            // 
            this.checkCarryOver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkCarryOver.Location = new System.Drawing.Point(628, 360);
            this.checkCarryOver.Name = "checkCarryOver";
            this.checkCarryOver.Size = new System.Drawing.Size(160, 24);
            this.checkCarryOver.Text = "前日の勤務として記録";
            // 
            // labelOffline
            // 
            this.labelOffline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelOffline.BackColor = System.Drawing.Color.OrangeRed;
            this.labelOffline.ForeColor = System.Drawing.Color.White;
            this.labelOffline.Location = new System.Drawing.Point(628, 50);
            this.labelOffline.Name = "labelOffline";
            this.labelOffline.Size = new System.Drawing.Size(70, 20);
            this.labelOffline.Text = "オフライン";
            this.labelOffline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelOffline.Visible = false;
            // 
            // labelNextSend
            // 
            this.labelNextSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelNextSend.Location = new System.Drawing.Point(628, 74);
            this.labelNextSend.Name = "labelNextSend";
            this.labelNextSend.Size = new System.Drawing.Size(160, 16);
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Location = new System.Drawing.Point(708, 48);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(80, 24);
            this.buttonSend.Text = "一括送信";
            // 
            // labelInformation
            // 
            this.labelInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInformation.BackColor = System.Drawing.Color.White;
            this.labelInformation.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.labelInformation.Location = new System.Drawing.Point(12, 490);
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Size = new System.Drawing.Size(600, 32);
            // 
            // buttonAdmin
            // 
            this.buttonAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdmin.Location = new System.Drawing.Point(628, 490);
            this.buttonAdmin.Name = "buttonAdmin";
            this.buttonAdmin.Size = new System.Drawing.Size(76, 32);
            this.buttonAdmin.Text = "管理画面";
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.Location = new System.Drawing.Point(712, 490);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(76, 32);
            this.buttonExit.Text = "終了";
            // 
            // timerClock
            // 
            this.timerClock.Interval = 1000;
            // 
            // timerInfo
            // 
            this.timerInfo.Interval = 100;
            // 
            // timerBlink
            // 
            this.timerBlink.Interval = 500;
            // 
            // SkinTablet
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(800, 534);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelClock);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.pictureBoxMain);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonIn);
            this.Controls.Add(this.buttonOut);
            this.Controls.Add(this.buttonOther);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.comboComment);
            this.Controls.Add(this.labelWorktime);
            this.Controls.Add(this.comboWorktime);
            this.Controls.Add(this.checkCarryOver);
            this.Controls.Add(this.labelOffline);
            this.Controls.Add(this.labelNextSend);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.labelInformation);
            this.Controls.Add(this.buttonAdmin);
            this.Controls.Add(this.buttonExit);
            this.Name = "SkinTablet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IC勤怠";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
