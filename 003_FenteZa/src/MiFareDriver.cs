/*
 * Follows the same InitializeDriver, ReadUID, FinalizeDriver lifecycle as ICODEDriver, but
 * delegates each call to one RALSABEX_MiFare instance.
 */
using System;

namespace FenteZa
{
    public class MiFareDriver
    {
        #region フィールド
        private RALSABEX.RALSABEX_MiFare m_driver = null;
        #endregion

        #region コンストラクタ
        public MiFareDriver()
        {
            m_driver = new RALSABEX.RALSABEX_MiFare();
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
            // RALSABEX_MiFare reports an init failure with the same "ERR INVENTORY" text it uses
            // for read failures, so only this "OK" check tells them apart.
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
