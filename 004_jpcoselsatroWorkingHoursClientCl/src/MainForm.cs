/*
 * Program entry point. It lets only one instance run, initializes the shared settings, then
 * repeatedly opens either the administration screen or the tablet screen as a modal dialog. The
 * shared value Helper.ProgFlg chooses the next screen and ends the loop when it equals 1. If no
 * install key or terminal ID is configured, the administration screen is always chosen. Failures
 * while showing a screen are logged, and they set the flag that ends the loop.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using log4net;

using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.view.workinghours;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// Main処理を行うクラス
    /// </summary>
    public class MainForm : WorkingHoursFormBase
    {
        /// <summary>
        /// Title given to the administration screen. The client name may be appended to it.
        /// </summary>
        public static readonly String DEFAULT_WINDOW_TITLE = "IC勤怠（管理）";

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Class name written into every log entry from this class.
        /// </summary>
        private static readonly String CLASS_NAME = "MainForm.Main";
        private static readonly String ERR_APP_DUPLICATION = "多重起動はできません。";
        private static String ERR_APP_DIRECTORY = "設定用のディレクトリまたはファイルに問題があるため、処理を続行することができませんでした。";

        public static int DispMode = 0;

        /// <summary>
        /// エントリーポイント
        /// </summary>
        [STAThread]
        private static void Main()
        {
            String methodName = MethodBase.GetCurrentMethod().Name;
            //mutex -多重起動を防ぐためのオブジェクト
            ProcessMutex mutex = new ProcessMutex(Application.ProductName);
            WorkingClientLogger logger = new WorkingClientLogger(MainForm.logger);
            logger.WriteFuncEntry(CLASS_NAME, EnumMethodType.EventType, methodName);

            // A zero timeout makes this a non-blocking check: a second instance gets false
            // immediately, shows a message and exits.
            if (mutex.WaitOne(0, false) == true)
            {
                logger.WriteDump(CLASS_NAME, EnumMethodType.EventType, methodName, "********** Application Start!");

                // General initialization runs first, then the validation rules are loaded, then
                // the configuration is checked at startup.
                WorkingHoursInitializer.Init();

                // バリデーション定義ファイルを読み込む
                Validator.Init("validation-rule.xml");

                Config cfg = Config.Instance();

                cfg.StartUpValidate();

                // Zero means no screen has been chosen yet, so the first pass opens the tablet
                // screen when the terminal is fully configured.
                Helper.ProgFlg = 0;

                // Each pass shows one modal screen and then reads the flag again, so the flag is
                // expected to change while a screen is open.
                while (true)
                {
                    if (Helper.ProgFlg == 1)
                    {
                        break;
                    }

                    //重量版の対応(管理者モードを起動させる)
                    if (String.IsNullOrEmpty(Helper.GetInstallKey()) || cfg.TerminalId == null || cfg.TerminalId == "")
                    {
                        MainForm.AdminStart();
                    }
                    else
                    {
                        // Values 0 and 3 open the tablet screen. Value 2 and any other unknown
                        // value open the administration screen.
                        if(Helper.ProgFlg == 0)
                        {
                            MainForm.ClientStart(cfg.ScreenMaximum);
                        }
                        else if (Helper.ProgFlg == 2)
                        {
                            MainForm.AdminStart();
                        }
                        else if (Helper.ProgFlg == 3)
                        {
                            MainForm.ClientStart(cfg.ScreenMaximum);
                        }
                        else
                        {
                            MainForm.AdminStart();
                        }
                    }
                }

                logger.WriteDump(CLASS_NAME, EnumMethodType.EventType, methodName, "********** Application End!");
            }
            else
            {
                MessageBox.Show(MainForm.ERR_APP_DUPLICATION);
                logger.WriteDump(CLASS_NAME, EnumMethodType.EventType, methodName, MainForm.ERR_APP_DUPLICATION);
            }
            // KeepAlive keeps the mutex from being garbage collected, and so released, while the
            // loop is still running.
            GC.KeepAlive(mutex);
            mutex.Close();
            Application.Exit();
            logger.WriteFuncFinish(CLASS_NAME, EnumMethodType.EventType, methodName);
        }

        /// <summary>
        /// 画面の表示形式の修正を行うメソッド
        /// </summary>
        public static void SetWindowTitle(Form form)
        {
            String methodName = MethodBase.GetCurrentMethod().Name;
            WorkingClientLogger logger = new WorkingClientLogger(MainForm.logger);
            logger.WriteFuncEntry(CLASS_NAME, EnumMethodType.EventType, methodName);

            //管理モードの場合はタイトルの後ろにクライアント名称を付加する
            if (form is AdminForm)
            {
                form.Text = DEFAULT_WINDOW_TITLE;
                // The client name is looked up only when an install key exists. For other form
                // types the title is left unchanged.
                if (!String.IsNullOrEmpty(Helper.GetInstallKey()))
                {
                //クライアント名称の取得
                try{
                    // Only a WebException is handled here. The title then stays as the default,
                    // and any other error passes up to the caller's catch block.
                    form.Text = form.Text + 
                        "[" + WorkingHoursFormUtil.GetClientName(Config.Instance()) + "]";
                }catch(System.Net.WebException e){
                    ExceptionLogInfoDto logInfo = new ExceptionLogInfoDto(e);
                    logger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.EventType, methodName, null, logInfo);
                    }
                }
            }
            logger.WriteFuncFinish(CLASS_NAME, EnumMethodType.EventType, methodName);
        }

        /// <summary>
        /// 管理者画面起動処理
        /// </summary>
        public static void AdminStart()
        {
            String methodName = MethodBase.GetCurrentMethod().Name;
            WorkingClientLogger logger = new WorkingClientLogger(MainForm.logger);
            logger.WriteFuncEntry(CLASS_NAME, EnumMethodType.EventType, methodName);
            Form form = null;
            form = new AdminForm();

            try
            {
                SetWindowTitle(form);
                // ShowDialog blocks until the screen closes. Any value it leaves in Helper.ProgFlg
                // decides what the loop in Main does next.
                DialogResult result = form.ShowDialog();

            }
            catch (Exception e)
            {
                ExceptionLogInfoDto log = new ExceptionLogInfoDto(e);
                log.ExtraMessage = ERR_APP_DIRECTORY;
                logger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.EventType, methodName, null, log);
                // As in ClientStart, a failure of the admin screen sets the flag to end the loop,
                // so the admin screen is not reopened.
                MessageBox.Show(MainForm.ERR_APP_DIRECTORY);
                Helper.ProgFlg = 1;
            }
            if (form != null)
            {
                // The form is disposed on every path, including after a failure, before the loop
                // opens the next screen.
                form.Dispose();
                form.Close();
            }
            logger.WriteFuncFinish(CLASS_NAME, EnumMethodType.EventType, methodName);

        }

        //**********タブレット画面の起動*************

        public static void ClientStart(Boolean bScreenMaximum)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WorkingClientLogger logger = new WorkingClientLogger(MainForm.logger);
            logger.WriteFuncEntry(CLASS_NAME, EnumMethodType.EventType, methodName);
            Form form = null;
            form = new SkinTablet(bScreenMaximum);

            try
            {
                SetWindowTitle(form);
                DialogResult result = form.ShowDialog();
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto log = new ExceptionLogInfoDto(e);
                log.ExtraMessage = ERR_APP_DIRECTORY;
                logger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.EventType, methodName, null, log);
                // Unlike AdminStart, a failure here ends the loop without showing a message box.
                Helper.ProgFlg = 1;
            }
            if (form != null)
            {
                form.Dispose();
                form.Close();
            }
            logger.WriteFuncFinish(CLASS_NAME, EnumMethodType.EventType, methodName);
        }
    }
}
