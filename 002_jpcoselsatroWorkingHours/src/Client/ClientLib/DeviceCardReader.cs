/*
 * Implements the reader contract on top of three hooks each device subclass supplies: OpenDevice,
 * CloseDevice and ReadId. InitDevice opens the device and records that it is open. ReadNext logs
 * entry and then polls ReadId through PollCard. FinalizeDevice closes the device only if it was
 * opened, and CheckDevice reports that flag.
 */
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using log4net;
using System;
using System.Reflection;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// 読取装置を使うリーダーの基底クラス
    /// </summary>
    public abstract class DeviceCardReader : AbstractCardReader
    {
        /// <summary>
        /// One logger for this base type, shared by every subclass, which WorkingLogger wraps.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>FenteZa ドライバーの読み取り失敗（カード無し）の応答</summary>
        protected static readonly string ERR_INVENTORY = "ERR INVENTORY";

        /// <summary>装置を開いているか</summary>
        private bool opened;

        /// <summary>
        /// A new wrapper is built on each access around the same shared logger.
        /// </summary>
        protected override WorkingBaseLogger WorkingLogger
        {
            get { return new WorkingClientLogger(logger); }
        }

        /// <summary>
        /// Reports the runtime subclass name, for example FelicaCardReader, rather than this base
        /// class.
        /// </summary>
        protected override string ClassName
        {
            get { return GetType().Name; }
        }

        /// <summary>装置を開く（失敗時は例外）</summary>
        protected abstract void OpenDevice();

        /// <summary>装置を閉じる</summary>
        protected abstract void CloseDevice();

        /// <summary>1回読み取る（カードが無い場合は null）</summary>
        protected abstract string ReadId();

        public override string ReadNext(int waitMilliSecond, int pollIntervalMinutes)
        {
            // pollIntervalMinutes is only written to the entry log; polling uses waitMilliSecond
            // alone.
            WriteFuncEntry(EnumMethodType.PRIVATE, MethodBase.GetCurrentMethod().Name, waitMilliSecond, pollIntervalMinutes);
            return PollCard(waitMilliSecond, ReadId);
        }

        public override void InitDevice()
        {
            WriteFuncEntry(EnumMethodType.PRIVATE, MethodBase.GetCurrentMethod().Name);
            try
            {
                // opened is set only after OpenDevice returns, so a failed open leaves CheckDevice
                // false.
                OpenDevice();
                opened = true;
            }
            catch (Exception ex)
            {
                // Any failure becomes code EXC20202, keeping the original exception as the inner
                // exception and its message.
                throw new WorkingHoursClientException(WorkingHoursClientException.Code.EXC20202, ex, ex.Message);
            }
        }

        public override void FinalizeDevice()
        {
            WriteFuncEntry(EnumMethodType.PRIVATE, MethodBase.GetCurrentMethod().Name);
            // The guard makes FinalizeDevice harmless before InitDevice or when called twice,
            // since CloseDevice runs at most once per successful open.
            if (opened)
            {
                CloseDevice();
                opened = false;
            }
        }

        public override bool IsValidIcId()
        {
            // Both a timed-out poll (null) and an empty ID count as invalid.
            return !String.IsNullOrEmpty(IcId);
        }

        public override bool CheckDevice()
        {
            // Reports only that InitDevice succeeded and FinalizeDevice has not run since; it does
            // not probe the hardware.
            return opened;
        }

        public override bool IsNull()
        {
            return false;
        }
    }
}
