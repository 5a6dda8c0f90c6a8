/*
 * Holds the status codes returned by both native reader libraries, matched by value. Callers
 * compare only against I2_OK, so every other value, including ones not listed here, counts as
 * failure.
 */
namespace FenteZa.RALSABEX
{
    public enum RALSABEXStatus
    {
        I2_OK = 0,             //正常終了
        I2_NO_TAG = 1, // 指定した値でのITAGからの応答なし
        I2_CRCERR = 2,   // CRCエラー
        I2_COLLERR = 3,  // 衝突が検知されました
        I1_COUNTERR = 5,
        I2_FRAMINGERR = 7,
        I1_NO_WRITE_OK = 16,
        I1_NO_HALT_OK = 32,
        I1_WRONGPARAM = -61, // URWIDLLのパラメータ指定誤り  
        I1_TIMEOUT = -70,   // タイムアウト（Select）
        I1_MISS_ANTIOLL = -73,  // アンチコリジョンが許可されていません（Select）
        ERR_COMM_RCVDATA = -110,  // 通信エラー（受信サイズ不一致）
        ERR_COMM_PIPE = -111,     // 通信エラー
        ERR_COMM_TIMEOUT = -112,  // コマンドタイムアウト
        ERR_COMM_NACK = -113, //　コマンド受信待ちタイムアウト
        ERR_COMM_ERROR = -114,  // 通信異常
    }
}
