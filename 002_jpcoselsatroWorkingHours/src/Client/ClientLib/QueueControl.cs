/*
 * Keeps attendance punches in a local queue directory, one comma-separated line per file, and
 * forwards them later to the working-hours web service. StackQueue writes a file named by the
 * punch's local time. The encode and decode helpers convert between that line and the holder
 * fields, and the search helpers choose which files to send. Three senders do the sending: a
 * thread started by ProcessQueue sends the oldest file one call at a time once a polling interval
 * has passed, while a thread started by QueuePeriodTranmission and the synchronous
 * AllDeQueueToSend send scanned files in batches and delete the files whose names the service
 * returns. All three take the static IsProcess flag through BeginProcess and clear it in a finally
 * block, so while one of them holds it the others return without sending.
 */
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    public class QueueControl : WorkingHoursLogicBase
    {
        /// <summary>
        /// One static logger for the class; WorkingLogger wraps it for the base class's entry, exit
        /// and exception logging.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Sent as the status code with every queued punch, in both the single call and the list
        /// call.
        /// </summary>
        private static readonly String QueueStatusCode = "1";
        /// <summary>
        /// Field separator of a queue file. Only the comment may contain a comma; the decoder
        /// joins its pieces again.
        /// </summary>
        private const char DELIM = ',';
        /// <summary>
        /// File name prefix. The search pattern q*.txt depends on it, and the Zero_ prefix added by
        /// ReNameFile takes set-aside files out of that pattern.
        /// </summary>
        private const string PREF = "q";
        /// <summary>
        /// Set by SetPingTimeNow, both in the constructor and at the start of each polling run
        /// whose interval has passed; IsIntervalPast measures from it. ServerPing does not update
        /// it.
        /// </summary>
        private DateTime lastPingTime;
        /// <summary>
        /// The fields from here to QueueFileName hold one punch. StackQueue fills them, or
        /// DecodeLineOfQueueData fills them on a fresh instance, never on the instance that runs
        /// the threads.
        /// </summary>
        private DateTime LocalTime;
        private string InstallKey;
        private string IcId;
        private string IcCardType;
        private string IdentifyKey;
        private string TerminalId;
        private string Comment;
        private string ModeType;
        /// <summary>
        /// The raw decoded line, forwarded to the service as it is; set only when decoding reached
        /// at least nine fields.
        /// </summary>
        private string LineData;
        private string RegistID;
        private string RegistName;
        private Boolean IsPrevCarryOver;
        /// <summary>
        /// Set to "0" on decode when the line has fewer than twelve fields.
        /// </summary>
        private String WorktimeNo;
        /// <summary>
        /// Full path of the file the punch was read from or written to; DeleteFirstQueue removes
        /// exactly this path.
        /// </summary>
        private string QueueFileName;

        /// <summary>
        /// Polling thread driven by ProcessQueue. Once stopped it is replaced by a new Thread,
        /// because a finished thread cannot be started again.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Written by ProcessQueue on every call and read by the polling thread; zero or less means
        /// the thread sends nothing.
        /// </summary>
        private int pollIntervalMinutes;
        /// <summary>
        /// Failure of the last polling run, kept until ProcessQueue next finds the thread stopped
        /// and rethrows it.
        /// </summary>
        private Exception threadException;
        /// <summary>
        /// Failure stored by the batch thread; QueuePeriodTranmission clears it before starting a
        /// new run.
        /// </summary>
        private Exception PeriodicTranseException;

        /// <summary>
        /// Static, so every instance shares one flag, the data holders included; the getter reads
        /// it without taking the lock.
        /// </summary>
        private static bool m_IsProcess = false;
        private static readonly object objLock = new object();
        /// <summary>
        /// The public setter can release the flag from outside; the sending runs use it only to
        /// clear the flag in their finally blocks.
        /// </summary>
        public static bool IsProcess
        {
            get
            {
                return m_IsProcess;
            }
            set
            {
                lock (objLock)
                {
                    m_IsProcess = value;
                }
            }
        }

        /// <summary>
        /// Sets IsProcess when no run holds it, checking and setting under one lock; true when
        /// this caller now holds it.
        /// </summary>
        private static bool BeginProcess()
        {
            lock (objLock)
            {
                // Another run already holds the flag: the caller must skip sending and must not
                // clear the flag itself.
                if (m_IsProcess) return false;
                m_IsProcess = true;
                return true;
            }
        }

        #region override
        /// <summary>
        /// Batch size for the list calls. With 1, each StampScheduleListExt_V80 call carries one
        /// record, so 3 scanned files take 3 calls.
        /// </summary>
        private int SEND_DATA_CNT = 1;

        /// <summary>
        /// Batch thread, created on the first QueuePeriodTranmission call and replaced after it
        /// stops.
        /// </summary>
        private Thread ptThread = null;
        /// <summary>
		/// WorkingLoggerプロパティのゲッター
		/// </summary>
        protected override WorkingBaseLogger WorkingLogger
        {
            // Builds a new client logger around the class logger on every access.
            get { return new WorkingClientLogger(logger); }
        }
        protected override string ClassName
        {
            get
            {
                // Runtime type name, used as the class label in the dump messages.
                return this.GetType().Name;
            }
        }
        #endregion
        /// <summary>
        /// Every instance checks or creates the queue directory, resets the ping time and builds an
        /// unstarted polling thread. That includes each holder made while reading a file. Any
        /// failure is logged and rethrown.
        /// </summary>
        public QueueControl()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName);

            try
            {
                InitDirectory();
                //初回のみキュー送信できるようにする
                SetPingTimeNow();
                // Only built here; ProcessQueue is what starts it.
                thread = new Thread(ProcessQueueThread);
            }
            catch(Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                throw ex;
            }
            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null);
        }

        /// <summary>
        /// キューディレクトリを初期化する
        /// </summary>
        private void InitDirectory()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName);
            try
            {
                // Directory.CreateDirectory does not fail when the folder already exists, so a
                // folder created in between does no harm.
                if (!Directory.Exists(Config.QueueDir))
                {
                    Directory.CreateDirectory(Config.QueueDir);
                }
            }
            catch(Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                throw ex;
            }
            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null);
        }

        /// <summary>
        /// キュー処理を開始する
        /// </summary>
        /// <param name="pim"></param>
        public void ProcessQueue(int pim)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName, pim);
            try
            {
                // Stored on every call, even when the thread is running and nothing else happens.
                pollIntervalMinutes = pim;
                // Unstarted only on the first call after construction. While the thread is running
                // neither branch matches, and the call only updates the interval.
                if (thread.ThreadState == ThreadState.Unstarted)
                {
                    thread.Start();
                }
                else if(thread.ThreadState == ThreadState.Stopped)
                {
                    // A fresh thread runs the next poll. Any failure of the previous run is
                    // rethrown only after this new run has started, so that run goes ahead anyway.
                    thread = new Thread(ProcessQueueThread);
                    thread.Start();
                    // Rethrows to this caller, once, the exception stored by the previous run. That
                    // run has already ended and could not throw to anyone.
                    if (threadException != null)
                    {
                        //スレッドの例外を転送する
                        Exception stored = threadException;
                        threadException = null;
                        throw stored;
                    }
                }
            }
            catch(Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                // The stored failure passes through here as well, so it is logged again before it
                // reaches the caller.
                throw ex;
            }
            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null);
        }

        /// <summary>
        /// One polling run. Nothing happens until the interval has passed. The timer is then reset
        /// before anything else, so a failed ping or an empty queue still waits a full interval
        /// before the next try.
        /// </summary>
        private void ProcessQueueThread()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName);
            try
            {
                // With an interval of zero or less, IsIntervalPast returns false and this run does
                // nothing.
                if (IsIntervalPast(pollIntervalMinutes))
                {
                    SetPingTimeNow();

                    WriteDump(ClassName, methodName, "キュー確認");
                    // A separate holder used only to test whether the queue is empty; the loop
                    // below rereads the oldest file on every pass.
                    QueueControl tqc = new QueueControl();

                    // Non-null whenever some q file has at least fourteen characters between the
                    // prefix and .txt.
                    if ((tqc = GetFirstQueue(tqc)) != null)
                    {
                        // The ping is tried first, so the flag is never taken while the server is
                        // unreachable. Once taken, the finally below clears it.
                        if (ServerPing() && BeginProcess())
                        {
                            WriteDump(ClassName, methodName, "PING OK");
                            var loopCnt = 0;
                            // Once true, the current file is kept and the loop stops after this
                            // pass.
                            bool isError = false;
                            try
                            {
                                // The pre-increment caps a run at 99 sends. loopCnt reaches 100
                                // only when the cap, not an empty queue, ended the loop.
                                // GetFirstQueue rereads the oldest file each pass into a fresh
                                // holder, so the loop only advances when the previous file was
                                // deleted and a short file never carries the previous punch.
                                while ((tqc = GetFirstQueue(new QueueControl())) != null && ++loopCnt < 100)
                                {
                                    try
                                    {
                                        //WebServiceによる勤怠スケジュールデータ送信
                                        WriteWebServiceCall(EnumMethodType.BO_LOGIC, "StampSchedule", null
                                            , tqc.InstallKey
                                            , tqc.IcId
                                            , tqc.IcCardType
                                            , tqc.TerminalId
                                            , tqc.IdentifyKey
                                            , tqc.RegistID
                                            , tqc.RegistName
                                            , QueueStatusCode
                                            , tqc.Comment
                                            , tqc.LocalTime
                                            , tqc.IsPrevCarryOver
                                            , tqc.ModeType
                                            , tqc.LocalTime//Gets the Timestamp
                                            , tqc.LineData
                                        );

                                        //WebService呼び出しとログ出力を一体化させた処理を使用すると
                                        //ログレベルFatalでExceptionが起きた場合にThrowされないため使用しない
                                        WorkingHoursWebService wsObj = new WebServiceFactory().getWorkingHoursWebService();
                                        // Only a normal return or a tolerated SOAP fault leads to
                                        // deletion below. The punch's LocalTime is sent both as
                                        // the terminal time and as the timestamp, and the work
                                        // number is not sent by this call.
                                        wsObj.StampScheduleExt_V62(
                                            tqc.InstallKey
                                            , tqc.IcId
                                            , tqc.IcCardType
                                            , tqc.TerminalId
                                            , tqc.IdentifyKey
                                            , tqc.RegistID
                                            , tqc.RegistName
                                            , QueueStatusCode
                                            , tqc.Comment
                                            , tqc.LocalTime
                                            , tqc.IsPrevCarryOver
                                            , tqc.ModeType
                                            , tqc.LocalTime//Gets the Timestamp
                                            , tqc.LineData
                                        );


                                        WriteWebServiceResult(EnumMethodType.BO_LOGIC, "StampSchedule", wsObj.ToString());

                                    }
                                    catch (SoapException se)
                                    {
                                        WriteDump(ClassName, methodName, se.Message);
                                        //Web Service例外情報の出力
                                        ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(se);
                                        exceptionInfo.ExtraMessage = se.Message;
                                        WriteWebServiceException(EnumMethodType.BO_LOGIC, "StampSchedule", null, null, exceptionInfo);
                                        // REGISTERED_BUT_NOT_COMPLETED and FAILURE leave isError
                                        // false, so the finally deletes the file and the run moves
                                        // to the next one. OTHER keeps the file and ends the run.
                                        switch (Helper.GetScheduleErrorType(se))
                                        {
                                            case EnumScheduleErrorType.REGISTERED_BUT_NOT_COMPLETED:
                                            case EnumScheduleErrorType.FAILURE:
                                                //ここでは何もしない
                                                break;
                                            case EnumScheduleErrorType.OTHER:
                                                isError = true;
                                                break;
                                            default:
                                                // For any other classification, the finally below
                                                // still runs with isError false. The file is
                                                // therefore deleted before this exception leaves the
                                                // loop, and the outer catch then stores it in
                                                // threadException.
                                                throw new Exception("must not happen.");
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // Any failure that is not a SOAP fault keeps the file for
                                        // a later run.
                                        ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(e);
                                        exceptionInfo.ExtraMessage = e.Message;
                                        WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);

                                        isError = true;
                                    }
                                    finally
                                    {
                                        // Each successful pass then sleeps one second, so a full
                                        // run of 99 sends takes at least 99 seconds. The dump says
                                        // the file was deleted before the delete is attempted.
                                        if (!isError)
                                        {
                                            string dumpMsg = string.Format("キュー処理({0}):削除完了", tqc.QueueFileName);
                                            WriteDump(ClassName, methodName, dumpMsg);
                                            // Deletion is what moves the loop to the next file. If
                                            // the delete fails, the run ends, so the same punch is
                                            // not sent again until a later run.
                                            if (!DeleteFirstQueue(tqc)) isError = true;

                                            // どこかで切らないと、万が一何かの原因でずっと終わらなくなる可能性があるため明示的に切る
                                            Thread.Sleep(1000);

                                        }
                                    }
                                    // The loop stops at the first kept file, so later files wait
                                    // for the next run.
                                    if (isError) break;
                                }
                                // Only logged; the files still queued are sent by later runs.
                                if (!(loopCnt < 100))
                                {
                                    WriteDump(ClassName, methodName, "Error:無限ループ回避");
                                }
                            }
                            finally
                            {
                                // Cleared even when the loop throws, so a failing run does not
                                // block the runs after it.
                                IsProcess = false;
                            }
                        }
                        else
                        {
                            // Reached both when the ping fails and when another run holds
                            // IsProcess; the message does not tell the two apart.
                            WriteDump(ClassName, methodName, "Debug:PING NG");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are not thrown from the thread. They are wrapped and stored for
                // ProcessQueue to rethrow on its next call after this run has ended, and a later
                // failure overwrites one that was not yet collected.
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                //Messageの生成
                WorkingHoursClientException errorInfo =
                      new WorkingHoursClientException(WhErrorCode.THREAD_ERR_001, e, "キューからの読み込み処理時に例外が発生");
                //Stackにスタックする
                threadException = errorInfo;
            }
            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null);
        }

        /// <summary>
        /// キューの定期送信を開始する
        /// </summary>
        public void QueuePeriodTranmission()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName);
            try
            {
                // Created on first use. A call made while the thread is running starts nothing.
                if (ptThread == null)
                {
                    ptThread = new Thread(QueuePeriodTransThread);
                }
                if (ptThread.ThreadState == ThreadState.Unstarted)
                {
                    ptThread.Start();
                }
                else if (ptThread.ThreadState == ThreadState.Stopped)
                {
                    // Clears the last failure before the new run; unlike ProcessQueue, this method
                    // does not pass it on to the caller.
                    PeriodicTranseException = null;

                    ptThread = new Thread(QueuePeriodTransThread);

                    ptThread.Start();
                }
            }
            catch (Exception ex)
            {
                // Failures to start are only logged, not rethrown.
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
            }
            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null);
        }

        /// <summary>
        /// No interval check here. Each run pings, and if the flag is free it scans the directory
        /// and sends up to 500 files in batches of SEND_DATA_CNT records.
        /// </summary>
        private void QueuePeriodTransThread()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName);
            try
            {
                if (ServerPing() && BeginProcess())
                {
                    QueueControl tqc = null;

                    WriteDump(ClassName, methodName, "キュー確認");

                    try
                    {
                        // The list is built while IsProcess is held. Files that are too short or
                        // have too few fields are renamed aside during this scan and never sent.
                        List<string> fileNames = SearchFirstQueueFiles();

                        int start = 0;
                        int len = SEND_DATA_CNT;
                        // Caps a run at the first 500 names in the order the scan returned them,
                        // which is not sorted by stamp. With 720 files, indices 0 to 499 are sent
                        // and the rest wait for another run.
                        int end = (fileNames.Count >= 500) ? 500 : fileNames.Count;
                        while (start < end)
                        {
                            List<StampScheduleInf_V80> tmpScheduleInfs = new List<StampScheduleInf_V80>();
                            // start + end - start is simply end, so the last batch is cut at end.
                            // With end 3 and a batch size of 2, the batches cover [0,2) and [2,3).
                            var loopEnd = (start + len > end) ? start + end - start : start + len;
                            for (int i = start; i < loopEnd; i++)
                            {
                                var fileName = fileNames[i];
                                // Rereads a file that the scan already checked, and records its
                                // path in QueueFileName.
                                tqc = GetQueueData(fileName);
                                StampScheduleInf_V80 val = new StampScheduleInf_V80();
                                val.ClientKey = tqc.InstallKey;
                                val.ICId = tqc.IcId;
                                val.ICCardType = tqc.IcCardType;
                                val.TerminalId = tqc.TerminalId;
                                val.TerminalKey = tqc.IdentifyKey;
                                val.KindId = tqc.RegistID;
                                val.kindName = tqc.RegistName;
                                val.StatusCode = QueueStatusCode;
                                val.Remark = tqc.Comment;
                                val.TerminalTime = tqc.LocalTime;
                                val.IsPrevCarryOver = tqc.IsPrevCarryOver;
                                val.ModeType = tqc.ModeType;
                                val.Timestamp = tqc.LocalTime;
                                val.LineData = tqc.LineData;
                                // The local path goes with each record, and the names in the reply
                                // are used below as local paths.
                                val.fileName = fileName;
                                val.worktimeNo = tqc.WorktimeNo;
                                tmpScheduleInfs.Add(val);
                            }
                            //WebServiceによる勤怠スケジュールデータ送信
                            var wsObj = new WebServiceFactory().getWorkingHoursWebService();
                            // Returns the names of the files to delete; files the reply does not
                            // name stay queued for a later scan.
                            var subFileNames = wsObj.StampScheduleListExt_V80(tmpScheduleInfs.ToArray());
                            foreach (string subFileName in subFileNames)
                            {
                                // Each returned name is reread only to confirm the file still
                                // exists and to get the path that DeleteFirstQueue needs.
                                tqc = GetQueueData(subFileName);
                                if (tqc != null)
                                {
                                    string dumpMsg = string.Format("キュー処理({0}):削除完了", tqc.QueueFileName);
                                    WriteDump(ClassName, methodName, dumpMsg);
                                    DeleteFirstQueue(tqc);
                                }
                            }
                            // Moves on to the next batch; the loop ends when start reaches end.
                            start = loopEnd;
                        }
                    }
                    finally
                    {
                        IsProcess = false;
                    }
                }
                else
                {
                    WriteDump(ClassName, methodName, "送信できない");
                }
            }
            catch (ThreadAbortException rae)
            {
                // A thread abort is only logged here. The runtime raises it again when this catch
                // ends, so WriteFuncFinish is not reached.
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(rae);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
            }
            catch (Exception e)
            {
                // Other failures are wrapped and kept in PeriodicTranseException; nothing is
                // rethrown from the thread.
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                //Messageの生成
                WorkingHoursClientException errorInfo =
                      new WorkingHoursClientException(WhErrorCode.THREAD_ERR_001, e, "キューからの読み込み処理時に例外が発生");
                //Stackにスタックする
                PeriodicTranseException = errorInfo;
            }
            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null);
        }

        /// <summary>
        /// キューを全件送信する
        /// </summary>
		public void AllDeQueueToSend()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName);
            try
            {
                // Runs on the caller's thread, with no ping and no 500-file cap. If another run
                // holds the flag, it returns without sending and without reporting anything.
                if (BeginProcess())
                {
                    QueueControl tqc = null;

                    WriteDump(ClassName, methodName, "キュー確認");

                    try
                    {
                        List<string> fileNames = SearchFirstQueueFiles();

                        int start = 0;
                        int len = SEND_DATA_CNT;

                        // Same batching as the periodic thread, but over the whole scanned list.
                        while (start < fileNames.Count)
                        {
                            List<StampScheduleInf_V80> tmpScheduleInfs = new List<StampScheduleInf_V80>();
                            // The same calculation: start + fileNames.Count - start is just
                            // fileNames.Count.
                            var loopEnd = (start + len > fileNames.Count) ? start + fileNames.Count - start : start + len;
                            for (int i = start; i < loopEnd; i++)
                            {
                                var fileName = fileNames[i];
                                tqc = GetQueueData(fileName);
                                StampScheduleInf_V80 val = new StampScheduleInf_V80();
                                val.ClientKey = tqc.InstallKey;
                                val.ICId = tqc.IcId;
                                val.ICCardType = tqc.IcCardType;
                                val.TerminalId = tqc.TerminalId;
                                val.TerminalKey = tqc.IdentifyKey;
                                val.KindId = tqc.RegistID;
                                val.kindName = tqc.RegistName;
                                val.StatusCode = QueueStatusCode;
                                val.Remark = tqc.Comment;
                                val.TerminalTime = tqc.LocalTime;
                                val.IsPrevCarryOver = tqc.IsPrevCarryOver;
                                val.ModeType = tqc.ModeType;
                                val.Timestamp = tqc.LocalTime;
                                val.LineData = tqc.LineData;
                                val.fileName = fileName;
                                val.worktimeNo = tqc.WorktimeNo;
                                tmpScheduleInfs.Add(val);
                            }
                            //WebServiceによる勤怠スケジュールデータ送信
                            var wsObj = new WebServiceFactory().getWorkingHoursWebService();
                            // Names in the reply are deleted; files not named remain and are found
                            // again by a later scan.
                            var subFileNames = wsObj.StampScheduleListExt_V80(tmpScheduleInfs.ToArray());
                            foreach (string subFileName in subFileNames)
                            {
                                tqc = GetQueueData(subFileName);
                                if (tqc != null)
                                {
                                    string dumpMsg = string.Format("キュー処理({0}):削除完了", tqc.QueueFileName);
                                    WriteDump(ClassName, methodName, dumpMsg);
                                    DeleteFirstQueue(tqc);
                                }
                            }
                            start = loopEnd;
                        }
                    }
                    finally
                    {
                        IsProcess = false;
                    }
                }
            }
            catch (Exception e){
                // Unlike the thread methods, this one logs the failure and throws it to the
                // caller, after the inner finally has cleared the flag.
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                //Messageの生成
                WorkingHoursClientException errorInfo =
                      new WorkingHoursClientException(WhErrorCode.THREAD_ERR_001, e, "キューからの読み込み処理時に例外が発生");
                throw e;
            }
            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null);
        }

        /// <summary>
        /// 前回のPingから指定間隔が経過したか判定する
        /// </summary>
        /// <param name="pollIntervalMinutes"></param>
        /// <returns></returns>
        public bool IsIntervalPast(int pollIntervalMinutes)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName, pollIntervalMinutes);
            bool rc = false;
            try
            {
                // Zero or a negative interval always gives false, which stops the polling thread
                // from sending.
                if (pollIntervalMinutes > 0)
                {
                    // The test is strictly greater. With a 5-minute interval, 5.5 minutes since
                    // lastPingTime gives true and exactly 5 gives false. A clock set back makes
                    // the difference negative and gives false.
                    rc = (DateTime.Now - lastPingTime).TotalMinutes > Convert.ToDouble(pollIntervalMinutes);
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);

                throw ex;
            }
            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, rc);

            return rc;
        }

        /// <summary>
        /// サーバーへのPingを行う
        /// </summary>
        /// <returns></returns>
        public bool ServerPing()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName);
            bool rc = false;
            try
            {
                WriteWebServiceCall(EnumMethodType.BO_LOGIC, "Ping", null);
                WorkingHoursWebService wshws = new WebServiceFactory().getWorkingHoursWebService();
                // Returns the service's own answer. Any exception is logged and ends as false, so
                // callers see failures only as a false result.
                rc = wshws.Ping();
                WriteWebServiceResult(EnumMethodType.BO_LOGIC, "Ping", null, null, rc);
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteWebServiceException(EnumMethodType.LOGIC, "Ping", null, null, exceptionInfo);
            }

            return rc;
        }

        /// <summary>
        /// Ping時刻を現在時刻に設定する
        /// </summary>
        public void SetPingTimeNow()
        {
            // The constructor calls this too, so a new instance's first poll sends nothing until
            // pollIntervalMinutes have passed.
            this.lastPingTime = DateTime.Now;
        }

        /// <summary>
        /// キューファイルからQueueControlオブジェクトを取得する
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public QueueControl GetQueueData(string filename)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName, filename);

            QueueControl objQC = null;

            try
            {

                // A missing file gives null rather than an exception.
                if (File.Exists(filename))
                {
                    objQC = new QueueControl();
                    using (StreamReader streamReader = File.OpenText(filename))
                    {
                        string lineData = "";
                        string text = "";
                        while ((lineData = streamReader.ReadLine()) != null)
                        {
                            // Lines are joined with no separator, so a line break inside a field
                            // disappears and the text on both sides becomes one.
                            text += lineData;
                        }

                        // Decodes into the fresh holder, never into this instance.
                        objQC = DecodeLineOfQueueData(text, objQC);

                        objQC.QueueFileName = filename;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, objQC);

            return objQC;
        }
        /// <summary>
        /// 最も古いキューファイルよりQueueControlオブジェクトを取得する
        /// </summary>
        /// <param name="objQC"></param>
        /// <returns>キューファイルがない場合はnull</returns>
        public QueueControl GetFirstQueue(QueueControl objQC)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName, objQC);

            // Whenever a candidate name exists, the caller's holder is returned, even if the file
            // vanished before opening or had too few fields to decode. Null means only that no
            // candidate name exists.
            QueueControl ret = objQC;

            try
            {
                string path = SearchFirstQueueFile();
                if (path != null)
                {
                    if (File.Exists(path))
                    {
                        using (StreamReader streamReader = File.OpenText(path))
                        {
                            string lineData = "";
                            string text = "";
                            while ((lineData = streamReader.ReadLine()) != null)
                            {
                                text += lineData;
                            }

                            objQC = DecodeLineOfQueueData(text, objQC);

                            // The holder must be non-null whenever a file is found, since its
                            // QueueFileName is set here.
                            objQC.QueueFileName = path;
                        }
                    }
                }
                else
                {
                    ret = null;
                }

            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                throw ex;
            }
            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, ret);
            return ret;
        }

        /// <summary>
        /// キューファイルを削除する
        /// </summary>
        /// <param name="objQC"></param>
        public bool DeleteFirstQueue(QueueControl objQC)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName, objQC);

            // True only when the file existed and File.Delete succeeded. A file already gone, or a
            // failed delete, gives false; the delete failure is logged and not thrown.
            bool ret = false;

            try
            {
                if (File.Exists(objQC.QueueFileName))
                {
                    try
                    {
                        File.Delete(objQC.QueueFileName);
                        ret = true;
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                        WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                        // なにもしない
                    }

                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, ret);
            return ret;
        }

        /// <summary>
        /// qYYYYMMDDHH24miss.txtの作成
        /// </summary>
        /// <param name="installkey"></param>
        /// <param name="icid"></param>
        /// <param name="terminalid"></param>
        /// <param name="idkey"></param>
        /// <param name="comment"></param>
        /// <param name="modeType"></param>
        /// <param name="localtime"></param>
        /// <param name="isPrevCarryOver"></param>
        /// <returns></returns>
        public QueueControl StackQueue(string installkey, string icid, string icCardType, string terminalid,
            string idkey, string registID, string registName, string comment, string modeType, DateTime localtime, Boolean isPrevCarryOver, String worktimeNo)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName, installkey, icid, icCardType, terminalid,
                idkey, registID, registName, comment, modeType, localtime, isPrevCarryOver);

            // The punch goes into a new holder, which is returned with its QueueFileName; this
            // instance is left unchanged.
            QueueControl objQC = new QueueControl();

            try
            {
                objQC.InstallKey = installkey;
                objQC.IcId = icid;
                objQC.IcCardType = icCardType;
                objQC.TerminalId = terminalid;
                objQC.IdentifyKey = idkey;
                objQC.RegistID = registID;
                objQC.RegistName = registName;
                objQC.Comment = comment;
                objQC.ModeType = modeType;
                objQC.LocalTime = localtime;
                objQC.IsPrevCarryOver = isPrevCarryOver;
                objQC.WorktimeNo = worktimeNo;
				
                // Config.QueueDir is joined directly, so it must end with a path separator. The
                // fourteen-digit stamp right after the prefix is what SearchFirstQueueFile orders
                // by.
                objQC.QueueFileName = Config.QueueDir
                    + PREF + localtime.ToString("yyyyMMddHHmmss") + ".txt";
                // A punch with the same local time to the second gets a numbered name after the
                // stamp, so it is written beside the first one.
                for (int i = 1; File.Exists(objQC.QueueFileName); i++)
                {
                    // A second punch in the same second gets _1, a third _2. The first free number
                    // is taken, so a deleted _1 can be reused.
                    objQC.QueueFileName = Config.QueueDir
                        + PREF + localtime.ToString("yyyyMMddHHmmss") + "_" + i + ".txt";
                }

                // Created again here in case the folder was removed after construction.
                if (!Directory.Exists(Config.QueueDir))
                {
                    Directory.CreateDirectory(Config.QueueDir);
                }

                if (!File.Exists(objQC.QueueFileName))
                {
                    // File.CreateText writes UTF-8, which matches the UTF-8 readers on the scan
                    // and decode paths; the line break added by WriteLine is dropped later by
                    // ReadLine.
                    using (StreamWriter streamWriter = File.CreateText(objQC.QueueFileName))
                    {
                        streamWriter.WriteLine(EncodeLineOfQueueData(objQC));
                    }
                }

            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, objQC);
            return objQC;
        }

        /// <summary>
        /// 送信対象のキューファイル名の一覧を取得する
        /// </summary>
        /// <returns>キューファイル名の一覧</returns>
        private List<string> SearchFirstQueueFiles()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName);

            // Builds the send list in Directory.GetFiles order, unsorted; only the batch senders
            // use it.
            List<string> fileNames = new List<string>();
            try
            {
                string[] files = Directory.GetFiles(Config.QueueDir, PREF+"*.txt");
                foreach (string fileName in files)
                {
                    // Skips names with fewer than fourteen characters between the prefix and .txt,
                    // for example q followed by 13 digits. Such files are neither sent nor
                    // renamed.
                    if (fileName.Length - PREF.Length - Config.QueueDir.Length - 4 < 14)
                    {
                        continue;
                    }
                    System.Text.Encoding enc = Encoding.GetEncoding("utf-8");
                    // Reads the whole file as UTF-8, trailing line break included, and that break
                    // counts toward the length test below.
                    StreamReader sr = new StreamReader(fileName, enc);
                    string inputStr = sr.ReadToEnd();
                    sr.Close();
                    // Pauses 20 ms per file, so scanning 500 files adds at least 10 seconds.
                    System.Threading.Thread.Sleep(20);
                    string[] args = inputStr.Split(DELIM);
                    // データ不足の場合は一時ファイルをリネーム
                    if (inputStr.Length <= 10)
                    {
                        // Ten characters or fewer, line break included, counts as empty. The Zero_
                        // name moves the file out of the q*.txt pattern, so no later scan sees it.
                        ReNameFile(fileName);
                        continue;
                    }
                    // Fewer than 9 fields means fewer than 8 commas; the decoder reads up to the
                    // ninth field, the comment.
                    if (args.Length < 9)
                    {
                        ReNameFile(fileName);
                        continue;
                    }
                    fileNames.Add(fileName);
                }

            }
            catch(Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, fileNames);
            return fileNames;
        }

        /// <summary>
        /// Adds Zero_ to the name within the same queue directory. File.Move throws if that name
        /// already exists, and the scan's catch then rethrows, ending the scan.
        /// </summary>
        private void ReNameFile(string fileName)
        {
            string fileNmeWithoutPath = Path.GetFileName(fileName);
            fileNmeWithoutPath = Config.QueueDir + "Zero_" + fileNmeWithoutPath;
            File.Move(fileName, fileNmeWithoutPath);
        }

        /// <summary>
        /// 最も古いキューファイル名を取得する
        /// </summary>
        /// <returns>キューファイルがない場合はnull</returns>
        private string SearchFirstQueueFile()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName);

            String ret = null;

            try
            {
                string minDateTime = null;
                string[] files = Directory.GetFiles(Config.QueueDir, PREF+"*.txt");
                if (files.Length == 0)
                {
                    // An empty directory gives null, as does a directory holding only names too
                    // short to qualify.
                    return null;
                }
                foreach (string fileName in files)
                {
                    if (fileName.Length - PREF.Length - Config.QueueDir.Length - 4 < 14)
                    {
                        continue;
                    }
                    // Takes the fourteen stamp characters right after the prefix. Strings in
                    // yyyyMMddHHmmss form compare in time order, so the smallest string is the
                    // oldest punch.
                    string potentialDateTime = fileName.Substring(PREF.Length + Config.QueueDir.Length, 14);
                    // Equal stamps are not skipped, so between a base file and its _1 copy,
                    // whichever comes later in the GetFiles result is chosen.
                    if (minDateTime != null && minDateTime.CompareTo(potentialDateTime) < 0)
                    {
                        continue;
                    }
                    minDateTime = potentialDateTime;
                    ret = fileName;
                }

            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, ret);
            return ret;
        }

        /// <summary>
        /// QueueControlオブジェクトを文字列に変換する
        /// </summary>
        /// <param name="objQC"></param>
        /// <returns></returns>
        private string EncodeLineOfQueueData(QueueControl objQC)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName, objQC);

            string ret = null;

            try
            {
                // Written in the current culture's default format, which Convert.ToDateTime reads
                // back under the same culture; fractions of a second are lost.
                String sisoCarry = objQC.LocalTime.ToString();
                String installKey = (objQC.InstallKey == null) ? "" : objQC.InstallKey;
                String icid = (objQC.IcId == null) ? "" : objQC.IcId;
                String icCardType = (objQC.IcCardType == null) ? "" : objQC.IcCardType;
                String idkey = (objQC.IdentifyKey == null) ? "" : objQC.IdentifyKey;
                String trmid = (objQC.TerminalId == null) ? "" : objQC.TerminalId;
                String registId = (objQC.RegistID == null) ? "" : objQC.RegistID;
                String registName = (objQC.RegistName == null) ? "" : objQC.RegistName;
                String cmnt = (objQC.Comment == null) ? "" : objQC.Comment;
                String modeType = (objQC.ModeType == null) ? "" : objQC.ModeType;
                // bool.ToString gives True or False, which the decoder tells apart from a mode
                // type by using TryParse.
                String pvtrans = objQC.IsPrevCarryOver.ToString();
                String worktimeNo = objQC.WorktimeNo;
                // Twelve fields in this order: time, install key, IC id, card type, identify key,
                // terminal id, registration id and name, comment, carry-over flag, mode type, work
                // number. Null strings become empty, and String.Join also writes a null WorktimeNo
                // as empty.
                String[] datas = new String[] { sisoCarry, installKey, icid, icCardType, idkey, trmid, registId, registName, cmnt, pvtrans, modeType, worktimeNo };

                ret = String.Join(DELIM.ToString(), datas);
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, ret);
            return ret;
        }

        /// <summary>
        /// 文字列からQueueControlオブジェクトに変換する
        /// </summary>
        /// <param name="queueString"></param>
        /// <param name="objQC"></param>
        /// <returns></returns>
        private QueueControl DecodeLineOfQueueData(string queueString, QueueControl objQC)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.LOGIC, methodName, queueString, objQC);

            QueueControl ret = objQC;

            try
            {
                // The field count decides which branches below run.
                string[] saArgv = queueString.Split(DELIM);
                if (saArgv.Length > 12)
                {
                    // A comment holding commas spans the fields between the registration name and
                    // the last three, which are joined again into the comment.
                    string[] joined = new string[12];
                    Array.Copy(saArgv, joined, 8);
                    // With 14 fields, indices 0 to 7 are copied, 8 to 10 are joined into the
                    // comment (14 - 11 = 3 pieces), and 11 to 13 become 9 to 11. This assumes the
                    // last three fields are flag, mode and work number.
                    joined[8] = String.Join(DELIM.ToString(), saArgv, 8, saArgv.Length - 11);
                    Array.Copy(saArgv, saArgv.Length - 3, joined, 9, 3);
                    saArgv = joined;
                }
                // With fewer than nine fields the holder comes back unchanged, and LineData is
                // still unset.
                if (saArgv.Length < 9)
                {
                    //データが不足
                    WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, objQC);
                    return objQC;
                }
                // Throws FormatException if the time text does not parse under the current
                // culture; the catch logs and rethrows it.
                objQC.LocalTime = Convert.ToDateTime(saArgv[0]);
                objQC.InstallKey = saArgv[1];
                objQC.IcId = saArgv[2];
                objQC.IcCardType = saArgv[3];
                objQC.IdentifyKey = saArgv[4];
                objQC.TerminalId = saArgv[5];
                objQC.RegistID = saArgv[6];
                objQC.RegistName = saArgv[7];
                objQC.Comment = saArgv[8];
                // Default for lines written without the twelfth field.
                objQC.WorktimeNo = "0";
                if (saArgv.Length >= 10)
                {
                    // Ten fields: the tenth must parse as a bool, or bool.Parse throws. ModeType
                    // stays whatever the holder already had.
                    if (saArgv.Length == 10)
                    {
                        objQC.IsPrevCarryOver = bool.Parse(saArgv[9]);
                    }
                    else
                    {
                        bool dummy;
                        // Eleven or twelve fields: either order of flag and mode is accepted. If
                        // field 9 reads True or False, the flag comes first, as
                        // EncodeLineOfQueueData writes it. Otherwise the mode comes first and
                        // field 10 must be the flag.
                        if (Boolean.TryParse(saArgv[9], out dummy))
                        {
                            objQC.IsPrevCarryOver = bool.Parse(saArgv[9]);
                            objQC.ModeType = saArgv[10];
                        }
                        else
                        {
                            objQC.ModeType = saArgv[9];
                            objQC.IsPrevCarryOver = bool.Parse(saArgv[10]);
                        }
                    }
                    // Only a twelve-field line carries the work number.
                    if (saArgv.Length == 12)
                        objQC.WorktimeNo = saArgv[11];

                }
                else
                {
                    // Nine fields: the line has no flag and no mode, so defaults are set.
                    objQC.ModeType = "";
                    objQC.IsPrevCarryOver = false;
                }
                // Keeps the raw text, commas included, for the LineData argument of the web calls.
                objQC.LineData = queueString;
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionInfo = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.LOGIC, methodName, null, exceptionInfo);
                throw ex;
            }

            WriteFuncFinish(EnumMethodType.LOGIC, methodName, null, objQC);
            return objQC;
        }

    }
}
