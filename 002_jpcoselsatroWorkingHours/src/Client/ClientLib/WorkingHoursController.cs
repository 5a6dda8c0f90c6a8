/*
 * Runs an IC-card time clock on a form. On startup it checks the install key, stores a newer
 * program version in the config file, and pings the web service. It then loads registration kinds,
 * comments and work patterns from the server, or falls back to two built-in kinds when offline. It
 * also picks the starting punch mode and carry-over state from configured clock times. A punch is
 * either sent straight to the web service or written to a local queue, with images and sounds for
 * each mode while waiting, reading and finishing. The inherited m_CurrentModeIndex, cast to int,
 * indexes three parallel registration-kind arrays, so InitRegistKind must run before any stamp or
 * mode-cycling call. Bulk sending of the queue runs on a background thread on a second controller
 * instance, guarded by the Busy flag.
 */
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.util.general;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// classname : WorkingHoursController.cs
    /// explame : 打刻制御クラス
    /// </summary>
    public class WorkingHoursController : AbstractClientController
    {
        /// <summary>
        /// One log4net logger per declaring type, shared by every instance; WorkingLogger wraps
        /// this same object.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 正常状態コード
        /// </summary>
        private static readonly String NormalStatusCode = "0";

        /// <summary>
        /// ログに記録する際の処理単位名称(WorkingLoggerで使用)
        /// </summary>
        protected override WorkingBaseLogger WorkingLogger
        {
            // A new WorkingClientLogger is built on every read of this property, each one wrapping
            // the single static logger.
            get { return new WorkingClientLogger(logger); }
        }

        /// <summary>
        /// クラス名称を取得する
        /// </summary>
        protected override String ClassName
        {
            // Uses the runtime type, so a subclass reports its own name rather than
            // WorkingHoursController.
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// 登録種別ID情報
        /// </summary>
        String[] m_registKindID = null;

        /// <summary>
        /// 登録種別名称情報
        /// </summary>
        String[] m_registKindName = null;

        /// <summary>
        /// 登録種別カテゴリID情報
        /// </summary>
        String[] m_registKindType = null;

        /// <summary>
        /// 打刻処理モード
        /// 
        /// true: 選択式
        /// false: 割当式
        /// </summary>
        private bool m_selectMode = false;

        /// <summary>
        /// 初期タイトル
        /// </summary>
        private static readonly String s_DefaultTitle = "IC勤怠";

        /// <summary>
        /// コンフィグファイルが存在しないか、設定値が正しく設定されていない場合に表示する文言
        /// </summary>
        private static readonly string s_NotFoundConfigFile
            = "CONFIG FILE not Found:設定ファイルが存在しないか、" +
                "設定値が正しく設定されていません。";

        /// <summary>一括送信用スレッド変数</summary>
        private Thread BulkSendThreadObj = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="form"></param>
        public WorkingHoursController(IForm form) : base(form)
        {
            // The constructor only logs entry and exit; all setup happens in Init. A freshly built
            // instance, such as the one SendQueueClickEvent creates, therefore has no registration
            // kinds loaded until InitRegistKind runs on it.
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);
            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void Init()
        {
            // Order matters here: load and validate the config, record the version, run the
            // environment checks, then ping. On success, load the server-backed lists and the
            // default mode; on failure, load the offline kinds and the default mode. Any failure
            // is logged, the error image is shown, and a WorkingHoursClientException is thrown to
            // the caller.
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);
            WriteDump(funcName, "初期化処理開始");
            try
            {
                // コンフィグ読み込み
                m_conf = Config.Instance();

                // コンフィグ項目更新チェック
                m_conf.ConfigUpdateValidate();

                // プログラムバージョンを取得
                string currentAppVersion = GetVersionString();

                // コンフィグに保存されているバージョンを取得
                string prevAppVersion = m_conf.Default_Version;

                // 旧バージョンチェック
                bool versionChanged = false;
                if (Convert.ToInt32(currentAppVersion) > Convert.ToInt32(prevAppVersion))
                {
                    // コンフィグへ保存
                    m_conf.Default_Version = currentAppVersion;
                    versionChanged = true;
                }

                // コンフィグファイルにフラッシュ
                m_conf.Flush();
                // After Flush the field is cleared and fetched again, so the rest of Init reads
                // settings through whatever Config.Instance returns after the write.
                m_conf = null;
                m_conf = Config.Instance();

                // 起動前チェック
                CheckEnvironment();
                WriteDump(funcName, "起動前チェック: OK");

                // オンライン判定
                if (Ping())
                {
                    // The offline flag is set before InitRegistKind, which branches on IsOffline
                    // to choose between the server list and the two built-in kinds.
                    SetOfflineFlag(false);

                    // 登録種別情報の初期化
                    InitRegistKind();
                    WriteDump(funcName, "登録種別初期化: OK");

                    // コメント情報の初期化
                    InitComment();
                    WriteDump(funcName, "コメント初期化: OK");

                    // 勤務体系情報の初期化
                    if (!String.IsNullOrEmpty(m_conf.WorkTime_Disp)
                        && m_conf.WorkTime_Disp == "1")
                    {
                        // Work patterns are requested only when WorkTime_Disp is exactly "1"; any
                        // other value, including empty, skips the request and the combo box gets
                        // no list.
                        InitWorktime_Combobox();
                        WriteDump(funcName, "勤務体系初期化: OK");
                    }

                    // モード設定
                    SetDefaultMode(m_selectMode);
                    // SetDefaultMode sets m_CurrentModeIndex and IsCarryOver from the configured
                    // times, and the mode label is initialised only after that.
                    m_formControl.InitModeLabel();

                    // 不要なメッセージの消去
                    m_formControl.SetMessage("", EnumMessageType.INFORMATION);

                    // 新バージョンの場合、バージョン情報を送信
                    if (versionChanged)
                    {
                        // The version is reported only on an online start where the version just
                        // went up. A newer version seen while offline is saved to the config file,
                        // so a later online start finds versionChanged false and does not send it.
                        WorkingHoursWebService wsVersion = new WebServiceFactory().getWorkingHoursWebService();
                        wsVersion.SetClientVersion(Helper.GetInstallKey(), m_conf.TerminalId, m_conf.Default_Version);
                    }
                }
                else
                {
                    // オフラインモードをセットする
                    SetOfflineFlag(true);

                    // 登録種別情報の初期化
                    InitRegistKind();
                    // Offline start loads only the built-in registration kinds; comments and work
                    // patterns are not fetched, and the form is switched to its offline message.
                    WriteDump(funcName, "登録種別初期化: OK");

                    m_formControl.OffLineMessage();
                    // モード設定
                    SetDefaultMode(m_selectMode);
                    m_formControl.InitModeLabel();
                }
            }
            catch (Exception e)
            {
                // The exception data is collected first so the error code or message can be
                // attached before a single log call.
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                // 起動前チェック失敗の場合は、エラー表示(catchのexception情報ログ出力は起動前チェック途中で呼び出した処理側で行っている)
                WorkingHoursClientException clientException = e as WorkingHoursClientException;
                // An exception already carrying a client error code, for example from
                // CheckInstallKey, is rethrown as it is. Anything else is wrapped as E20_1_9_9 so
                // the caller always receives a WorkingHoursClientException.
                if (clientException != null)
                {
                    //拡張情報にエラーコード格納
                    exLogDto.ExtraMessage = String.Format("初期化エラー errCode: {0}", clientException.ErrorCode);
                }
                else
                {
                    //WorkingHoursClientExceptionでラップする（再スロー用）
                    clientException = new WorkingHoursClientException(WhErrorCode.E20_1_9_9, e);

                    //拡張情報にエラーメッセージ格納
                    exLogDto.ExtraMessage = String.Format("初期化エラー : {0}", e.Message);
                }

                //exception処理でデータ付きログ出力
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // SetErrorView rethrows its own failures; in that case its exception leaves Init
                // instead of clientException.
                SetErrorView();
                // 上位（Form.Main）でハンドルするため再スロー
                throw clientException;
            }

            // ターミナルIDが存在しない場合には設定不備表示を行う。
            if (String.IsNullOrEmpty(m_conf.TerminalId))
            {
                // A missing terminal id is only written to the dump log; startup continues and the
                // window is still titled and sized.
                WriteDump(funcName, s_NotFoundConfigFile);
            }
            m_formControl.SetTitle(s_DefaultTitle);
            // These conversions sit outside the try block, so a non-numeric screen size throws a
            // plain FormatException that is not logged or wrapped like the errors above.
            m_formControl.SetSize(new Size(Convert.ToInt32(m_conf.ScreenSizeX), Convert.ToInt32(m_conf.ScreenSizeY)));
            WriteDump(funcName, "初期化処理終了");
        }

        /// <summary>
        /// オフラインモードを解除する
        /// </summary>
        public override void SetOnline()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // Repeats Init's online branch: clear the flag, reload the kinds, comments and
            // optional work patterns, and reset the default mode. It then refreshes the next
            // dequeue time on the form and redraws it. Unlike Init, a failure here is not thrown.
            try
            {
                // コンフィグ読み込み
                Config conf = Config.Instance();

                //オフラインフラグをクリア
                SetOfflineFlag(false);

                // 登録種別情報の初期化
                InitRegistKind();
                WriteDump(funcName, "登録種別初期化: OK");

                // コメント情報の初期化
                InitComment();
                WriteDump(funcName, "コメント初期化: OK");
                // 勤務体系情報の初期化
                if (!String.IsNullOrEmpty(conf.WorkTime_Disp)
                    && conf.WorkTime_Disp == "1")
                {
                    InitWorktime_Combobox();
                    WriteDump(funcName, "勤務体系初期化: OK");
                }

                // モード設定
                SetDefaultMode(m_selectMode);
                m_formControl.InitModeLabel();

                // 不要なメッセージの消去
                m_formControl.SetMessage("", EnumMessageType.INFORMATION);

                // The next scheduled dequeue time is recalculated and displayed after the lists
                // are reloaded, and the form is refreshed last.
                m_formControl.SetDequeueNextRutineTime();
                m_formControl.DisplayDequeueNextRutineTime();
                m_formControl.FormReflash();
            }
            catch (System.Exception e)
            {
                // オフライン解除操作中にエラーが発生した場合は例外をスローせずログを出力する
                // オフライン状態として扱う
                SetOfflineFlag(true);

                // On failure the controller is put back into offline mode before logging, and the
                // exception is swallowed. Lists reloaded before the failure stay as they were
                // loaded.
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);
            }
        }

        #region 起動前処理関連メソッド

        /// <summary>
        /// 起動前チェックの実行
        /// </summary>
        private void CheckEnvironment()
        {
            // Runs the install-key check before the terminal check. Each throws a
            // WorkingHoursClientException, which Init passes on unchanged.
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // インストールキーとターミナルIDを調査する
            CheckInstallKey();
            CheckTerminal();

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }

        /// <summary>
        /// 初期化エラー表示
        /// </summary>
        private void SetErrorView()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // Shows the initialisation error image from the config. The error sound plays only if
            // that image could be shown; otherwise the fixed default error image is shown and no
            // sound plays.
            try
            {
                // コンフィグ読み込み
                Config conf = Config.Instance();

                // 画像の設定
                bool imgRet = m_formControl.ShowImage(conf.ErrorOfInitializeImagePath);
                if (imgRet)
                {
                    // 音声再生
                    Helper.PlaySound(m_conf.ErrorOfInitializeSoundPath, Helper.SND_ASYNC);
                }
                else
                {
                    // 画像の設定（アプリインストール時の配置場所で行う）
                    m_formControl.ShowImage(Config.DefaultErrorImagePath);
                }
            }
            catch (Exception e)
            {
                // A failure while showing the error view is logged and rethrown, which replaces
                // the exception Init was about to throw.
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し元でハンドルさせるため再スローします
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }

        /// <summary>
        /// ターミナルのチェック
        /// </summary>
        private void CheckTerminal()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // Only reading the config instance happens inside this check, so it fails only if that
            // call throws.
            try
            {
                // コンフィグ読み込み
                Config conf = Config.Instance();
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // Exceptions that already carry a client error code keep it; anything else becomes
                // E20_1_1_2 with the original as the inner exception.
                if (e is WorkingHoursClientException)
                {
                    // 呼び出し元でハンドルさせるため再スローします
                    throw e;
                }
                else
                {
                    throw new WorkingHoursClientException(WhErrorCode.E20_1_1_2, e);
                }
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }

        /// <summary>
        /// インストールキーのチェック
        /// </summary>
        private void CheckInstallKey()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // A null or empty install key is treated as a failed check and raised as E20_1_0_1.
            try
            {
                // インストールキーを取得し、ターミナル判定を行う
                string installKey = Helper.GetInstallKey();
                if (String.IsNullOrEmpty(installKey))
                {
                    throw new WorkingHoursClientException(WhErrorCode.E20_1_0_1);
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // The E20_1_0_1 thrown above is caught here, logged and rethrown unchanged. Any
                // other failure, for example from GetInstallKey itself, is wrapped as E20_1_0_2.
                if (e is WorkingHoursClientException)
                {
                    // 呼び出し元でハンドルさせるため再スローします
                    throw e;
                }
                else
                {
                    throw new WorkingHoursClientException(WhErrorCode.E20_1_0_2, e);
                }
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }


        /// <summary>
        /// 常時稼動
        /// </summary>
        /// <returns></returns>
        protected override bool Ping()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // Reachability means a Ping web call completing without error; there is no response
            // value to inspect.
            bool isConnection = false;

            WorkingHoursWebService ws = null;
            try
            {
                // no.1 サーバーとの通信可否は、Web呼出を実施して判断します。
                ws = new WebServiceFactory().getWorkingHoursWebService();

                // no.2 呼出可能であれば、returnTrueとする
                WriteWebServiceCall(EnumMethodType.WEBSERVICE, "Ping", ws.ToString());
                // If ws.Ping throws, isConnection stays false and the success log below is
                // skipped.
                ws.Ping();
                isConnection = true;
                WriteWebServiceResult(EnumMethodType.WEBSERVICE, "Ping", ws.ToString(), null, isConnection);
            }
            catch (System.Net.WebException e)
            {
                // no.3 web呼出し時にエラーが発生した場合
                string errorMsg = "Ping()メソッドは例外を返しました。";
                // Only WebException is turned into a false result. Any other exception type,
                // including one from building the service, leaves Ping and reaches the caller.
                WriteError(funcName, errorMsg, (ws != null ? ws.ToString() : null), e.Message);
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName, null, isConnection);
            return isConnection;
        }
        #endregion

        #region WEBサービス呼出 画面初期化関連

        /// <summary>
        /// 登録種別情報の初期化
        /// </summary>
        private bool InitRegistKind()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // Returns true on success; failures are rethrown rather than reported as false.
            bool ret = false;
            try
            {
                // サーバの登録種別情報を取得
                WorkingHoursWebService ws = new WebServiceFactory().getWorkingHoursWebService();

                // Online, the kinds come from the server for this install key. Offline, the two
                // hard-coded kinds are used instead.
                if (!IsOffline)
                {
                    WriteWebServiceCall(EnumMethodType.WEBSERVICE, "GetRegistKindIdAndName", ws.ToString(), Helper.GetInstallKey());
                    DataSet dEmp = ws.GetRegistKindIdAndName(Helper.GetInstallKey());
                    WriteWebServiceResult(EnumMethodType.WEBSERVICE, "GetRegistKindIdAndName", ws.ToString(), null, dEmp);
                    // 登録件数の取得
                    int recCnt = dEmp.Tables[0].Rows.Count;
                    WriteDump(funcName, string.Format("{0}件の登録種別を取得しました", recCnt));

                    // The three arrays are parallel: entry i of ID, name and category all come
                    // from row i, so (int)m_CurrentModeIndex picks a matching triple. A server
                    // result with zero rows leaves all three empty, and the index checks in the
                    // stamp methods then reject every mode.
                    m_registKindID = new string[recCnt];
                    m_registKindName = new string[recCnt];
                    m_registKindType = new string[recCnt];

                    int i = 0;
                    foreach (DataRow row in dEmp.Tables[0].Rows)
                    {
                        // 取得結果の取得・保存
                        m_registKindID[i] = row["regist_kind_no"].ToString();
                        m_registKindName[i] = row["regist_kind_name"].ToString();
                        m_registKindType[i] = row["regist_kind_category_id"].ToString();
                        i++;
                    }
                }
                else
                {
                    // オフラインの場合は、登録種別情報を出勤・退勤のみで保持
                    m_registKindID = new string[2];
                    // Offline there are exactly two kinds, at index 0 and 1, both with ID "0000".
                    // They differ only by name and by category "1" and "2".
                    m_registKindName = new string[2];
                    m_registKindType = new string[2];

                    // 登録種別の設定(出勤)
                    m_registKindID[0] = "0000";
                    m_registKindName[0] = "出勤";
                    m_registKindType[0] = "1";

                    // 登録種別の設定(退勤)
                    m_registKindID[1] = "0000";
                    m_registKindName[1] = "退勤";
                    m_registKindType[1] = "2";

                }
                // フォーム画面への取得結果の転送
                m_formControl.SetRegistKind(m_registKindID, m_registKindName, m_registKindType);
                // The arrays are handed to the form only after they are fully filled, in both
                // branches.
                ret = true;
            }
            catch (Exception e)
            {
                // Logged here and rethrown so Init or SetOnline can handle it.
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);
                // 呼び出し先（初期化処理）で例外処理を行うためスローする
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName, null, ret);
            return ret;
        }

        /// <summary>
        /// コメント情報の初期化
        /// </summary>
        private void InitComment()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // The comment DataSet goes to the form as it is; the row count is used only for
            // logging.
            try
            {
                // サーバのコメント情報を取得
                WorkingHoursWebService ws = new WebServiceFactory().getWorkingHoursWebService();
                WriteWebServiceCall(EnumMethodType.WEBSERVICE, "GetComment", ws.ToString(), Helper.GetInstallKey());
                DataSet dset = ws.GetComment(Helper.GetInstallKey());
                WriteWebServiceResult(EnumMethodType.WEBSERVICE, "GetComment", ws.ToString(), null, dset);

                // フォーム画面への取得結果の転送
                m_formControl.SetCommentList(dset);

                // 登録件数の取得
                int recCnt = 0;

                // When DatabaseUtil.IsNotEmpty returns false the logged count stays 0, and
                // Tables[0] is not read.
                if (DatabaseUtil.IsNotEmpty(dset))
                {
                    recCnt = dset.Tables[0].Rows.Count;
                }

                WriteDump(funcName, string.Format("{0}件のコメント情報を取得しました", recCnt));
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し先（初期化処理）で例外処理を行うためスローする
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }

        /// <summary>
        ///　勤務体系情報の初期化
        /// </summary>
        private void InitWorktime_Combobox()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // Same pattern as InitComment: fetch the work patterns for this install key, hand the
            // DataSet to the form, and log the row count, with 0 when IsNotEmpty returns false.
            try
            {
                // サーバの勤務体系情報を取得
                WorkingHoursWebService ws = new WebServiceFactory().getWorkingHoursWebService();
                WriteWebServiceCall(EnumMethodType.WEBSERVICE, "GetWorktime", ws.ToString(), Helper.GetInstallKey());
                DataSet dset = ws.GetWorktime(Helper.GetInstallKey());
                WriteWebServiceResult(EnumMethodType.WEBSERVICE, "GetWorktime", ws.ToString(), null, dset);

                // フォーム画面への取得結果の転送
                m_formControl.SetWorktimeList(dset);

                // 登録件数の取得
                int recCnt = 0;

                if (DatabaseUtil.IsNotEmpty(dset))
                {
                    recCnt = dset.Tables[0].Rows.Count;
                }

                WriteDump(funcName, string.Format("{0}件の勤務種別情報を取得しました", recCnt));
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し先（初期化処理）で例外処理を行うためスローする
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }
        #endregion


        /// <summary>
        /// 予定表での打刻操作
        /// </summary>
        /// <returns></returns>
        protected override string StampScheduleOperation(DateTime stampTime)
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // Returns the name string from the web call, or an empty string when the current mode
            // index has no registration kind.
            string userName = "";

            try
            {
                // The enum value doubles as an array index. An index outside the loaded kinds
                // sends nothing and still returns normally, so the caller cannot tell a skipped
                // stamp from a completed one by exceptions.
                int index = (int)m_CurrentModeIndex;
                if (0 <= index && index < m_registKindID.Length)
                {
                    // サーバーへのWeb呼出の実行
                    WorkingHoursWebService ws = new WebServiceFactory().getWorkingHoursWebService();

                    // ターミナルチェックで取得したICカード情報に、登録種別から取得したデータで情報を補完
                    String registId = m_registKindID[index];
                    String registName = m_registKindName[index];
                    String comment = m_formControl.GetComment();
                    // The form comment is shortened by CheckStringLength before it is logged and
                    // sent.
                    comment = CheckStringLength(comment);

                    // The identify-key argument is always the fixed 16-digit string, and the
                    // status is NormalStatusCode "0". The mode type is the one-based position, so
                    // index 2 is sent as "3". The stamp time is passed in two argument positions.
                    WriteWebServiceCall(EnumMethodType.WEBSERVICE, "StampScheduleExt_V62", ws.ToString(), Helper.GetInstallKey(),
                                                    m_cardReader.IcId,
                                                    m_cardReader.GetIcCardType(),
                                                    m_conf.TerminalId,
                                                    "9999999999999999", registId, registName,
                                                    NormalStatusCode, comment,
                                                    stampTime, m_formControl.IsPrevCarryOver(), (index + 1).ToString(),
                                                    stampTime);
                    // Web呼出で例外が発生することはそんなに無いとは思うが、
                    // ここで例外が発生した場合には、オフラインデータと同様に画面上のメッセージエリアにエラーメッセージを表示させる。
                    DateTime workTime = DateTime.MinValue;
                    // workTime is only used in the result log below and keeps DateTime.MinValue;
                    // the work pattern number comes from the form.
                    string worktimeNo = m_formControl.GetWorktimeNo();

                    // The call adds two trailing arguments, null and the work pattern number, to
                    // the logged list. Its return value is what this method returns.
                    userName = ws.StampScheduleExt_V80_Name(Helper.GetInstallKey(),
                                                    m_cardReader.IcId,
                                                    m_cardReader.GetIcCardType(),
                                                    m_conf.TerminalId,
                                                    "9999999999999999", registId, registName,
                                                    NormalStatusCode, comment,
                                                    stampTime, m_formControl.IsPrevCarryOver(), (index + 1).ToString(),
                                                    stampTime,
                                                    null, worktimeNo);

                    // The form is reset only after the web call returns. If it throws, the catch
                    // rethrows and Finished is not called.
                    WriteWebServiceResult(EnumMethodType.WEBSERVICE, "StampScheduleExt_V62", ws.ToString(), null, workTime);

                    // 画面操作をリセット
                    m_formControl.Finished();
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し元で例外ハンドルさせるためスローします
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
            return userName;
        }

        /// <summary>
        /// キューに打刻情報を格納する
        /// </summary>
        protected override void StackQueue(DateTime stampTime)
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            try
            {
                // キュー制御クラスの生成
                QueueControl qCont = new QueueControl();

                // Same index rule as StampScheduleOperation: a mode with no loaded kind writes
                // nothing to the queue and the form is not reset.
                int index = (int)m_CurrentModeIndex;
                if (0 <= index && index < m_registKindID.Length)
                {
                    // ターミナルチェックで取得したICカード情報に、登録種別・コメントの取得したデータで情報を補完
                    String registId = m_registKindID[index];
                    String registName = m_registKindName[index];
                    String comment = m_formControl.GetComment();
                    comment = CheckStringLength(comment);
                    bool isPrevCarryOver = m_formControl.IsPrevCarryOver();
                    // The mode type is one-based, so index 0 is stored as "1".
                    String modeType = string.Format("{0}", (index + 1));
                    string worktimeNo = m_formControl.GetWorktimeNo();

                    // Uses the same fixed identify key as the direct web call, so queued and
                    // online punches carry identical values.
                    string iCMed = "9999999999999999";
                    // Web呼出で例外が発生する場合にはオフラインデータと同様に、キューに入換えを実施する。
                    qCont.StackQueue(Helper.GetInstallKey(),
                                        m_cardReader.IcId,
                                        m_cardReader.GetIcCardType(),
                                        m_conf.TerminalId,
                                        iCMed, registId, registName,
                                        comment, modeType,
                                        stampTime, isPrevCarryOver, worktimeNo
                                    );

                    // 各項目指摘で起こり得る例外ケースは以下。
                    //　・ファイル書き込み不可
                    //　・文字列とキューデータの不整合
                    // Web呼出し不可の場合には、データが一時退避される
                    // ログフィルタ対策としてメッセージを連結し、1パラメータで取り扱う
                    List<string> msgArray = new List<string>();
                    // All fields are joined with "|" into one string so the dump log gets a single
                    // parameter. It mirrors exactly what was passed to StackQueue.
                    msgArray.Add(StringUtil.FormatPair("InstallKey", Helper.GetInstallKey()));
                    msgArray.Add(StringUtil.FormatPair("IcId", m_cardReader.IcId));
                    msgArray.Add(StringUtil.FormatPair("IcCardType", m_cardReader.GetIcCardType()));
                    msgArray.Add(StringUtil.FormatPair("TerminalId", m_conf.TerminalId));
                    msgArray.Add(StringUtil.FormatPair("IdentifyKey", iCMed));
                    msgArray.Add(StringUtil.FormatPair("RegistMode", registId));
                    msgArray.Add(StringUtil.FormatPair("RegistName", registName));
                    msgArray.Add(StringUtil.FormatPair("Comment", comment));
                    msgArray.Add(StringUtil.FormatPair("ModeType", modeType));
                    msgArray.Add(StringUtil.FormatPair("IsPrevCarryOver", isPrevCarryOver.ToString()));
                    msgArray.Add(StringUtil.FormatPair("worktimeNo", worktimeNo));
                    // Only the yyyyMMdd date of the stamp time is logged under this label.
                    msgArray.Add(StringUtil.FormatPair("LocalTime(QueueFileName)", stampTime.ToString("yyyyMMdd")));
                    WriteDump(funcName, StringUtil.JoinArray(msgArray, "|"));

                    // 画面操作をリセット
                    m_formControl.Finished();
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 初回起動時なんかは見ることは無いと思うのでメッセージで確実にメンバに伝える
                WriteError(funcName, "キューへの記録処理時に例外が発生", e.GetType().FullName, e.Message);
                // Every failure, including ones from the form or card reader, is logged twice and
                // rethrown as E20_2_1_1, with the original as the inner exception.
                WorkingHoursClientException wHe = new WorkingHoursClientException(WhErrorCode.E20_2_1_1, e, "キューへの記録処理時に例外が発生");

                // 呼び出し元で例外ハンドルさせるためスローします
                throw wHe;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }

        /// <summary>
        /// 長さチェックを行う（半角40バイト以上の場合は短くする）
        ///  onWebDispOrverFlowLengthのカーソルに登録されているもの
        ///  日本語2バイト　半角1文字とカウント40バイトを超えないか   
        /// </summary>
        public String CheckStringLength(String strValue)
        {
            // Counts bytes in Shift_JIS, where a full-width Japanese character takes two bytes and
            // an ASCII character one. A null input makes GetByteCount throw.
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            int byteLength = encoding.GetByteCount(strValue);
            int length = strValue.Length;
            String ret = strValue;

            // Over 40 bytes, only the first 20 characters are kept whatever their width. For
            // example, 25 full-width characters (50 bytes) become 20; a 45-character ASCII comment
            // (45 bytes) also becomes 20; a 30-character ASCII comment (30 bytes) is left alone.
            // Anything over 40 bytes has at least 21 characters, so Remove(20, …) stays within
            // range.
            if (byteLength > 40)
            {
                ret = strValue.Remove(20, length - 20);
            }

            return ret;
        }


        #region 打刻・待機処理関連

        /// <summary>
        /// IC読み込み、完了待ち
        /// </summary>
        /// <param name="wait"></param>
        /// <param name="pollIntervalMinutes"></param>
        /// <returns></returns>
        protected override DateTime WaitForReading(int wait, int pollIntervalMinutes)
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName, wait, pollIntervalMinutes);
            // Read up front so there is a value even before a card is read; it is read again after
            // a valid card.
            DateTime scheduleDt = m_formControl.GetScduleWorkTime();
            try
            {
                // モードに応じた待機状態へ遷移
                if (m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_IN)
                {
                    // 画像の設定
                    bool imgRet = m_formControl.ShowImage(m_conf.TitleImagePath);
                    // For each mode, the title sound plays only when its image loaded. Otherwise
                    // the initialisation error image and sound are used, so a missing title image
                    // is visible and audible on the kiosk.
                    if (imgRet)
                    {
                        // 音声再生
                        Helper.PlaySound(m_conf.TitleSoundPath, Helper.SND_ASYNC);
                    }
                    else
                    {
                        // 画像の設定
                        m_formControl.ShowImage(m_conf.ErrorOfInitializeImagePath);
                        // 音声再生
                        Helper.PlaySound(m_conf.ErrorOfInitializeSoundPath, Helper.SND_ASYNC);
                    }
                }
                else if (m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_OUT)
                {
                    // 画像の設定
                    bool imgRet = m_formControl.ShowImage(m_conf.TitleImageEveningPath);
                    if (imgRet)
                    {
                        // 音声再生
                        Helper.PlaySound(m_conf.TitleSoundEveningPath, Helper.SND_ASYNC);
                    }
                    else
                    {
                        // 画像の設定
                        m_formControl.ShowImage(m_conf.ErrorOfInitializeImagePath);
                        // 音声再生
                        Helper.PlaySound(m_conf.ErrorOfInitializeSoundPath, Helper.SND_ASYNC);
                    }
                }
                else
                {
                    // 画像の設定
                    bool imgRet = m_formControl.ShowImage(m_conf.TitleOtherImagePath);
                    if (imgRet)
                    {
                        // 音声再生
                        Helper.PlaySound(m_conf.TitleOtherSoundPath, Helper.SND_ASYNC);
                    }
                    else
                    {
                        // 画像の設定
                        m_formControl.ShowImage(m_conf.ErrorOfInitializeImagePath);
                        // 音声再生
                        Helper.PlaySound(m_conf.ErrorOfInitializeSoundPath, Helper.SND_ASYNC);
                    }

                }

                // This loop ends only on a card the reader accepts, or by an exception. Invalid
                // cards are read again with the same wait and poll settings, without any message.
                while (true)
                {
                    // カードリーダー読み込み完了待ち
                    m_cardReader.ReadNext(wait, pollIntervalMinutes);

                    // 取得したICカード情報が勤怠対応カードのものか判定
                    if (m_cardReader.IsValidIcId())
                    {
                        // 読み取り時刻を取得
                        scheduleDt = m_formControl.GetScduleWorkTime();
                        // The time is taken right after the valid read, so the returned value is
                        // the moment of reading and not when waiting began.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し元でハンドル処理をさせるため、スローする
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
            return (scheduleDt);
        }

        /// <summary>
        /// 待ち受け
        /// </summary>
        protected override void Waiting()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            // Shows the waiting image and plays the waiting sound for the current mode: morning
            // for work-in, evening for work-out, and the other set for every remaining kind.
            // Unlike WaitForReading, there is no fallback when the image fails.
            try
            {
                // モードに応じた待機状態へ遷移
                if (m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_IN)
                {
                    m_formControl.ShowImage(m_conf.WaitingImagePath);
                    // 音声再生
                    Helper.PlaySound(m_conf.WaitingSoundPath, Helper.SND_ASYNC);
                }
                else if (m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_OUT)
                {
                    m_formControl.ShowImage(m_conf.WaitingImageEveningPath);
                    // 音声再生
                    Helper.PlaySound(m_conf.WaitingSoundEveningPath, Helper.SND_ASYNC);
                }
                else
                {
                    m_formControl.ShowImage(m_conf.WaitingOtherImagePath);
                    // 音声再生
                    Helper.PlaySound(m_conf.WaitingOtherSoundPath, Helper.SND_ASYNC);
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し元でハンドルさせるためスローします
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }

        /// <summary>
        /// 正常終了
        /// </summary>
        /// <param name="stampTime"></param>
        /// <param name="strUserName"></param>
        protected override void FinishAction(DateTime stampTime, String strUserName)
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            try
            {
                // The end message is always shown. Success images, sounds and the WaitMillisecond
                // pause happen only when the base ServiceMailSuccessImagePath is set, even though
                // the evening and other modes use different paths. A non-numeric WaitMillisecond
                // makes int.Parse throw, which is rethrown.
                m_formControl.ShowEndMessgeForm(stampTime, strUserName);

                // 画像の設定
                if (!String.IsNullOrEmpty(m_conf.ServiceMailSuccessImagePath))
                {
                    // モードに応じた待機状態へ遷移
                    if (m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_IN)
                    {
                        m_formControl.ShowImage(m_conf.ServiceMailSuccessImagePath);
                        // 音声を再生する
                        Helper.PlaySound(m_conf.ServiceMailSuccessSoundPath, Helper.SND_ASYNC);
                    }
                    else if (m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_OUT)
                    {
                        // Evening work-out uses its own success image and sound; the same pause
                        // follows.
                        m_formControl.ShowImage(m_conf.ServiceMailSuccessImageEveningPath);
                        // 音声を再生する
                        Helper.PlaySound(m_conf.ServiceMailSuccessSoundEveningPath, Helper.SND_ASYNC);
                    }
                    else
                    {
                        // Every mode other than work-in and work-out shares one success image and
                        // sound.
                        m_formControl.ShowImage(m_conf.ServiceMailSuccessOtherImagePath);
                        // 音声を再生する
                        Helper.PlaySound(m_conf.ServiceMailSuccessOtherSoundPath, Helper.SND_ASYNC);
                    }

                    // 待機時間
                    Thread.Sleep(int.Parse(m_conf.WaitMillisecond));
                }

                // 表示モードリセット or ON→OFF切替
                if ((m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_IN)
                    || (m_CurrentModeIndex == EnumDisplayMode.REGIST_WORK_OUT))
                {
                    // 選択式のときには見た目の切替を行うだけ
                    m_formControl.ChangeMode(m_CurrentModeIndex);
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し元でハンドルさせるためスローします
                throw e;
            }


            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }
        #endregion
        #region 打刻・ボタン操作関連

        /// <summary>
        /// タイムスタンプモードの時刻による自動変更.
        /// 変更がれば真、変更なければ偽を返す.
        /// </summary>
        /// <returns>変更が有れば真、変更なければ偽</returns>
        public override bool SetTimeStampMode()
        {
            // Returns true when a configured switch minute changed the mode, or, with Button_disp
            // "1", the carry-over flag. Errors are logged and swallowed, and result keeps whatever
            // it held at the time.
            bool result = false;

            string funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            try
            {
                // コンフィグを時刻指定モードに更新
                Config conf = Config.Instance();
                // The config is reloaded on every call, so edits to the focus times take effect
                // without a restart.
                conf.Load();
                String punch00_focus = conf.Punch00_focus;
                String punch01_focus = conf.Punch01_focus;
                String forward00_focus = conf.Forward00_focus;
                String forward01_focus = conf.Forward01_focus;

                // 変更前の退避用
                EnumDisplayMode strModeOld = m_CurrentModeIndex;
                Boolean blnCarryOverOld = IsCarryOver;

                // 現在時刻取得
                DateTime scheduleDt = m_formControl.GetScduleWorkTime();
                // The current time as an HHmm integer, for example 08:05 gives 805. It matches
                // GetTimeValue's format, and matching needs the exact minute.
                int nowTime = int.Parse(scheduleDt.ToString("HHmm"));

                // Punch00(勤務開始)
                if (!String.IsNullOrEmpty(punch00_focus))
                {
                    // When the punch-in and punch-out times are equal, both tests match and
                    // work-out wins because it is checked second.
                    if (GetTimeValue(punch00_focus) == nowTime)
                    {
                        m_CurrentModeIndex = EnumDisplayMode.REGIST_WORK_IN;
                    }
                }

                // Punch01(退勤押下)
                if (!String.IsNullOrEmpty(punch01_focus))
                {
                    if (GetTimeValue(punch01_focus) == nowTime)
                    {
                        m_CurrentModeIndex = EnumDisplayMode.REGIST_WORK_OUT;
                    }
                }

                // The mode change is decided before carry-over is touched; carry-over changes are
                // counted separately below.
                if (strModeOld != m_CurrentModeIndex) result = true;

                // Forward00(翌日繰越)
                if (!String.IsNullOrEmpty(forward00_focus))
                {
                    // Forward00 sets carry-over whatever Button_disp is, but its change counts
                    // toward the result only when Button_disp is "1".
                    if (GetTimeValue(forward00_focus) == nowTime)
                    {
                        IsCarryOver = true;
                    }
                }

                // 現在のモードをSelectModeメソッドに反映する
                SelectMode((int)m_CurrentModeIndex);


                // Clearing carry-over through Forward01 and pushing it to the screen both need
                // Button_disp "1".
                if (conf.Button_disp == "1")
                {
                    // Forward01(翌日未処理に戻す)
                    if (!String.IsNullOrEmpty(forward01_focus))
                    {
                        if (GetTimeValue(forward01_focus) == nowTime)
                        {
                            IsCarryOver = false;
                        }
                    }

                    if (blnCarryOverOld != IsCarryOver) result = true;

                    // Busy is checked under the lock. If another operation holds it, the screen
                    // update is skipped this time, while IsCarryOver keeps its new value.
                    lock (this)
                    {
                        //使用中でなければずらす
                        if (!Busy)
                        {
                            //使用中フラグをON
                            Busy = true;

                            try
                            {
                                // 繰越状態を画面に反映する
                                SelectCarryOver();
                            }
                            finally
                            {
                                //使用中フラグをOFF
                                Busy = false;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
            return result;
        }

        /// <summary>
        /// 打刻状態初期（出勤/退勤）を決定する
        /// </summary>
        protected override void SetDefaultMode(bool selectMode)
        {
            // Chooses the starting mode from the two punch times, then, with Button_disp "1", the
            // starting carry-over from the two forward times. Each pair defines a window: inside
            // it the pair's mode applies, outside it the opposite one. The selectMode argument is
            // not read.
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            try
            {
                // 現在時刻取得
                DateTime scheduleDt = m_formControl.GetScduleWorkTime();

                // コンフィグを時刻指定モードに更新
                Config conf = Config.Instance();
                conf.Load();
                String punch00_focus = conf.Punch00_focus;
                String punch01_focus = conf.Punch01_focus;
                String forward00_focus = conf.Forward00_focus;
                String forward01_focus = conf.Forward01_focus;

                // punchIn and punchOut bound a half-open window [punchIn, punchOut) in HHmm
                // integers, with defMode the mode that holds inside it. Every branch below sets
                // both.
                int punchIn = -1;
                int punchOut = -1;
                int nowTime = int.Parse(scheduleDt.ToString("HHmm"));

                //デフォルトモード
                EnumDisplayMode defMode = EnumDisplayMode.REGIST_WORK_IN;

                //両方入力されいる場合
                if (!String.IsNullOrEmpty(punch00_focus))
                {
                    if (!String.IsNullOrEmpty(punch01_focus))
                    {
                        // Example: punch00 08:00 and punch01 17:00 give a window from 800 to 1700
                        // in work-in, so at 18:30 (1830) the mode flips to work-out. Reversed,
                        // punch00 17:00 and punch01 08:00 give the same window but work-out
                        // inside, so 10:00 is work-out and 20:00 work-in.
                        if (GetTimeValue(punch00_focus) <= GetTimeValue(punch01_focus))
                        {
                            punchIn = GetTimeValue(punch00_focus);
                            punchOut = GetTimeValue(punch01_focus);
                            defMode = EnumDisplayMode.REGIST_WORK_IN;
                        }
                        else
                        {
                            punchIn = GetTimeValue(punch01_focus);
                            punchOut = GetTimeValue(punch00_focus);
                            defMode = EnumDisplayMode.REGIST_WORK_OUT;
                        }
                    }
                    else
                    {
                        // Only punch-in is set, so work-in runs from that time until midnight
                        // (2400) and work-out before it.
                        punchIn = GetTimeValue(punch00_focus);
                        punchOut = 2400;
                        defMode = EnumDisplayMode.REGIST_WORK_IN;
                    }
                }
                else
                {
                    if (!String.IsNullOrEmpty(punch01_focus))
                    {
                        punchIn = GetTimeValue(punch01_focus);
                        punchOut = 2400;
                        defMode = EnumDisplayMode.REGIST_WORK_OUT;
                    }
                    else
                    {
                        // With no punch times, work-in holds from 0000 until 1330 and work-out
                        // from 1330 onward.
                        punchIn = 0;
                        punchOut = 1330;
                        defMode = EnumDisplayMode.REGIST_WORK_IN;
                    }
                }

                if (punchIn > -1)
                {
                    // Outside the window, the default mode is swapped for the other one. Inside,
                    // it stays.
                    if (nowTime < punchIn ||
                        nowTime >= punchOut)
                    {
                        defMode = (defMode == EnumDisplayMode.REGIST_WORK_IN ? EnumDisplayMode.REGIST_WORK_OUT : EnumDisplayMode.REGIST_WORK_IN);
                    }
                }

                m_CurrentModeIndex = defMode;

                Boolean carryOverSet = false;
                // The same variables are reused for the carry-over window. Resetting them to -1
                // means that with no forward time set, carryOverSet stays false with no flip.
                punchIn = punchOut = -1;

                // When Button_disp is not "1", carry-over is always reset to false here.
                if (conf.Button_disp == "1")
                {
                    //CarryOverに指定時間が有る場合は上書き
                    if (!String.IsNullOrEmpty(forward00_focus))
                    {
                        if (!String.IsNullOrEmpty(forward01_focus))
                        {
                            // Same window rule as the punch times: for example, forward00 22:00
                            // and forward01 23:00 mean carry-over only from 2200 up to 2300. The
                            // reversed order means carry-over outside that span.
                            if (GetTimeValue(forward00_focus) <= GetTimeValue(forward01_focus))
                            {
                                punchIn = GetTimeValue(forward00_focus);
                                punchOut = GetTimeValue(forward01_focus);
                                carryOverSet = true;
                            }
                            else
                            {
                                punchIn = GetTimeValue(forward01_focus);
                                punchOut = GetTimeValue(forward00_focus);
                                carryOverSet = false;
                            }
                        }
                        else
                        {
                            punchIn = GetTimeValue(forward00_focus);
                            punchOut = 2400;
                            carryOverSet = true;
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(forward01_focus))
                        {
                            punchIn = GetTimeValue(forward01_focus);
                            punchOut = 2400;
                            carryOverSet = false;
                        }
                    }

                    if (punchIn > -1)
                    {
                        // Outside the forward window the carry-over value is inverted.
                        if (nowTime < punchIn ||
                            nowTime >= punchOut)
                        {
                            carryOverSet = (carryOverSet ? false : true);
                        }
                    }
                }
                // IsCarryOver is only assigned here; the screen is not updated, unlike in
                // SetTimeStampMode.
                IsCarryOver = carryOverSet;

                WriteDump(funcName, string.Format("m_CurrentModeIndex=[{0}]", m_CurrentModeIndex));
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し元でハンドルさせるためスローします
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);

        }

        /// <summary>
        /// 時刻文字列を数値型に変換
        /// </summary>
        /// <param name="baseTime"></param>
        /// <returns></returns>
        private int GetTimeValue(String baseTime)
        {
            // Turns "08:30" into 830 and "9:05" into 905 by dropping the first colon. Text without
            // a colon, such as "1700", is parsed directly. Empty or non-numeric text makes
            // int.Parse throw, which is why callers test for empty first.
            int ret = 0;
            int numIndex = baseTime.IndexOf(":");
            if (numIndex >= 0)
            {
                ret = int.Parse(baseTime.Substring(0, numIndex)
                    + baseTime.Substring(numIndex + 1, baseTime.Length - (numIndex + 1)));
            }
            else
            {
                ret = int.Parse(baseTime);
            }
            return ret;
        }

        /// <summary>
        /// 管理者専用モード切替
        /// </summary>
        protected override void SelectCarryOver()
        {
            // Pushes the current IsCarryOver value to the form and nothing else.
            m_formControl.SetCarryOverFlag(IsCarryOver);
        }

        /// <summary>
        /// 打刻選択サイクル実行
        /// </summary>
        protected override void DoSelectMode(int cnt)
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            try
            {
                // The mode is counted from work-in, so cnt is an offset in enum order. 0 keeps
                // work-in and 1 moves one step further. The caller must keep cnt within the
                // defined modes.
                m_CurrentModeIndex = EnumDisplayMode.REGIST_WORK_IN;

                // 指定回数サイクルする
                for (int i = 0; i < cnt; i++)
                {
                    // 次の情報を選ぶ
                    m_CurrentModeIndex = m_CurrentModeIndex + 1;
                }

                // The form is told about the new mode twice, once to redraw and once to signal
                // that selection finished.
                m_formControl.ChangeMode(m_CurrentModeIndex);
                m_formControl.ModeSelectCompleted(m_CurrentModeIndex);

                // In offline mode the offline message is shown again so the mode change does not
                // hide it.
                if (IsOffline) m_formControl.OffLineMessage();
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し元でハンドルさせるためスローします
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }

        /// <summary>
        /// 繰上げボタン選択によるモード切替
        /// </summary>
        /// <param name="isIcriment"></param>
        protected override void DoChangeModeOver(bool isIcriment = true)
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PUBLIC, funcName);

            try
            {
                // With isIcriment false, the current mode is only clamped and wrapped, not
                // advanced.
                if (isIcriment)
                    m_CurrentModeIndex = m_CurrentModeIndex + 1;

                // 繰上げ戻し対策
                if (m_CurrentModeIndex < EnumDisplayMode.REGIST_OTHER)
                {
                    // Modes below REGIST_OTHER, such as work-in or work-out, are lifted to
                    // REGIST_OTHER, so this cycle only walks the other kinds.
                    m_CurrentModeIndex = EnumDisplayMode.REGIST_OTHER;
                }


                // Passing the last loaded kind wraps back to REGIST_OTHER. For example, with 5
                // kinds an index of 5 wraps. The check is equality only, so an index already past
                // the array length is not wrapped.
                if ((int)m_CurrentModeIndex == m_registKindID.Length)
                {
                    // もう1回サイクルが必要か
                    m_CurrentModeIndex = EnumDisplayMode.REGIST_OTHER;
                }

                m_formControl.ChangeMode(m_CurrentModeIndex);
                m_formControl.ModeOverCompleted();
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                // 呼び出し元でハンドルさせるためスローします
                throw e;
            }

            WriteFuncFinish(EnumMethodType.PUBLIC, funcName);
        }
        #endregion

        /// <summary>キュー一括明細送信クリック</summary>
        public void SendQueueClickEvent()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.EVENT, funcName);

            // A new send thread starts only when the queue is idle and there is no previous
            // thread, or the last one compares equal to Unstarted or Stopped. Otherwise the user
            // gets a short error message.
            if (!QueueControl.IsProcess
                && (BulkSendThreadObj == null
                || BulkSendThreadObj.ThreadState == ThreadState.Unstarted
                || BulkSendThreadObj.ThreadState == ThreadState.Stopped))
            {
                // スレッドからコントローラのメソッドを呼ぶ為の暫定対策
                WorkingHoursController cntrl = new WorkingHoursController(m_formControl);

                //一括明細送信スレッド作成
                BulkSendThreadObj = new System.Threading.Thread(new ParameterizedThreadStart(cntrl.TimeStampBulkSendThread));

                //バックグラウンドで実行
                BulkSendThreadObj.IsBackground = true;

                //一括明細送信スレッド開始
                BulkSendThreadObj.Start(m_CurrentModeIndex);
            }
            else
            {
                //既に送信処理が動いている場合
                m_formControl.SetMessage("打刻データの送信中のため一括送信できません", EnumMessageType.ERROR);

                //少し経過すると表示が元に戻る
                m_formControl.ClearMessage(2);
            }
            // The click returns right after starting the thread; sending continues in the
            // background.
            WriteFuncFinish(EnumMethodType.EVENT, funcName);
        }

        /// <summary>キュー一括明細送信(スレッド)</summary>
        /// <param name="param"></param>
        private void TimeStampBulkSendThread(object param)
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.WEBSERVICE, funcName);

            //引数の処理タイプを取得
            m_CurrentModeIndex = (EnumDisplayMode)param;
            // Runs on the second controller built in SendQueueClickEvent, so the fields set here
            // belong to that instance. The mode comes in as the thread parameter.
            try
            {
                try
                {
                    // 常時稼働
                    // ping通った場合はオフライン解除処理
                    // 通らなかった場合はオフライン処理
                    if (!Ping())
                    {
                        // Offline at start: mark offline, show the failure for one second, then
                        // restore the offline message. The return still passes through the finally
                        // below.
                        SetOfflineFlag(true);
                        m_formControl.SetMessage("オフラインのため一括送信出来ませんでした", EnumMessageType.ERROR);
                        System.Threading.Thread.Sleep(1000);
                        m_formControl.OffLineMessage();
                        return;
                    }

                    // オンライン状態であれば画面情報を再初期化する
                    if (!IsOffline)
                    {
                        // Reachable online: the lists and mode are reloaded through SetOnline
                        // before sending, and SetOnline does not throw.
                        SetOnline();
                    }

                    // Busy is held from here until the finally, so SetTimeStampMode skips its
                    // screen update while the queue is being sent.
                    Busy = true;

                    // タスクの実行ポーリング時の取得情報更新に対応
                    m_conf = Config.Instance();
                    // The offline state is copied from the form after SetOnline, and the config is
                    // fetched again.
                    IsOffline = m_formControl.IsOffline;

                    // 一括送信開始メッセージを表示
                    m_formControl.SetMessage("打刻データの一括送信を開始しました", EnumMessageType.INFORMATION);

                    // メッセージ表示確認
                    System.Threading.Thread.Sleep(1000);
                    m_formControl.SetMessage("", EnumMessageType.INFORMATION);
                    // スレッド内でキュー処理を開始する
                    QueueControl qCont = new QueueControl();
                    // Sends the whole queue; its progress and errors are handled by QueueControl
                    // or by the catch below.
                    qCont.AllDeQueueToSend();

                    // 終了後完了メッセージ表示確認
                    m_formControl.SetMessage("打刻データの一括送信が終了しました", EnumMessageType.INFORMATION);

                    // メッセージ表示確認
                    System.Threading.Thread.Sleep(2000);
                    m_formControl.SetMessage("", EnumMessageType.INFORMATION);

                }
                catch (Exception e)
                {
                    ExceptionLogInfoDto exLogDto = new ExceptionLogInfoDto(e);
                    WriteExceptionInfo(EnumMethodType.PUBLIC, funcName, null, exLogDto);

                    // After any failure the link is checked again; only an unreachable server
                    // switches the client to offline mode, after a two-second pause so the error
                    // message stays readable.
                    m_formControl.SetMessage("打刻データの一括送信でエラーが発生しました", EnumMessageType.ERROR);

                    // 送信不可ならオフライン状態を作る
                    if (!Ping())
                    {
                        System.Threading.Thread.Sleep(2000);
                        SetOfflineFlag(true);
                        m_formControl.OffLineMessage();
                    }
                }
            }
            finally
            {
                // Cleared on every path out of the try, including the early offline return.
                Busy = false;
            }

            WriteFuncFinish(EnumMethodType.WEBSERVICE, funcName);
        }

        /// <summary>キューに溜まっているレコードをサーバーへ転送</summary>
        public void SendQueueTickedTimer()
        {
            String funcName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.EVENT, funcName);

            try
            {
                // The card reader processes the queue for each timer tick. The finally block is
                // empty, so exceptions reach the timer's caller and the finish log is skipped.
                m_cardReader.ProcessQueue();
            }
            finally
            {
            }

            WriteFuncFinish(EnumMethodType.EVENT, funcName);
        }

        /// <summary>
        /// キュー送信処理中かどうかを返す
        /// </summary>
        /// <returns></returns>
        public bool IsDuringEmbossingfileTrans()
        {
            // Reports QueueControl's static flag, which also keeps SendQueueClickEvent from
            // starting a second send.
            return QueueControl.IsProcess;
        }

        /// <summary>
        /// サーバーの状態を確認
        /// </summary>
        /// <returns></returns>
        public bool ServerPing()
        {
            // Checks the server through a new QueueControl instead of this class's Ping, so the
            // offline flag and the call logs here are not touched.
            QueueControl qCont = new QueueControl();
            return qCont.ServerPing();
        }

        /// <summary>
        /// バージョン文字列を取得（ドット無し）
        /// </summary>
        /// <returns></returns>
        private string GetVersionString()
        {
            string prog_Version = "";
            //プロダクトバージョンの取得
            prog_Version = Application.ProductVersion;

            string[] AryVersion = prog_Version.Split('.');
            string currentAppVersion = "";
            for (int i = 0; i < AryVersion.Length; i++)
            {
                currentAppVersion = currentAppVersion + AryVersion[i];
            }
            return currentAppVersion;
        }


    }
}
