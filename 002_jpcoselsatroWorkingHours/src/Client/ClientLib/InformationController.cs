/*
 * Polls a web service for the notice information tied to this installation's key and passes new
 * notice text to the form. Run blocks its caller indefinitely, checking once every 60 seconds and
 * calling InformationArrived only on the first non-null result or when a result's update time
 * differs from the last one seen. A failed check is logged and the loop continues.
 */
using FelicaLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using log4net;
using System;
using System.Reflection;
using System.Threading;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    public class InformationController : WorkingHoursLogicBase
    {

        // Logインスタンス
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // ロガー
        protected override WorkingBaseLogger WorkingLogger
        {
            get
            {
                return new WorkingClientLogger(logger);
            }
        }

        protected override string ClassName
        {
            get
            {
                return this.GetType().Name;
            }
        }

        IForm form;
        /// <summary>
        /// The form receives each notification on whatever thread runs Run.
        /// </summary>
        public InformationController(IForm form)
        {
            this.form = form;
        }

        public void Run()
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.INIT, strMethodName);

            try
            {

                // WebService生成
                WorkingHoursWebService inf = new WebServiceFactory().getWorkingHoursWebService();
                string strInstallKey = Helper.GetInstallKey();

                // Null until the first non-null result arrives, so that first result is always
                // shown.
                InformationMst oldInformationMst = null;

                // 検索
                while (true)
                {
                    try
                    {
                        // お知らせ情報を取得する。
                        InformationMst newInformationMst = inf.GetInformation(strInstallKey);
                        if (newInformationMst != null)
                        {
                            if (oldInformationMst == null || oldInformationMst.UpdateDateTime.CompareTo(newInformationMst.UpdateDateTime) != 0)
                            {
                                // 最後取得したお知らせ情報の更新日付がなかったか、違ってたらお知らせ情報を通知する。
                                form.InformationArrived(newInformationMst.Information);
                            }

                            // A null result skips this step and keeps the previous value, so a
                            // later result with an unchanged update time is not shown again.
                            oldInformationMst = newInformationMst;
                        }
                    }
                    catch (Exception exp)
                    {

                        // Errors from one poll are logged and swallowed here, so the loop still
                        // sleeps and tries again.
                        ExceptionLogInfoDto logInfoDto = new ExceptionLogInfoDto(exp);
                        WriteExceptionInfo(EnumMethodType.INIT, strMethodName, null, logInfoDto);
                    }

                    // 60秒毎にチェック
                    Thread.Sleep(60000);
                }
            }
            catch (Exception e)
            {
                // Reached by failures outside the inner try, such as building the web service or
                // reading the install key; these are logged, then rethrown.
                ExceptionLogInfoDto logInfoDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.INIT, strMethodName, null, logInfoDto);

                throw e;
            }
        }
    }
}
