/*
 * Adapts an ICODEDriver to the DeviceCardReader base class: the base class calls OpenDevice and
 * CloseDevice around its reads, and ReadId turns the driver's no-tag answer into null.
 */
using FenteZa;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// ICODE リーダー（FenteZa.ICODEDriver）
    /// </summary>
    public class ICODECardReader : DeviceCardReader
    {
        private readonly ICODEDriver driver = new ICODEDriver();

        protected override void OpenDevice()
        {
            driver.InitializeDriver();
        }

        protected override void CloseDevice()
        {
            driver.FinalizeDriver();
        }

        /// <summary>"ERR INVENTORY"（タグ無し）はカード無し</summary>
        protected override string ReadId()
        {
            string uid = driver.ReadUID();
            // The driver reports "no card" with the ERR_INVENTORY string rather than with null.
            // Mapping it to null gives callers a single empty result to test for. Any other
            // string, including an empty one, is passed on as the card's ID.
            return uid == ERR_INVENTORY ? null : uid;
        }

        /// <summary>ICカード種別：ICODE</summary>
        public override string GetIcCardType()
        {
            // This card-type code is returned as a string. It sits alongside the ID, where the web
            // service methods take an icCardType string next to icId.
            return "2";
        }
    }
}
