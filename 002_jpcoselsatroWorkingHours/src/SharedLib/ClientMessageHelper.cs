/*
 * Keeps one shared instance, created on first use of Instance, whose constructor fills the
 * msgTable it inherits with the Japanese user message for each WhErrorCode used in registration,
 * install-key, terminal-info, initialization and card-reader handling. Callers reach these
 * messages only through Instance, because the constructor is private.
 */
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
namespace jp.co.selsatro.WorkingHours.SharedLib
{
	/// <summary>
	/// サーバーからのメッセージを処理するクラス
	/// 
	/// @version.spec 1.0
	/// @version.date 20190926
	/// </summary>
	public class ClientMessageHelper : WorkingHoursMessageHelper
	{
		/// <summary>
		/// インスタンス
		/// </summary>
		protected static ClientMessageHelper instance;

		/// <summary>
		/// インスタンス
		/// </summary>
		public static ClientMessageHelper Instance
		{
			// The outer null check skips the lock once the instance exists. The inner check stops
			// a second thread that also saw null from building another instance after the first
			// thread releases the lock.
			get
			{
				// java版: ClientMessageHelper getInstance()
				if (instance == null)
				{
					// syncRoot is set by its static initializer before any static member runs, so
					// it is non-null here even though it is declared below.
					lock (syncRoot)
					{
						if (instance == null)
						{
							instance = new ClientMessageHelper();
						}
					}
				}
				return instance;
			}
		}

		/// <summary>
		/// 排他制御用のオブジェクト
		/// </summary>
		protected static object syncRoot = new object();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private ClientMessageHelper()
		{
			msgTable.Add(WhErrorCode.ERROR_SUCCESS, "エラーはありません。");
			msgTable.Add(WhErrorCode.REGISTRATION_CONAM_SUCCESS, "インストールキーの登録は正常に完了しました。");
			msgTable.Add(WhErrorCode.REGISTRATION_TERM_SUCCESS, "端末の登録は正常に完了しました。");
			msgTable.Add(WhErrorCode.MSG_CONAM_INPUT_REQ, "インストールキーを登録してください。");
			msgTable.Add(WhErrorCode.MSG_CONAM_NG, "インストールキーの検証に失敗しました。");
			msgTable.Add(WhErrorCode.MSG_CONAM_DUPLICATE, "指定のインストールキーは利用できません。\n入力内容を確認してください。");
			msgTable.Add(WhErrorCode.MSG_CONAM_CLEAR_ERR, "インストールキーの解除に失敗しました。");
			msgTable.Add(WhErrorCode.MSG_CONAM_ERR, "インストールキーの処理中にエラーが発生しました。");
			msgTable.Add(WhErrorCode.MSG_TERMINFO_INPUT_REQ, "[IC勤怠管理]画面で、端末情報を登録してください。");
			msgTable.Add(WhErrorCode.MSG_TERMINFO_NG, "端末情報の検証に失敗しました。");
			msgTable.Add(WhErrorCode.MSG_TERMINFO_NODATA, "勤怠サーバーへの接続確認ができません。");
			msgTable.Add(WhErrorCode.MSG_TERMINFO_ERR, "端末情報の処理中にエラーが発生しました。");
			msgTable.Add(WhErrorCode.MSG_INIT_ERR, "システムの初期化処理中にエラーが発生しました。");
			msgTable.Add(WhErrorCode.MSG_RDR_CONNECT_ERR, "リーダとの接続ができません。");
			msgTable.Add(WhErrorCode.MSG_RDR_INI_ERR, "リーダの初期化処理に失敗しました。");
			msgTable.Add(WhErrorCode.MSG_RDR_INPUT_SAVEDATA_ERR, "登録に失敗しました。システムを再起動後登録し直してください。");
			msgTable.Add(WhErrorCode.MSG_RDR_CHECK_SAVEDATA_ERR, "保存データの読み込みに失敗しました。");
			msgTable.Add(WhErrorCode.MSG_RDR_READ_ERR, "カードの読み取り処理中にエラーが発生しました。");
		}
	}

}
