/*
 * Base for card readers. Subclasses supply device handling and the abstract members, while this
 * class keeps the last ID read in IcId. It offers PollCard, which repeats a single-read function
 * until a card appears or a deadline passes. It also forwards queued punch sending to one
 * QueueControl that each reader creates lazily.
 */
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using System;
using System.Threading;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// ICカードリーダーの基底クラス
    /// </summary>
    public abstract class AbstractCardReader : WorkingHoursLogicBase
    {
        /// <summary>キュー送信（リーダーごとに一つ）</summary>
        private QueueControl queueControl;

        /// <summary>
        /// 最後に読み取ったICカードのID
        /// </summary>
        public string IcId { get; set; }

        /// <summary>
        /// カードが置かれるか待ち時間が過ぎるまで待ち、読み取ったIDを IcId に設定する。
        /// </summary>
        /// <param name="waitMilliSecond">待ち時間</param>
        /// <param name="pollIntervalMinutes">キュー送信の間隔（分）</param>
        /// <returns>読み取ったID（カードが無い場合は null）</returns>
        public abstract string ReadNext(int waitMilliSecond, int pollIntervalMinutes);

        /// <summary>読み取ったIDが有効か</summary>
        public abstract bool IsValidIcId();

        /// <summary>ICカード種別コード</summary>
        public abstract string GetIcCardType();

        /// <summary>デバイスの初期化（失敗時は WorkingHoursClientException）</summary>
        public abstract void InitDevice();

        /// <summary>デバイスの終了処理</summary>
        public abstract void FinalizeDevice();

        /// <summary>デバイスが接続されているか</summary>
        public abstract bool CheckDevice();

        /// <summary>リーダー無しか</summary>
        public abstract bool IsNull();

        /// <summary>
        /// カードが読めるか待ち時間が過ぎるまで読み取りを繰り返し、読めたIDを IcId に設定する。
        /// </summary>
        /// <param name="waitMilliSecond">待ち時間</param>
        /// <param name="readId">1回の読み取り（カードが無い場合は null）</param>
        protected string PollCard(int waitMilliSecond, Func<string> readId)
        {
            // Cleared first so that a timeout leaves IcId null rather than holding the previous
            // card's ID.
            IcId = null;
            DateTime end = DateTime.Now.AddMilliseconds(waitMilliSecond);
            // readId always runs at least once, even when waitMilliSecond is 0 or negative. The
            // deadline is only checked after each read, so the wait can overrun by one read. With
            // 2000 ms and no card, this makes about 20 reads 100 ms apart.
            while (true)
            {
                IcId = readId();
                if (IcId != null || DateTime.Now >= end)
                {
                    return IcId;
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// キューに溜まった打刻を送信する（送信間隔が過ぎている場合）。
        /// </summary>
        public void ProcessQueue()
        {
            // Created on the first call and kept, so every later call on this reader shares the
            // same QueueControl.
            if (queueControl == null)
            {
                queueControl = new QueueControl();
            }
            int pollIntervalMinutes = Config.Instance().PollIntervalMinutes;
            // An explicit 0 becomes 5 minutes. Unparsable text already comes back from Config as
            // its default of 5.
            queueControl.ProcessQueue(pollIntervalMinutes == 0 ? 5 : pollIntervalMinutes);
        }
    }
}
