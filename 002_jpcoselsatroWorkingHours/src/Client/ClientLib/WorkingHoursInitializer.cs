using log4net;
using log4net.Config;
using System.IO;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// プログラム起動時の初期化
    /// </summary>
    public static class WorkingHoursInitializer
    {
        /// <summary>
        /// プログラムの構成ファイルから log4net を構成する（ログは RootDir 配下）。
        /// </summary>
        public static void Init()
        {
            GlobalContext.Properties["RootDir"] = Config.RootDir;
            Directory.CreateDirectory(Config.RootDir);
            XmlConfigurator.Configure();
        }
    }
}
