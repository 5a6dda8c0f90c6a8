/*
 * Checks the card readers chosen by Config.KindOfReadDevice, using a file that stands in for the
 * reader device. Its path is passed through the WH_CARD_FILE environment variable, and the
 * previous value is put back in Dispose. Writing a card id to the file acts as a touch: the reader
 * returns the id once and removes the file. With the variable unset, InitDevice fails with
 * ERR_READER_INITIALIZE. Reload undoes the device setting after each test.
 */
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using System;
using System.IO;
using Xunit;

namespace WorkingHours.Tests.ClientLib
{
    public class CardReaderTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own card file in a new
        /// temporary directory.
        /// </summary>
        private readonly string cardFile = Path.Combine(TestDirs.NewTemp(), "card.txt");
        /// <summary>
        /// The previous value is kept so that Dispose can restore it, even when it was unset.
        /// </summary>
        private readonly string previous = Environment.GetEnvironmentVariable("WH_CARD_FILE");

        public CardReaderTests()
        {
            Environment.SetEnvironmentVariable("WH_CARD_FILE", cardFile);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WH_CARD_FILE", previous);
        }

        [Theory]
        [InlineData(Config.DEVICE_FELICA, "0123456789ABCDEF", "1")]
        [InlineData(Config.DEVICE_ICODE, "E004010012345678", "2")]
        [InlineData(Config.DEVICE_MIFARE, "a1b2c3d4", "3")]
        public void ReaderChosenBySettingsReadsTouchedCardOnce(string device, string cardId, string cardType)
        {
            Config conf = Config.Instance();
            conf.KindOfReadDevice = device;
            // GetReader picks the reader class from KindOfReadDevice.
            AbstractCardReader reader = conf.GetReader();
            reader.InitDevice();
            try
            {
                File.WriteAllText(cardFile, cardId + "\n");
                // ReadNext(1000, 5) returns the id written to the file. The touched card's type
                // code is 1, 2 or 3 for FeliCa, I-CODE and MIFARE.
                Assert.Equal(cardId, reader.ReadNext(1000, 5));
                Assert.True(reader.IsValidIcId());
                Assert.Equal(cardType, reader.GetIcCardType());
                // Reading consumes the touch by deleting the card file.
                Assert.False(File.Exists(cardFile));

                // With no file present, the next read ends empty with null, and the reader's id is
                // no longer valid.
                Assert.Null(reader.ReadNext(200, 5));
                Assert.False(reader.IsValidIcId());
            }
            finally
            {
                reader.FinalizeDevice();
                // Reload drops the unsaved device choice so later tests see the stored settings.
                conf.Reload();
            }
        }

        [Theory]
        [InlineData(Config.DEVICE_FELICA)]
        [InlineData(Config.DEVICE_ICODE)]
        [InlineData(Config.DEVICE_MIFARE)]
        public void ReaderWithoutDeviceFailsWithReaderInitializeError(string device)
        {
            // With no card file configured, the reader has no device to open.
            Environment.SetEnvironmentVariable("WH_CARD_FILE", null);
            Config conf = Config.Instance();
            conf.KindOfReadDevice = device;
            AbstractCardReader reader = conf.GetReader();
            // The reader is already chosen, so the setting is reverted at once rather than in a
            // finally block.
            conf.Reload();

            var error = Assert.Throws<WorkingHoursClientException>(() => reader.InitDevice());
            Assert.Equal(WhErrorCode.ERR_READER_INITIALIZE, error.ErrorCode);
            Assert.False(reader.CheckDevice());
            reader.FinalizeDevice();
        }
    }
}
