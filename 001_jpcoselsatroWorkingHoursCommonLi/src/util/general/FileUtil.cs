/*
 * Reads and writes line-based text files, by default under the encoding name "sjis", and builds
 * zip archives with the Ionic.Zip library. The read and zip methods catch every exception and
 * report failure through their return value (null or false), while WriteFile lets exceptions
 * propagate. The overloads with fewer arguments only supply defaults and delegate to the fuller
 * versions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Ionic.Zip;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// ファイルユーティリティ
    /// </summary>
    public class FileUtil
    {
        /// <summary>
        /// 標準ファイルエンコーディング
        /// </summary>
        public static readonly String DEFAULT_FILE_ENCODING = "sjis";

        /// <summary>
        /// 標準エンコーディングでファイルを読み込む
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <returns>読み込んだ文字列のリスト </returns>
        public static List<String> ReadFile(String filePath)
        {
            return ReadFile(filePath, DEFAULT_FILE_ENCODING);
        }

        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="fileEncoding">ファイルのエンコーディング。Encoding.GetEncodingを参照。</param>
        /// <returns>読み込んだ文字列のリスト </returns>
        public static List<String> ReadFile(String filePath, String fileEncoding)
        {
            List<String> fileData = null;
            try
            {
                // The encoding is looked up inside the try block, so an unknown encoding name,
                // like a missing or unreadable file, ends in a null return.
                Encoding inputEncoding = Encoding.GetEncoding(fileEncoding);
                using (StreamReader sr = new StreamReader(filePath, inputEncoding))
                {
                    String strLine = null;
                    while ((strLine = sr.ReadLine()) != null)
                    {
                        // The list is created only when the first line is read, so an empty file
                        // also returns null rather than an empty list.
                        if (fileData == null)
                        {
                            fileData = new List<String>();
                        }
                        fileData.Add(strLine);
                    }
                }
            }
            catch (Exception)
            {

            }
            return fileData;
        }

        /// <summary>
        /// 標準エンコーディングでファイルに書き出す
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="fileData">書き出す文字列リスト</param>
        public static void WriteFile(String filePath, List<String> fileData)
        {
            WriteFile(filePath, fileData, DEFAULT_FILE_ENCODING);
        }

        /// <summary>
        /// ファイルに書き出す
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="fileData">書き出す文字列リスト</param>
        /// <param name="fileEncoding">ファイルのエンコーディング。Encoding.GetEncodingを参照。</param>
        public static void WriteFile(String filePath, List<String> fileData, String fileEncoding)
        {
            Encoding outputEncoding = Encoding.GetEncoding(fileEncoding);
            // The second argument is false, so an existing file is overwritten. An exception
            // thrown here or while writing propagates, and the writer is closed.
            using (StreamWriter sw = new StreamWriter(filePath, false, outputEncoding))
            {
                // A null list still creates or truncates the file, leaving it empty.
                if (fileData != null)
                {
                    foreach (String strLine in fileData)
                    {
                        // A null element is written as an empty line, so the line count matches
                        // the list.
                        String line = (strLine != null) ? strLine : "";
                        sw.WriteLine(line);
                    }
                }
            }
        }

        /// <summary>
        /// Zipファイル作成
        /// </summary>
        /// <param name="fileName">圧縮対象ファイル</param>
        /// <param name="zipName">作成するZIPファイル</param>
        /// <returns>true:作成成功,false:失敗</returns>
        public static bool CreateZip(String fileName, String zipName)
        {
            List<String> fileNameList = new List<String>();
            // Wraps the single file in a list so that both overloads share one archive-building
            // path.
            fileNameList.Add(fileName);

            return CreateZip(fileNameList, zipName);
        }

        /// <summary>
        /// Zipファイル作成
        /// </summary>
        /// <param name="fileNameList">圧縮対象ファイル一覧</param>
        /// <param name="ZipName">作成するZIPファイル</param>
        /// <returns>true:作成成功,false:失敗</returns>
        public static bool CreateZip(List<String> fileNameList, String ZipName)
        {
            Boolean result = false;

            try
            {
                // Entry names inside the archive are encoded as shift_jis.
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("shift_jis")))
                {
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                    foreach (String fileName in fileNameList)
                    {
                        // The empty second argument places each file at the archive root under its
                        // own file name, dropping its directory path.
                        zip.AddFile(fileName, "");
                    }
                    zip.Save(ZipName);
                    // Success is reported only if Save ran without an exception and the archive
                    // file exists afterwards; any failure, including a missing input file, yields
                    // false.
                    if (File.Exists(ZipName))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception)
            {

            }
            return result;
        }


        /// <summary>
        /// Zipファイル作成
        /// </summary>
        /// <param name="fileNameList">圧縮対象ファイル</param>
        /// <param name="entryNameList">圧縮対象エントリ名</param>
        /// <param name="ZipName">作成するZIPファイル</param>
        /// <returns>true:作成成功,false:失敗</returns>
        public static bool CreateZipEntry(List<String> fileNameList, List<String> entryNameList, String ZipName)
        {
            Boolean result = false;

            try
            {
                using (ZipFile zip = new ZipFile(Encoding.GetEncoding("shift_jis")))
                {
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;

                    // Files and entry names are paired by index. Extra entry names are ignored,
                    // while a shorter entry-name list throws ArgumentOutOfRangeException, which
                    // the catch turns into false.
                    for (var i = 0; i < fileNameList.Count; i++)
                    {
                        var fileName = fileNameList[i];
                        var entryName = entryNameList[i];

                        // Each file is read fully into memory and stored under the given entry
                        // name, so the entry name need not match the file name.
                        var bytes = File.ReadAllBytes(fileName);
                        zip.AddEntry(entryName, bytes);
                    }

                    zip.Save(ZipName);
                    if (File.Exists(ZipName))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception)
            {

            }
            return result;
        }
    }
}
