/*
 * Adapts a MiFareDriver to the DeviceCardReader base class, with the same open, close and read
 * pattern as the ICODE reader but a different card-type code.
 */
using FenteZa;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// MiFare リーダー（FenteZa.MiFareDriver）
    /// </summary>
    public class MiFareCardReader : DeviceCardReader
    {
        private readonly MiFareDriver driver = new MiFareDriver();

        protected override void OpenDevice()
        {
            driver.InitializeDriver();
        }

        protected override void CloseDevice()
        {
            driver.FinalizeDriver();
        }

        protected override string ReadId()
        {
            string uid = driver.ReadUID();
            // A driver result equal to ERR_INVENTORY means no tag was found, so the method returns
            // null. Any other value is passed on unchanged as the card's UID.
            return uid == ERR_INVENTORY ? null : uid;
        }

        /// <summary>ICカード種別：MiFare</summary>
        public override string GetIcCardType()
        {
            // This code travels with the UID as the icCardType argument of the web service calls.
            return "3";
        }
    }
}
