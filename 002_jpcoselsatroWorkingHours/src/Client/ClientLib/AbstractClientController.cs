/*
 * Runs a card-reader time clock. Run starts the reader, then loops forever: it waits for a reading
 * and, for each valid input, disables the form and records the stamp. The stamp goes either
 * straight to a local queue or to the web service with retries, and then the form is restored. The
 * Busy flag is shared by the stamping loop and the mode-change entry points, so a mode change
 * asked for during a stamp is dropped rather than queued. Failures switch to offline through
 * SetOfflineFlag, and later successes call the form's SetOnline. Subclasses supply the reader
 * wait, the sending, the queueing, the post-processing and the mode logic.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Web.Services.Protocols;

using log4net;
using log4net.Config;

using FelicaLib;

using FelicaLib.Felica;

using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;
using jp.co.selsatro.WorkingHours.CommonLib.core.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.SharedLib;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// m_conf is never assigned in this class, so a subclass must set it before Run or InitDevice
    /// is called, because both read it without a null check.
    /// </summary>
    public abstract class AbstractClientController : WorkingHoursLogicBase
    {
        /// <summary>
        /// Every status message, action enabling, image and mode display goes through this form;
        /// the constructor sets it once.
        /// </summary>
        protected IForm m_formControl = null;
        /// <summary>
        /// Null until InitDevice builds it from m_conf. It is set back to null when start-up fails
        /// or StopDevice succeeds, so InitDevice only creates a reader when none is held.
        /// </summary>
        protected AbstractCardReader m_cardReader = null;

        /// <summary>
        /// 共通設定情報
        /// </summary>
        protected Config m_conf = null;

        /// <summary>
        /// 起動時、打刻画面表示モード
        /// </summary>
        protected EnumDisplayMode m_CurrentModeIndex = EnumDisplayMode.REGIST_WORK_IN;

        /// <summary>
        /// Backing field for Busy, only touched under lock(this) through the property.
        /// </summary>
        private bool busy;

        /// <summary>
        /// 処理中か否か
        /// </summary>
        public Boolean Busy
        {
            get
            {
                // This is the same monitor that SelectMode, ChangeModeOver and AutoSettingMode
                // take. C# monitors are reentrant, so those methods can read and write Busy while
                // already holding it.
                lock (this)
                {
                    return busy;
                }
            }
            set
            {
                lock (this)
                {
                    busy = value;
                }
            }
        }

        /// <summary>
        /// 繰り越しモードか否か
        /// </summary>
        public Boolean IsCarryOver
        {
            get;
            set;
        }

        /// <summary>
        /// オフラインモードか否か
        /// </summary>
        public Boolean IsOffline
        {
            // Kept in step with the form's own copy by SetOfflineFlag. It only decides whether the
            // form is told to go online or to show the offline message, not which sending path Run
            // takes.
            get;
            set;
        }

        /// <summary>
        /// Each concrete controller supplies the logger and the class name; ClassName is passed to
        /// the WriteDump and WriteError calls below.
        /// </summary>
        protected abstract override WorkingBaseLogger WorkingLogger
        {
            get;
        }

        protected abstract override string ClassName
        {
            get;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="form"></param>
        public AbstractClientController(IForm form)
        {
            m_formControl = form;

            IsOffline = false;
            IsCarryOver = false;
        }

        public abstract void Init();

        /// <summary>
        /// Blocks the calling thread for good. The inner try has only a finally, so any exception
        /// from recording a stamp leaves the loop. Run then logs it, shows it through
        /// DoCardReadExceptionAction and returns.
        /// </summary>
        public void Run()
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME);

            try
            {
                InitDevice();

                // int.Parse throws on a non-numeric setting, which ends Run before the first
                // reading.
                int wait = int.Parse(m_conf.WaitReadingMillisecond);
                int pollingInterval = m_conf.PollIntervalMinutes;

                // 設定ファイルで ポーリング間隔設定が無い場合は、5分に設定する
                if (pollingInterval == 0) pollingInterval = 5;

                while (true)
                {
                    // Returns the time to stamp. With an interval setting of 0, the value 5
                    // minutes is passed instead.
                    DateTime workTime = WaitForReading(wait, pollingInterval);

                    // Invalid input is skipped before Busy is set or the form is touched, so the
                    // next wait starts at once.
                    if (m_formControl.IsValidInput() == false)
                    {
                        continue;
                    }

                    try
                    {
                        // Busy is raised before the form is disabled, so mode-change calls
                        // arriving during the stamp return without effect.
                        Busy = true;
                        m_formControl.EnableActions(false);

                        // そのほか、排他処理に入ったら、スケジュール再描画が走らないようにする
                        Waiting();

                        m_formControl.SetMessage("ただいま記録しています。", EnumMessageType.INFORMATION);
                        m_formControl.StartMessageBlink();

                        // A positive Send_cycle sends every stamp to the local queue without
                        // trying the server. Zero or a negative value tries the web service first.
                        if (m_conf.Send_cycle > 0)
                        {
                            RegistWorktimeWithOffline(workTime);
                        }
                        else
                        {
                            RegistWorktimeWithOnline(workTime);
                        }
                        //誤作動防止のため、打刻処理完了後に社員番号IN表示
                        m_formControl.SetWorktimeNoIni();

                    }
                    finally
                    {
                        // Runs even when recording throws, so the form is re-enabled and the blink
                        // stopped before the exception ends Run.
                        Busy = false;
                        m_formControl.EnableActions(true);
                        m_formControl.EndMessageBlink();

                        //【打刻モードIN OUT の場合は打刻モードに戻す】
                        if (m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_IN || m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_OUT)
                        {
                            m_formControl.SetDisplayStampMode(true);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                var errorLogInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.INIT, METHOD_NAME, null, errorLogInfo);
                DoCardReadExceptionAction(ex);
            }

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }

        /// <summary>
        /// オフラインでの処理
        /// </summary>
        /// <param name="workTime"></param>
        private void RegistWorktimeWithOffline(DateTime workTime)
        {
            // 登録処理
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME);

            // Stores the stamp and sets the "recorded locally" message. The half-second pause
            // comes before the form is asked for its offline message.
            CallStackQueue(workTime);
            Thread.Sleep(500);
            m_formControl.OffLineMessage();

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }

        /// <summary>
        /// オンラインでの処理
        /// </summary>
        /// <param name="workTime"></param>
        private void RegistWorktimeWithOnline(DateTime workTime)
        {
            // 登録処理
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME);

            // Example: with RetryTimes = 2, the first two general failures leave the count at 1
            // and 0 and retry, and the third makes it -1 and goes offline, so there are three
            // attempts. With RetryIntervalMillisecond at 0 or less, the first failure goes offline
            // at once.
            int retryCount = m_conf.RetryTimes;
            bool breakLoop = true;
            // Ends after one success, after a SOAP fault (handled by its error type), or after any
            // other exception once the retries are used up.
            while (true)
            {
                try
                {
                    // The returned string is handed to FinishAction as its user-name argument.
                    string result = StampScheduleOperation(workTime);

                    WriteDump(ClassName, METHOD_NAME, "タッチは正常に終了");
                    FinishAction(workTime, result);
                    m_formControl.SetMessage("", EnumMessageType.INFORMATION);
                    m_formControl.SetWorktimeNoIni();

                    // 処理に成功した場合は、オフラインになっていたら戻す
                    if (IsOffline) m_formControl.SetOnline();
                    breakLoop = true;

                }
                catch (SoapException ex)
                {
                    // A SOAP fault is never retried; HandleSoapException decides what to do from
                    // its error type.
                    WriteError(ClassName, METHOD_NAME, "SoapExceptionが発生", ex.Message);
                    var errorLogInfo = new ExceptionLogInfoDto(ex);
                    WriteExceptionInfo(EnumMethodType.INIT, METHOD_NAME, null, errorLogInfo);
                    HandleSoapException(ex, workTime);
                    // In the FAILURE case this clears the error text that stayed on screen during
                    // HandleSoapException's wait.
                    m_formControl.SetMessage("", EnumMessageType.INFORMATION);
                    // Leaves the loop directly, without the breakLoop check below.
                    break;
                }
                catch (Exception ex)
                {
                    WriteError(ClassName, METHOD_NAME, "Exceptionが発生", ex.Message);
                    var errorLogInfo = new ExceptionLogInfoDto(ex);
                    errorLogInfo.ExtraMessage = ex.Message;
                    WriteExceptionInfo(EnumMethodType.INIT, METHOD_NAME, null, errorLogInfo);
                    string errorFeliComment = ex.Message;

                    if (--retryCount >= 0 && m_conf.RetryIntervalMillisecond > 0)
                    {
                        Thread.Sleep(m_conf.RetryIntervalMillisecond);
                        WriteDump(ClassName, METHOD_NAME, "リトライ：" + errorFeliComment);
                        breakLoop = false;
                    }
                    else
                    {
                        WriteDump(ClassName, METHOD_NAME, "リトライ断念：" + errorFeliComment);

                        // ローカルに切り替え。
                        CallStackQueue(workTime);
                        breakLoop = true;

                        Thread.Sleep(1000);

                        // Only marks the client offline. The next stamp still tries the server,
                        // because Run picks the path from Send_cycle.
                        SetOfflineFlag(true);
                        m_formControl.OffLineMessage();
                    }
                }
                // A success or storing locally sets breakLoop and ends the loop; a retry clears it
                // and sends again.
                if (breakLoop)
                {
                    // ループから抜ける
                    break;
                }
            }

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }

        /// <summary>
        /// Turns a fatal exception from Run into an on-screen error. It leaves the form's actions
        /// disabled, and nothing in this class enables them again.
        /// </summary>
        protected void DoCardReadExceptionAction(Exception ex)
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;

            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME, ex);

            // This starting value is always overwritten by one of the three branches below.
            var errorCode = WhErrorCode.SYSTEM_ERROR;
            if (ex is WorkingHoursClientException)
            {
                // A client exception carries its own code; FeliCa errors map to the reader error,
                // and anything else to the unknown error.
                errorCode = ((WorkingHoursClientException)ex).ErrorCode;
            }
            else if (ex is FelicaException)
            {
                errorCode = WhErrorCode.CARD_READER_ERROR;
            }
            else
            {
                errorCode = WhErrorCode.UNKOWN_ERROR;
            }

            var error_message = ClientMessageHelper.Instance.GetViewMessage(errorCode);


            // For reader failures, the FeliCa and reader-writer error fields are logged as well as
            // the message.
            if (ex is FelicaException)
            {
                var felicaException = (FelicaException)ex;
                WriteError(METHOD_NAME, 
                    string.Format("FelicaException Message=[{0}]", felicaException.Message),
                    string.Format("FelicaError Message=[{0}]", felicaException.FelicaError),
                    string.Format("RwError Message=[{0}]", felicaException.RwError)
                    ); 
            }

            m_formControl.EnableActions(false);
            m_formControl.SetMessage(error_message, EnumMessageType.ERROR);
            m_formControl.ShowImage(Config.DefaultErrorImagePath);

            // The sound plays asynchronously, so this method returns without waiting for it.
            Helper.PlaySound(m_conf.ErrorOfGeneralSoundPath, Helper.SND_ASYNC);

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }

        /// <summary>
        /// Records a stamp without the server: it queues it, then runs FinishAction with an empty
        /// user name because there is no server reply. On failure it logs and rethrows, skipping
        /// the finish log and the "recorded locally" message.
        /// </summary>
        private void CallStackQueue(DateTime stampTime)
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME);

            try
            {
                StackQueue(stampTime);
                FinishAction(stampTime, "");
            }
            catch (Exception ex)
            {
                var errorLogInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.INIT, METHOD_NAME, null, errorLogInfo);

                throw ex;
            }
            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);

            m_formControl.SetMessage("ローカルマシンに記録しました。", EnumMessageType.INFORMATION);
        }

        /// <summary>
        /// オフラインフラグをセットする。(AbstractFormへの伝播もする。)
        /// </summary>
        /// <param name="isOffline"></param>
        protected void SetOfflineFlag(bool isOffline = false)
        {
            // Both copies are written together. Called with no argument, it sets them to online
            // (false).
            this.IsOffline = isOffline;
            m_formControl.IsOffline = isOffline;
        }

        #region サーバから現在時刻取得
        /// <summary>
        /// Always returns a time: the server's on success, or the local clock taken at entry if the
        /// call fails. A failure switches to offline only when not already offline, so the offline
        /// message is not repeated. Success calls the form's SetOnline but does not clear
        /// IsOffline.
        /// </summary>
        public DateTime GetServerTime()
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            DateTime currentTime = DateTime.Now;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME);

            try
            {
                // サーバの時刻を取る。
                WorkingHoursWebService whWebService = new WebServiceFactory().getWorkingHoursWebService();
                currentTime = whWebService.GetServerTime();

                if (IsOffline) m_formControl.SetOnline();
            }
            catch (Exception e)
            {
                var errorLogInfo = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.INIT, METHOD_NAME, null, errorLogInfo);

                // 処理に失敗した場合はオフラインに切り替える
                if (!IsOffline)
                {
                    SetOfflineFlag(true);
                    m_formControl.OffLineMessage();
                }
            }

            return currentTime;
        }
        #endregion

        /// <summary>
        /// ネクストスケジュール更新時刻を表示する
        /// </summary>
        public void DisplayDequeueNextRutineTime()
        {
            m_formControl.DisplayDequeueNextRutineTime();
        }

        #region log4net


        /// <summary>
        /// log4net
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        #endregion

        /// <summary>
        /// reader待ち受け
        /// 監視残り時間がで、reader待ち受け時間終わるか、がreaderから反応出るの何か出たら終わる
        /// </summary>
        protected abstract DateTime WaitForReading(int wait, int pollIntervalMinutes);
        /// <summary>
        /// 排他待ち
        /// </summary>
        protected abstract void Waiting();
        /// <summary>
        /// worktime送る
        /// </summary>
        protected abstract string StampScheduleOperation(DateTime stampTime);
        /// <summary>
        /// その他の後処理
        /// </summary>
        /// <param name="strUserName"></param>
        protected abstract void FinishAction(DateTime stampTime, string strUserName);
        /// <summary>
        /// 失敗データ保留
        /// </summary>
        protected abstract void StackQueue(DateTime stampTime);

        /// <summary>
        /// Run's finally reads this mode to decide whether to return the form to the stamping
        /// display.
        /// </summary>
        public EnumDisplayMode CurrentMode
        {
            get { return m_CurrentModeIndex; }
        }

        protected abstract void DoSelectMode(int cnt);

        protected abstract void DoChangeModeOver(Boolean isIcriment = true);

        /// <summary>
        /// lock(this) makes the Busy check and set one step. If a stamp is in progress the request
        /// is dropped, not delayed, and the entry and finish are still logged. Exceptions from
        /// DoSelectMode are logged and rethrown, which skips the finish log.
        /// </summary>
        public void SelectMode(int cnt)
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME, new object[] { cnt });

            try
            {
                lock (this)
                {
                    if (!Busy)
                    {
                        Busy = true;
                        try
                        {
                            DoSelectMode(cnt);
                        }
                        finally
                        {
                            Busy = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                var errorLogInfo = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.INIT, METHOD_NAME, null, errorLogInfo);
                throw e;
            }

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }

        /// <summary>
        /// Same guard as SelectMode. The increment flag is passed through to the subclass
        /// unchanged.
        /// </summary>
        public void ChangeModeOver(Boolean isIcriment = true)
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME);

            try
            {
                lock (this)
                {
                    if (!Busy)
                    {
                        Busy = true;
                        try
                        {
                            DoChangeModeOver(isIcriment);
                        }
                        finally
                        {
                            Busy = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                var errorLogInfo = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.INIT, METHOD_NAME, null, errorLogInfo);
                throw e;
            }

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }
        protected abstract void SetDefaultMode(Boolean selectMode);
        /// <summary>
        /// Three steps run in order: reset to the default mode, select that mode, then apply
        /// carry-over. SelectMode and the carry-over block each check Busy on their own, so a stamp
        /// starting between them can make either step be skipped on its own.
        /// </summary>
        public void AutoSettingMode()
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME);

            try
            {
                SetDefaultMode(true);
                // The enum's numeric value is passed as the mode index that DoSelectMode receives.
                this.SelectMode((int)m_CurrentModeIndex);

                lock (this)
                {
                    if (!this.Busy)
                    {
                        this.Busy = true;
                        try
                        {
                            SelectCarryOver();
                        }
                        finally
                        {
                            this.Busy = false;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                var errorLogInfo = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.INIT, METHOD_NAME, null, errorLogInfo);
                throw e;
            }

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }
        protected abstract void SelectCarryOver();

        /// <summary>
        /// Creates and starts the reader only when none is held. Calling it again after a
        /// successful start does nothing.
        /// </summary>
        public void InitDevice()
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME);
            WriteDump(METHOD_NAME, "デバイス初期化処理開始");

            try
            {
                if (this.m_cardReader == null)
                {
                    this.m_cardReader = this.m_conf.GetReader();
                    this.m_cardReader.InitDevice();
                }
            }
            catch (Exception ex)
            {
                WriteError(METHOD_NAME, string.Format("デバイス初期化エラー: {0}", ex.Message), ex);
                // A reader that failed to start is made again on the next call, and Run reports
                // the failure.
                this.m_cardReader = null;
                throw ex;
            }

            WriteDump(METHOD_NAME, "デバイス初期化処理終了");

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }

        /// <summary>
        /// With no reader held, the call fails and the error is only logged. If FinalizeDevice
        /// throws, the reader is kept, so a later InitDevice will not create a new one.
        /// </summary>
        public void StopDevice()
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME);
            WriteDump(METHOD_NAME, "デバイス停止処理開始");

            try
            {
                m_cardReader.FinalizeDevice();
                m_cardReader = null;
            }
            catch (Exception ex)
            {
                WriteError(METHOD_NAME, string.Format("デバイス停止エラー: {0}", ex.Message), ex);
            }

            WriteDump(METHOD_NAME, "デバイス停止処理終了");

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }

        protected abstract bool Ping();
        public abstract void SetOnline();
        public abstract bool SetTimeStampMode();

        /// <summary>
        /// Acts on the fault's schedule error type. FAILURE shows the message, image and sound for
        /// the configured wait. REGISTERED_BUT_NOT_COMPLETED only restores the display. OTHER
        /// stores the stamp locally and goes offline once.
        /// </summary>
        private void HandleSoapException(SoapException ex, DateTime stampTime)
        {
            string METHOD_NAME = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, METHOD_NAME, ex);

            string errorInfo = "通信時エラー: {0}";
            WriteDump(METHOD_NAME, string.Format(errorInfo, ex.Message), ex);

            switch(Helper.GetScheduleErrorType(ex))
            {
                case EnumScheduleErrorType.FAILURE:
                    // ユーザーにエラーメッセージを表示
                    m_formControl.SetMessage(Helper.GetDisplayMessage(ex), EnumMessageType.ERROR);

                    m_formControl.ShowImage(m_conf.ErrorOfUnregistCardImagePath);
                    Helper.PlaySound(m_conf.ErrorOfUnregistCardSoundPath, Helper.SND_ASYNC);
                    // Blocks the stamping thread while Busy is still set and the form disabled. A
                    // non-numeric setting throws here and ends Run.
                    Thread.Sleep(int.Parse(m_conf.WaitMillisecond));

                    // フォーカラー表示を復旧する。
                    if (IsOffline) m_formControl.SetOnline();

                    break;
                case EnumScheduleErrorType.REGISTERED_BUT_NOT_COMPLETED:
                    // フォーカラー表示を復旧する。
                    if (IsOffline)
                        m_formControl.SetOnline();
                    else
                        m_formControl.SetMessage("", EnumMessageType.INFORMATION);
                    break;
                case EnumScheduleErrorType.OTHER:
                    // ローカル処理呼び出し
                    CallStackQueue(stampTime);
                    if (!IsOffline)
                    {
                        this.SetOfflineFlag(true);
                        m_formControl.OffLineMessage();
                    }
                    break;
                default:
                    // Raised from inside RegistWorktimeWithOnline's catch block, so it is not
                    // retried and ends Run's loop.
                    throw new Exception("must not happen.");
            }

            WriteFuncFinish(EnumMethodType.INIT, METHOD_NAME);
        }
    }
}
