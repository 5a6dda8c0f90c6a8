/*
 * Static DataSet helpers: one tells whether any table in a DataSet holds a row, the other renders
 * each table's name and row count as a single log string.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// データベースユーティリティ
    /// </summary>
    public class DatabaseUtil
    {
        /// <summary>
        /// コンストラクタ（隠蔽）
        /// </summary>
        private DatabaseUtil()
        {
        }

        /// <summary>
        /// データを持つテーブルがあるか
        /// </summary>
        public static bool IsNotEmpty(DataSet dataSet)
        {
            if (dataSet != null)
            {
                // Returns at the first table that has a row. A null DataSet, or one whose tables
                // are all empty, falls through to false.
                foreach (DataTable table in dataSet.Tables)
                {
                    if (table.Rows.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ログ用に DataSet をテーブル名と件数の文字列にする。
        /// </summary>
        public static String ToString(DataSet dataSet)
        {
            List<String> tables = new List<String>();
            foreach (DataTable table in dataSet.Tables)
            {
                tables.Add(String.Format("{0}:データ{1}件", table.TableName, table.Rows.Count));
            }
            // Unlike IsNotEmpty, this expects a non-null dataSet. For example, DataSet "ds" with
            // table "T" of 3 rows gives "DataSet型:ds[T:データ3件]".
            return String.Format("DataSet型:{0}[{1}]", dataSet.DataSetName, String.Join(",", tables));
        }
    }
}
