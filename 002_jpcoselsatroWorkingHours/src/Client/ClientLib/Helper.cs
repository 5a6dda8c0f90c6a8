/*
 * Static client helpers with no shared state other than ProgFlg. Two small text files under
 * Config.RootDir store the install key and a custom server URL through ReadValue and WriteValue.
 * PlaySound and ShowImage quietly do nothing or return false when a file is missing or fails. Two
 * methods extract a display message and an error kind from a SoapException.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Media;
using System.Web.Services.Protocols;
using System.Windows.Forms;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// クライアント共通の補助処理
    /// </summary>
    public static class Helper
    {
        /// <summary>非同期で再生する</summary>
        public const uint SND_ASYNC = 0x0001;

        /// <summary>既定の勤怠サーバーURL</summary>
        public static readonly string URL_DEFAULT_SERVER = "http://localhost/";

        /// <summary>参照先URLの構成ファイルキー</summary>
        private static readonly string REFERENCE_URL_KEY = "ReferenceURL";

        /// <summary>インストールキーの保存ファイル</summary>
        private static readonly string InstallKeyFile = Path.Combine(Config.RootDir, "InstallKey.txt");

        /// <summary>サーバーURLの保存ファイル</summary>
        private static readonly string ServerUrlFile = Path.Combine(Config.RootDir, "ServerUrl.txt");

        /// <summary>
        /// 次に開く画面（0:打刻画面, 1:終了, 2:管理画面, 3:管理画面からの打刻画面）
        /// </summary>
        public static int ProgFlg { get; set; }

        /// <summary>インストールキーを取得する（未登録の場合は空文字）</summary>
        public static string GetInstallKey()
        {
            // Gives "" when the file is absent; surrounding whitespace and newlines are trimmed
            // away.
            return ReadValue(InstallKeyFile);
        }

        /// <summary>インストールキーを保存する</summary>
        public static void SetInstallKey(string installKey)
        {
            WriteValue(InstallKeyFile, installKey);
        }

        /// <summary>登録したサーバーURLを取得する（未登録の場合は空文字）</summary>
        public static string GetCustomServerUrl()
        {
            return ReadValue(ServerUrlFile);
        }

        /// <summary>サーバーURLを保存する</summary>
        public static void SetCustomServerUrl(string serverUrl)
        {
            WriteValue(ServerUrlFile, serverUrl);
        }

        /// <summary>構成ファイルの参照先URL（設定が無い場合は null）</summary>
        public static string GetReferenceURL()
        {
            // Read from the application's appSettings section; it is null when the key is absent.
            return ConfigurationManager.AppSettings[REFERENCE_URL_KEY];
        }

        /// <summary>
        /// 音声ファイルを再生する。ファイルが無い場合は何もしない。
        /// </summary>
        public static void PlaySound(string soundPath, uint flags)
        {
            // A missing or empty path is not an error; the call simply plays nothing.
            if (String.IsNullOrEmpty(soundPath) || !File.Exists(soundPath))
            {
                return;
            }
            try
            {
                SoundPlayer player = new SoundPlayer(soundPath);
                // With the SND_ASYNC bit set, Play returns at once; otherwise PlaySync blocks the
                // caller until playback ends.
                if ((flags & SND_ASYNC) != 0)
                {
                    player.Play();
                }
                else
                {
                    player.PlaySync();
                }
            }
            catch (Exception)
            {
                // 再生できない場合は鳴らさない
            }
        }

        /// <summary>
        /// 画像ファイルを表示する。
        /// </summary>
        /// <returns>表示できた場合は true</returns>
        public static bool ShowImage(string imagePath, PictureBox pictureBox)
        {
            if (String.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
            {
                return false;
            }
            try
            {
                // The whole file is read into memory and the bitmap built from that stream. Any
                // failure returns false and leaves the PictureBox image as it was.
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(imagePath)))
                {
                    pictureBox.Image = new Bitmap(stream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// サーバーのエラーから利用者に見せるメッセージを取り出す。
        /// </summary>
        public static string GetDisplayMessage(SoapException ex)
        {
            // For example, "...SoapException: Server was unable ---> X.CardException: 未登録\n   at
            // ..." becomes "未登録".
            string message = ex.Message;
            // サーバー側の例外名（"...Exception: "）と、その後のスタックトレースを除く
            int start = message.LastIndexOf("Exception: ", StringComparison.Ordinal);
            // LastIndexOf picks the last exception name, so text from nested exceptions is
            // dropped. With no match the whole message is kept.
            if (start >= 0)
            {
                message = message.Substring(start + "Exception: ".Length);
            }
            // Cuts at the first line break, and Trim removes a leftover "\r" and spaces.
            int end = message.IndexOf('\n');
            return (end >= 0 ? message.Substring(0, end) : message).Trim();
        }

        /// <summary>
        /// サーバーのエラー種別（フォルトコード）を返す。
        /// </summary>
        public static EnumScheduleErrorType GetScheduleErrorType(SoapException ex)
        {
            EnumScheduleErrorType type;
            // The fault code's local name must parse as a member of the enum, with case mattering.
            // IsDefined rejects numbers outside the enum, such as "7". A null or unknown code
            // gives OTHER.
            if (ex.Code != null && Enum.TryParse(ex.Code.Name, out type) && Enum.IsDefined(typeof(EnumScheduleErrorType), type))
            {
                return type;
            }
            return EnumScheduleErrorType.OTHER;
        }

        private static string ReadValue(string file)
        {
            // Trim removes the trailing newline an editor may add when the file is edited by hand.
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }

        /// <summary>
        /// Creates RootDir first, overwrites the file, and writes null as an empty file, which
        /// GetInstallKey and GetCustomServerUrl then read as "".
        /// </summary>
        private static void WriteValue(string file, string value)
        {
            Directory.CreateDirectory(Config.RootDir);
            File.WriteAllText(file, value ?? "");
        }
    }
}
