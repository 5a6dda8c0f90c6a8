/*
 * Gives logic-layer classes a set of logging methods, each of which forwards its call to the
 * logger supplied by the derived class and adds the derived class's ClassName as the first
 * argument. A subclass must implement both WorkingLogger and ClassName. Both are read on every
 * logging call, so they must return usable values whenever any of these methods may run. The
 * shorter overloads fill missing arguments with null before delegating, and WriteDump, WriteError
 * and WriteInfo fix the method type to SELF.
 */
using System;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;

namespace jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours
{
    /// <summary>
    /// Logic層クラスのベースクラス
    /// </summary>
    public abstract class WorkingHoursLogicBase
    {
        /// <summary>
        /// 継承クラスで実装するログ出力クラス
        /// </summary>
        protected abstract WorkingBaseLogger WorkingLogger { get; }

        /// <summary>
        /// 継承クラスで実装するクラス名プロパティ
        /// </summary>
        protected abstract String ClassName { get; }

        #region ログ出力メソッド群(クラス名は引数に含めていません。)
        /// <summary>
        /// FUNC_ENTRY
        /// </summary>
        public void WriteFuncEntry(EnumMethodType methodType, String methodName)
        {
            // A call with only a method type and a name binds to this overload rather than the
            // params version, so no argument list is passed to the logger.
            WorkingLogger.WriteFuncEntry(ClassName, methodType, methodName);
        }

        /// <summary>
        /// FUNC_ENTRY（引数付き）
        /// DUMPレベルで引数等の値一覧を出力
        /// </summary>
        /// <param name="args">メソッドの引数をObject[]でまとめたもの</param>
        public void WriteFuncEntry(EnumMethodType methodType, String methodName, params object[] args)
        {
            WorkingLogger.WriteFuncEntry(ClassName, methodType, methodName, args);
        }

        /// <summary>
        /// WEBSERVICE_CALL（引数無し）
        /// </summary>
        public void WriteWebServiceCall(EnumMethodType methodType, String methodName, String serverInfo)
        {
            WorkingLogger.WriteWebServiceCall(ClassName, methodType, methodName, serverInfo);
        }

        /// <summary>
        /// WEBSERVICE_CALL（引数付き）
        /// DUMPレベルで引数等の値一覧を出力
        /// </summary>
        /// <param name="serverInfo">宛先情報</param>
        /// <param name="args">メソッドの引数をObject[]でまとめたもの</param>
        public void WriteWebServiceCall(EnumMethodType methodType, String methodName, String serverInfo, params object[] args)
        {
            WorkingLogger.WriteWebServiceCall(ClassName, methodType, methodName, serverInfo, args);
        }

        /// <summary>
        /// WEBSERVICE_RESULT
        /// </summary>
        public void WriteWebServiceResult(EnumMethodType methodType, String methodName, String serverInfo, String errorCode, object methodResult, String resultExtMessage)
        {
            WorkingLogger.WriteWebServiceResult(ClassName, methodType, methodName, serverInfo, errorCode, methodResult, resultExtMessage);
        }

        /// <summary>
        /// WEBSERVICE_EXCEPTION
        /// </summary>
        public void WriteWebServiceException(EnumMethodType methodType, String methodName, String serverInfo, String errorCode, ExceptionLogInfoDto expInfo)
        {
            // The exception details arrive as an ExceptionLogInfoDto built by the caller; this
            // method only adds the class name.
            WorkingLogger.WriteWebServiceException(ClassName, methodType, methodName, serverInfo, errorCode, expInfo);
        }

        /// <summary>
        /// WEBSERVICE_RESULT（エラー結果、返却値なし）
        /// </summary>
        public void WriteWebServiceResult(EnumMethodType methodType, String methodName, String serverInfo)
        {
            // Delegates to the full overload with errorCode, methodResult and resultExtMessage all
            // set to null.
            WriteWebServiceResult(methodType, methodName, serverInfo, null, null, null);
        }

        /// <summary>
        /// WEBSERVICE_RESULT（返却値の補足情報なし）
        /// </summary>
        public void WriteWebServiceResult(EnumMethodType methodType, String methodName, String serverInfo, String errorCode, object methodResult)
        {
            // Same as the full overload, with resultExtMessage set to null.
            WriteWebServiceResult(methodType, methodName, serverInfo, errorCode, methodResult, null);
        }

        /// <summary>
        /// FUNC_FINISH（エラー結果なし）
        /// </summary>
        public void WriteFuncFinish(EnumMethodType methodType, String methodName)
        {
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName);
        }

        /// <summary>
        /// FUNC_FINISH（エラー結果なし、返却値あり）
        /// </summary>
        public void WriteFuncFinish(EnumMethodType methodType, String methodName, Object result)
        {
            // The error code is passed as null so that the logger receives the value in the result
            // position. A string argument never reaches this overload, because C# prefers the
            // String errorCode overload below for a string; a string result is therefore logged as
            // an error code unless it is cast to object.
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName, null, result);
        }

        /// <summary>
        /// FUNC_FINISH
        /// </summary>
        public void WriteFuncFinish(EnumMethodType methodType, String methodName, String errorCode)
        {
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName, errorCode);
        }

        /// <summary>
        /// FUNC_FINISH
        /// </summary>
        public void WriteFuncFinish(EnumMethodType methodType, String methodName, String errorCode, Object result)
        {
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName, errorCode, result);
        }

        /// <summary>
        /// FUNC_FINISH
        /// </summary>
        public void WriteFuncFinish(EnumMethodType methodType, String methodName, String errorCode, object methodResult, String resultExtMessage)
        {
            WorkingLogger.WriteFuncFinish(ClassName, methodType, methodName, errorCode, methodResult, resultExtMessage);
        }

        /// <summary>
        /// EXCEPTION_INFO
        /// </summary>
        public void WriteExceptionInfo(EnumMethodType methodType, String methodName, String errorCode, ExceptionLogInfoDto expInfo)
        {
            WorkingLogger.WriteExceptionInfo(ClassName, methodType, methodName, errorCode, expInfo);
        }

        /// <summary>
        /// DUMP
        /// </summary>
        public void WriteDump(String methodName, params object[] args)
        {
            // The method type is always SELF for dump output, so callers supply only the method
            // name and the values.
            WorkingLogger.WriteDump(ClassName, EnumMethodType.SELF, methodName, args);
        }

        /// <summary>
        /// ERROR
        /// </summary>
        public void WriteError(String methodName, params object[] args)
        {
            // As with WriteDump, the method type is fixed to SELF.
            WorkingLogger.WriteError(ClassName, EnumMethodType.SELF, methodName, args);
        }

        /// <summary>
        /// INFO
        /// </summary>
        public void WriteInfo(String methodName, params object[] args)
        {
            WorkingLogger.WriteInfo(ClassName, EnumMethodType.SELF, methodName, args);
        }
        #endregion
    }
}
