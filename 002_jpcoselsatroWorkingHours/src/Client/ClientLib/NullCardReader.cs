using jp.co.selsatro.WorkingHours.CommonLib.Common;
using log4net;
using System.Reflection;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// 空を返すカードリーダーの実装クラスです。
    /// </summary>
    public class NullCardReader : AbstractCardReader
    {
        //==============================
        // クラス変数
        //==============================
        /// <summary>
        /// クラス名を表すLoggerです。
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// カードタイプ。
        /// </summary>
        private static readonly string m_CardType = "999";

        /// <summary>
        /// WorkingBaseLoggerを取得します。
        /// </summary>
        protected override WorkingBaseLogger WorkingLogger
        {
            // A new logger wrapper is built on each access around the single shared log4net
            // logger.
            get { return new WorkingClientLogger(logger); }
        }

        /// <summary>
        /// クラス名を取得します。
        /// </summary>
        protected override string ClassName
        {
            // Uses the runtime type, so a subclass logs under its own name.
            get { return GetType().Name; }
        }

        //==============================
        // コンストラクタ
        //==============================
        /// <summary>
        /// ファクトリをインスタンス化する時に呼ばれるデフォルトコンストラクタです。
        /// </summary>
        public NullCardReader()
        {
            // Starts with no card ID, so nothing read by a real device is carried over;
            // IsValidIcId reports false either way.
            IcId = null;
        }
        //==============================
        // パブリックメソッド
        //==============================
        /// <summary>
        /// 空を返します。
        /// </summary>
        /// <param name="waitMilliSecond"></param>
        /// <param name="pollIntervalMinutes"></param>
        /// <returns></returns>
        public override string ReadNext(int waitMilliSecond, int pollIntervalMinutes)
        {
            // ログ出力I/F メソッド開始
            var methodName = MethodBase.GetCurrentMethod().Name;
            // The entry is logged even though nothing is read, so the log still shows each poll
            // and the arguments it came with. A null return means no card, whatever the wait and
            // interval.
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName, waitMilliSecond, pollIntervalMinutes);
            // ログ出力I/F メソッド終了
            return null;
        }

        /// <summary>
        /// 何もしません。
        /// </summary>
        public override void InitDevice()
        {
            // ログ出力I/F メソッド開始
            var methodName = MethodBase.GetCurrentMethod().Name;
            // Logs the call only; there is no device to open.
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);
            // ログ出力I/F メソッド終了
        }

        /// <summary>
        /// 何もしません。
        /// </summary>
        public override void FinalizeDevice()
        {
            // ログ出力I/F メソッド開始
            var methodName = MethodBase.GetCurrentMethod().Name;
            // Logs the call only; there is no device to release.
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);
            // ログ出力I/F メソッド終了
        }

        /// <summary>
        /// カードタイプを取得します。
        /// </summary>
        /// <returns>カードタイプ</returns>
        public override string GetIcCardType()
        {
            // ログ出力I/F メソッド開始
            var methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);
            // ログ出力I/F メソッド終了
            return m_CardType;
        }

        /// <summary>
        /// ICIDの存在を確認します。
        /// </summary>
        /// <returns>false</returns>
        public override bool IsValidIcId()
        {
            // ログ出力I/F メソッド開始
            var methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);
            // ログ出力I/F メソッド終了
            return false;
        }

        /// <summary>
        /// カードリーダーの監視。
        /// </summary>
        /// <returns>false</returns>
        public override bool CheckDevice()
        {
            // ログ出力I/F メソッド開始
            var methodName = MethodBase.GetCurrentMethod().Name;
            // False tells callers that no device is attached, and the screens go on working
            // without one.
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);
            // ログ出力I/F メソッド終了
            return false;
        }

        /// <summary>
        /// NullCardReaderかどうかを判定します。
        /// </summary>
        /// <returns>true</returns>
        public override bool IsNull()
        {
            // ログ出力I/F メソッド開始
            var methodName = MethodBase.GetCurrentMethod().Name;
            WriteFuncEntry(EnumMethodType.PRIVATE, methodName);
            // ログ出力I/F メソッド終了
            return true;
        }
    }
}
