/*
 * Gives callers an ICODE reader object. InitializeDriver must run before ReadUID, and
 * FinalizeDriver releases the reader. All calls go straight to one RALSABEX_ICODE instance created
 * in the constructor.
 */
using FenteZa.RALSABEX;

namespace FenteZa
{
    /// <summary>
    /// Thin wrapper over RALSABEX_ICODE that turns the driver's "OK"/error string from
    /// initialization into an exception.
    /// </summary>
    public class ICODEDriver  
    {
        #region フィールド
        private RALSABEX.RALSABEX_ICODE m_driver = null;
        #endregion

        #region コンストラクタ
        public ICODEDriver() 
        {
            m_driver = new RALSABEX.RALSABEX_ICODE();
        }
        #endregion

        #region メソッド
        public string ReadUID()
        {
            return m_driver.ReadUID();
        }
        #endregion

        public void InitializeDriver()
        {
            string initStatus;

            initStatus = m_driver.InitializeDriver();
            // Any reply other than exactly "OK" fails. The exception carries no message or status;
            // the status only reaches debug output inside RALSABEX_ICODE.
            if (initStatus != "OK")
            {
                throw new System.Exception();
            }
        }

        public void FinalizeDriver()
        {
            m_driver.FinalizeDriver();
        }
    }
}
