/*
 * Runs an IC-card registration form with two tabs: tab 0 creates an employee record tied to a card
 * read from the reader, and tab 1 moves an existing user onto a new card. The constructor wires
 * events, validators and the card reader, then SetTerminalListBox loads offices, sections,
 * positions, menus and work patterns from the web service. Only when that load succeeds does it
 * start a worker thread that loops in StartRead. Each valid read calls ChangeEnable, which
 * marshals onto the UI thread and, depending on the shared tab, updateFlg and userMst fields,
 * either fills the create tab's IC ID or first finds the user and then captures the new card. The
 * register buttons send the collected values to the web service, and every close path runs
 * DoClose, which stops the thread and releases the reader before closing and disposing the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Observer;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.view.workinghours;
using System.Web.Services.Protocols;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// Form whose tab index 0 is the create page and index 1 the IC ID change page; the tab field
    /// mirrors tabControl1.SelectedIndex so the reader thread can branch on it without touching the
    /// control.
    /// </summary>
    public class RegistICForm : WorkingHoursFormBase
    {
        /// <summary>
        /// One static logger shared by all instances, keyed to the declaring type; WorkingLogger
        /// wraps it for the base class's entry, exit and exception logging.
        /// </summary>
        private static readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        //ワーカースレッド生成
        private System.Threading.Thread m_objThread = null;

        // カードリーダーのインスタンス
        private AbstractCardReader m_cardReader = new NullCardReader();

        // 設定情報
        private Config m_conf = null;

        // 破棄状態
        private bool m_bDisposed = false;
        // 閉じる状態
        private bool m_bClosed = false;

        // 入力チェック
        private Validator createValidator;
        /// <summary>
        /// The create and update validators report to different ErrorProviders, and
        /// validator_ValidateFinihed tells them apart only by which provider it receives.
        /// </summary>
        private Validator updateValidator;

        // 入力変更監視
        private ControlObserver createObserver;
        /// <summary>
        /// The two observers share one ValueChanged handler, which tells them apart by reference,
        /// so each must stay a distinct instance.
        /// </summary>
        private ControlObserver updateObserver;

        /// <summary>
        /// Builds a new wrapper on every read of the property, all around the same static logger.
        /// </summary>
        public override WorkingBaseLogger WorkingLogger
        {
            get
            {
                return new WorkingClientLogger(logger);
            }
        }

        /// <summary>
        /// Uses the runtime type, so a derived form would report its own name in the logs instead
        /// of this class's name.
        /// </summary>
        public override string ClassName
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Work-pattern ID stored by Ctrl+C in the work-pattern combos and applied by Ctrl+V. The
        /// start value 0 is also the ID of the holiday row added to the day combos.
        /// </summary>
        private int m_SelectedValue = 0;

        #region 部門と役職の管理用
        /// <summary>
        ///  部門に紐づく役職リストを管理用
        /// </summary>
        private Dictionary<int, DataTable> dPosition = null;
        #endregion

        // 検索したユーザー情報
        private UserMst userMst = null;

        // 選択中のタブ
        private byte tab = 0;

        // 変更元ユーザー検索済みか否か
        private bool updateFlg = false;

        // 事業所名と事業所IDの対応
        private Hashtable m_locationMap = null;

        #region コンストラクタ/イベントハンドラ/デリゲート
        /// <summary>
        /// Construction order matters: events and validators come first, Config must be loaded
        /// before Init asks it for the reader, observers follow Init, and the reader thread starts
        /// last, only once the master data has loaded.
        /// </summary>
        public RegistICForm()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            // CheckForIllegalCrossThreadCalls is a static property, so setting it to false turns
            // off cross-thread checks for every control in the process, not only for this form.
            try
            {
                // 別スレッドからのアクセスを許可
                Control.CheckForIllegalCrossThreadCalls = false;
                // コンポーネント初期化
                InitializeComponent();
                // Runs before any data is loaded, so the button, tab and check box handlers are in
                // place before SetTerminalListBox fills the combos.
                InitEvent();
                // Validators are created before Init, so their ValidateFinihed event can fire
                // before the observers exist; ChangeButtonEnabled copes with this by null-checking
                // updateObserver.
                InitValidator();
                textBox_UserName.Focus();
               
                // Init reads the reader from this Config, and SetTerminalListBox and StartRead
                // read and write its terminal, office and timing values, so it must be assigned
                // before either runs.
                m_conf = Config.Instance();
                // Init either returns true or throws: ret starts at true and no path sets it to
                // false, so the body always runs unless an exception ends construction.
                if (Init())
                {
                    // The observers are wired only after Init has returned. If Init throws, they
                    // stay null and the exception ends construction.
                    InitControlObserver();

                    // コンボボックス更新
                    if (SetTerminalListBox())
                    {
                        // The reader thread is started only when SetTerminalListBox returns true,
                        // which needs a non-empty install key and no SoapException. The thread is
                        // a foreground thread by default, so it has to be ended through Abort in
                        // DoClose or Dispose.
                        m_objThread = new System.Threading.Thread(
                            new System.Threading.ThreadStart(StartRead));
                        m_objThread.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every handler in this form follows the same pattern: log the exception through
                // ExceptionLogInfoDto, then rethrow so the caller sees the failure.
                // WriteFuncFinish is reached only on success.
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }
        #endregion

        /// <summary>
        /// ControlObserverの初期化
        /// </summary>
        private void InitControlObserver()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            try
            {
                // The create observer watches six inputs, including login name and password, while
                // the create validator checks only four of them. A change in any of the six raises
                // observer_ValueChanged.
                this.createObserver = new ControlObserver();
                this.createObserver.Add(this.textBox_UserName);
                this.createObserver.Add(this.textBox_MailAddress);
                this.createObserver.Add(this.comboBox_Office);
                this.createObserver.Add(this.textBox_EmployeeName);
                this.createObserver.Add(this.textBox_LoginName);
                this.createObserver.Add(this.textBox_LoginPassword);

                // The update observer covers only the two login fields of the change tab's search
                // group, matching updateValidator.
                this.updateObserver = new ControlObserver();
                this.updateObserver.Add(this.textBox_LoginName2);
                this.updateObserver.Add(this.textBox_LoginPassword2);
                // Both observers feed one handler, which passes create = true only for
                // createObserver and false for any other observer.
                this.createObserver.ValueChanged += observer_ValueChanged;
                this.updateObserver.ValueChanged += observer_ValueChanged;
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// ControlObserverのイベント設定
        /// </summary>
        /// <param name="observer">Observer</param>
        private void observer_ValueChanged(jp.co.selsatro.WorkingHours.Client.ClientLib.Observer.ControlObserver observer)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            try
            {
                // A reference comparison picks the side: createObserver gives true, and every
                // other observer is treated as the change tab.
                bool create = observer == this.createObserver;
                ChangeButtonEnabled(create);
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// Validatorの初期化
        /// </summary>
        private void InitValidator()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            try
            {
				// The form's Name and a dedicated ErrorProvider are handed to each validator, so
				// error icons for the create tab and the change tab never mix.
				this.createValidator = new Validator(Name, this.createErrorProvider);

                this.createValidator.Add(this.textBox_UserName);
                this.createValidator.Add(this.textBox_MailAddress);
                this.createValidator.Add(this.comboBox_Office);
                this.createValidator.Add(this.textBox_EmployeeName);

                this.updateValidator = new Validator(Name, this.updateErrorProvider);
                this.updateValidator.Add(this.textBox_LoginName2);
                this.updateValidator.Add(this.textBox_LoginPassword2);
                // The handler is attached to both validators after all controls are added, so each
                // finished validation re-evaluates the change tab's register button.
                this.createValidator.ValidateFinihed += validator_ValidateFinihed;
                this.updateValidator.ValidateFinihed += validator_ValidateFinihed;
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// Validatorのイベント設定
        /// </summary>
        /// <param name="control">Control</param>
        /// <param name="provider">ErrorProvider</param>
        /// <param name="hasError">hasError</param>
        private void validator_ValidateFinihed(Control control, ErrorProvider provider, bool hasError)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName, control, provider, hasError);

            try
            {
                // The provider instance decides the side, the same way observer_ValueChanged uses
                // the observer instance.
                bool create = provider == this.createErrorProvider;
                ChangeButtonEnabled(create);
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// Recomputes only button2_Regist. The create tab's register button is never changed here,
        /// whatever create says.
        /// </summary>
        private void ChangeButtonEnabled(bool create)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName, create);

            try
            {
                // Button state changes only after a valid IC read. The create tab has no rule
                // here, so only button2_Regist is recomputed, and only once a user is found.
                if (this.m_cardReader.IsValidIcId())
                {
                    if (!create)
                    {
                        // The null checks cover validations that finish before InitControlObserver
                        // has run, or when Init threw and the observers were never created.
                        if (this.updateValidator != null && this.updateObserver != null)
                        {
                            // All three must hold. For example, a user found by card or login with
                            // updateValidator.HasError() true leaves the button disabled even if
                            // the login fields changed; with userMst still null, it stays disabled
                            // regardless.
                            this.button2_Regist.Enabled = this.userMst != null && !this.updateValidator.HasError() && this.updateObserver.IsValueChanged();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        #region マスタ情報初期化

        /// <summary>
        /// コンポーネントのイベントを初期化
        /// </summary>
        private void InitEvent()
        {
            // ボタンイベント
            this.button_Regist.Click += new EventHandler(new EventInvoker(this, new EventHandler(this.button_Regist_Click)).Invoke);
            // Each handler is wrapped in an EventInvoker bound to this form before it is attached,
            // so every click goes through that wrapper instead of calling the method directly.
            this.button_Cancel.Click += new EventHandler(new EventInvoker(this, new EventHandler(this.button_Cancel_Click)).Invoke);
            // TabIndexChanged and SelectedIndexChanged both route to one handler. It reads
            // SelectedIndex, so a second call for the same switch only writes the same value to
            // tab again.
            this.tabControl1.TabIndexChanged += new EventHandler(new EventInvoker(this, new EventHandler(this.tabControl1_TabIndexChanged)).Invoke);
            this.tabControl1.SelectedIndexChanged += new EventHandler(new EventInvoker(this, new EventHandler(this.tabControl1_TabIndexChanged)).Invoke);
            this.checkBox1.CheckStateChanged += new EventHandler(new EventInvoker(this, new EventHandler(this.checkBox1_CheckedChanged)).Invoke);
            this.button_Search2.Click += new EventHandler(new EventInvoker(this, new EventHandler(this.button_Search2_Click)).Invoke);
            this.button2_Regist.Click += new EventHandler(new EventInvoker(this, new EventHandler(this.button2_Regist_Click)).Invoke);
            // The change tab's close button reuses the create tab's cancel handler, so both tabs
            // close through DoClose.
            this.button2_Cancel.Click += new EventHandler(new EventInvoker(this, new EventHandler(this.button_Cancel_Click)).Invoke);
            // Closing by the window frame also goes through button_Cancel_Click, so it runs the
            // same DoClose teardown as the close buttons.
            this.Closed += new EventHandler(new EventInvoker(this, new EventHandler(this.button_Cancel_Click)).Invoke);
        }

        /// <summary>
        /// ターミナルリストに登録する
        /// </summary>
        /// <returns>結果</returns>
        private bool SetTerminalListBox()
        {
            // Loads every master list into the combos. It talks to the web service only when an
            // install key exists, and it reports success only if the whole load runs through.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            // Stays false when the install key is empty or a SoapException is caught; only
            // reaching the end of the load sets it to true.
            bool ret = false;

            try
            {
                WebServiceFactory wsf = new WebServiceFactory();
                // Without an install key nothing is loaded and false is returned, so the
                // constructor never starts the reader thread.
                if (!String.IsNullOrEmpty(Helper.GetInstallKey()))
                {
                    WorkingHoursWebService whs = wsf.getWorkingHoursWebService();

                    // Each web call is logged before it is made and its result after, with the
                    // install key and terminal ID as the arguments.
                    WriteWebServiceCall(EnumMethodType.WEBSERVICE, "GetTerminal", wsf.ToString(), Helper.GetInstallKey(), m_conf.TerminalId);
                    // A returned terminal overwrites TerminalName and OfficeId in the shared
                    // Config, so the office preselection below uses the server's office ID instead
                    // of the locally configured one.
                    TerminalMst terminalMst = whs.GetTerminal(Helper.GetInstallKey(), m_conf.TerminalId);
                    WriteWebServiceResult(EnumMethodType.WEBSERVICE, "GetTerminal", wsf.ToString(), null, terminalMst);

                    if (terminalMst != null)
                    {
                        m_conf.TerminalName = terminalMst.TerminalName;
                        m_conf.OfficeId = terminalMst.OfficeId;
                    }

                    WriteWebServiceCall(EnumMethodType.WEBSERVICE, "GetOffices", wsf.ToString(), Helper.GetInstallKey());
                    DataSet dtOffices = whs.GetOffices(Helper.GetInstallKey());
                    WriteWebServiceResult(EnumMethodType.WEBSERVICE, "GetOffices", wsf.ToString(), null, dtOffices);

                    // Only a table named "data" is read. A null DataSet or a missing table leaves
                    // the office combo and m_locationMap as they were.
                    if (dtOffices != null && dtOffices.Tables["data"] != null)
                    {
                        // The combo holds only display names, so m_locationMap is rebuilt in step
                        // with it to turn a selected name back into its office ID when
                        // registering.
                        this.comboBox_Office.Items.Clear();
                        this.m_locationMap = new Hashtable();

                        for (int i = 0; i < dtOffices.Tables["data"].Rows.Count; i++)
                        {
                            this.comboBox_Office.Items.Add(dtOffices.Tables["data"].Rows[i]["office_name"].ToString());
                            // Hashtable.Add throws ArgumentException on a duplicate key. Two
                            // offices with the same name would end the load with an exception that
                            // the SoapException handler does not catch.
                            this.m_locationMap.Add(dtOffices.Tables["data"].Rows[i]["office_name"].ToString(),
                                dtOffices.Tables["data"].Rows[i]["office_id"].ToString());

                            // IDs are compared as strings. If Config.OfficeId is "3", the row
                            // whose office_id prints as "3" becomes selected; with no match, no
                            // office is preselected.
                            if (m_conf.OfficeId == dtOffices.Tables["data"].Rows[i]["office_id"].ToString())
                            {
                                this.comboBox_Office.SelectedIndex = i;
                            }
                        }
                    }

                    #region 事業所と部門取得用
                    // Section data drives two things: the section combo and the dPosition cache of
                    // position tables keyed by section number.
                    DataSet dsSection = whs.GetSectionMst(Helper.GetInstallKey());
                    WriteWebServiceResult(EnumMethodType.WEBSERVICE, "GetSectionMst", wsf.ToString(), null, dsSection);

                    if (dsSection != null && dsSection.Tables["data"] != null)
                    {
                        #region 部門と役職取得
                        // dPosition is rebuilt from scratch here, and SetSectionPositionData later
                        // reads from it by the same integer keys.
                        this.dPosition = new Dictionary<int, DataTable>();
                        this.comboBox_Section.Items.Clear();
                        DataTable dt = new DataTable();
                        dt.Columns.Add("ID", typeof(string));
                        dt.Columns.Add("NAME", typeof(string));
                        for (int i = 0; i < dsSection.Tables["data"].Rows.Count; i++)
                        {
                            DataRow newRow = dt.NewRow();
                            newRow["ID"] = dsSection.Tables["data"].Rows[i]["section_no"].ToString();
                            newRow["NAME"] = dsSection.Tables["data"].Rows[i]["section_name"].ToString();
                            dt.Rows.Add(newRow);

                            #region 部門に紐づく役職リスト取得・リストに追加
                            // The section number must parse as an int. Text that does not parse
                            // throws FormatException, which is not a SoapException, so it leaves
                            // this method and ends construction.
                            int key = int.Parse(newRow["ID"].ToString());

                            // Positions are fetched once per section at load time, so N sections
                            // cost N extra web calls. Changing the section later only reads the
                            // cache.
                            DataSet dsPosition = whs.SearchPosition(Helper.GetInstallKey(), key);
                            
                            // Dictionary.Add throws on a repeated section number, so each
                            // section_no must be unique in the returned table.
                            dPosition.Add(key,
                                GetPosionList(dsPosition));
                            #endregion
                        }

                        // The combo is bound to an ID/NAME table, so SelectedValue later returns
                        // section_no as a string.
                        dt.AcceptChanges();
                        this.comboBox_Section.DataSource = dt;
                        this.comboBox_Section.DisplayMember = "NAME";
                        this.comboBox_Section.ValueMember = "ID";

                        #endregion
                    }
                    // Called explicitly once ValueMember is set, so the position combo matches the
                    // initially selected section. When no section table came back, SelectedIndex
                    // is -1 and nothing happens.
                    SetSectionPositionData();
                    #endregion

                    // The menu list always starts with an ID "0" row as its first entry, used when
                    // no menu is specified; the server rows follow it.
                    this.comboBox_Menu.Items.Clear();
                    DataSet dsMenu = whs.GetMenuMst(Helper.GetInstallKey());
                    WriteWebServiceResult(EnumMethodType.WEBSERVICE, "GetMenuMst", wsf.ToString(), null, dsMenu);
                    DataTable dtMenu = new DataTable();
                    dtMenu.Columns.Add("ID", typeof(string));
                    dtMenu.Columns.Add("NAME", typeof(string));
                    DataRow dr = dtMenu.NewRow();
                    dr["ID"] = "0";
                    dr["NAME"] = "（指定しない）";
                    dtMenu.Rows.InsertAt(dr, 0);

                    // The list is bound only when the DataSet is non-null, and it reads Tables[0]
                    // rather than a "data" table. If nothing came back, the combo stays empty and
                    // registration sends a null menu ID.
                    if (dsMenu != null)
                    {
                        foreach(DataRow menu in dsMenu.Tables[0].Rows)
                        {
                            DataRow newRow = dtMenu.NewRow();
                            newRow["ID"] = menu["ID"].ToString();
                            newRow["NAME"] = menu["NAME"].ToString();
                            dtMenu.Rows.Add(newRow);
                        }
                        dtMenu.AcceptChanges();

                        this.comboBox_Menu.DataSource = dtMenu;
                        this.comboBox_Menu.DisplayMember = "NAME";
                        this.comboBox_Menu.ValueMember = "ID";
                    }

                    // Work patterns feed the basic combo and, through copies, the seven day
                    // combos. IDs come from worktime_no.
                    DataSet dsWorkTime = whs.GetWorktimeMst(Helper.GetInstallKey());
                    WriteWebServiceResult(EnumMethodType.WEBSERVICE, "GetWorktimeMst", wsf.ToString(), null, dsWorkTime);

                    if (dsWorkTime != null && dsWorkTime.Tables["data"] != null)
                    {
                        this.comboBox_WorkStructure.Items.Clear();
                        DataTable dtWorktimeMst = new DataTable();
                        dtWorktimeMst.Columns.Add("ID", typeof(string));
                        dtWorktimeMst.Columns.Add("NAME", typeof(string));
                        for (int i = 0; i < dsWorkTime.Tables["data"].Rows.Count; i++)
                        {
                            DataRow newRow = dtWorktimeMst.NewRow();
                            newRow["ID"] = dsWorkTime.Tables["data"].Rows[i]["worktime_no"].ToString();
                            newRow["NAME"] = dsWorkTime.Tables["data"].Rows[i]["worktime_name"].ToString();
                            dtWorktimeMst.Rows.Add(newRow);
                        }

                        dtWorktimeMst.AcceptChanges();

                        this.comboBox_WorkStructure.DataSource = dtWorktimeMst;
                        this.comboBox_WorkStructure.DisplayMember = "NAME";
                        this.comboBox_WorkStructure.ValueMember = "ID";

                        // 曜日勤務体系設定用
                        DataTable dt = dtWorktimeMst.Copy();
                        // The day combos get their own copy with an ID "0" holiday row inserted
                        // first, which the basic combo does not have.
                        DataRow newRowHoliday = dt.NewRow();
                        newRowHoliday["ID"] = "0";
                        newRowHoliday["NAME"] = "休日";
                        dt.Rows.InsertAt(newRowHoliday, 0);

                        // Each day combo gets a separate Copy(). Controls bound to the same
                        // DataTable share one CurrencyManager and would move their selection
                        // together.
                        this.comboBox_MondayWork.DataSource = dt.Copy();
                        this.comboBox_MondayWork.DisplayMember = "NAME";
                        this.comboBox_MondayWork.ValueMember = "ID";
                        // Monday to Friday start on the basic pattern; Saturday and Sunday below
                        // get no preselection and so start on their first row, the holiday row.
                        this.comboBox_MondayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;

                        this.comboBox_TuesdayWork.DataSource = dt.Copy();
                        this.comboBox_TuesdayWork.DisplayMember = "NAME";
                        this.comboBox_TuesdayWork.ValueMember = "ID";
                        this.comboBox_TuesdayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;

                        this.comboBox_WednesdayWork.DataSource = dt.Copy();
                        this.comboBox_WednesdayWork.DisplayMember = "NAME";
                        this.comboBox_WednesdayWork.ValueMember = "ID";
                        this.comboBox_WednesdayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;

                        this.comboBox_ThursdayWork.DataSource = dt.Copy();
                        this.comboBox_ThursdayWork.DisplayMember = "NAME";
                        this.comboBox_ThursdayWork.ValueMember = "ID";
                        this.comboBox_ThursdayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;

                        this.comboBox_FridayWork.DataSource = dt.Copy();
                        this.comboBox_FridayWork.DisplayMember = "NAME";
                        this.comboBox_FridayWork.ValueMember = "ID";
                        this.comboBox_FridayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;

                        this.comboBox_SaturdayWork.DataSource = dt.Copy();
                        this.comboBox_SaturdayWork.DisplayMember = "NAME";
                        this.comboBox_SaturdayWork.ValueMember = "ID";

                        this.comboBox_SundayWork.DataSource = dt.Copy();
                        this.comboBox_SundayWork.DisplayMember = "NAME";
                        this.comboBox_SundayWork.ValueMember = "ID";
                    }

                    #region カレンダー初期設定
                    // Seeds the hire date with today. "%M" gives the month without a leading zero,
                    // so March yields "3", which matches the "1".."12" items in comboBox_Month,
                    // whereas "03" would not.
                    DateTime today = DateTime.Now;
                    this.textBox_Year.Text = today.ToString("yyyy"); // 年
                    String month = today.ToString("%M"); // 月
                    String day = today.ToString("dd"); // 日

                    // Setting SelectedItem raises comboBox_Month_SelectedIndexChanged, which
                    // builds the day list. The call below builds it again after the year text is
                    // in place.
                    this.comboBox_Month.SelectedItem = month;
                    SetJoinCompanyDay();
					#endregion

					ret = true;
                }
            }
            catch (SoapException soapException)
            {
                // A SOAP failure disables the input controls and leaves ret false, so no reader
                // thread is started. Any other exception leaves the method unhandled.
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(soapException);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                this.textBox_ICID.Enabled = false;
                this.textBox_UserName.Enabled = false;
                this.textBox_MailAddress.Enabled = false;
                this.textBox_EmployeeName.Enabled = false;
                this.comboBox_Office.Enabled = false;
                this.textBox_LoginName.Enabled = false;
                this.textBox_LoginPassword.Enabled = false;
                this.checkBox1.Enabled = false;
                this.textBox_LoginName2.Enabled = false;
                this.textBox_LoginPassword2.Enabled = false;
                this.button_Search2.Enabled = false;
                this.textBox2_ICID.Enabled = false;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName, ret);

            return ret;
        }

        /// <summary>
        /// Turns a position DataSet into an ID/NAME table from section_position_rec_no and
        /// position_name, then appends an ID "0" row for people without a position.
        /// </summary>
        private DataTable GetPosionList(DataSet dsPosition)
        {
            #region 役職取得
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("NAME", typeof(string));

            // A null DataSet or a missing "data" table is not an error. The result then holds only
            // the ID "0" row.
            if (dsPosition != null && dsPosition.Tables["data"] != null)
            {
                for (int i = 0; i < dsPosition.Tables["data"].Rows.Count; i++)
                {
                    DataRow newRow = dt.NewRow();
                    newRow["ID"] = dsPosition.Tables["data"].Rows[i]["section_position_rec_no"].ToString();
                    newRow["NAME"] = dsPosition.Tables["data"].Rows[i]["position_name"].ToString();
                    dt.Rows.Add(newRow);
                }
            }

            // 役職なしを追加
            DataRow emptyRow = dt.NewRow();
            emptyRow["ID"] = "0";
            emptyRow["NAME"] = "非役職者";
            // Unlike the menu list, this extra row is added last. Two positions give three rows,
            // with the "0" row at the bottom.
            dt.Rows.Add(emptyRow);

            dt.AcceptChanges();

            return dt;

            #endregion
        }



        /// <summary>
        /// ICカード登録の開始待ち
        /// </summary>
        private void StartRead()
        {
            // Body of the reader thread: it polls the reader forever and hands every valid read to
            // ChangeEnable.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            try
            {
                // Both values default to 1000 and are replaced from Config when it is present.
                // WaitReadingMillisecond is parsed from text and throws FormatException if it is
                // not a number.
                int readTimeout = 1000;
                int waitMillisecond = 1000;

                if (this.m_conf != null)
                {
                    readTimeout = Int32.Parse(this.m_conf.WaitReadingMillisecond);
                    // PollIntervalMinutes is passed unchanged as the second argument to ReadNext.
                    waitMillisecond = this.m_conf.PollIntervalMinutes;
                }

                // The loop has no exit condition. It stops only when an exception leaves it, such
                // as the ThreadAbortException raised by the Abort calls in Dispose and DoClose,
                // which the catch logs before it propagates.
                while (true)
                {
                    m_cardReader.ReadNext(readTimeout, waitMillisecond);
                    if (this.m_cardReader.IsValidIcId())
                    {
                        // Runs on the reader thread; ChangeEnable does its own marshalling onto
                        // the UI thread.
                        ChangeEnable();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Callback signature for re-entering ChangeEnable on the UI thread through Control.Invoke.
        /// </summary>
        delegate void ChangeEnableCallback();

        /// <summary>
        /// 利用可否状態を切り替えます。
        /// </summary>
        private void ChangeEnable()
        {
            // Reacts to a valid card read according to the tab. Called first on the reader thread,
            // it re-invokes itself on the UI thread; Invoke is synchronous, so the reader thread
            // waits until the UI pass finishes.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            try
            {
                // Disposed is set at the start of teardown, so reads that arrive during or after
                // disposal are ignored.
                if (!this.Disposed)
                {
                    if (this.tab == 0)
                    {
                        // The re-invoked call runs from the top on the UI thread, where
                        // InvokeRequired is false and the else branch updates the controls.
                        if (this.textBox_ICID.InvokeRequired)
                        {
                            // デリゲートオブジェクトを作成
                            ChangeEnableCallback callback =
                                new ChangeEnableCallback(ChangeEnable);
                            // コントロールのスレッドで実行
                            Invoke(callback);
                        }
                        else
                        {
                            // textBox_ICID is read-only, so this assignment is the only way an IC
                            // ID reaches the create tab.
                            this.textBox_ICID.Text = this.m_cardReader.IcId;
                            this.textBox_UserName.Enabled = true;
                            ChangeButtonEnabled(true);
                        }
                    }
                    else if (this.tab == 1)
                    {
                        // Phase one of the change tab: updateFlg is false until a user has been
                        // found, so the card read here identifies the user.
                        if (!updateFlg)
                        {
                            // Because the re-invoked call starts over, SearchUserFromIcId runs
                            // once on the reader thread and again on the UI thread before the
                            // labels are filled.
                            if (SearchUserFromIcId(this.m_cardReader.IcId))
                            {
                                if (this.label_oldICID.InvokeRequired)
                                {
                                    // デリゲートオブジェクトを作成
                                    ChangeEnableCallback callback =
                                        new ChangeEnableCallback(ChangeEnable);
                                    // コントロールのスレッドで実行
                                    Invoke(callback);
                                }
                                else
                                {
                                    // The cast to UserLoginMst supplies the display name. userMst
                                    // was set by SearchUserFromIcId just before this point.
                                    this.label_userName.Text = ((UserLoginMst)userMst).UserName;
                                    this.label_oldICID.Text = userMst.IcId;
                                    // Locks STEP1 once the user is found, clears any error icons
                                    // left on the login search fields and hides their required
                                    // markers.
                                    this.groupBox1.Enabled = false;
                                    this.updateErrorProvider.SetError(this.textBox_LoginName2, "");
                                    this.updateErrorProvider.SetError(this.textBox_LoginPassword2, "");
                                    this.label79.Visible = false;
                                    this.label5.Visible = false;
                                    // From here on, reads are treated as the new card for this
                                    // user.
                                    updateFlg = true;
                                }
                            }
                        }
                        else if (updateFlg == true)
                        {
                            // Phase two: a read of the user's current card is ignored. Only a
                            // different IC ID is taken as the replacement.
                            if (userMst.IcId != this.m_cardReader.IcId)
                            {
                                if (this.textBox2_ICID.InvokeRequired)
                                {
                                    // デリゲートオブジェクトを作成
                                    ChangeEnableCallback callback =
                                        new ChangeEnableCallback(ChangeEnable);
                                    // コントロールのスレッドで実行
                                    Invoke(callback);
                                }
                                else
                                {
                                    this.textBox2_ICID.Text = this.m_cardReader.IcId;
                                    // Enables the update button directly, without the validator
                                    // and observer checks in ChangeButtonEnabled.
                                    this.button2_Regist.Enabled = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// 画面の入力状態とカードリーダーを初期化します。
        /// </summary>
        private bool Init()
        {
            // Prepares the screen and the card reader. With an empty install key the form becomes
            // read-only and loses its change tab; otherwise the configured reader is initialised.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            bool ret = true;

            try
            {
                // ログインIDからの検索は初期状態で無効
                this.groupBox3.Enabled = false;

                if (String.IsNullOrEmpty(Helper.GetInstallKey()))
                {
                    this.textBox_ICID.Enabled = false;
                    this.textBox_UserName.Enabled = false;
                    this.textBox_MailAddress.Enabled = false;
                    this.textBox_EmployeeName.Enabled = false;
                    this.comboBox_Office.Enabled = false;
                    this.textBox_LoginName.Enabled = false;
                    this.textBox_LoginPassword.Enabled = false;

                    // ICID変更タブを削除
                    this.tabControl1.TabPages.RemoveAt(1);
                }
                else
                {
                    // リーダーを取得します。
                    this.m_cardReader = m_conf.GetReader();

                    try
                    {
                        this.m_cardReader.InitDevice();
                        ret = true;
                    }
                    catch (WorkingHoursClientException ex)
                    {
                        // EXC20202 only disables the inputs and still returns true, so
                        // construction goes on and the reader thread is started. Any other error
                        // code is rethrown and ends construction.
                        if (ex.ErrorCode == WorkingHoursClientException.Code.EXC20202)
                        {
                            this.textBox_ICID.Enabled = false;
                            this.textBox_UserName.Enabled = false;
                            this.textBox_MailAddress.Enabled = false;
                            this.textBox_EmployeeName.Enabled = false;
                            this.comboBox_Office.Enabled = false;
                            this.textBox_LoginName.Enabled = false;
                            this.textBox_LoginPassword.Enabled = false;
                            this.checkBox1.Enabled = false;
                            this.textBox2_ICID.Enabled = false;
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName, ret);

            return ret;
        }

        /// <summary>
        /// フォームが破棄されているか否か
        /// 破棄されている場合はtrue、そうでなければfalse
        /// </summary>
        public bool Disposed
        {
            // Mirrors m_bDisposed, which Dispose sets; ChangeEnable checks it so late reads do
            // nothing.
            get
            {
                return this.m_bDisposed;
            }
        }

        /// <summary>
        /// マネージ リソースを破棄することを指定します。
        /// </summary>
        /// <param name="disposing">破棄中か否か</param>
        protected override void Dispose(bool disposing)
        {
            // Teardown order: release designer components, mark the form disposed, abort the
            // reader thread, finalize the device, swap in the null reader, then call the base
            // Dispose.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName, disposing);

            try
            {
                if (disposing)
                {
                    // components is disposed only on an explicit Dispose, as the standard dispose
                    // pattern requires; the rest of the teardown also runs during finalization.
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }

                // 破棄状態を設定
                this.m_bDisposed = true;

                // リーダーの破棄を行います。
                if (this.m_objThread != null)
                {
                    // Here the thread is only aborted; DoClose is the path that also joins it.
                    this.m_objThread.Abort();
                }

                this.m_cardReader.FinalizeDevice();
                // From here on, any call on m_cardReader goes to a NullCardReader instead of the
                // finalized device.
                SetNullReader();

                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// NullReaderをセットします。
        /// </summary>
        private void SetNullReader()
        {
            // The only place that swaps the reader; both teardown paths call it right after
            // FinalizeDevice.
            this.m_cardReader = new NullCardReader();
        }

        /// <summary>
        /// 既存ユーザーの検索
        /// </summary>
        /// <param name="icId">IcId</param>
        /// <returns>結果</returns>
        private bool SearchUserFromIcId(String icId)
        {
            // Looks up the user registered to a card ID and stores the result in userMst,
            // returning true when one is found.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName, icId);

            WriteDump(methodName, "検索1ボタンが押されました。");

            MessageBoxHandler mbh = new MessageBoxHandler(this);
            WebServiceFactory wsf = new WebServiceFactory();
            bool ret = false;

            try
            {
                WorkingHoursWebService whs = wsf.getWorkingHoursWebService();

                WriteWebServiceCall(EnumMethodType.WEBSERVICE, "SearchPersonFromIcId", wsf.ToString(), Helper.GetInstallKey(), icId, m_cardReader.GetIcCardType());
                // userMst is overwritten even with null, so a failed lookup discards any earlier
                // result.
                this.userMst = whs.SearchPersonFromIcId(Helper.GetInstallKey(), icId, m_cardReader.GetIcCardType());
                WriteWebServiceResult(EnumMethodType.WEBSERVICE, "SearchPersonFromIcId", wsf.ToString(), null, userMst);

                if (userMst != null)
                {
                    ret = true;
                }
                else // nullの場合
                {
                    // The "not registered" message appears only on the change tab before a user is
                    // found. When called from ChangeEnable it runs on the reader thread.
                    if (this.tab == 1 && !this.updateFlg)
                    {
                        mbh.Message = "かざしたカードに対応する情報は登録されていません。";
                        mbh.MessageType = EnumMessageType.INFO;
                        mbh.Show();
                    }
                }
            }
            catch (SoapException soapException)
            {
                // SOAP errors are shown to the user and return false. Other exceptions are
                // rethrown, and on the reader thread they end the StartRead loop.
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(soapException);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                mbh.Message = Helper.GetDisplayMessage(soapException);
                mbh.MessageType = EnumMessageType.ERROR;
                mbh.Show();
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName, ret);

            return ret;
        }

        /// <summary>
        /// 検索2のイベントハンドラ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void button_Search2_Click(object sender, EventArgs e)
        {
            // Alternative to the card lookup: finds the user by login name and password typed into
            // the search group.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            WriteDump(methodName, "検索2ボタンが押されました。");
            // The password is logged as a fixed mask. Only the web call below receives the real
            // text.
            String message = "ユーザー情報を検索します。ユーザーID:[{0}],パスワード:[{1}]";
            message = String.Format(message, this.textBox_LoginName2.Text, "********");
            WriteDump(methodName, message);

            MessageBoxHandler mbh = new MessageBoxHandler(this);
            WebServiceFactory wsf = new WebServiceFactory();

            try
            {
                WorkingHoursWebService whs = wsf.getWorkingHoursWebService();

                WriteWebServiceCall(EnumMethodType.WEBSERVICE, "SearchPerson", wsf.ToString(), Helper.GetInstallKey(), this.textBox_LoginName2.Text, "********");
                // userMst is replaced by the result, including null when nothing matches.
                this.userMst = whs.SearchPerson(Helper.GetInstallKey(), this.textBox_LoginName2.Text, this.textBox_LoginPassword2.Text);
                WriteWebServiceResult(EnumMethodType.WEBSERVICE, "SearchPerson", wsf.ToString(), null, userMst);

                if (userMst != null)
                {
                    this.label_userName.Text = ((UserLoginMst)this.userMst).UserName;

                    // IDs starting with the server's dummy prefix are shown with a placeholder
                    // text in place of the stored ID. This costs one extra web call per successful
                    // search.
                    if (userMst.IcId.StartsWith(whs.GetIcidDummyPrefix()))
                    {
                        this.label_oldICID.Text = "なし";
                    }
                    else
                    {
                        this.label_oldICID.Text =  this.userMst.IcId;
                    }
                    // Same end state as the card path: STEP1 is locked and updateFlg is set, so
                    // the next card read becomes the new card. Unlike the card path, this path
                    // does not clear error icons or hide markers.
                    this.groupBox1.Enabled = false;
                    this.updateFlg = true;
                }
                else // nullの場合
                {
                    mbh.Message = "入力したユーザーIDとパスワードに一致する登録情報がありません。";
                    mbh.MessageType = EnumMessageType.INFO;
                    mbh.Show();
                }
            }
            catch (SoapException soapException)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(soapException);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                mbh.Message = Helper.GetDisplayMessage(soapException);
                mbh.MessageType = EnumMessageType.ERROR;
                mbh.Show();
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// タブインデックス変更イベント処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {
            // Copies the selected tab into the tab field, which the reader thread reads in
            // ChangeEnable and SearchUserFromIcId.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            try
            {
                // Only indexes 0 and 1 are mapped; any other index leaves tab unchanged.
                if (this.tabControl1.SelectedIndex == 0)
                {
                    this.tab = 0;
                }
                if (this.tabControl1.SelectedIndex == 1)
                {
                    this.tab = 1;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);

        }

        /// <summary>
        /// ログインIDから検索チェックボックス変更イベント処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Enables or disables the login search group together with its required markers.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            try
            {
                if (this.checkBox1.Checked)
                {
                    this.groupBox3.Enabled = true;
                    this.label79.Visible = true;
                    this.label5.Visible = true;
                }
                else
                {
                    // Unchecking also clears the error icons on both login fields, so no stale
                    // validation marks stay visible while the group is disabled.
                    this.groupBox3.Enabled = false;
                    this.label79.Visible = false;
                    this.label5.Visible = false;
                    this.updateErrorProvider.SetError(this.textBox_LoginName2, "");
                    this.updateErrorProvider.SetError(this.textBox_LoginPassword2, "");
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// 終了処理を行います。
        /// </summary>
        private void DoClose()
        {
            // Single teardown path behind both close buttons, the Closed event and successful
            // updates.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            try
            {
                // m_bClosed is set only after Dispose returns, so a call after a completed close
                // does nothing.
                if (!this.m_bClosed)
                {
                    if (this.m_objThread != null)
                    {
                        this.m_objThread.Abort();
                        // Join blocks the calling thread until the reader thread has ended, so
                        // FinalizeDevice below never runs while ReadNext is still in use.
                        this.m_objThread.Join();
                    }

                    // This is the order the teardown relies on: stop the thread, finalize the
                    // device, swap in the null reader, then close and dispose.
                    this.m_cardReader.FinalizeDevice();
                    SetNullReader();

                    // The form is closed before its resources are released, so the modal loop ends
                    // with the window still alive and the owner form is enabled again.
                    Close();

                    // 親クラスにてフォームのリソースを開放
                    Dispose();
                    this.m_bClosed = true;
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        #region コンポーネントデザイナで生成されたコード
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label labelICID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_ICID;
        private System.Windows.Forms.Button button_Regist;
        private System.Windows.Forms.Button button_Cancel;
        /// <summary>
        /// Designer container that owns both ErrorProviders; Dispose releases it only when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Search2;
        private System.Windows.Forms.TextBox textBox2_ICID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button2_Regist;
        private System.Windows.Forms.Button button2_Cancel;
        private System.Windows.Forms.ComboBox comboBox_Office;
        private System.Windows.Forms.Label labelOffice;
        private System.Windows.Forms.TextBox textBox_LoginPassword;
        private System.Windows.Forms.Label labelLoginPassword;
        private System.Windows.Forms.TextBox textBox_LoginName;
        private System.Windows.Forms.Label labelLoginUserId;
        private System.Windows.Forms.Label labelMailAddress;
        private System.Windows.Forms.TextBox textBox_EmployeeName;
        private System.Windows.Forms.Label labelEmployeeName;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.TextBox textBox_MailAddress;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label UserID;
        private System.Windows.Forms.TextBox textBox_LoginName2;
        private System.Windows.Forms.TextBox textBox_LoginPassword2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label_userName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label_oldICID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// One ErrorProvider per tab, so each validator's icons can be told apart and cleared
        /// separately.
        /// </summary>
        private System.Windows.Forms.ErrorProvider createErrorProvider;
        private System.Windows.Forms.ErrorProvider updateErrorProvider;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelSection;
        private System.Windows.Forms.ComboBox comboBox_Position;
        private System.Windows.Forms.ComboBox comboBox_Section;
        private System.Windows.Forms.Label labelWorkStructure;
        private System.Windows.Forms.Label labelShift;
        private System.Windows.Forms.Label labelPosition;
        private System.Windows.Forms.CheckBox checkBox_Shift;
        private System.Windows.Forms.ComboBox comboBox_WorkStructure;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox_Year;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBox_Day;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboBox_Month;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBox_SundayWork;
        private System.Windows.Forms.ComboBox comboBox_SaturdayWork;
        private System.Windows.Forms.ComboBox comboBox_FridayWork;
        private System.Windows.Forms.ComboBox comboBox_ThursdayWork;
        private System.Windows.Forms.ComboBox comboBox_WednesdayWork;
        private System.Windows.Forms.ComboBox comboBox_TuesdayWork;
        private System.Windows.Forms.ComboBox comboBox_MondayWork;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox comboBox_Menu;
        private System.Windows.Forms.Label label15;

        /// <summary>
        /// Designer layout. Some handlers are attached directly here rather than through
        /// EventInvoker: month change, year leave, section change, shift check, copy button and the
        /// combo KeyDown handlers. textBox_ICID and textBox2_ICID are read-only and button2_Regist
        /// starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistICForm));
            this.label16 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_LoginPassword2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_LoginName2 = new System.Windows.Forms.TextBox();
            this.UserID = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.button_Search2 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button_Regist = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBox_Day = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox_Month = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_Year = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBox_Shift = new System.Windows.Forms.CheckBox();
            this.comboBox_Menu = new System.Windows.Forms.ComboBox();
            this.comboBox_Position = new System.Windows.Forms.ComboBox();
            this.comboBox_Section = new System.Windows.Forms.ComboBox();
            this.labelPosition = new System.Windows.Forms.Label();
            this.labelSection = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_Office = new System.Windows.Forms.ComboBox();
            this.labelICID = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.textBox_LoginPassword = new System.Windows.Forms.TextBox();
            this.labelLoginPassword = new System.Windows.Forms.Label();
            this.textBox_LoginName = new System.Windows.Forms.TextBox();
            this.labelLoginUserId = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.labelMailAddress = new System.Windows.Forms.Label();
            this.textBox_EmployeeName = new System.Windows.Forms.TextBox();
            this.textBox_ICID = new System.Windows.Forms.TextBox();
            this.labelEmployeeName = new System.Windows.Forms.Label();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.textBox_MailAddress = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.labelShift = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelOffice = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.comboBox_SundayWork = new System.Windows.Forms.ComboBox();
            this.comboBox_SaturdayWork = new System.Windows.Forms.ComboBox();
            this.comboBox_FridayWork = new System.Windows.Forms.ComboBox();
            this.comboBox_ThursdayWork = new System.Windows.Forms.ComboBox();
            this.comboBox_WednesdayWork = new System.Windows.Forms.ComboBox();
            this.comboBox_TuesdayWork = new System.Windows.Forms.ComboBox();
            this.comboBox_MondayWork = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_WorkStructure = new System.Windows.Forms.ComboBox();
            this.labelWorkStructure = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label_oldICID = new System.Windows.Forms.Label();
            this.label_userName = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox2_ICID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2_Regist = new System.Windows.Forms.Button();
            this.button2_Cancel = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.createErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.updateErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.createErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(236, 12);
            this.label16.TabIndex = 10;
            this.label16.Text = "変更対象の登録済みICカードをかざしてください。";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(19, 101);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(113, 16);
            this.checkBox1.TabIndex = 9;
            this.checkBox1.Text = "ログインIDから検索";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_LoginPassword2);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.textBox_LoginName2);
            this.groupBox3.Controls.Add(this.UserID);
            this.groupBox3.Controls.Add(this.label79);
            this.groupBox3.Controls.Add(this.button_Search2);
            this.groupBox3.Location = new System.Drawing.Point(19, 123);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(276, 73);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            // 
            // textBox_LoginPassword2
            // 
            this.textBox_LoginPassword2.Location = new System.Drawing.Point(70, 43);
            this.textBox_LoginPassword2.MaxLength = 25;
            this.textBox_LoginPassword2.Name = "textBox_LoginPassword2";
            this.textBox_LoginPassword2.PasswordChar = '*';
            this.textBox_LoginPassword2.Size = new System.Drawing.Size(89, 19);
            this.textBox_LoginPassword2.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 12);
            this.label11.TabIndex = 7;
            this.label11.Text = "パスワード";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
            this.label5.Location = new System.Drawing.Point(58, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(16, 16);
            this.label5.TabIndex = 50;
            this.label5.Text = "*";
            this.label5.Visible = false;
            // 
            // textBox_LoginName2
            // 
            this.textBox_LoginName2.Location = new System.Drawing.Point(70, 18);
            this.textBox_LoginName2.MaxLength = 25;
            this.textBox_LoginName2.Name = "textBox_LoginName2";
            this.textBox_LoginName2.ShortcutsEnabled = false;
            this.textBox_LoginName2.Size = new System.Drawing.Size(89, 19);
            this.textBox_LoginName2.TabIndex = 1;
            // 
            // UserID
            // 
            this.UserID.AutoSize = true;
            this.UserID.Location = new System.Drawing.Point(5, 21);
            this.UserID.Name = "UserID";
            this.UserID.Size = new System.Drawing.Size(56, 12);
            this.UserID.TabIndex = 6;
            this.UserID.Text = "ユーザーID";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.BackColor = System.Drawing.Color.Transparent;
            this.label79.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label79.ForeColor = System.Drawing.Color.Red;
            this.label79.Image = ((System.Drawing.Image)(resources.GetObject("label79.Image")));
            this.label79.Location = new System.Drawing.Point(58, 19);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(16, 16);
            this.label79.TabIndex = 49;
            this.label79.Text = "*";
            this.label79.Visible = false;
            // 
            // button_Search2
            // 
            this.button_Search2.BackColor = System.Drawing.Color.Cornsilk;
            this.button_Search2.Location = new System.Drawing.Point(182, 15);
            this.button_Search2.Name = "button_Search2";
            this.button_Search2.Size = new System.Drawing.Size(78, 47);
            this.button_Search2.TabIndex = 8;
            this.button_Search2.Text = "ログインIDから検索";
            this.button_Search2.UseVisualStyleBackColor = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
            this.label9.Location = new System.Drawing.Point(121, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 16);
            this.label9.TabIndex = 53;
            this.label9.Text = "*";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(683, 421);
            this.tabControl1.TabIndex = 19;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.PapayaWhip;
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.labelShift);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.labelOffice);
            this.tabPage1.Controls.Add(this.button_Regist);
            this.tabPage1.Controls.Add(this.button_Cancel);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(675, 395);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "新規登録";
            // 
            // button_Regist
            // 
            this.button_Regist.BackColor = System.Drawing.Color.Cornsilk;
            this.button_Regist.Location = new System.Drawing.Point(479, 21);
            this.button_Regist.Name = "button_Regist";
            this.button_Regist.Size = new System.Drawing.Size(75, 23);
            this.button_Regist.TabIndex = 14;
            this.button_Regist.Text = "登録";
            this.button_Regist.UseVisualStyleBackColor = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.comboBox_Day);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.comboBox_Month);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.textBox_Year);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.checkBox_Shift);
            this.groupBox4.Controls.Add(this.comboBox_Menu);
            this.groupBox4.Controls.Add(this.comboBox_Position);
            this.groupBox4.Controls.Add(this.comboBox_Section);
            this.groupBox4.Controls.Add(this.labelPosition);
            this.groupBox4.Controls.Add(this.labelSection);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.comboBox_Office);
            this.groupBox4.Controls.Add(this.labelICID);
            this.groupBox4.Controls.Add(this.labelName);
            this.groupBox4.Controls.Add(this.textBox_LoginPassword);
            this.groupBox4.Controls.Add(this.labelLoginPassword);
            this.groupBox4.Controls.Add(this.textBox_LoginName);
            this.groupBox4.Controls.Add(this.labelLoginUserId);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.labelMailAddress);
            this.groupBox4.Controls.Add(this.textBox_EmployeeName);
            this.groupBox4.Controls.Add(this.textBox_ICID);
            this.groupBox4.Controls.Add(this.labelEmployeeName);
            this.groupBox4.Controls.Add(this.textBox_UserName);
            this.groupBox4.Controls.Add(this.textBox_MailAddress);
            this.groupBox4.Location = new System.Drawing.Point(19, 56);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 320);
            this.groupBox4.TabIndex = 90;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "社員マスター情報";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Image = ((System.Drawing.Image)(resources.GetObject("label23.Image")));
            this.label23.Location = new System.Drawing.Point(132, 226);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(16, 16);
            this.label23.TabIndex = 72;
            this.label23.Text = "*";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Image = ((System.Drawing.Image)(resources.GetObject("label22.Image")));
            this.label22.Location = new System.Drawing.Point(133, 198);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(16, 16);
            this.label22.TabIndex = 71;
            this.label22.Text = "*";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(297, 257);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 70;
            this.label21.Text = "日";
            // 
            // comboBox_Day
            // 
            this.comboBox_Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Day.Location = new System.Drawing.Point(258, 253);
            this.comboBox_Day.Name = "comboBox_Day";
            this.comboBox_Day.Size = new System.Drawing.Size(38, 20);
            this.comboBox_Day.TabIndex = 13;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(241, 257);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 68;
            this.label20.Text = "月";
            // 
            // comboBox_Month
            // 
            this.comboBox_Month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Month.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBox_Month.Location = new System.Drawing.Point(203, 253);
            this.comboBox_Month.Name = "comboBox_Month";
            this.comboBox_Month.Size = new System.Drawing.Size(38, 20);
            this.comboBox_Month.TabIndex = 12;
            this.comboBox_Month.SelectedIndexChanged += new System.EventHandler(this.comboBox_Month_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(186, 257);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 66;
            this.label19.Text = "年";
            // 
            // textBox_Year
            // 
            this.textBox_Year.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox_Year.Location = new System.Drawing.Point(150, 253);
            this.textBox_Year.MaxLength = 4;
            this.textBox_Year.Name = "textBox_Year";
            this.textBox_Year.Size = new System.Drawing.Size(36, 19);
            this.textBox_Year.TabIndex = 11;
            this.textBox_Year.Leave += new System.EventHandler(this.textBox_Year_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(25, 286);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(64, 12);
            this.label34.TabIndex = 64;
            this.label34.Text = "メニュー定義";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 257);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 64;
            this.label7.Text = "入社年月日";
            // 
            // checkBox_Shift
            // 
            this.checkBox_Shift.AutoSize = true;
            this.checkBox_Shift.Location = new System.Drawing.Point(156, 257);
            this.checkBox_Shift.Name = "checkBox_Shift";
            this.checkBox_Shift.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Shift.TabIndex = 9;
            this.checkBox_Shift.UseVisualStyleBackColor = true;
            this.checkBox_Shift.Visible = false;
            this.checkBox_Shift.CheckedChanged += new System.EventHandler(this.checkBox_Shift_CheckedChanged);
            // 
            // comboBox_Menu
            // 
            this.comboBox_Menu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Menu.Location = new System.Drawing.Point(150, 284);
            this.comboBox_Menu.Name = "comboBox_Menu";
            this.comboBox_Menu.Size = new System.Drawing.Size(157, 20);
            this.comboBox_Menu.TabIndex = 8;
            // 
            // comboBox_Position
            // 
            this.comboBox_Position.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Position.Location = new System.Drawing.Point(150, 224);
            this.comboBox_Position.Name = "comboBox_Position";
            this.comboBox_Position.Size = new System.Drawing.Size(157, 20);
            this.comboBox_Position.TabIndex = 8;
            // 
            // comboBox_Section
            // 
            this.comboBox_Section.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Section.Location = new System.Drawing.Point(150, 197);
            this.comboBox_Section.Name = "comboBox_Section";
            this.comboBox_Section.Size = new System.Drawing.Size(157, 20);
            this.comboBox_Section.TabIndex = 7;
            this.comboBox_Section.SelectedIndexChanged += new System.EventHandler(this.comboBox_Section_SelectedIndexChanged);
            // 
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.Location = new System.Drawing.Point(24, 228);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new System.Drawing.Size(29, 12);
            this.labelPosition.TabIndex = 56;
            this.labelPosition.Text = "役職";
            // 
            // labelSection
            // 
            this.labelSection.AutoSize = true;
            this.labelSection.Location = new System.Drawing.Point(24, 202);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(29, 12);
            this.labelSection.TabIndex = 55;
            this.labelSection.Text = "部門";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Image = ((System.Drawing.Image)(resources.GetObject("label17.Image")));
            this.label17.Location = new System.Drawing.Point(133, 98);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 16);
            this.label17.TabIndex = 54;
            this.label17.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
            this.label8.Location = new System.Drawing.Point(132, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 16);
            this.label8.TabIndex = 52;
            this.label8.Text = "*";
            // 
            // comboBox_Office
            // 
            this.comboBox_Office.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Office.Location = new System.Drawing.Point(150, 96);
            this.comboBox_Office.Name = "comboBox_Office";
            this.comboBox_Office.Size = new System.Drawing.Size(157, 20);
            this.comboBox_Office.TabIndex = 3;
            // 
            // labelICID
            // 
            this.labelICID.Location = new System.Drawing.Point(25, 22);
            this.labelICID.Name = "labelICID";
            this.labelICID.Size = new System.Drawing.Size(100, 21);
            this.labelICID.TabIndex = 10;
            this.labelICID.Text = "IC ID";
            this.labelICID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(24, 44);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(100, 23);
            this.labelName.TabIndex = 11;
            this.labelName.Text = "名前";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_LoginPassword
            // 
            this.textBox_LoginPassword.Location = new System.Drawing.Point(150, 172);
            this.textBox_LoginPassword.MaxLength = 25;
            this.textBox_LoginPassword.Name = "textBox_LoginPassword";
            this.textBox_LoginPassword.PasswordChar = '*';
            this.textBox_LoginPassword.Size = new System.Drawing.Size(157, 19);
            this.textBox_LoginPassword.TabIndex = 6;
            // 
            // labelLoginPassword
            // 
            this.labelLoginPassword.AutoSize = true;
            this.labelLoginPassword.Location = new System.Drawing.Point(24, 177);
            this.labelLoginPassword.Name = "labelLoginPassword";
            this.labelLoginPassword.Size = new System.Drawing.Size(52, 12);
            this.labelLoginPassword.TabIndex = 17;
            this.labelLoginPassword.Text = "パスワード";
            // 
            // textBox_LoginName
            // 
            this.textBox_LoginName.Location = new System.Drawing.Point(150, 147);
            this.textBox_LoginName.MaxLength = 25;
            this.textBox_LoginName.Name = "textBox_LoginName";
            this.textBox_LoginName.Size = new System.Drawing.Size(157, 19);
            this.textBox_LoginName.TabIndex = 5;
            // 
            // labelLoginUserId
            // 
            this.labelLoginUserId.AutoSize = true;
            this.labelLoginUserId.Location = new System.Drawing.Point(24, 152);
            this.labelLoginUserId.Name = "labelLoginUserId";
            this.labelLoginUserId.Size = new System.Drawing.Size(56, 12);
            this.labelLoginUserId.TabIndex = 16;
            this.labelLoginUserId.Text = "ユーザーID";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(24, 95);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(114, 23);
            this.label32.TabIndex = 14;
            this.label32.Text = "所属事業所";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMailAddress
            // 
            this.labelMailAddress.Location = new System.Drawing.Point(24, 69);
            this.labelMailAddress.Name = "labelMailAddress";
            this.labelMailAddress.Size = new System.Drawing.Size(114, 23);
            this.labelMailAddress.TabIndex = 14;
            this.labelMailAddress.Text = "通知先メールアドレス";
            this.labelMailAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_EmployeeName
            // 
            this.textBox_EmployeeName.Location = new System.Drawing.Point(150, 122);
            this.textBox_EmployeeName.MaxLength = 50;
            this.textBox_EmployeeName.Name = "textBox_EmployeeName";
            this.textBox_EmployeeName.Size = new System.Drawing.Size(157, 19);
            this.textBox_EmployeeName.TabIndex = 4;
            // 
            // textBox_ICID
            // 
            this.textBox_ICID.Location = new System.Drawing.Point(150, 22);
            this.textBox_ICID.MaxLength = 20;
            this.textBox_ICID.Name = "textBox_ICID";
            this.textBox_ICID.ReadOnly = true;
            this.textBox_ICID.Size = new System.Drawing.Size(157, 19);
            this.textBox_ICID.TabIndex = 9;
            this.textBox_ICID.TabStop = false;
            // 
            // labelEmployeeName
            // 
            this.labelEmployeeName.AutoSize = true;
            this.labelEmployeeName.Location = new System.Drawing.Point(24, 128);
            this.labelEmployeeName.Name = "labelEmployeeName";
            this.labelEmployeeName.Size = new System.Drawing.Size(53, 12);
            this.labelEmployeeName.TabIndex = 15;
            this.labelEmployeeName.Text = "社員番号";
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBox_UserName.Location = new System.Drawing.Point(150, 46);
            this.textBox_UserName.MaxLength = 50;
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(157, 19);
            this.textBox_UserName.TabIndex = 1;
            // 
            // textBox_MailAddress
            // 
            this.textBox_MailAddress.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.textBox_MailAddress.Location = new System.Drawing.Point(150, 71);
            this.textBox_MailAddress.MaxLength = 200;
            this.textBox_MailAddress.Name = "textBox_MailAddress";
            this.textBox_MailAddress.Size = new System.Drawing.Size(157, 19);
            this.textBox_MailAddress.TabIndex = 2;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(15, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(274, 23);
            this.label18.TabIndex = 63;
            this.label18.Text = "IC IDを登録する場合はICカードをかざしてください。";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelShift
            // 
            this.labelShift.AutoSize = true;
            this.labelShift.Location = new System.Drawing.Point(373, 316);
            this.labelShift.Name = "labelShift";
            this.labelShift.Size = new System.Drawing.Size(55, 12);
            this.labelShift.TabIndex = 59;
            this.labelShift.Text = "シフト対象";
            this.labelShift.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(274, 23);
            this.label4.TabIndex = 13;
            this.label4.Text = "ICカード、またはIC携帯と社員情報を登録します。";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOffice
            // 
            this.labelOffice.Location = new System.Drawing.Point(24, 151);
            this.labelOffice.Name = "labelOffice";
            this.labelOffice.Size = new System.Drawing.Size(80, 16);
            this.labelOffice.TabIndex = 18;
            this.labelOffice.Text = "所属事業所";
            this.labelOffice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.Cornsilk;
            this.button_Cancel.Location = new System.Drawing.Point(580, 21);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 15;
            this.button_Cancel.Text = "閉じる";
            this.button_Cancel.UseVisualStyleBackColor = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox2);
            this.groupBox5.Controls.Add(this.buttonCopy);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.comboBox_SundayWork);
            this.groupBox5.Controls.Add(this.comboBox_SaturdayWork);
            this.groupBox5.Controls.Add(this.comboBox_FridayWork);
            this.groupBox5.Controls.Add(this.comboBox_ThursdayWork);
            this.groupBox5.Controls.Add(this.comboBox_WednesdayWork);
            this.groupBox5.Controls.Add(this.comboBox_TuesdayWork);
            this.groupBox5.Controls.Add(this.comboBox_MondayWork);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.comboBox_WorkStructure);
            this.groupBox5.Controls.Add(this.labelWorkStructure);
            this.groupBox5.Location = new System.Drawing.Point(368, 56);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(287, 320);
            this.groupBox5.TabIndex = 91;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "勤務体系";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(76, 264);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(77, 16);
            this.checkBox2.TabIndex = 91;
            this.checkBox2.Text = "すべて休日";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(159, 260);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(111, 23);
            this.buttonCopy.TabIndex = 90;
            this.buttonCopy.Text = "基本から一括コピー";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.Button_Copy_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(71, 230);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 12);
            this.label31.TabIndex = 89;
            this.label31.Text = "日曜日";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(71, 204);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 88;
            this.label30.Text = "土曜日";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(71, 178);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 87;
            this.label29.Text = "金曜日";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(71, 152);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 86;
            this.label28.Text = "木曜日";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(71, 126);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 85;
            this.label27.Text = "水曜日";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(71, 100);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 12);
            this.label26.TabIndex = 84;
            this.label26.Text = "火曜日";
            // 
            // comboBox_SundayWork
            // 
            this.comboBox_SundayWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SundayWork.Location = new System.Drawing.Point(114, 227);
            this.comboBox_SundayWork.Name = "comboBox_SundayWork";
            this.comboBox_SundayWork.Size = new System.Drawing.Size(156, 20);
            this.comboBox_SundayWork.TabIndex = 83;
            this.comboBox_SundayWork.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Clipboad);
            // 
            // comboBox_SaturdayWork
            // 
            this.comboBox_SaturdayWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SaturdayWork.Location = new System.Drawing.Point(114, 201);
            this.comboBox_SaturdayWork.Name = "comboBox_SaturdayWork";
            this.comboBox_SaturdayWork.Size = new System.Drawing.Size(156, 20);
            this.comboBox_SaturdayWork.TabIndex = 82;
            this.comboBox_SaturdayWork.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Clipboad);
            // 
            // comboBox_FridayWork
            // 
            this.comboBox_FridayWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FridayWork.Location = new System.Drawing.Point(114, 175);
            this.comboBox_FridayWork.Name = "comboBox_FridayWork";
            this.comboBox_FridayWork.Size = new System.Drawing.Size(156, 20);
            this.comboBox_FridayWork.TabIndex = 81;
            this.comboBox_FridayWork.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Clipboad);
            // 
            // comboBox_ThursdayWork
            // 
            this.comboBox_ThursdayWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ThursdayWork.Location = new System.Drawing.Point(114, 149);
            this.comboBox_ThursdayWork.Name = "comboBox_ThursdayWork";
            this.comboBox_ThursdayWork.Size = new System.Drawing.Size(156, 20);
            this.comboBox_ThursdayWork.TabIndex = 80;
            this.comboBox_ThursdayWork.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Clipboad);
            // 
            // comboBox_WednesdayWork
            // 
            this.comboBox_WednesdayWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WednesdayWork.Location = new System.Drawing.Point(114, 123);
            this.comboBox_WednesdayWork.Name = "comboBox_WednesdayWork";
            this.comboBox_WednesdayWork.Size = new System.Drawing.Size(156, 20);
            this.comboBox_WednesdayWork.TabIndex = 79;
            this.comboBox_WednesdayWork.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Clipboad);
            // 
            // comboBox_TuesdayWork
            // 
            this.comboBox_TuesdayWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TuesdayWork.Location = new System.Drawing.Point(114, 97);
            this.comboBox_TuesdayWork.Name = "comboBox_TuesdayWork";
            this.comboBox_TuesdayWork.Size = new System.Drawing.Size(156, 20);
            this.comboBox_TuesdayWork.TabIndex = 78;
            this.comboBox_TuesdayWork.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Clipboad);
            // 
            // comboBox_MondayWork
            // 
            this.comboBox_MondayWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MondayWork.Location = new System.Drawing.Point(114, 71);
            this.comboBox_MondayWork.Name = "comboBox_MondayWork";
            this.comboBox_MondayWork.Size = new System.Drawing.Size(156, 20);
            this.comboBox_MondayWork.TabIndex = 77;
            this.comboBox_MondayWork.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Clipboad);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(71, 74);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 12);
            this.label25.TabIndex = 76;
            this.label25.Text = "月曜日";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(27, 74);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(29, 12);
            this.label24.TabIndex = 75;
            this.label24.Text = "曜日";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Location = new System.Drawing.Point(92, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 16);
            this.label3.TabIndex = 52;
            this.label3.Text = "*";
            // 
            // comboBox_WorkStructure
            // 
            this.comboBox_WorkStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WorkStructure.Location = new System.Drawing.Point(114, 21);
            this.comboBox_WorkStructure.Name = "comboBox_WorkStructure";
            this.comboBox_WorkStructure.Size = new System.Drawing.Size(156, 20);
            this.comboBox_WorkStructure.TabIndex = 10;
            this.comboBox_WorkStructure.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBox_Clipboad);
            // 
            // labelWorkStructure
            // 
            this.labelWorkStructure.AutoSize = true;
            this.labelWorkStructure.Location = new System.Drawing.Point(27, 25);
            this.labelWorkStructure.Name = "labelWorkStructure";
            this.labelWorkStructure.Size = new System.Drawing.Size(29, 12);
            this.labelWorkStructure.TabIndex = 58;
            this.labelWorkStructure.Text = "基本";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.PapayaWhip;
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.button2_Regist);
            this.tabPage2.Controls.Add(this.button2_Cancel);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(675, 395);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "ICID変更";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(196, 12);
            this.label14.TabIndex = 4;
            this.label14.Text = "既存ユーザーの登録情報を変更します。";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label_oldICID);
            this.groupBox2.Controls.Add(this.label_userName);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.textBox2_ICID);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(362, 61);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(294, 266);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "STEP2";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
            this.label6.Location = new System.Drawing.Point(60, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 16);
            this.label6.TabIndex = 50;
            this.label6.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 12);
            this.label2.TabIndex = 41;
            this.label2.Text = "※ 新たに利用するICカードをかざしてください。";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(27, 116);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(39, 12);
            this.label13.TabIndex = 41;
            this.label13.Text = "旧ICID";
            // 
            // label_oldICID
            // 
            this.label_oldICID.AutoSize = true;
            this.label_oldICID.Location = new System.Drawing.Point(74, 116);
            this.label_oldICID.Name = "label_oldICID";
            this.label_oldICID.Size = new System.Drawing.Size(0, 12);
            this.label_oldICID.TabIndex = 40;
            // 
            // label_userName
            // 
            this.label_userName.AutoSize = true;
            this.label_userName.Location = new System.Drawing.Point(74, 100);
            this.label_userName.Name = "label_userName";
            this.label_userName.Size = new System.Drawing.Size(0, 12);
            this.label_userName.TabIndex = 39;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(27, 100);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 36;
            this.label12.Tag = "";
            this.label12.Text = "名前";
            // 
            // textBox2_ICID
            // 
            this.textBox2_ICID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBox2_ICID.Location = new System.Drawing.Point(76, 163);
            this.textBox2_ICID.Name = "textBox2_ICID";
            this.textBox2_ICID.ReadOnly = true;
            this.textBox2_ICID.Size = new System.Drawing.Size(159, 19);
            this.textBox2_ICID.TabIndex = 27;
            this.textBox2_ICID.TabStop = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(27, 161);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 21);
            this.label10.TabIndex = 19;
            this.label10.Text = "ICID";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Location = new System.Drawing.Point(22, 61);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(313, 266);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "STEP1";
            // 
            // button2_Regist
            // 
            this.button2_Regist.BackColor = System.Drawing.Color.Cornsilk;
            this.button2_Regist.Enabled = false;
            this.button2_Regist.Location = new System.Drawing.Point(479, 21);
            this.button2_Regist.Name = "button2_Regist";
            this.button2_Regist.Size = new System.Drawing.Size(75, 23);
            this.button2_Regist.TabIndex = 34;
            this.button2_Regist.Text = "登録";
            this.button2_Regist.UseVisualStyleBackColor = false;
            // 
            // button2_Cancel
            // 
            this.button2_Cancel.BackColor = System.Drawing.Color.Cornsilk;
            this.button2_Cancel.Location = new System.Drawing.Point(580, 21);
            this.button2_Cancel.Name = "button2_Cancel";
            this.button2_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button2_Cancel.TabIndex = 35;
            this.button2_Cancel.Text = "閉じる";
            this.button2_Cancel.UseVisualStyleBackColor = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(17, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(184, 12);
            this.label15.TabIndex = 9;
            this.label15.Text = "変更元のユーザー情報を検索します。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(212, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "※.ログイン情報から検索することができます。";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label33.Location = new System.Drawing.Point(339, 188);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(25, 16);
            this.label33.TabIndex = 36;
            this.label33.Tag = "";
            this.label33.Text = "⇒";
            // 
            // createErrorProvider
            // 
            this.createErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.createErrorProvider.ContainerControl = this;
            // 
            // updateErrorProvider
            // 
            this.updateErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.updateErrorProvider.ContainerControl = this;
            // 
            // RegistICForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SeaShell;
            this.ClientSize = new System.Drawing.Size(706, 445);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistICForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "IC登録画面";
            this.TopMost = true;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.createErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 新規登録ボタンクリック
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void button_Regist_Click(object sender, EventArgs e)
        {
            // Registers a new employee with the card read on the create tab after checking that
            // the login name is free and that login name and password are either both given or
            // both empty.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            WriteDump(methodName, "登録ボタンが押されました。");

            try
            {
                // The hire date and all seven day patterns go into the log, while the password is
                // replaced by a fixed mask.
                string message = "IC登録を行います。ICID:[{0}],名前:[{1}],通知先メールアドレス:[{2}],所属事務所:[{3}],社員番号:[{4}],ユーザーID:[{5}],パスワード:[{6}],部門:[{7}],役職:[{8}],シフト対象:[{9}],基本勤務体系:[{10}],曜日勤務体系（月曜日）:[{11}],曜日勤務体系（火曜日）:[{12}],曜日勤務体系（水曜日）:[{13}],曜日勤務体系（木曜日）:[{14}],曜日勤務体系（金曜日）:[{15}],曜日勤務体系（土曜日）:[{16}],曜日勤務体系（日曜日）:[{17}],入社年:[{18}],入社月:[{19}],入社日:[{20}],メニュー定義:[{21}],";

                message = String.Format(message, this.textBox_ICID.Text, this.textBox_UserName.Text, this.textBox_MailAddress.Text, this.comboBox_Office.SelectedItem, this.textBox_EmployeeName.Text, this.textBox_LoginName.Text, "********", this.comboBox_Section.SelectedItem, this.comboBox_Position.SelectedItem, this.checkBox_Shift.Text,
                    this.comboBox_WorkStructure.SelectedItem, this.comboBox_MondayWork.SelectedItem, this.comboBox_TuesdayWork.SelectedItem, this.comboBox_WednesdayWork.SelectedItem, this.comboBox_ThursdayWork.SelectedItem, this.comboBox_FridayWork.SelectedItem, this.comboBox_SaturdayWork.SelectedItem, this.comboBox_SundayWork.SelectedItem,
                     this.textBox_Year.Text, this.comboBox_Month.SelectedItem, this.comboBox_Day, this.comboBox_Section.SelectedItem);
                WriteDump(methodName, message);

                // regstFlg and mbhShow are fixed at true. The switch therefore always enters its
                // single case, the message is always shown and the form stays open after
                // registration.
                bool regstFlg = true;
                bool mbhShow = true;
                MessageBoxHandler mbh = new MessageBoxHandler(this);

                switch (regstFlg)
                {
                    case true:
                        WebServiceFactory wsf = new WebServiceFactory();
                        WorkingHoursWebService whs = wsf.getWorkingHoursWebService();
                        // ERROR is the default type, so any exception caught below is shown as an
                        // error unless a branch sets WARNING or INFO first.
                        mbh.MessageType = EnumMessageType.ERROR;

                        try
                        {
                            WriteWebServiceCall(EnumMethodType.WEBSERVICE, "IsRegistLoginName", wsf.ToString(), Helper.GetInstallKey(), this.textBox_LoginName.Text);
                            // Checked before any input is read. An empty login name is also sent
                            // to this check.
                            bool isLoginName = whs.IsRegistLoginName(Helper.GetInstallKey(), this.textBox_LoginName.Text);
                            WriteWebServiceResult(EnumMethodType.WEBSERVICE, "IsRegistLoginName", wsf.ToString(), null, isLoginName);

                            if (isLoginName)
                            {
                                mbh.Message = "指定されたユーザーIDは既に使用されています。\n別のログイン名を指定してください。";
                                mbh.MessageType = EnumMessageType.WARNING;

                                // break leaves the whole switch, skipping registration and going
                                // straight to showing the warning.
                                break;
                            }

                            String locationId = null;
                            if (this.comboBox_Office.SelectedItem != null)
                            {
                                String tmpLocation = (String)this.comboBox_Office.SelectedItem.ToString();
                                // Turns the displayed office name back into its ID through
                                // m_locationMap; with no office selected, locationId stays null.
                                locationId = this.m_locationMap[tmpLocation].ToString();
                            }
                            String loginName = this.textBox_LoginName.Text;
                            String loginPassword = this.textBox_LoginPassword.Text;
                            // Login name and password must be both present or both empty. "abc"
                            // with an empty password gives a warning, while two empty fields
                            // register a person without a login.
                            if (0 < loginName.Length && loginPassword.Length == 0)
                            {
                                mbh.Message = "パスワードを入力してください。";
                                mbh.MessageType = EnumMessageType.WARNING;
                                break;
                            }
                            else if (loginName.Length == 0 && 0 < loginPassword.Length)
                            {
                                mbh.Message = "ユーザーIDを入力してください。";
                                mbh.MessageType = EnumMessageType.WARNING;
                                break;
                            }
                            
                            String section = null;
                            if (this.comboBox_Section.SelectedItem != null)
                            {
                                // The section combo is bound to ID/NAME, so SelectedValue is
                                // section_no as text.
                                section = comboBox_Section.SelectedValue.ToString(); // section_no
                            }

                            String position = null;
                            if (this.comboBox_Position.SelectedItem != null)
                            {
                                // "0" here means the row for people without a position that
                                // GetPosionList appends.
                                position = comboBox_Position.SelectedValue.ToString(); // section_position_rec_no
                            }

                            String menuId = null;
                            if (this.comboBox_Menu.SelectedItem != null)
                            {
                                // "0" means the leading row of the menu list for no specified
                                // menu; an unbound, empty menu combo leaves menuId null.
                                menuId = comboBox_Menu.SelectedValue.ToString();
                            }

                            

                            String workTime = null;
                            if (this.comboBox_WorkStructure.SelectedItem != null)
                            {
                                workTime = comboBox_WorkStructure.SelectedValue.ToString(); // worktime_no
                            }

                            String intakeMonth = null;
                            if (this.comboBox_Month.SelectedItem != null)
                            {
                                // Month "3" becomes "03". The day below is padded the same way, so
                                // "7" becomes "07".
                                intakeMonth = this.comboBox_Month.SelectedItem.ToString().PadLeft(2, '0');
                            }

                            String intakeDay = null;
                            // SelectedValue is null when the day list was never built, for example
                            // when the year text was not a positive number, and then intakeDay
                            // stays null.
                            if (this.comboBox_Day.SelectedValue != null)
                            {
                                intakeDay = this.comboBox_Day.SelectedValue.ToString().PadLeft(2, '0');
                            }

                            bool shiftObject = this.checkBox_Shift.Checked;

                            List<string> workWeek = new List<string>();
                            // Seven entries in Monday to Sunday order, with "0" for a holiday. If
                            // the work-pattern master did not load, these combos are unbound,
                            // ToString on a null value throws, and the general catch shows the
                            // failure message.
                            workWeek.Add(comboBox_MondayWork.SelectedValue.ToString());
                            workWeek.Add(comboBox_TuesdayWork.SelectedValue.ToString());
                            workWeek.Add(comboBox_WednesdayWork.SelectedValue.ToString());
                            workWeek.Add(comboBox_ThursdayWork.SelectedValue.ToString());
                            workWeek.Add(comboBox_FridayWork.SelectedValue.ToString());
                            workWeek.Add(comboBox_SaturdayWork.SelectedValue.ToString());
                            workWeek.Add(comboBox_SundayWork.SelectedValue.ToString());

                            WriteWebServiceCall(EnumMethodType.WEBSERVICE, "RegistPerson_V62", wsf.ToString(),
                                Helper.GetInstallKey(), this.textBox_ICID.Text, m_cardReader.GetIcCardType(), this.textBox_UserName.Text,
                                this.textBox_EmployeeName.Text, this.textBox_MailAddress.Text,
                                loginName, "********", locationId, section, position, workTime,
                                workWeek.ToArray(), shiftObject, textBox_Year.Text, intakeMonth, intakeDay);
                            // The real password is sent here, while the log call above only
                            // records the mask. The menu ID is the last argument.
                            whs.RegistPerson_V80(Helper.GetInstallKey(), this.textBox_ICID.Text, m_cardReader.GetIcCardType(), this.textBox_UserName.Text,
                                this.textBox_EmployeeName.Text, this.textBox_MailAddress.Text,
                                loginName, loginPassword, locationId, section, position, workTime, 
                                workWeek.ToArray(), shiftObject, textBox_Year.Text, intakeMonth, intakeDay, menuId);
                            WriteWebServiceResult(EnumMethodType.WEBSERVICE, "RegistPerson", wsf.ToString(), null, null);

                            mbh.Message = "IC登録が完了しました";
                            mbh.MessageType = EnumMessageType.INFO;
                        }
                        catch (SoapException soapException)
                        {
                            ExceptionLogInfoDto exceptionDto1 = new ExceptionLogInfoDto(soapException);
                            WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto1);

                            // SOAP faults are shown with text from Helper.GetDisplayMessage; every
                            // other exception gets a fixed failure message.
                            mbh.Message = Helper.GetDisplayMessage(soapException);
                        }
                        catch (Exception ex)
                        {
                            ExceptionLogInfoDto exceptionDto1 = new ExceptionLogInfoDto(ex);
                            WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto1);

                            mbh.Message = "IC登録に失敗しました";
                        }

                        break;
                }

                // Every outcome, warning, error or success, is shown, and then its text is logged.
                if (mbhShow)
                {
                    mbh.Show();
                }

                if (!regstFlg)
                {
                    DoClose();
                }

                message = "IC登録処理の結果メッセージ：[{0}]";
                WriteDump(methodName, String.Format(message, mbh.Message));
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// 終了ボタンクリック
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Delegates to DoClose. This handler also serves the change tab's close button and the
            // form's Closed event.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            WriteDump(methodName, "キャンセルボタンが押されました。");

            try
            {
                // 閉じる。
                DoClose();
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// 更新ボタンクリック
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void button2_Regist_Click(object sender, EventArgs e)
        {
            // Moves the user found in STEP1 onto the card read in STEP2, then closes the form on
            // success.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            WriteDump(methodName, "更新ボタンが押されました。");
            string message = "登録IC情報を更新します。旧ICID:[{0}],新ICID:[{1}]";
            // Reads userMst.IcId before the try block, so it relies on a user having been found,
            // which the button's enabled state normally ensures.
            message = String.Format(message, userMst.IcId, this.textBox2_ICID.Text);
            WriteDump(methodName, message);

            WebServiceFactory wsf = new WebServiceFactory();
            try
            {
                MessageBoxHandler mbh = new MessageBoxHandler(this);
                // Without a new card read the web service is not called and only a warning is
                // shown.
                if (String.IsNullOrEmpty(this.textBox2_ICID.Text))
                {
                    mbh.Message = "新たに利用するICカードをかざしてください。";
                    mbh.MessageType = EnumMessageType.WARNING;
                }
                else
                {
                    mbh.MessageType = EnumMessageType.ERROR;

                    try
                    {
                        String locationId = null;
                        if (this.comboBox_Office.SelectedItem != null)
                        {
                            locationId = this.m_locationMap[this.comboBox_Office.SelectedItem.ToString()].ToString();
                        }

                        WorkingHoursWebService whs = wsf.getWorkingHoursWebService();
                        WriteWebServiceCall(EnumMethodType.WEBSERVICE, "UpdatePerson", wsf.ToString(), Helper.GetInstallKey(), m_cardReader.GetIcCardType(), userMst.IcId, userMst.IcCardType.ToString());
                        // Sends the new ID with the reader's card type, plus the old ID and old
                        // card type taken from userMst, so the server can find the existing
                        // record.
                        whs.UpdatePerson(Helper.GetInstallKey(), this.textBox2_ICID.Text, m_cardReader.GetIcCardType(), userMst.IcId, userMst.IcCardType.ToString());
                        WriteWebServiceResult(EnumMethodType.WEBSERVICE, "UpdatePerson", wsf.ToString(), null, null);

                        mbh.MessageType = EnumMessageType.INFO;
                        mbh.Message = "登録IC情報の更新が完了しました。";
                    }
                    catch (SoapException soapException)
                    {
                        ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(soapException);
                        WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                        mbh.Message = Helper.GetDisplayMessage(soapException);
                    }
                    catch (Exception ex)
                    {
                        ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                        WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                        mbh.Message = "登録IC情報の更新に失敗しました";
                    }
                }

                mbh.Show();

                message = "登録IC情報の更新処理の結果メッセージ：[{0}]";
                WriteDump(methodName, String.Format(message, mbh.Message));

                // Only a successful update closes the form. Warnings and errors leave it open so
                // another card can be read and the update retried.
                if (mbh.MessageType == EnumMessageType.INFO)
                {
                    DoClose();
                }
            }
            catch (Exception ex)
            {
                ExceptionLogInfoDto exceptionDto = new ExceptionLogInfoDto(ex);
                WriteExceptionInfo(EnumMethodType.PRIVATE, methodName, null, exceptionDto);

                throw ex;
            }

            WriteFuncFinish(EnumMethodType.PRIVATE, methodName);
        }

        /// <summary>
        /// 部門変更時イベント処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void comboBox_Section_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Logs the new section and then refreshes the position list from the cache; no web
            // call is made here.
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);

            WriteDump(methodName, "「部門」が変更されました。");
            string message = "部門に紐付く役職を取得します。部門：[{0}]]";
            message = String.Format(message, this.comboBox_Section.SelectedItem);
            WriteDump(methodName, message);

            SetSectionPositionData();
        }

        private void SetSectionPositionData()
        {
            // SelectedIndex is -1 when no sections were loaded, which also covers a dPosition that
            // is still null.
            if (this.comboBox_Section.SelectedIndex != -1)
            {
                string key = comboBox_Section.SelectedValue.ToString();

                int section;

                // The TryParse guard skips values that are not numbers, such as a SelectedValue
                // read before ValueMember was set.
                if (!string.IsNullOrEmpty(key) && int.TryParse(key, out section))
                {
                    // Every bound section got an entry in the same loop that built the section
                    // table. A section numbered 5 shows the table stored under key 5, ending with
                    // its "0" row.
                    DataTable dt = dPosition[section];

                    this.comboBox_Position.DataSource = dt;
                    this.comboBox_Position.DisplayMember = "NAME";
                    this.comboBox_Position.ValueMember = "ID";
                }
            }
        }

        /// <summary>
        /// The designer hides this check box. When it is checked, the basic work-pattern combo is
        /// disabled.
        /// </summary>
        private void checkBox_Shift_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Shift.Checked)
            {
                this.comboBox_WorkStructure.Enabled = false;
            }
            else
            {
                this.comboBox_WorkStructure.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the day list for the chosen year and month, keeping the earlier day when there
        /// was one and otherwise using today's day.
        /// </summary>
        private void SetJoinCompanyDay()
        {
            int year;

            // Runs only for a positive numeric year. Empty, zero or non-numeric text leaves the day
            // list as it is.
            if (!string.IsNullOrEmpty(this.textBox_Year.Text) && int.TryParse(this.textBox_Year.Text, out year) && year > 0)
            {
                DataTable dt = new DataTable();

                dt.Columns.Add("ID", typeof(string));
                dt.Columns.Add("NAME", typeof(string));

                // 年月分の取得
                var month = Convert.ToInt32(this.comboBox_Month.SelectedItem);
                // For month 2 of a leap year this gives 29 rows and for month 4 it gives 30, each
                // with matching ID and NAME text.
                int days = DateTime.DaysInMonth(year, month);
                for (var i = 1; i <= days; i++)
                {
                    DataRow newRow = dt.NewRow();
                    newRow["ID"] = i.ToString();
                    newRow["NAME"] = i.ToString();
                    dt.Rows.Add(newRow);
                }

                dt.AcceptChanges();

                // 入社日を現在の日付に設定するか
                int day = 0;
                // Reads the earlier day before rebinding replaces the list. With no earlier
                // selection, day stays 0 and today's day is used instead.
                int.TryParse((string)this.comboBox_Day.SelectedValue, out day);

                this.comboBox_Day.DataSource = dt;
                this.comboBox_Day.DisplayMember = "NAME";
                this.comboBox_Day.ValueMember = "ID";
                this.comboBox_Day.SelectedValue = (day!= 0) ? day : DateTime.Now.Day;
            }
        }

        /// <summary>
        /// 入社月の選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Month_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A month change rebuilds the day list so it matches that month's length.
            SetJoinCompanyDay();
        }

        /// <summary>
        /// 年イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Year_Leave(object sender, EventArgs e)
        {
            // The year is applied only when focus leaves the box, not on every keystroke.
            SetJoinCompanyDay();
        }

        /// <summary>
        /// Shared KeyDown handler for the basic combo and the seven day combos. It acts on the
        /// combo that has focus rather than on sender.
        /// </summary>
        private void ComboBox_Clipboad(object sender, KeyEventArgs e)
        {
            if (this.comboBox_WorkStructure.Focused)
            {
                // While the stored value is 0, both Ctrl+C and Ctrl+V are ignored on the basic
                // combo, whose list has no "0" holiday row.
                if (m_SelectedValue == 0)
                    return;

                ComboBox_Clipboad_Setting(sender, e, this.comboBox_WorkStructure);
            }
            else if(this.comboBox_MondayWork.Focused)
            {
                ComboBox_Clipboad_Setting(sender, e, this.comboBox_MondayWork);
            }
            else if (this.comboBox_TuesdayWork.Focused)
            {
                ComboBox_Clipboad_Setting(sender, e, this.comboBox_TuesdayWork);
            }
            else if (this.comboBox_WednesdayWork.Focused)
            {
                ComboBox_Clipboad_Setting(sender, e, this.comboBox_WednesdayWork);
            }
            else if (this.comboBox_ThursdayWork.Focused)
            {
                ComboBox_Clipboad_Setting(sender, e, this.comboBox_ThursdayWork);
            }
            else if (this.comboBox_FridayWork.Focused)
            {
                ComboBox_Clipboad_Setting(sender, e, this.comboBox_FridayWork);
            }
            else if (this.comboBox_SaturdayWork.Focused)
            {
                ComboBox_Clipboad_Setting(sender, e, this.comboBox_SaturdayWork);
            }
            else if (this.comboBox_SundayWork.Focused)
            {
                ComboBox_Clipboad_Setting(sender, e, this.comboBox_SundayWork);
            }
        }

        private void ComboBox_Clipboad_Setting(object sender, KeyEventArgs e, ComboBox obj)
        {
            // Ctrl+C stores the focused combo's value as an int, so ID "3" is kept as 3; Ctrl+V
            // assigns that stored int back to the focused combo.
            if (e.KeyCode == Keys.C && e.Control)
            {
                m_SelectedValue = Convert.ToInt32(obj.SelectedValue);
            }
            else if (e.KeyCode == Keys.V && e.Control)
            {
                obj.SelectedValue = m_SelectedValue;
            }
        }

        /// <summary>
        /// With "all holidays" ticked, every day is set to the holiday value 0; otherwise all seven
        /// days, Saturday and Sunday included, take the basic pattern's value.
        /// </summary>
        private void Button_Copy_Click(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                this.comboBox_MondayWork.SelectedValue = 0;
                this.comboBox_TuesdayWork.SelectedValue = 0;
                this.comboBox_WednesdayWork.SelectedValue = 0;
                this.comboBox_ThursdayWork.SelectedValue = 0;
                this.comboBox_FridayWork.SelectedValue = 0;
                this.comboBox_SaturdayWork.SelectedValue = 0;
                this.comboBox_SundayWork.SelectedValue = 0;
            }
            else
            {
                this.comboBox_MondayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;
                this.comboBox_TuesdayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;
                this.comboBox_WednesdayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;
                this.comboBox_ThursdayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;
                this.comboBox_FridayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;
                this.comboBox_SaturdayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;
                this.comboBox_SundayWork.SelectedValue = this.comboBox_WorkStructure.SelectedValue;
            }
        }
        
    }
}
