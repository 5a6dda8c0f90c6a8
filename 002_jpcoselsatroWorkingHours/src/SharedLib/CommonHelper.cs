/*
 * Provides static helpers for DES encryption and decryption of strings carried as Base64, random
 * digit strings of a fixed length from a cryptographic generator, a digits-only check,
 * null-or-empty checks and list joining. EncryptString and DecryptString both derive the DES key
 * and IV from the same key text through ResizeBytesArray, so text encrypted with one key string
 * decrypts only with that same string. GetRandomValue builds its digits from NextRandom. Every
 * static method except NextRandom logs entry and finish through a WorkingClientLogger that wraps
 * the shared log4net logger. Those with a catch block log the exception and rethrow it.
 */
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
namespace jp.co.selsatro.WorkingHours.SharedLib
{

	/// <summary>
	/// 汎用処理を提供するクラス。
	/// 
	/// @version.spec 1.0
	/// @version.date 20190926
	/// </summary>
	public class CommonHelper
	{

		/// <summary>
		/// Private, so the class is never instantiated; every member is static.
		/// </summary>
		private CommonHelper()
		{
		}

		#region フィールド
		/// <summary>
		/// ロガーです。
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// クラス名
		/// </summary>
		private static readonly string CLASS_NAME = "CommonHelper";

		/// <summary>
		/// 正規表現オブジェクト
		/// </summary>
		private static Regex regex = new Regex("^[0-9]+$");

		#endregion

		#region メソッド
		/// <summary>
		/// 指定された文字データをDES暗号化をして、返します。
		/// </summary>
		///
		/// <param name="str">暗号化する文字データ</param>
		/// <param name="key">キー</param>
		/// <returns>str暗号化した文字列</returns>
		public static string EncryptString(string str, string key)
		{
			// java版: public static String encryptString(String str, String key)

			string method = MethodBase.GetCurrentMethod().Name;
			WorkingBaseLogger wsLogger =
				new WorkingClientLogger(logger);
			// Key and plaintext reach the log only as the "****" mask, not as their values.
			wsLogger.WriteFuncEntry(CLASS_NAME, EnumMethodType.UTIL,
				method, "****", "****");
			string ret = null;
			byte[] enStr = null;

			try
			{
				var des = new DESCryptoServiceProvider();
				//暗号化する文字列をバイト型配列に変換する
				byte[] byteStr = Encoding.UTF8.GetBytes(str);
				//キーをバイト配列にして、64ビットにする
				var byteKey = Encoding.UTF8.GetBytes(key);
				// A DES key and IV are 8 bytes, taken from the lengths of the provider's generated
				// defaults. A 3-byte key such as "abc" becomes a, b, c followed by five zero
				// bytes. A 10-byte key has bytes 8 and 9 XORed into positions 0 and 1. A null key
				// or string throws in GetBytes just above, and the catch logs and rethrows it.
				des.Key = ResizeBytesArray(byteKey, des.Key.Length);
				//初期化ベクタも、キーと同じ64ビットにする
				des.IV = ResizeBytesArray(byteKey, des.IV.Length);

				//暗号化データ書き出し用Streeam
				MemoryStream outStream = new MemoryStream();
				//暗号化、暗号化解除するためのオブジェクト
				ICryptoTransform transdes = des.CreateEncryptor();
				//書き込み用のStrea,を作成
				CryptoStream cryStream = new CryptoStream(outStream, transdes,
						CryptoStreamMode.Write);
				//暗号化実行
				cryStream.Write(byteStr, 0, byteStr.Length);
				// Writes the padded last block; without it the output would lack its final block
				// and could not be decrypted.
				cryStream.FlushFinalBlock();

				enStr = outStream.ToArray();

				cryStream.Close();
				outStream.Close();
			}
			catch (Exception ex)
			{
				ExceptionLogInfoDto eli = new ExceptionLogInfoDto(ex);
				wsLogger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.UTIL,
					method, null, eli);

				// The error is logged and passed on, so a failed encryption never returns a value.
				throw ex;
			}

			//暗号化した文字列を、文字列型に変換してBase64エンコードして返す
			ret = Convert.ToBase64String(enStr);
			// The Base64 ciphertext is logged on finish, unlike the inputs.
			wsLogger.WriteFuncFinish(CLASS_NAME, EnumMethodType.UTIL,
					method, null, ret);

			return ret;
		}

