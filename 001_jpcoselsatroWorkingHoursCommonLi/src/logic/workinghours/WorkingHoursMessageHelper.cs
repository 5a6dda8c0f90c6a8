/*
 * Maps error codes to user-facing message text through a dictionary that derived classes fill; the
 * protected constructor means an instance can only be created through a subclass.
 */
using System;
using System.Collections.Generic;

namespace jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours
{
    /// <summary>
    /// 情報ネットワークユーザ通知メッセージヘルパクラス
    /// </summary>
    /// <remarks>
    /// エラーコードとそれに対応するメッセージを管理する。<br/>
    /// 使用するエラーコードに対してメッセージが定義されていない場合、動作が不安定になるので注意が必要。<br/>
    /// </remarks>
    public class WorkingHoursMessageHelper
    {
        /// <summary>
        /// メッセージ辞書
        /// </summary>
        protected Dictionary<WhErrorCode, String> msgTable = new Dictionary<WhErrorCode, String>();

        /// <summary>
        /// 隠蔽デフォルトコンストラクタ
        /// </summary>
        protected WorkingHoursMessageHelper()
        {
            // インスタンスの生成は禁止する
        }

        /// <summary>
        /// エラーコードに対応するメッセージを返す。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>指定したエラーコードに対して定義されているメッセージ（エラーコードに対するメッセージが未定義の場合、空の文字列）</returns>
        public String GetViewMessage(WhErrorCode errorCode)
        {
            String ret = "";

            // A code with no entry yields an empty string rather than an exception, so callers
            // cannot tell a missing message from an empty one.
            if (msgTable.ContainsKey(errorCode))
            {
                ret = msgTable[errorCode];
            }

            return ret;
        }
    }
}
