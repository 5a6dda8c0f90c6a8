using jp.co.selsatro.WorkingHours.CommonLib.util.general;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.workinghours
{
    /// <summary>
    /// 払出／作業支援アプリケーション Log4Net 用ログベースクラス
    /// </summary>
    public class WorkingBaseLogger
    {
        /// <summary>
        /// ログクラス
        /// </summary>
        protected Log4NetLogger logger;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkingBaseLogger()
        {
        }

        /// <summary>
        /// 処理開始時、メソッド開始のログを出力する。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        public void WriteFuncEntry(string className, EnumMethodType methodType, string methodName)
        {
            // The null is passed as the single params argument, so args arrives as null and no
            // parameters are written.
            this.WriteFuncEntry(className, methodType, methodName, null);
        }

        /// <summary>
        /// 処理開始時、メソッド開始のログを出力する。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="args">引数</param>
        public void WriteFuncEntry(string className, EnumMethodType methodType, string methodName, params object[] args)
        {
            // Ｄｔｏ作成
            IcLogDto dto = CreateFuncLogDto(className, methodType, EnumLogLevel.TRACE, methodName, true, null, args);

            logger.WriteCsvFormatLog(dto.LogLevel, dto.ToList());
        }

        /// <summary>
        /// 処理開始時、Webサービス呼出し処理のログを出力する。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="serverInfo">Webサービス情報</param>
        public void WriteWebServiceCall(string className, EnumMethodType methodType, string methodName, string serverInfo)
        {
            this.WriteWebServiceCall(className, methodType, methodName, serverInfo, null);
        }

        /// <summary>
        /// 処理開始時、Webサービス呼出し処理のログを出力する。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="serverInfo">Webサービス情報</param>
        /// <param name="args">引数</param>
        public void WriteWebServiceCall(string className, EnumMethodType methodType, string methodName, string serverInfo, params object[] args)
        {
            // Ｄｔｏ作成
            IcLogDto dtoTmp = CreateFuncLogDto(className, methodType, EnumLogLevel.TRACE, methodName, true, null, args);

            // The copy keeps every base field, so this is equivalent to filling the client DTO
            // directly.
            IcClientLogDto dto = new IcClientLogDto(dtoTmp);
            dto.ServerInfo = serverInfo;

            logger.WriteCsvFormatLog(dto.LogLevel, dto.ToList());
        }

        /// <summary>
        /// 処理終了時、メソッド終了のログを出力する。
        /// <para>
        /// （エラー結果：なし、実行結果：なし、実行結果補足情報：なし）
        /// </para>
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        public void WriteFuncFinish(string className, EnumMethodType methodType, string methodName)
        {
            WriteFuncFinish(className, methodType, methodName, null);
        }

        /// <summary>
        /// 処理終了時、メソッド終了のログを出力する。
        /// <para>
        /// （実行結果：なし、実行結果補足情報：なし）
        /// </para>
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="errorCode">エラー結果</param>
        public void WriteFuncFinish(string className, EnumMethodType methodType, string methodName, string errorCode)
        {
            WriteFuncFinish(className, methodType, methodName, errorCode, null);
        }

        /// <summary>
        /// 処理終了時、メソッド終了のログを出力する。
        /// <para>
        /// （実行結果補足情報：なし）
        /// </para>
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="result">処理結果</param>
        public void WriteFuncFinish(string className, EnumMethodType methodType, string methodName, string errorCode, object result)
        {
            WriteFuncFinish(className, methodType, methodName, errorCode, result, null);
        }

        /// <summary>
        /// 処理終了時、メソッド終了のログを出力する。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="methodResult">返却値</param>
        /// <param name="resultExtMessage">返却値の補足情報</param>
        public void WriteFuncFinish(string className, EnumMethodType methodType, string methodName, string errorCode, object methodResult, string resultExtMessage)
        {
            // Ｄｔｏ作成
            IcLogDto dto = CreateFuncLogDto(className, methodType, EnumLogLevel.TRACE, methodName, false, methodResult);

            // エラーコード
            dto.ErrorCode = errorCode;

            // 返却値の補足情報
            dto.MethodReturnExtMessage = resultExtMessage;

            logger.WriteCsvFormatLog(dto.LogLevel, dto.ToList());
        }

        /// <summary>
        /// 例外エラー発生時、例外エラーのログを出力する。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="expInfo">例外情報</param>
        public void WriteExceptionInfo(string className, EnumMethodType methodType, string methodName, string errorCode, ExceptionLogInfoDto expInfo)
        {
            // Ｄｔｏ作成
            IcLogDto dto = CreateFuncLogDto(className, methodType, EnumLogLevel.ERROR, methodName, false);

            // 例外クラスの識別情報
            dto.ExceptionClassName = expInfo.OriginalExceptionClassName;

            // 例外情報
            dto.ExceptionInfo = expInfo.Information;

            // 例外情報の補足情報
            dto.ExceptionExtMessage = expInfo.ExtraMessage;

            // エラーコード
            dto.ErrorCode = errorCode;

            // The level is passed explicitly as ERROR, matching the DTO.
            logger.WriteCsvFormatLog(EnumLogLevel.ERROR, dto.ToList());
        }

        /// <summary>
        /// 例外エラー発生時、例外エラーのログを出力する。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="ex">例外情報</param>
        public void WriteExceptionInfo(string className, EnumMethodType methodType, string methodName, string errorCode, System.Exception ex)
        {
            // Ｄｔｏ作成
            IcLogDto dto = CreateFuncLogDto(className, methodType, EnumLogLevel.ERROR, methodName, false);

            // 例外クラスの識別情報
            dto.ExceptionClassName = ex.GetType().FullName;

            // 例外情報
            dto.ExceptionInfo = ex.StackTrace;

            // 例外情報の補足情報
            dto.ExceptionExtMessage = ex.Message;

            // エラーコード
            dto.ErrorCode = errorCode;

            // ログライター出力
            logger.WriteCsvFormatLog(EnumLogLevel.ERROR, dto.ToList());
        }

        /// <summary>
        /// 処理終了時、Webサービス呼出し結果のログを出力する。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="serverInfo">Webサービス情報</param>
        /// <param name="errorCode">エラー結果</param>
        /// <param name="methodResult">返却値</param>
        /// <param name="resultExtMessage">返却値の補足情報</param>
        public void WriteWebServiceResult(string className, EnumMethodType methodType, string methodName, string serverInfo, string errorCode, object methodResult, string resultExtMessage)
        {
            // Ｄｔｏ作成
            IcLogDto dtoTmp = CreateFuncLogDto(className, methodType, EnumLogLevel.TRACE, methodName, false, methodResult);

            // エラーコード
            dtoTmp.ErrorCode = errorCode;

            // 返却値の補足情報
            dtoTmp.MethodReturnExtMessage = resultExtMessage;

            IcClientLogDto dto = new IcClientLogDto(dtoTmp);
            // ServerInfo is added only after the copy, because the copy constructor does not carry
            // it.
            dto.ServerInfo = serverInfo;

            logger.WriteCsvFormatLog(dto.LogLevel, dto.ToList());
        }

        /// <summary>
        /// 例外エラー発生時、Webサービス呼出し例外のログを出力する。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="serverInfo">Webサービス情報</param>
        /// <param name="errorCode">エラー情報</param>
        /// <param name="expInfo">例外情報</param>
        public void WriteWebServiceException(string className, EnumMethodType methodType, string methodName, string serverInfo, string errorCode, ExceptionLogInfoDto expInfo)
        {
            // Ｄｔｏ作成
            IcLogDto dto = CreateFuncLogDto(className, methodType, EnumLogLevel.ERROR, methodName, false);

            // 例外クラスの識別情報
            dto.ExceptionClassName = expInfo.OriginalExceptionClassName;

            // 例外情報
            dto.ExceptionInfo = expInfo.Information;

            // 例外情報の補足情報
            dto.ExceptionExtMessage = expInfo.ExtraMessage;

            // エラーコード
            dto.ErrorCode = errorCode;

            IcClientLogDto clientDto = new IcClientLogDto(dto);
            clientDto.ServerInfo = serverInfo;

            logger.WriteCsvFormatLog(EnumLogLevel.ERROR, clientDto.ToList());
        }

        /// <summary>
        /// ログ用DTO作成
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="isMethodStart">trueの場合はメソッドの開始をあらわす</param>
        /// <returns>処理に対するログＤＴＯ</returns>
        protected IcLogDto CreateFuncLogDto(string className, EnumMethodType methodType, EnumLogLevel logLevel, string methodName, bool isMethodStart)
        {
            return this.CreateFuncLogDto(className, methodType, logLevel, methodName, isMethodStart, null, null);
        }

        /// <summary>
        /// ログ用DTO作成
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="isMethodStart">trueの場合はメソッドの開始をあらわす</param>
        /// <param name="methodResult">返却値</param>
        /// <returns>処理に対するログＤＴＯ</returns>
        protected IcLogDto CreateFuncLogDto(string className, EnumMethodType methodType, EnumLogLevel logLevel, string methodName, bool isMethodStart, object methodResult)
        {
            return this.CreateFuncLogDto(className, methodType, logLevel, methodName, isMethodStart, methodResult, null);
        }

        /// <summary>
        /// ログ用DTO作成
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="isMethodStart">trueの場合はメソッドの開始をあらわす</param>
        /// <param name="methodResult">返却値</param>
        /// <param name="args">引数</param>
        /// <returns>処理に対するログＤＴＯ</returns>
        protected IcLogDto CreateFuncLogDto(string className, EnumMethodType methodType, EnumLogLevel logLevel, string methodName, bool isMethodStart, object methodResult, params object[] args)
        {
            IcLogDto dto = new IcLogDto();
            dto.LogLevel = logLevel;
            dto.ClassName = className;
            dto.MethodType = methodType;
            dto.MethodName = methodName;
            if (isMethodStart)
            {
                dto.MethodLogType = "START";
            }
            else
            {
                dto.MethodLogType = "FINISH";
            }

            // A null result becomes an empty string, never null.
            dto.MethodReturnValue = ObjectToString(methodResult);

            if (args != null)
            {
                // Arguments past the twelfth are dropped, and each null argument becomes an empty
                // string.
                for (int i = 0; i < args.Length && i < IcLogDto.MAX_METHOD_PARAM_SIZE; i++)
                {
                    dto.SetMethodParam(i, ObjectToString(args[i]));
                }
            }
            return dto;

        }

        /// <summary>
        /// オブジェクトを文字列に変換する
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>文字列</returns>
        private string ObjectToString(object obj)
        {
            string result = "";

            if (obj != null)
            {
                if (obj is System.Data.DataSet)
                {
                    // DataSet is checked before ICollection, so its rendering comes from
                    // DatabaseUtil.
                    result = DatabaseUtil.ToString((System.Data.DataSet)obj);
                }
                else if (obj.GetType().IsArray)
                {
                    // Both branches produce the same text; arrays are summarized by type and
                    // length, not by contents. For example, "配列型:System.Byte[]:データ16件".
                    if (obj is byte[])
                    {
                        // バイト配列の場合は長さを表示
                        result = string.Format("配列型:{0}:データ{1}件", obj.GetType(), ((byte[])obj).Length);
                    }
                    else
                    {
                        // それ以外の配列の場合は配列数量を表示
                        result = string.Format("配列型:{0}:データ{1}件", obj.GetType(), ((System.Array)obj).Length);
                    }
                }
                else if (obj is System.Collections.ICollection)
                {
                    // Only the count is logged, never the items.
                    result = string.Format("ICollection型:{0}:データ{1}件", obj.GetType(), ((System.Collections.ICollection)obj).Count);
                }
                else
                {
                    result = obj.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// データベースに対する処理の開始時、処理終了時の出力用メソッドです。
        /// <para>
        /// 実行SQLの実行結果、実行SQL、リトライ回数はログに出力できません。
        /// </para>
        /// <para>
        /// 内部的には<c>writeSqlDump(String, String, String[], String)</c>を呼び出しています。
        /// </para>
        /// </summary>
        /// <param name="databaseInfo">接続先の情報</param>
        /// <param name="commandText">実行SQL</param>
        public void WriteSqlDump(string databaseInfo, string commandText)
        {
            this.WriteSqlDump(databaseInfo, commandText, null);
        }

        /// <summary>
        /// データベースに対する処理の開始時、処理終了時の出力用メソッドです。
        /// <para>
        /// 実行SQLの実行結果、実行SQLはログに出力できません。
        /// </para>
        /// <para>
        /// 内部的には<c>writeSqlDump(String, String, String[], String)</c>を呼び出しています。
        /// </para>
        /// </summary>
        /// <param name="databaseInfo">接続先の情報</param>
        /// <param name="commandText">実行SQL</param>
        /// <param name="optionalMessages">任意情報領域に出力するメッセージ</param>
        public void WriteSqlDump(string databaseInfo, string commandText, string[] optionalMessages)
        {
            this.WriteSqlDump(databaseInfo, commandText, optionalMessages, null);
        }

        /// <summary>
        /// データベースに対する処理の開始時、処理終了時の出力用メソッドです。
        /// </summary>
        /// <param name="databaseInfo">接続先の情報</param>
        /// <param name="commandText">実行SQL</param>
        /// <param name="optionalMessages">任意情報領域に出力するメッセージ</param>
        /// <param name="commandResult">実行SQLの実行結果</param>
        public void WriteSqlDump(string databaseInfo, string commandText, string[] optionalMessages, string commandResult)
        {
            // 処理に対するログ用DTO作成
            IcServerLogDto dto = new IcServerLogDto();
            dto.LogLevel = EnumLogLevel.DEBUG;
            dto.DatabaseInfo = databaseInfo;
            dto.MethodType = EnumMethodType.DAO;
            dto.SqlCommandText = commandText;
            // An empty result leaves the column null, and it is written empty.
            if (!string.IsNullOrEmpty(commandResult))
            {
                dto.SqlResultCountInfo = commandResult;
            }

            if (optionalMessages != null)
            {
                // Messages past the third are dropped by SetOptionalMessage.
                for (int i = 0; i < optionalMessages.Length; i++)
                {
                    dto.SetOptionalMessage(i, optionalMessages[i]);
                }
            }

            // ログファイルにログを出力
            logger.WriteCsvFormatLog(dto.LogLevel, dto.ToList());
        }

        /// <summary>
        /// データベースに対する処理の終了時の例外発生時の出力用メソッドです。
        /// </summary>
        /// <param name="databaseInfo">接続先の情報</param>
        /// <param name="commandText">実行<c>SQL</c></param>
        /// <param name="expInfo">発生した例外の情報</param>
        public void WriteSqlExceptionDump(string databaseInfo, string commandText, ExceptionLogInfoDto expInfo)
        {
            // 処理に対するログ用DTO作成
            IcServerLogDto dto = new IcServerLogDto();
            dto.LogLevel = EnumLogLevel.ERROR;
            dto.DatabaseInfo = databaseInfo;
            dto.MethodType = EnumMethodType.DAO;
            dto.SqlCommandText = commandText;
            // expInfo must not be null.
            dto.ExceptionClassName = expInfo.OriginalExceptionClassName;
            dto.ExceptionInfo = expInfo.Information;
            dto.ExceptionExtMessage = expInfo.ExtraMessage;

            // ログファイルにログを出力
            logger.WriteCsvFormatLog(dto.LogLevel, dto.ToList());
        }

        /// <summary>
        /// CSV 形式のログファイルに DEBUG レベルでログを出力します。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="args">格納データを設定</param>
        public void WriteDump(string className, EnumMethodType methodType, string methodName, params object[] args)
        {
            Write(EnumLogLevel.DEBUG, className, methodType, methodName, args);
        }

        /// <summary>
        /// CSV 形式のログファイルに ERROR レベルでログを出力します。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="args">格納データを設定</param>
        public void WriteError(string className, EnumMethodType methodType, string methodName, params object[] args)
        {
            Write(EnumLogLevel.ERROR, className, methodType, methodName, args);
        }

        /// <summary>
        /// CSV 形式のログファイルに INFO レベルでログを出力します。
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="args">格納データを設定</param>
        public void WriteInfo(string className, EnumMethodType methodType, string methodName, params object[] args)
        {
            Write(EnumLogLevel.INFO, className, methodType, methodName, args);
        }

        /// <summary>
        /// CSV 形式のログファイルに指定のログレベルでログを出力します。
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="className">クラス名</param>
        /// <param name="methodType">メソッド分類</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="args">格納データを設定</param>
        public void Write(EnumLogLevel logLevel, string className, EnumMethodType methodType, string methodName, params object[] args)
        {
            IcLogDto dto = new IcLogDto();
            dto.ClassName = className;
            dto.MethodName = methodName;
            dto.MethodType = methodType;

            // args must not be null. Writing a single null via params passes a null array and
            // throws here.
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] != null)
                {
                    dto.SetOptionalMessage(i, args[i].ToString());
                }
            }

            // テスト用ログレベルを設定
            dto.LogLevel = EnumLogLevel.DEBUG;

            logger.WriteCsvFormatLog(logLevel, dto.ToList());
        }
    }
}
