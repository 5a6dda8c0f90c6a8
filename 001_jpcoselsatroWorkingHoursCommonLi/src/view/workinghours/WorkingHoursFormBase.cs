using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using System;
using System.Windows.Forms;
namespace jp.co.selsatro.WorkingHours.CommonLib.view.workinghours
{
    /// <summary>
    /// Formの基礎機能を提供する親クラス
    /// </summary>
    public class WorkingHoursFormBase : Form
    {
        /// <summary>
        /// ログクラス
        /// </summary>
        public virtual WorkingBaseLogger WorkingLogger { get { return null; } }

        /// <summary>
        /// 子クラス名
        /// </summary>
        public virtual string ClassName { get { return null; } }

        /// <summary>
        /// 処理開始時、メソッド開始のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        public void WriteFuncEntry(EnumMethodType methodType, string methodName)
        {
            // WorkingLogger returns null in this base class, so every Write method here throws
            // unless a derived form overrides WorkingLogger with a real logger.
            WorkingLogger.WriteFuncEntry(ClassName, methodType, methodName);
        }

        /// <summary>
        /// 処理開始時、メソッド開始のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="args">引数</param>
        public void WriteFuncEntry(EnumMethodType methodType, string methodName, params Object[] args)
        {
            // When args is empty the entry line gets blank parameter columns; only the first
            // twelve arguments reach the line.
            WorkingLogger.WriteFuncEntry(ClassName, methodType, methodName, args);
        }

        /// <summary>
        /// 処理終了時、メソッド終了のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        public void WriteFuncFinish(EnumMethodType methodType, string methodName)
        {
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName);
        }

        /// <summary>
        /// 処理終了時、メソッド終了のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="result">処理結果</param>
        public void WriteFuncFinish(EnumMethodType methodType, string methodName, object result)
        {
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName, null, result);
        }

        /// <summary>
        /// 処理終了時、Webサービス呼出し結果のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="serverInfo">Webサービス情報</param>
        public void WriteWebServiceResult(EnumMethodType methodType, string methodName, string serverInfo)
        {
            WriteWebServiceResult(methodType, methodName, serverInfo, null, null, null);
        }

        /// <summary>
        /// 処理終了時、Webサービス呼出し結果のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="serverInfo">Webサービス情報</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="methodResult">返却値</param>
        public void WriteWebServiceResult(EnumMethodType methodType, string methodName, string serverInfo, string errorCode, object methodResult)
        {
            WriteWebServiceResult(methodType, methodName, serverInfo, errorCode, methodResult, null);
        }

        /// <summary>
        /// 処理終了時、メソッド終了のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="errorCode">エラー結果</param>
        public void WriteFuncFinish(EnumMethodType methodType, string methodName, string errorCode)
        {
            // Passes a null result, so the return value column is written as an empty string.
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName, errorCode);
        }

        /// <summary>
        /// 処理終了時、メソッド終了のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="result">返却値</param>
        public void WriteFuncFinish(EnumMethodType methodType, string methodName, string errorCode, object result)
        {
            // The result object is turned into text by the logger: a DataSet, array or collection
            // is summarized, and anything else goes through ToString.
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName, errorCode, result);
        }

        /// <summary>
        /// 処理終了時、メソッド終了のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="errorCode">返却値</param>
        /// <param name="methodResult">返却値</param>
        /// <param name="resultExtMessage">返却値の補足情報</param>
        public void WriteFuncFinish(EnumMethodType methodType, string methodName, string errorCode, object methodResult, string resultExtMessage)
        {
            // ClassName comes from the derived form; if it is not overridden the class column is
            // written empty.
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName, errorCode, methodResult, resultExtMessage);
        }

        /// <summary>
        /// 例外エラー発生時、例外エラーのログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="expInfo">例外情報</param>
        public void WriteExceptionInfo(EnumMethodType methodType, string methodName, string errorCode, ExceptionLogInfoDto expInfo)
        {
            // expInfo must not be null, because the logger reads its properties without a check.
            WorkingLogger.WriteExceptionInfo(ClassName, methodType, methodName, errorCode, expInfo);
        }

        /// <summary>
        /// DEBUG出力
        /// </summary>
        /// <param name="methodName">メソッド出力</param>
        /// <param name="args">引数</param>
        public void WriteDump(string methodName, params Object[] args)
        {
            // Free-form arguments go into the three optional message columns, not the parameter
            // columns, and any past the third are dropped.
            WorkingLogger.WriteDump(ClassName, EnumMethodType.SELF, methodName, args);
        }

        /// <summary>
        /// ERROR出力
        /// </summary>
        /// <param name="methodName">メソッド出力</param>
        /// <param name="args">引数</param>
        public void WriteError(string methodName, params Object[] args)
        {
            // The line is written at ERROR, but the level column inside the CSV still reads DEBUG.
            WorkingLogger.WriteError(ClassName, EnumMethodType.SELF, methodName, args);
        }

        /// <summary>
        /// INFO出力
        /// </summary>
        /// <param name="methodName">メソッド出力</param>
        /// <param name="args">引数</param>
        public void WriteInfo(string methodName, params Object[] args)
        {
            // SELF is always used as the method type for these free-form lines.
            WorkingLogger.WriteInfo(ClassName, EnumMethodType.SELF, methodName, args);
        }

        /// <summary>
        /// 処理開始時、Webサービス呼出し処理のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="serverInfo">Webサービス情報</param>
        /// <param name="args">引数</param>
        public void WriteWebServiceCall(EnumMethodType methodType, string methodName, string serverInfo, params Object[] args)
        {
            // The logger builds the line from the method name and arguments and then adds the
            // server info as the last column.
            WorkingLogger.WriteWebServiceCall(ClassName, methodType, methodName, serverInfo, args);
        }

        /// <summary>
        /// 処理終了時、Webサービス呼出し結果のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="serverInfo">Webサービス情報</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="methodResult">返却値</param>
        /// <param name="resultExtMessage">返却値の補足情報</param>
        public void WriteWebServiceResult(EnumMethodType methodType, string methodName, string serverInfo, string errorCode, object methodResult, string resultExtMessage)
        {
            // The result is logged at TRACE even when errorCode reports a failure.
            WorkingLogger.WriteWebServiceResult(ClassName, methodType, methodName, serverInfo, errorCode, methodResult, resultExtMessage);
        }

        /// <summary>
        /// 例外エラー発生時、Webサービス呼出し例外のログを出力する。
        /// </summary>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="serverInfo">Webサービス情報</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="expInfo">例外情報</param>
        public void WriteWebServiceException(EnumMethodType methodType, string methodName, string serverInfo, string errorCode, ExceptionLogInfoDto expInfo)
        {
            // serverInfo is accepted here but is not written to the line; the row has the same
            // layout as a plain exception line.
            WorkingLogger.WriteWebServiceException(ClassName, methodType, methodName, serverInfo, errorCode, expInfo);
        }

        /// <summary>
        /// オフライン状態を設定する
        /// </summary>
        public bool IsOffline
        {
            // Plain flag that this class never reads; derived forms decide what offline means.
            get;
            set;
        }
    }
}
