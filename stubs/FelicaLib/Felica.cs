// Stand-in for the FeliCa reader library (FelicaLib): the reader. "The card on the reader" is the
// file named by WH_CARD_FILE, holding the card's id in hex; reading removes the file (one touch =
// one read); no file = no card; WH_CARD_FILE unset = no reader attached, so opening fails.
using System;
using System.IO;

namespace FelicaLib.Felica
{
    /// <summary>
    /// A FeliCa reader/writer.
    /// </summary>
    public class Felica : IDisposable
    {
        private readonly string cardFile;
        private byte[] idm;

        /// <summary>Opens the reader.</summary>
        public Felica()
        {
            cardFile = Environment.GetEnvironmentVariable("WH_CARD_FILE");
            if (string.IsNullOrEmpty(cardFile))
            {
                throw new FelicaException("FeliCa reader is not connected", 1, 1);
            }
        }

        /// <summary>Looks for a card with the system code; true when one is on the reader.</summary>
        public bool Polling(int systemCode)
        {
            idm = null;
            if (!File.Exists(cardFile))
            {
                return false;
            }
            string hex = File.ReadAllText(cardFile).Trim();
            File.Delete(cardFile);
            if (hex.Length == 0 || hex.Length % 2 != 0)
            {
                return false;
            }
            idm = new byte[hex.Length / 2];
            for (int i = 0; i < idm.Length; i++)
            {
                idm[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return true;
        }

        /// <summary>The IDm of the card found by the last polling (null when none).</summary>
        public byte[] IDm()
        {
            return idm;
        }

        /// <summary>Closes the reader.</summary>
        public void Dispose()
        {
            idm = null;
        }
    }
}
