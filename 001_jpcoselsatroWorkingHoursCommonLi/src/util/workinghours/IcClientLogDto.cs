using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// クライアントサイドで出力するのに必要な情報を保持するDTOです
    /// </summary>
    public class IcClientLogDto : IcLogDto
    {
        /// <summary>
        /// サーバの情報
        /// </summary>
        private string serverInfo;

        /// <summary>
        /// サーバの情報を取得もしくは設定します
        /// </summary>
        public string ServerInfo
        {
            get
            {
                return serverInfo;
            }
            set
            {
                serverInfo = value;
            }
        }

        /// <summary>
        /// パラメータなしコンストラクタ
        /// </summary>
        public IcClientLogDto()
        {
        }

        /// <summary>
        /// パラメータ付コンストラクタ
        /// </summary>
        /// <param name="logDto">ICログ情報</param>
        public IcClientLogDto(IcLogDto logDto)
            : base(logDto)
        {
        }

        /// <summary>
        ///  ICログ情報を文字列のリストにして返却する。
        ///  <para>
        ///  （項目名：なし）
        ///  </para>
        /// </summary>
        /// <returns>
        /// ICログ情報
        /// </returns>
        public override List<string> ToList()
        {
            // Overridden so that a call through an IcLogDto reference still includes ServerInfo.
            return this.ToList(false);
        }

        /// <summary>
        /// クライアントICログ情報を文字列のリストにして返却する。
        /// </summary>
        /// <param name="hasItemName">項目名の有無(true：項目名あり、false：項目名なし)。</param>
        /// <returns>ICログ情報</returns>
        public override List<string> ToList(bool hasItemName)
        {
            List<string> result = base.ToList(hasItemName);
            // ServerInfo becomes the 28th and last column of a client line.
            result.Add(FormatPair("ServerInfo", ServerInfo, hasItemName));
            return result;
        }
    }
}
