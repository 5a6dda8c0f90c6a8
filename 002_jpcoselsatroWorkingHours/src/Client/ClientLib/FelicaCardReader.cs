/*
 * Reads card IDs through the FelicaLib Felica object, polling any system code and returning the
 * card's IDm as hex text.
 */
using FelicaLib.Felica;
using System;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// FeliCa リーダー（FelicaLib）
    /// </summary>
    public class FelicaCardReader : DeviceCardReader
    {
        /// <summary>全システムコード</summary>
        private const int SYSTEM_CODE_ANY = 0xFFFF;

        /// <summary>
        /// Created in OpenDevice, so ReadId and CloseDevice depend on InitDevice having succeeded
        /// first.
        /// </summary>
        private Felica felica;

        protected override void OpenDevice()
        {
            felica = new Felica();
        }

        protected override void CloseDevice()
        {
            felica.Dispose();
        }

        protected override string ReadId()
        {
            // Returns null when polling finds no card. Otherwise the IDm bytes become uppercase
            // hex without dashes, for example bytes 01 2E become "012E".
            return felica.Polling(SYSTEM_CODE_ANY) ? BitConverter.ToString(felica.IDm()).Replace("-", "") : null;
        }

        /// <summary>ICカード種別：FeliCa</summary>
        public override string GetIcCardType()
        {
            // Fixed type code for this reader.
            return "1";
        }
    }
}
