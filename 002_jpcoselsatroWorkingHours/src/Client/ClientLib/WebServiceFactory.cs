/*
 * Builds a working-hours web service client pointed at a resolved URL and, if enabled, routed
 * through a proxy. The constructor fixes the target URL once, by priority: a non-empty value from
 * Helper.GetReferenceURL, then serverUrl plus the service path, then a custom server URL from
 * Helper, and finally the localhost default set by the field initializer.
 * getWorkingHoursWebService then builds a fresh client on each call, applying that URL and the
 * proxy settings read from the Config singleton. Every method brackets its work with entry and
 * finish logging from the base class, and logs then rethrows any exception.
 */
using System;
using System.Net;
using System.Web.Services;
using System.Reflection;
using log4net;
using System.Text;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    ///----------------------------------------------------------------------------
    /// <summary>
    ///   WebServiceFactoryクラス
    /// </summary>
    ///----------------------------------------------------------------------------
    public class WebServiceFactory : WorkingHoursLogicBase
    {
        /// <summary>
        /// One logger per class, named after the declaring type; WorkingLogger wraps it for the
        /// base-class logging calls.
        /// </summary>
        private readonly static ILog logger = LogManager.GetLogger(
                            MethodBase.GetCurrentMethod().DeclaringType);

        // 参照先構成ファイルキー
        private static readonly String REFERENCE_URL_DOMAIN = "http://localhost/";
        /// <summary>
        /// Relative path appended to a server root; all URL building in this class ends with it.
        /// </summary>
        private static readonly String REFERENCE_URL_SERVICE_NAME = "WorkingHoursWebService/WorkingHoursWebService.asmx?wsdl";

        ///----------------------------------------------------------------------------
        /// <summary>
        ///   コンストラクタ
        /// </summary>
        ///----------------------------------------------------------------------------
        public WebServiceFactory()
            : this((String)null)
        {
            // This body runs after the chained constructor has already resolved the URL, so its
            // entry log appears after that constructor's finish log.
            String method = MethodBase.GetCurrentMethod().Name;

            WriteFuncEntry(EnumMethodType.M, method);

            // 処理なし

            WriteFuncFinish(EnumMethodType.M, method);
        }

        /// <summary>
        /// Default target, kept only when neither Helper nor serverUrl supplies a non-empty value;
        /// field initializers run before any constructor body.
        /// </summary>
        private String referenceUrl = REFERENCE_URL_DOMAIN + REFERENCE_URL_SERVICE_NAME;

        ///----------------------------------------------------------------------------
        /// <summary>
        ///   コンストラクタ
        /// </summary>
        /// <param name="serverUrl">サーバURL</param>
        ///----------------------------------------------------------------------------
        public WebServiceFactory(String serverUrl)
        {
            String method = MethodBase.GetCurrentMethod().Name;

            WriteFuncEntry(EnumMethodType.M, method, serverUrl);

            try
            {
                // ReferenceURL取得
                String referenceURL = Helper.GetReferenceURL();

                // WEBサービス基本クエリ登録
                if (!String.IsNullOrEmpty(referenceURL))
                {
                    // ReferenceURLが存在する場合
                    referenceUrl = referenceURL;
                }
                else
                {
                    // ReferenceURLが存在しない場合
                    if (serverUrl != null)
                    {
                        referenceUrl = serverUrl + REFERENCE_URL_SERVICE_NAME;
                    }
                    else
                    {
                        // Reached only when Helper gives no reference URL and no serverUrl was
                        // passed; an empty result leaves the localhost default in place.
                        String custumServerURL = GetCustumServerURL();
                        if (!String.IsNullOrEmpty(custumServerURL))
                        {
                            referenceUrl = custumServerURL;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.M, method, null, exDto);

                throw e;
            }

            WriteFuncFinish(EnumMethodType.M, method);
        }

        ///----------------------------------------------------------------------------
        /// <summary>
        ///   カスタムサーバURL取得
        /// </summary>
        /// <returns>カスタムサーバURL</returns>
        ///----------------------------------------------------------------------------
        private String GetCustumServerURL()
        {
            String method = MethodBase.GetCurrentMethod().Name;

            WriteFuncEntry(EnumMethodType.M, method);

            // ローカル情報よりサーバURLを取得
            String customUrl = Helper.GetCustomServerUrl();

            // A null or empty custom URL is returned unchanged, which makes the caller keep its
            // default.
            try
            {
                if (!String.IsNullOrEmpty(customUrl))
                {
                    if (!customUrl.EndsWith("/"))
                    {
                        customUrl += "/";
                    }

                    customUrl += REFERENCE_URL_SERVICE_NAME;
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.M, method, null, exDto);

                throw e;
            }

            WriteFuncFinish(EnumMethodType.M, method, null, customUrl);

            return customUrl;
        }

        ///----------------------------------------------------------------------------
        /// <summary>
        ///   勤怠WEBサービスオブジェクト取得
        /// </summary>
        /// <returns>勤怠WEBサービスオブジェクト</returns>
        ///----------------------------------------------------------------------------
        public WorkingHoursWebService getWorkingHoursWebService()
        {
            String method = MethodBase.GetCurrentMethod().Name;

            WriteFuncEntry(EnumMethodType.M, method);

            // A new client is created on every call, so changes to Config take effect on the next
            // call and are not shared with earlier clients.
            WorkingHoursWebService service = new WorkingHoursWebService();

            try
            {
                // 接続先URLが存在する場合は設定
                if (!String.IsNullOrEmpty(referenceUrl))
                {
                    service.Url = referenceUrl;
                }

                // Proxy settings are read at call time rather than in the constructor, unlike the
                // URL.
                Config config = Config.Instance();

                // プロキシを利用するかのチェック
                if (config.ProxyUse)
                {
                    String proxyUrl = CreateProxyUrl(config);

                    // The second argument is bypassOnLocal = false, so local addresses also go
                    // through the proxy.
                    WebProxy webProxy = new WebProxy(proxyUrl, false);

                    // ユーザIDが設定されている場合
                    if (!String.IsNullOrEmpty(config.ProxyUser))
                    {
                        // Credentials are attached only when a user name is set; the password is
                        // passed as stored, even if empty.
                        webProxy.Credentials = new NetworkCredential(
                            config.ProxyUser,
                            config.ProxyPassword);
                    }

                    service.Proxy = webProxy;
                }
                else
                {
                    service.Proxy = null;
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.M, method, null, exDto);

                throw e;
            }

            WriteFuncFinish(EnumMethodType.M, method, null, service);

            return service;
        }

        ///----------------------------------------------------------------------------
        /// <summary>
        ///   プロキシURL作成
        /// </summary>
        /// <param name="config">コンフィグ情報</param>
        /// <returns>プロキシURL</returns>
        ///----------------------------------------------------------------------------
        private String CreateProxyUrl(Config config)
        {
            String method = MethodBase.GetCurrentMethod().Name;

            WriteFuncEntry(EnumMethodType.M, method);

            String proxyUrl = null;

            try
            {
                // プロキシURL作成
                proxyUrl = "http://" + config.ProxyAddress;

                // ポートが指定されている場合
                if (!String.IsNullOrEmpty(config.ProxyPort))
                {
                    proxyUrl = proxyUrl + ":" + config.ProxyPort;
                }
            }
            catch (Exception e)
            {
                ExceptionLogInfoDto exDto = new ExceptionLogInfoDto(e);
                WriteExceptionInfo(EnumMethodType.M, method, null, exDto);

                throw e;
            }

            WriteFuncFinish(EnumMethodType.M, method, null, proxyUrl);

            return proxyUrl;
        }

        ///--------------------------------------------------------------
        /// <summary>
        ///   フィールド情報を文字列表記で返します。
        /// </summary>
        /// <returns>文字列表記</returns>
        ///--------------------------------------------------------------
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(String.Format("接続先URL=[{0}]", referenceUrl));
            sb.Append("|");

            Config config = Config.Instance();

            sb.Append(String.Format("プロキシ利用=[{0}]", config.ProxyUse));

            if (config.ProxyUse)
            {
                sb.Append("|");
                // Calling CreateProxyUrl here also writes its entry and finish log lines each time
                // ToString runs.
                sb.Append(String.Format("プロキシURL=[{0}]", CreateProxyUrl(config)));
                sb.Append("|");
                sb.Append(String.Format("プロキシUSER=[{0}]", config.ProxyUser));
                sb.Append("|");
                // The password is never printed; a non-empty one shows as "****" and an empty or
                // null one shows as blank.
                sb.Append(String.Format("プロキシPW=[{0}]", String.IsNullOrEmpty(config.ProxyPassword) ? "" : "****"));
            }

            return sb.ToString();
        }

        protected override WorkingBaseLogger WorkingLogger
        {
            get
            {
                // A new wrapper is built on each access, all sharing the one static logger.
                return new WorkingClientLogger(logger);
            }
        }

        protected override String ClassName
        {
            get
            {
                // Uses the runtime type, so a subclass reports its own name in the logs.
                return this.GetType().Name;
            }
        }
    }
}
