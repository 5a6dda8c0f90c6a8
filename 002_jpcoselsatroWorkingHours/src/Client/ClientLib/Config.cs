/*
 * Keeps the client's settings as strings in one dictionary, shared through a single lazily created
 * instance and saved as XML setting elements under RootDir. Construction runs Load, which seeds
 * every key from Defaults and then overlays matching elements from the file. The typed properties
 * go through Get and Set, where CallerMemberName makes each property's own name the key. Flush
 * writes every value back, and ConfigUpdateValidate calls Flush only when Load found fewer known
 * keys than Defaults holds. All dictionary access locks on values.
 */
using jp.co.selsatro.WorkingHours.CommonLib.util.general;
using jp.co.selsatro.WorkingHours.SharedLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace jp.co.selsatro.WorkingHours.Client.ClientLib
{
    /// <summary>
    /// 共通設定情報（RootDir 配下の設定ファイルに保存する）
    /// </summary>
    public class Config
    {
        /// <summary>読取装置：FeliCa</summary>
        public const string DEVICE_FELICA = "FeliCa";
        /// <summary>読取装置：ICODE</summary>
        public const string DEVICE_ICODE = "ICODE";
        /// <summary>読取装置：MiFare</summary>
        public const string DEVICE_MIFARE = "MiFare";

        /// <summary>設定ファイル等の格納フォルダ</summary>
        public static readonly string RootDir = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SelsaTro", "WorkingHours");

        /// <summary>オフライン打刻の格納フォルダ（区切り文字で終わる）</summary>
        public static readonly string QueueDir = Path.Combine(RootDir, "Queue") + Path.DirectorySeparatorChar;

        /// <summary>既定のエラー画像（プログラムと同じ場所）</summary>
        public static readonly string DefaultErrorImagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.png");

        /// <summary>既定の画像（プログラムと同じ場所の空白の画像）</summary>
        private static readonly string DefaultImagePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "blank.png");

        /// <summary>設定ファイル</summary>
        private static readonly string ConfigFile = Path.Combine(RootDir, "WorkingHoursConfig.xml");

        /// <summary>設定項目と既定値</summary>
        private static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
        {
            { "TerminalId", "" }, { "TerminalName", "" }, { "OfficeId", "" }, { "ClientName", "" },
            { "Default_Version", "0" }, { "WorkTime_Disp", "0" }, { "Button_disp", "0" },
            { "ScreenSizeX", "800" }, { "ScreenSizeY", "600" }, { "ScreenMaximum", "False" }, { "FormDesign", "0" },
            { "WaitMillisecond", "2000" }, { "WaitReadingMillisecond", "1000" },
            { "Punch00_focus", "" }, { "Punch01_focus", "" }, { "Forward00_focus", "" }, { "Forward01_focus", "" },
            { "Send_cycle", "0" }, { "PollIntervalMinutes", "5" }, { "RetryTimes", "0" }, { "RetryIntervalMillisecond", "0" },
            { "ProxyUse", "False" }, { "ProxyAddress", "" }, { "ProxyPort", "" }, { "ProxyUser", "" }, { "ProxyPassword", "" },
            { "KindOfReadDevice", DEVICE_FELICA },
            { "TitleImagePath", DefaultImagePath }, { "TitleSoundPath", "" }, { "TitleImageEveningPath", DefaultImagePath }, { "TitleSoundEveningPath", "" },
            { "TitleOtherImagePath", DefaultImagePath }, { "TitleOtherSoundPath", "" },
            { "WaitingImagePath", DefaultImagePath }, { "WaitingSoundPath", "" }, { "WaitingImageEveningPath", DefaultImagePath }, { "WaitingSoundEveningPath", "" },
            { "WaitingOtherImagePath", DefaultImagePath }, { "WaitingOtherSoundPath", "" },
            { "ServiceMailSuccessImagePath", DefaultImagePath }, { "ServiceMailSuccessSoundPath", "" },
            { "ServiceMailSuccessImageEveningPath", DefaultImagePath }, { "ServiceMailSuccessSoundEveningPath", "" },
            { "ServiceMailSuccessOtherImagePath", DefaultImagePath }, { "ServiceMailSuccessOtherSoundPath", "" },
            { "ServiceMailFailureImagePath", DefaultImagePath }, { "ServiceMailFailureSoundPath", "" },
            { "ServiceMailFailureImageEveningPath", DefaultImagePath }, { "ServiceMailFailureSoundEveningPath", "" },
            { "ServiceMailFailureOtherImagePath", DefaultImagePath }, { "ServiceMailFailureOtherSoundPath", "" },
            { "ErrorOfUnregistCardImagePath", DefaultImagePath }, { "ErrorOfUnregistCardSoundPath", "" },
            { "ErrorOfInitializeImagePath", DefaultImagePath }, { "ErrorOfInitializeSoundPath", "" }, { "ErrorOfGeneralSoundPath", "" },
        };

        /// <summary>
        /// Validate requires CommonHelper.IsNumber to accept each of these. ScreenSizeX,
        /// ScreenSizeY, WaitMillisecond and WaitReadingMillisecond are string properties but are
        /// still checked here.
        /// </summary>
        private static readonly string[] NumberKeys = { "Default_Version", "ScreenSizeX", "ScreenSizeY", "FormDesign", "WaitMillisecond",
            "WaitReadingMillisecond", "Send_cycle", "PollIntervalMinutes", "RetryTimes", "RetryIntervalMillisecond" };
        /// <summary>
        /// Validate lets each of these be empty or a 24-hour H:mm time. For example, "9:05" and
        /// "09:05" pass, while "24:00" and "9:5" fail.
        /// </summary>
        private static readonly string[] TimeKeys = { "Punch00_focus", "Punch01_focus", "Forward00_focus", "Forward01_focus" };

        /// <summary>
        /// Set once, on the first Instance() call, and never replaced. Reload refreshes its
        /// contents in place.
        /// </summary>
        private static Config instance;
        private static readonly object syncRoot = new object();

        /// <summary>設定値</summary>
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>設定ファイルに無かった項目があるか</summary>
        private bool hasMissingItem;

        /// <summary>
        /// Loading inside the constructor means the first Instance() call reads the file, or falls
        /// back to defaults when there is no file.
        /// </summary>
        private Config()
        {
            Load();
        }

        /// <summary>
        /// 共有インスタンスを返す。
        /// </summary>
        public static Config Instance()
        {
            // The null check and construction run under one lock, so concurrent first callers
            // cannot build two instances.
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new Config();
                }
                return instance;
            }
        }

        /// <summary>
        /// 設定ファイルがあるか確認し、無い場合は既定値で作成する。
        /// </summary>
        /// <returns>設定ファイルが既にあった場合は true</returns>
        public static bool ConfigCheck()
        {
            // When the file is missing, Instance() has already loaded pure defaults, so Flush
            // writes a complete default file. The false result tells the caller the file was just
            // created.
            if (File.Exists(ConfigFile))
            {
                return true;
            }
            Instance().Flush();
            return false;
        }

        /// <summary>
        /// 設定ファイルを読み込む（無い項目は既定値）。
        /// </summary>
        public void Load()
        {
            // Uses the same lock as Get and Set, so readers never see the dictionary half reset.
            lock (values)
            {
                // Reseeding from Defaults makes keys absent from the file read as defaults. It
                // also means values set in memory but not flushed are lost on Reload.
                values.Clear();
                foreach (KeyValuePair<string, string> pair in Defaults)
                {
                    values[pair.Key] = pair.Value;
                }
                // Without a file every key counts as missing, so a later ConfigUpdateValidate
                // writes one.
                hasMissingItem = true;
                if (File.Exists(ConfigFile))
                {
                    XmlDocument document = new XmlDocument();
                    // A malformed file throws from here. The values have already been reset to
                    // defaults by then, and the exception leaves Load or the constructor.
                    document.Load(ConfigFile);
                    int found = 0;
                    // GetElementsByTagName matches setting elements at any depth below the root.
                    // Names not in Defaults are ignored and never saved back.
                    foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("setting"))
                    {
                        string name = element.GetAttribute("name");
                        if (Defaults.ContainsKey(name))
                        {
                            values[name] = element.InnerText;
                            // Counts every matched element, and when a name repeats, its last
                            // element's text wins. For example, a file with 50 of the known keys
                            // leaves hasMissingItem true.
                            found++;
                        }
                    }
                    hasMissingItem = found < Defaults.Count;
                }
            }
        }

        /// <summary>
        /// 設定ファイルを読み直す。
        /// </summary>
        public void Reload()
        {
            Load();
        }

        /// <summary>
        /// 設定ファイルに書き出す。
        /// </summary>
        public void Flush()
        {
            lock (values)
            {
                // Creates the folder so Save does not fail on a first run.
                Directory.CreateDirectory(RootDir);
                XmlDocument document = new XmlDocument();
                document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
                XmlElement root = document.CreateElement("settings");
                document.AppendChild(root);
                // values always holds every Defaults key because Load seeded them all, so the
                // saved file is complete. That is why hasMissingItem can be cleared afterwards.
                foreach (KeyValuePair<string, string> pair in values)
                {
                    XmlElement element = document.CreateElement("setting");
                    element.SetAttribute("name", pair.Key);
                    element.InnerText = pair.Value;
                    root.AppendChild(element);
                }
                document.Save(ConfigFile);
                hasMissingItem = false;
            }
        }

        /// <summary>
        /// 起動時の確認：設定・キューのフォルダを用意する。
        /// </summary>
        public void StartUpValidate()
        {
            // CreateDirectory leaves existing folders alone, so this can run on every start.
            Directory.CreateDirectory(RootDir);
            Directory.CreateDirectory(QueueDir);
        }

        /// <summary>
        /// 設定項目の更新確認：設定ファイルに無い項目を既定値で追加する。
        /// </summary>
        public void ConfigUpdateValidate()
        {
            // Writes the current in-memory values, including any changes made since Load, not only
            // the keys that were missing.
            if (hasMissingItem)
            {
                Flush();
            }
        }

        /// <summary>
        /// 設定内容を検証する。
        /// </summary>
        /// <returns>問題点（1件1行、"\r\n" 終わり）。問題が無い場合は空文字</returns>
        public string Validate()
        {
            // Only reports problems and changes nothing. Each problem adds one line ending in
            // "\r\n", and an empty string means no problems were found.
            StringBuilder result = new StringBuilder();
            foreach (string key in NumberKeys)
            {
                // The key is passed explicitly because CallerMemberName would otherwise supply
                // "Validate".
                if (!CommonHelper.IsNumber(Get(key)))
                {
                    result.AppendFormat("{0}には数値を設定してください：[{1}]\r\n", key, Get(key));
                }
            }
            foreach (string key in TimeKeys)
            {
                if (Get(key) != "" && !Regex.IsMatch(Get(key), "^([01]?[0-9]|2[0-3]):[0-5][0-9]$"))
                {
                    result.AppendFormat("{0}には時刻(H:mm)を設定してください：[{1}]\r\n", key, Get(key));
                }
            }
            // Covers every image and sound key. An empty path is allowed, but any other path must
            // exist, including the blank.png default next to the program.
            foreach (string key in Defaults.Keys)
            {
                if (key.EndsWith("Path") && Get(key) != "" && !ExistFilePath(Get(key)))
                {
                    result.AppendFormat("{0}のファイルがありません：[{1}]\r\n", key, Get(key));
                }
            }
            // An ordinal, case-sensitive comparison, so "felica" is reported. It matches the cases
            // GetReader accepts.
            if (KindOfReadDevice != DEVICE_FELICA && KindOfReadDevice != DEVICE_ICODE && KindOfReadDevice != DEVICE_MIFARE)
            {
                result.AppendFormat("KindOfReadDeviceが正しくありません：[{0}]\r\n", KindOfReadDevice);
            }
            // ProxyUse is true only when the stored text is exactly "True".
            if (ProxyUse && ProxyAddress == "")
            {
                result.Append("プロキシを利用する場合はProxyAddressを設定してください\r\n");
            }
            return result.ToString();
        }

        /// <summary>
        /// 端末の登録情報を消去する。
        /// </summary>
        public void ClearRegistInfo()
        {
            // Changes memory only; Flush must be called for the cleared values to reach the file.
            TerminalId = "";
            TerminalName = "";
            OfficeId = "";
            ClientName = "";
        }

        /// <summary>
        /// 設定された読取装置のリーダーを返す。
        /// </summary>
        public AbstractCardReader GetReader()
        {
            // Matching is case-sensitive, and any unrecognised value, including an empty one,
            // yields a NullCardReader instead of failing.
            switch (KindOfReadDevice)
            {
                case DEVICE_FELICA: return new FelicaCardReader();
                case DEVICE_ICODE: return new ICODECardReader();
                case DEVICE_MIFARE: return new MiFareCardReader();
                default: return new NullCardReader();
            }
        }

        /// <summary>ファイルが存在するか</summary>
        public bool ExistFilePath(string path)
        {
            // Null and empty paths count as missing, so they never reach File.Exists.
            return !String.IsNullOrEmpty(path) && File.Exists(path);
        }

        /// <summary>画像ファイルの拡張子か</summary>
        public bool IsImageExtension(string path)
        {
            // The extension includes its dot and is matched ignoring case. For example, "a.JPG"
            // and "b.jpeg" pass, while "c.tiff" does not.
            return Regex.IsMatch(Path.GetExtension(path), @"^\.(jpe?g|gif|png|bmp)$", RegexOptions.IgnoreCase);
        }

        /// <summary>音声ファイルの拡張子か</summary>
        public bool IsSoundExtension(string path)
        {
            // Only .wav counts, compared ignoring case, so "x.WAV" passes.
            return String.Equals(Path.GetExtension(path), ".wav", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 設定内容（ログ用、パスワードは伏字）
        /// </summary>
        public override string ToString()
        {
            List<string> items = new List<string>();
            lock (values)
            {
                foreach (KeyValuePair<string, string> pair in values)
                {
                    // The proxy password is masked only when set, so an empty one shows as
                    // "ProxyPassword=[]". Pairs are joined with "|", as in
                    // "TerminalId=[A]|TerminalName=[B]".
                    items.Add(StringUtil.FormatPair(pair.Key, pair.Key == "ProxyPassword" && pair.Value != "" ? "****" : pair.Value));
                }
            }
            return StringUtil.JoinArray(items, "|");
        }

        /// <summary>
        /// The caller's member name becomes the key, so a property must be named exactly like its
        /// Defaults key. Any other name throws KeyNotFoundException.
        /// </summary>
        private string Get([CallerMemberName] string key = null)
        {
            lock (values)
            {
                return values[key];
            }
        }

        /// <summary>
        /// null is stored as "", so Get never returns null, because Defaults and XML InnerText
        /// supply no nulls either.
        /// </summary>
        private void Set(string value, [CallerMemberName] string key = null)
        {
            lock (values)
            {
                values[key] = value ?? "";
            }
        }

        /// <summary>
        /// Unparsable text falls back to the parsed Defaults value, then to 0. For example,
        /// PollIntervalMinutes "abc" gives 5, and RetryTimes "x" gives 0.
        /// </summary>
        private int GetInt([CallerMemberName] string key = null)
        {
            return Converter.ToInt(Get(key), Converter.ToInt(Defaults[key], 0));
        }

        /// <summary>
        /// Matches "True" exactly, so "true" or "1" read as false. The bool setters store
        /// value.ToString(), which is "True" or "False", so values round-trip.
        /// </summary>
        private bool GetBool([CallerMemberName] string key = null)
        {
            return Get(key) == Boolean.TrueString;
        }

        /// <summary>
        /// Each property's name is its dictionary key through CallerMemberName. Renaming a property
        /// without renaming its Defaults key breaks both reading and writing.
        /// </summary>
        public string TerminalId { get { return Get(); } set { Set(value); } }
        public string TerminalName { get { return Get(); } set { Set(value); } }
        public string OfficeId { get { return Get(); } set { Set(value); } }
        public string ClientName { get { return Get(); } set { Set(value); } }
        public string Default_Version { get { return Get(); } set { Set(value); } }
        public string WorkTime_Disp { get { return Get(); } set { Set(value); } }
        public string Button_disp { get { return Get(); } set { Set(value); } }
        public string ScreenSizeX { get { return Get(); } set { Set(value); } }
        public string ScreenSizeY { get { return Get(); } set { Set(value); } }
        public bool ScreenMaximum { get { return GetBool(); } set { Set(value.ToString()); } }
        /// <summary>
        /// Stored as text, so reading it back goes through GetInt and its default fallback.
        /// </summary>
        public int FormDesign { get { return GetInt(); } set { Set(value.ToString()); } }
        public string WaitMillisecond { get { return Get(); } set { Set(value); } }
        public string WaitReadingMillisecond { get { return Get(); } set { Set(value); } }
        public string Punch00_focus { get { return Get(); } set { Set(value); } }
        public string Punch01_focus { get { return Get(); } set { Set(value); } }
        public string Forward00_focus { get { return Get(); } set { Set(value); } }
        public string Forward01_focus { get { return Get(); } set { Set(value); } }
        public int Send_cycle { get { return GetInt(); } set { Set(value.ToString()); } }
        public int PollIntervalMinutes { get { return GetInt(); } set { Set(value.ToString()); } }
        public int RetryTimes { get { return GetInt(); } set { Set(value.ToString()); } }
        public int RetryIntervalMillisecond { get { return GetInt(); } set { Set(value.ToString()); } }
        public bool ProxyUse { get { return GetBool(); } set { Set(value.ToString()); } }
        public string ProxyAddress { get { return Get(); } set { Set(value); } }
        public string ProxyPort { get { return Get(); } set { Set(value); } }
        public string ProxyUser { get { return Get(); } set { Set(value); } }
        public string ProxyPassword { get { return Get(); } set { Set(value); } }
        public string KindOfReadDevice { get { return Get(); } set { Set(value); } }
        public string TitleImagePath { get { return Get(); } set { Set(value); } }
        public string TitleSoundPath { get { return Get(); } set { Set(value); } }
        public string TitleImageEveningPath { get { return Get(); } set { Set(value); } }
        public string TitleSoundEveningPath { get { return Get(); } set { Set(value); } }
        public string TitleOtherImagePath { get { return Get(); } set { Set(value); } }
        public string TitleOtherSoundPath { get { return Get(); } set { Set(value); } }
        public string WaitingImagePath { get { return Get(); } set { Set(value); } }
        public string WaitingSoundPath { get { return Get(); } set { Set(value); } }
        public string WaitingImageEveningPath { get { return Get(); } set { Set(value); } }
        public string WaitingSoundEveningPath { get { return Get(); } set { Set(value); } }
        public string WaitingOtherImagePath { get { return Get(); } set { Set(value); } }
        public string WaitingOtherSoundPath { get { return Get(); } set { Set(value); } }
        public string ServiceMailSuccessImagePath { get { return Get(); } set { Set(value); } }
        public string ServiceMailSuccessSoundPath { get { return Get(); } set { Set(value); } }
        public string ServiceMailSuccessImageEveningPath { get { return Get(); } set { Set(value); } }
        public string ServiceMailSuccessSoundEveningPath { get { return Get(); } set { Set(value); } }
        public string ServiceMailSuccessOtherImagePath { get { return Get(); } set { Set(value); } }
        public string ServiceMailSuccessOtherSoundPath { get { return Get(); } set { Set(value); } }
        public string ServiceMailFailureImagePath { get { return Get(); } set { Set(value); } }
        public string ServiceMailFailureSoundPath { get { return Get(); } set { Set(value); } }
        public string ServiceMailFailureImageEveningPath { get { return Get(); } set { Set(value); } }
        public string ServiceMailFailureSoundEveningPath { get { return Get(); } set { Set(value); } }
        public string ServiceMailFailureOtherImagePath { get { return Get(); } set { Set(value); } }
        public string ServiceMailFailureOtherSoundPath { get { return Get(); } set { Set(value); } }
        public string ErrorOfUnregistCardImagePath { get { return Get(); } set { Set(value); } }
        public string ErrorOfUnregistCardSoundPath { get { return Get(); } set { Set(value); } }
        public string ErrorOfInitializeImagePath { get { return Get(); } set { Set(value); } }
        public string ErrorOfInitializeSoundPath { get { return Get(); } set { Set(value); } }
        public string ErrorOfGeneralSoundPath { get { return Get(); } set { Set(value); } }
    }
}
