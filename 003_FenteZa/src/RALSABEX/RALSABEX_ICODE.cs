/*
 * Drives an ICODE reader through URWI2DllWrapper. InitializeDriver opens the reader, stores its
 * handle and pins it. ReadUID runs an inventory and turns the reply into an uppercase UID string,
 * and FinalizeDriver terminates the reader and unpins. A stored handle of 0 means not open, so
 * ReadUID before a successful init or after finalize returns "ERR INVENTORY" without calling the
 * library.
 */
using FenteZa.RALSABEX.Structs;
using System;
using System.Text;

namespace FenteZa.RALSABEX
{
    public class RALSABEX_ICODE
    {
        #region メンバ変数
        private URWI2DllWrapper m_wrapper = new URWI2DllWrapper();
        StructureHandle m_handle;
        private HandleContainer m_handleContainer = new HandleContainer();
        #endregion

        public string InitializeDriver()
        {
            RALSABEXStatus status;

            m_handle = new StructureHandle();
            status = m_wrapper.Initialize(ref m_handle);
            if (status == RALSABEXStatus.I2_OK)
            {
                System.Diagnostics.Debug.WriteLine("m_handle=" + m_handle.Handle);
                m_handleContainer.Allocate(m_handle.Handle);
                return "OK";
            }
            else
            {
                // Reset to 0 so ReadUID and FinalizeDriver treat the reader as not open, whatever
                // the failed call wrote into the handle.
                m_handle.Handle = 0;
                System.Diagnostics.Debug.WriteLine("status=" + status);
                return "ERR INITIALIZE";    //リーダ/ライタハンドルが取得できない
            }
        }

        public void FinalizeDriver()
        {

            try
            {
                // Terminate is skipped for a 0 handle, so a second FinalizeDriver call only frees
                // pins. The finally block still unpins if Terminate throws.
                if (m_handle.Handle != 0)
                {
                    m_wrapper.Terminate(m_handle);
                    m_handle.Handle = 0;
                }
            }
            finally
            {
                m_handleContainer.FreeHandles();
            }
        }


        public string ReadUID()
        {
            if (m_handle.Handle == 0)
            {
                return "ERR INVENTORY";
            }

            //パケット生成
            byte flag = 0x36;      //スロットは16 Slots , ASK=0.5
            byte AFI = 0x00;
            byte masklen = 0;      
            byte[] mask = new byte[8];      //dummy
            byte[] resp = new byte[1024];

            string _uid = null;
            RALSABEXStatus status;

            //インベントリ処理
            status = m_wrapper.Inventory(m_handle, flag, AFI, masklen, mask, resp);
            if (status == RALSABEXStatus.I2_OK)
            {
                // The library reports how many bytes of resp it filled, and only that many are
                // copied and converted.
                int length = m_wrapper.GetRcvLength(m_handle);

                byte[] resultBytes = new byte[length];
                Array.Copy(resp, resultBytes, length);
                // A zero-length reply leaves _uid null, so success with no data returns null
                // rather than an error string.
                if (resultBytes.Length != 0)
                {
                    StringBuilder builder = new StringBuilder();
                    foreach (byte _byte in resultBytes)
                    {
                        builder.Append(string.Format("{0:x2}", _byte));
                    }
                    _uid = builder.ToString();
                    // Each byte became two hex characters, so Substring(6,16) takes bytes 3 to 10
                    // of the reply (8 bytes) and needs at least 11 bytes. Reversing the pairs
                    // flips the byte order, e.g. "0102030405060708" becomes "0807060504030201".
                    _uid = ReverseHexString(_uid.Substring(6,16)).ToUpper();
                }
                return _uid;
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("status=" + status);
                return "ERR INVENTORY";
            }
        }

        /// <summary>
        /// Walks from the end two characters at a time, keeping each pair intact, so the input
        /// length must be even.
        /// </summary>
        private string ReverseHexString(string src)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = src.Length; i > 0; i = i - 2)
            {
                sb.Append(src.Substring(i - 2, 2));
            }

            return sb.ToString();
        }
    }
}
