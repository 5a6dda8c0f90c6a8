/*
 * Asks the attendance server, using the stored install key, for this client's record and returns
 * its name, or the name in the given config when the server returns no record.
 */
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.Client.ClientLib.WebService;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// 画面共通の処理
    /// </summary>
    public static class WorkingHoursFormUtil
    {
        /// <summary>
        /// 勤怠サーバーから契約先の名称を取得する（サーバーが名称を返さない場合は設定の名称）。
        /// </summary>
        /// <exception cref="System.Net.WebException">サーバーに接続できない</exception>
        public static string GetClientName(Config conf)
        {
            ClientMst client = new WebServiceFactory().getWorkingHoursWebService().GetClientMst(Helper.GetInstallKey());
            return client != null ? client.ClientName : conf.ClientName;
        }
    }
}
