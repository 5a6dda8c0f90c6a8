/*
 * Reads a MIFARE card serial through URWA2DllWrapper, using the same lifecycle as the ICODE class.
 * InitializeDriver stores and pins the handle, ReadUID sends a request and then an anticollision,
 * and FinalizeDriver terminates and unpins. A handle of 0 marks no open reader.
 */
using FenteZa.RALSABEX.Structs;
using System.Text;

namespace FenteZa.RALSABEX
{
    public class RALSABEX_MiFare
    {
        #region メンバ変数
        private URWA2DllWrapper m_wrapper = new URWA2DllWrapper();
        StructureHandle m_handle;
        private HandleContainer m_handles = new HandleContainer();
        /// <summary>
        /// Returned for an init failure, a closed reader and either failed read step alike, so
        /// callers cannot tell which case happened from the text.
        /// </summary>
        private static readonly string s_errString = "ERR INVENTORY";
        #endregion

        #region メソッド
        public string InitializeDriver()
        {
            RALSABEXStatus status;

            m_handle = new StructureHandle();
            status = m_wrapper.Initialize(ref m_handle);
            if (status == RALSABEXStatus.I2_OK)
            {
                System.Diagnostics.Debug.WriteLine("m_handle=" + m_handle.Handle);
                m_handles.Allocate(m_handle.Handle);
                return "OK";
            }
            else
            {
                m_handle.Handle = 0;
                System.Diagnostics.Debug.WriteLine("status=" + status);
                return s_errString;    //リーダ/ライタハンドルが取得できない
            }
        }

        public void FinalizeDriver()
        {

            try
            {
                if (m_handle.Handle != 0)
                {
                    m_wrapper.Terminate(m_handle);
                    m_handle.Handle = 0;
                }
            }
            finally
            {
                m_handles.FreeHandles();
            }
        }

        public string ReadUID()
        {
            if (m_handle.Handle == 0)
            {
                return s_errString;
            }

            //パケット生成
            byte[] ATQA = new byte[2];
            byte[] numberOfBytesRead = new byte[1];

            //リクエスト　（タイプA　リクエスト）
            RALSABEXStatus status = m_wrapper.Request(m_handle, 0, ATQA, numberOfBytesRead);
            if (status == RALSABEXStatus.I2_OK)
            {
                byte[] serial = new byte[4];
                byte[] serialBytesRead = new byte[1];

                //シリアル番号取得　（アンチコリジョン）
                RALSABEXStatus status2 = m_wrapper.Anticollision(m_handle, serial, serialBytesRead);
                if (status2 == RALSABEXStatus.I2_OK)
                { 
                    //変換
                    string uid;
                    StringBuilder builder = new StringBuilder();
                    // All four bytes are printed in the order received, in lowercase and not
                    // reversed, e.g. 0A FF 01 20 gives "0aff0120". The count in serialBytesRead is
                    // not consulted.
                    foreach (byte _byte in serial)
                    {
                        builder.Append(string.Format("{0:x2}", _byte));
                    }
                    uid = builder.ToString();
                    return uid;
                }
            }

            //エラー
            return s_errString;
        }
        #endregion
    }
}