		/// <summary>
		/// 指定された文字データを、DES暗号化を解除して、返します。
		/// </summary>
		///
		/// <param name="str">暗号化を解除する文字データ</param>
		/// <param name="key">キー</param>
		/// <returns>str暗号を解除文字列</returns>
		public static string DecryptString(string str, string key)
		{
			// java版: public static String decryptString(String str, String key)
			string method = MethodBase.GetCurrentMethod().Name;
			WorkingBaseLogger wsLogger =
				new WorkingClientLogger(logger);
			wsLogger.WriteFuncEntry(CLASS_NAME, EnumMethodType.UTIL,
				method, str, "****");
			string ret = null;

			try
			{
				// DESCryptoServiceProviderインスタンス作成
				var des = new DESCryptoServiceProvider();
				// キーをバイト配列に変換
				var byteKey = Encoding.UTF8.GetBytes(key);
				// Key and IV must be derived exactly as in EncryptString; otherwise the padding
				// check usually fails or the text decodes wrongly.
				des.Key = ResizeBytesArray(byteKey, des.Key.Length);
				des.IV = ResizeBytesArray(byteKey, des.IV.Length);

				// 復号化データの対象を変数byteStrに入れる
				//暗号化を解除する文字列をBase64デコードして、バイト型配列に変換する
				byte[] byteStr =
					Convert.FromBase64String(str);

				// 復号化データ書き出し用Stream
				MemoryStream inStream = new MemoryStream(byteStr);
				//暗号化、暗号化解除するためのオブジェクト
				ICryptoTransform transdes = des.CreateDecryptor();
				//読み込み用のStreamを作成
				CryptoStream cryStream = new CryptoStream(inStream, transdes,
						CryptoStreamMode.Read);
				// ストリームを読んで読み上げ用のStreamに変換

				StreamReader textReader = new StreamReader(cryStream, Encoding.UTF8);

				// Reading through the CryptoStream decrypts the data and strips the padding.
				// Non-Base64 input fails earlier in FromBase64String, and a wrong key or altered
				// data usually throws a CryptographicException here; both are logged and rethrown.
				ret = textReader.ReadToEnd();

				textReader.Close();
				cryStream.Close();
				inStream.Close();
			}
			catch (Exception ex)
			{
				ExceptionLogInfoDto eli = new ExceptionLogInfoDto(ex);
				wsLogger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.UTIL,
					method, null, eli);

				throw ex;
			}

			// The decrypted text is masked in the log.
			wsLogger.WriteFuncFinish(CLASS_NAME, EnumMethodType.UTIL,
					method, null, "****");
			return ret;

		}

		/// <summary>
		/// バイトデータのサイズが指定されたサイズに変更する。（バイト配列の配列を縮めるまたは、バイト分けを拡充する）
		/// </summary>
		///
		/// <param name="bytes">バイト配列</param>
		/// <param name="newSize">新しいバイトの配列のサイズ</param>
		/// <returns>newSize変更後のバイトの配列</returns>
		private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
		{
			// java版: private static byte[] resizeBytesArray(byte[] bytes, int newSize)
			string method = MethodBase.GetCurrentMethod().Name;
			WorkingBaseLogger wsLogger =
				new WorkingClientLogger(logger);
			wsLogger.WriteFuncEntry(CLASS_NAME, EnumMethodType.UTIL,
				method, "****", newSize);
			byte[] ret = null;
			try
			{
				// 返戻値のバイトの配列を初期化する
				ret = new byte[newSize];
				// Shorter or equal input is copied to the front and the rest stays zero, since a
				// new array starts zeroed.
				if (bytes.Length <= newSize)
				{
					// パラメタのバイト配列のサイズが新しいバイトの配列のサイズ以下の場合
					for (int i = 0; i < bytes.Length; i++)
					{
						ret[i] = bytes[i];

					}
				}
				else
				{
					// パラメタのバイト配列のサイズが新しいバイトの配列のサイズより大きい場合
					int index = 0;
					for (int i = 0; i < bytes.Length; i++)
					{
						// Longer input wraps around and is folded in with XOR, so every input byte
						// affects the result; because ret starts zeroed, the first pass is a plain
						// copy. For 10 bytes into 8: ret[0]=b0^b8, ret[1]=b1^b9, and
						// ret[2..7]=b2..b7.
						ret[index++] ^= bytes[i];
						if (index >= ret.Length)
						{
							index = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLogInfoDto eli = new ExceptionLogInfoDto(ex);
				wsLogger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.UTIL,
					method, null, eli);

				throw ex;
			}
			wsLogger.WriteFuncFinish(CLASS_NAME, EnumMethodType.UTIL,
					method, null, "****");
			return ret;
		}

		/// <summary>
		/// 指定されたケタ数のランダムな数値の文字列(無効桁を埋める)を返します。
		/// </summary>
		///
		/// <param name="digits">ケタ数</param>
		/// <returns>指定されたケタ数のランダムな数値の文字列</returns>
		public static string GetRandomValue(int digits)
		{
			// java版: public static String getRandomValue(int digits)
			string method = MethodBase.GetCurrentMethod().Name;
			WorkingBaseLogger wsLogger =
				new WorkingClientLogger(logger);
			wsLogger.WriteFuncEntry(CLASS_NAME, EnumMethodType.UTIL,
				method, digits);
			string ret = null;

			try
			{
				StringBuilder sb = new StringBuilder();
				RandomNumberGenerator r = RandomNumberGenerator.Create();
				// Up to 9 digits fit in one draw below 10^digits. For 4 digits, a draw of 42 gives
				// "42", which is padded to "0042". For 0 digits the bound is 1, so the result is
				// "0". A negative count makes the bound 0, and then PadLeft throws.
				if (digits <= 9)
				{
					sb.Append(Convert.ToString(NextRandom(r, (int)Math.Pow(10,
						digits))));
				}
				else
				{
					// 10桁以上のランダムな適当に作るため、
					// 9桁分（int型が処理できる最大数値）を桁数/9繰り返し、
					// あまり桁の場合に、Pow計算する
					for (int i = 0; i < digits / 9; i++)
					{
						// Each 9-digit chunk is zero-padded, so leading zeros are kept and the
						// total length is exact; 10^9 still fits in an int. For 20 digits: two
						// 9-digit chunks plus one chunk below 100 padded to 2 digits.
						sb.Append(Convert.ToString(NextRandom(r, 1000000000)).PadLeft(9, '0'));
					}
					if (digits % 9 > 0)
					{
						sb.Append(Convert.ToString(NextRandom(r, (int)Math.Pow(10,
								digits % 9))).PadLeft(digits % 9, '0'));
					}
				}
				// Pads single-draw results; chunked results already have the full length.
				ret = sb.ToString().PadLeft(digits, '0');
			}
			catch (Exception ex)
			{
				ExceptionLogInfoDto eli = new ExceptionLogInfoDto(ex);
				wsLogger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.UTIL,
					method, null, eli);

				throw ex;
			}
			wsLogger.WriteFuncFinish(CLASS_NAME, EnumMethodType.UTIL,
					method, null, ret);
			return ret;
		}

		/// <summary>
		/// 0以上、指定された値未満の乱数を返します。
		/// </summary>
		///
		/// <param name="rng">乱数生成器</param>
		/// <param name="maxValue">上限値（この値を含まない）</param>
		/// <returns>乱数</returns>
		private static int NextRandom(RandomNumberGenerator rng, int maxValue)
		{
			// A bound of zero or less yields 0 rather than an exception.
			if (maxValue <= 0)
			{
				return 0;
			}
			byte[] buf = new byte[4];
			// Values from the last, incomplete multiple of maxValue are drawn again, so that
			// every result is equally likely.
			ulong limit = (1UL << 32) - (1UL << 32) % (uint)maxValue;
			// limit is the largest multiple of maxValue not above 2^32. For maxValue 10^9: 2^32 =
			// 4294967296, the remainder is 294967296 and limit is 4000000000, so about 6.9% of
			// draws are redrawn. The final result is below maxValue, so it always fits in an int.
			uint value;
			do
			{
				rng.GetBytes(buf);
				// The byte order of BitConverter does not matter here, because all four bytes are
				// random.
				value = BitConverter.ToUInt32(buf, 0);
			} while (value >= limit);
			return (int)(value % (uint)maxValue);
		}

		/// <summary>
		/// 指定されたStringデータが数値かチェックします。
		/// </summary>
		///
		/// <param name="StringValue">Stringデータ</param>
		/// <returns>数値の場合、true</returns>
		public static bool IsNumber(string StringValue)
		{
			// java版: public static boolean isNumber(String stringValue)
			string method = MethodBase.GetCurrentMethod().Name;
			WorkingBaseLogger wsLogger =
				new WorkingClientLogger(logger);
			wsLogger.WriteFuncEntry(CLASS_NAME, EnumMethodType.UTIL,
				method, StringValue);
			bool ret = false;
			try
			{
				// The pattern accepts only one or more ASCII digits, so "", "-1" and "1.5" return
				// false. The regex "$" also matches before a final newline, so "12\n" returns
				// true. A null argument throws ArgumentNullException, which is logged and
				// rethrown.
				ret = regex.IsMatch(StringValue);
			}
			catch (Exception ex)
			{
				ExceptionLogInfoDto eli = new ExceptionLogInfoDto(ex);
				wsLogger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.UTIL,
					method, null, eli);

				throw ex;
			}
			wsLogger.WriteFuncFinish(CLASS_NAME, EnumMethodType.UTIL,
					method, null, ret);
			return ret;
		}

		/// <summary>
		/// 引数の値がnullか""なのかチェックする。
		/// </summary>
		///
		/// <param name="value">チェック対象値</param>
		/// <returns>nullか""ならtrue それ以外はfalse</returns>
		public static bool IsEmpty(string value)
		{
			// java版: public static boolean isEmpty(String value)
			string method = MethodBase.GetCurrentMethod().Name;
			WorkingBaseLogger wsLogger =
				new WorkingClientLogger(logger);
			wsLogger.WriteFuncEntry(CLASS_NAME, EnumMethodType.UTIL,
				method, value);
			// 返却値の初期化
			bool ret = string.IsNullOrEmpty(value);
			// ret is true only for null or ""; a string of spaces counts as not empty.
			wsLogger.WriteFuncFinish(CLASS_NAME, EnumMethodType.UTIL,
					method, null, ret);
			return ret;
		}

		/// <summary>
		/// 引数の値がnullか""なのかチェックする。
		/// </summary>
		///
		/// <param name="value">チェック対象値</param>
		/// <returns>nullか""ならfalse それ以外はtrue</returns>
		public static bool IsNotEmpty(string value)
		{
			#region メソッドスコープ変数宣言

			// java版: public static boolean isNotEmpty(String value)
			string method = MethodBase.GetCurrentMethod().Name;
			WorkingBaseLogger wsLogger =
				new WorkingClientLogger(logger);
			wsLogger.WriteFuncEntry(CLASS_NAME, EnumMethodType.UTIL,
				method, value);
			#endregion

			// 返却値の初期化
			bool ret = !CommonHelper.IsEmpty(value);
			// IsEmpty logs its own entry and finish, so each call here writes two pairs of log
			// lines.
			wsLogger.WriteFuncFinish(CLASS_NAME, EnumMethodType.UTIL,
					method, null, ret);
			return ret;
		}

		/// <summary>
		/// 指定の値を指定の文字列でつなげる。
		/// </summary>
		///
		/// <param name="list">文字列のリスト</param>
		/// <param name="concat">つなげる文字列</param>
		/// <returns>つなげた文字列</returns>
		public static string Join(List<string> list, string concat)
		{
			// java版: public static String join(List<String> list, String concat)
			string method = MethodBase.GetCurrentMethod().Name;
			WorkingBaseLogger wsLogger =
				new WorkingClientLogger(logger);
			wsLogger.WriteFuncEntry(CLASS_NAME, EnumMethodType.UTIL,
				method, list, concat);
			// 返却値の初期化：何もなければ、空文字列を返却する
			string ret = "";

			// A null list throws NullReferenceException at Count, which is logged and rethrown; an
			// empty list returns "".
			try
			{
				// リストがからじゃなければ
				if (0 < list.Count)
				{
					// 出来た文字列から、最後の区切り文字を消す
					StringBuilder sb = new StringBuilder();
					foreach (var work in list)
					{
						// Null items add nothing but still get a separator.
						sb.Append(work).Append(concat);
					}
					// Drops the separator appended after the last item: ["a","b"] with "," builds
					// "a,b," and returns "a,b". A null separator appends nothing, then throws here
					// at concat.Length.
					sb.Remove(sb.Length - concat.Length, concat.Length);
					ret = sb.ToString();
				}
			}
			catch (Exception ex)
			{
				ExceptionLogInfoDto eli = new ExceptionLogInfoDto(ex);
				wsLogger.WriteExceptionInfo(CLASS_NAME, EnumMethodType.UTIL,
					method, null, eli);

				throw ex;
			}
			wsLogger.WriteFuncFinish(CLASS_NAME, EnumMethodType.UTIL,
					method, null, ret);
			return ret;
		}
		#endregion

	}
}
