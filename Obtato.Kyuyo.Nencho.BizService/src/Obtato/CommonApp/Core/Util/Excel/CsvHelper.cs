/*
 * Turns rows of data into quoted CSV text and writes it out. The public methods either read chosen
 * properties from objects by reflection, using TypeUtility and StringConvertUtility, or take rows
 * that are already strings. Each ColumnInfo sets a column's header, the property it reads, its
 * format and the text written for null. Data values are escaped and wrapped in double quotes.
 * Headers are joined as they stand. The output can be laid out the usual way, one entity per line,
 * or sideways, one column per line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Obtato.CommonApp.Core.Util.Excel
{
    public class CsvHelper
    {
        /// <summary>
        /// データ列から CSV 文字列をストリームに書き出す
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="columnInfos"></param>
        /// <param name="stream"></param>
        /// <param name="separator"></param>
        public static void ExportToCsv(IEnumerable entities, ColumnInfo[] columnInfos, Stream stream, string separator = ",")
        {
            // The header row is always included here. The StreamWriter is disposed at the end of
            // the using block, which also closes the caller's stream, so the stream cannot be
            // written to afterwards.
            string csv = GetCsvString(entities, columnInfos, separator, true);

            using (StreamWriter sw = new StreamWriter(stream, Encoding.UTF8))
            {
                sw.Write(csv);
            }
        }

        /// <summary>
        /// entityを上から下へ出力する
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="columnInfos"></param>
        /// <param name="streamWriter"></param>
        /// <param name="outputsVertical">縦出しフラグ</param>
        /// <param name="separator"></param>
        public static void ExportToCsv(IEnumerable entities, ColumnInfo[] columnInfos, StreamWriter streamWriter, bool outputsVertical, string separator = ",")
        {
            // Unlike the Stream overloads, this one never disposes the writer, so the caller keeps
            // ownership of it and must flush or close it.
            string csv = string.Empty;

            if (outputsVertical)
                csv = GetCsvStringVertical(entities, columnInfos, separator);
            else
                csv = GetCsvString(entities, columnInfos, separator);

            streamWriter.Write(csv);
        }


        /// <summary>
        /// データ列(2次元コレクション)から CSV をストリームに書き出す
        /// </summary>
        /// <param name="rows">行コレクションの列挙体</param>
        /// <param name="columnInfos"></param>
        /// <param name="stream"></param>
        /// <param name="separator"></param>
        public static void ExportToCsv(IEnumerable<IEnumerable<string>> rows, ColumnInfo[] columnInfos, Stream stream, string separator = ",")
        {
            // Encoding.UTF8 makes the StreamWriter write a byte order mark before the text.
            string csv = GetCsvString(rows, columnInfos, separator);

            using (StreamWriter sw = new StreamWriter(stream, Encoding.UTF8))
            {
                sw.Write(csv);
                sw.Close();
            }
        }

        /// <summary>
        /// CSV 出力用の、値部分の文字列を取得する
        /// </summary>
        /// <param name="value"></param>
        /// <param name="columnInfo"></param>
        /// <param name="pinfo"></param>
        /// <returns></returns>
        private static string GetValueString(object value, ColumnInfo columnInfo, PropertyInfo pinfo)
        {
            // The result is always quoted, so a null becomes "" + NullString + "", for example "-"
            // when NullString is "-".
            string valueStr = string.Empty;

            if (value == null)
            {
                valueStr = "\"" + columnInfo.NullString + "\"";
            }
            else
            {
                //出力用文字列を取得
                valueStr = StringConvertUtility.ToString(value, pinfo, columnInfo.Format);

                //出力文字列をエスケープ
                valueStr = valueStr.Replace("\"", "\"\""); // "を""に変換する
                // A value such as He said "hi" ends up as "He said ""hi""".
                valueStr = "\"" + valueStr + "\"";         // 全体を"で囲む

            }

            return valueStr;

        }

        /// <summary>
        /// 指定された情報を元に作成した CSV の文字列を取得する
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="columnInfos"></param>
        /// <param name="separator"></param>
        /// <param name="withHeader"></param>
        /// <returns></returns>
        public static string GetCsvString(IEnumerable entities, ColumnInfo[] columnInfos, string separator = ",", bool withHeader = true)
        {
            // With no columns there is nothing to write, so even the header is skipped and the
            // result is empty.
            if (columnInfos == null || columnInfos.Length == 0)
            {
                return "";
            }

            StringBuilder csvBuilder = new StringBuilder();

            if (withHeader)
            {

                //列ヘッダの取得
                string[] headers = columnInfos.Select<ColumnInfo, string>(x => x.ColumnHeader).ToArray();

                //ヘッダ文字列の生成
                string headerString = string.Join(separator, headers);

                //ヘッダ文字列の出力
                csvBuilder.AppendLine(headerString);

            }

            // With a header but no entities, or with an empty sequence, the result is just the
            // header line.
            if (entities == null)
            {
                return csvBuilder.ToString();
            }

            object firstEntity = GetFirst(entities);

            // GetFirst also returns null when the first element itself is null, so such a sequence
            // is treated as empty.
            if (firstEntity == null)
            {
                return csvBuilder.ToString();
            }

            // The property map comes only from the first entity's type and is reused for every
            // row. A ColumnName that is not a public property of that type makes the indexer below
            // throw KeyNotFoundException.
            IDictionary<string, PropertyInfo> pinfos = TypeUtility.GetPropertyInfos(firstEntity.GetType());

            foreach (object entity in entities)
            {

                List<string> valueStrCol = new List<string>();

                foreach (ColumnInfo columnInfo in columnInfos)
                {

                    //プロパティ情報の取得
                    PropertyInfo pinfo = pinfos[columnInfo.ColumnName];
                    //値の取得
                    object value = pinfo.GetValue(entity, null);

                    

                    //CSVの1項目を取得する
                    valueStrCol.Add(GetValueString(value, columnInfo, pinfo));
                }

                // Each entity gives one line with one quoted field per ColumnInfo, in the order of
                // columnInfos.
                string line = string.Join(separator, valueStrCol.ToArray());
                csvBuilder.AppendLine(line);
            }

            return csvBuilder.ToString();

        }

        /// <summary>
        /// 指定された情報を元に作成した CSV の文字列を取得する
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="columnInfos"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string GetCsvString(IEnumerable<IEnumerable<string>> rows, ColumnInfo[] columnInfos, string separator = ",")
        {
            // Unlike the entity overload, this one has no withHeader switch. The header row is
            // always written when there are columns.
            if (columnInfos == null || !columnInfos.Any())
                return string.Empty;

            StringBuilder csvBuilder = new StringBuilder();

            //ヘッダ行のCSVの文字列を生成する
            string[] headers = columnInfos.Select(c => c.ColumnHeader).ToArray();
            string headerString = string.Join(separator, headers);
            csvBuilder.AppendLine(headerString);

            // Any() starts an enumeration of rows, and the foreach below starts another, so rows
            // is read twice.
            if (rows != null && rows.Any())
            {
                // The list is reused for every row and cleared each time, which saves a new
                // allocation per row.
                var len = columnInfos.Count();
                //列の項目数はあらかじめnewしておく
                List<string> tupleStrCol = new List<string>(len);

                // Every row must have exactly one value per column. For example, 3 columns and a
                // row of 2 values throws ArgumentException. Lines built before that row stay only
                // in the local builder and are lost.
                foreach (var row in rows)
                {
                    //rowsの列数とcolumnInfosの列数が異なればエラー
                    if (row.Count() != len)
                        throw new ArgumentException("columnInfosの数と列数が違う行がrowsに含まれています。");

                    //要素追加前に初期化
                    tupleStrCol.Clear();

                    //行を走査しCSVの列を行のCSV文字列に追加していく
                    var rawIndex = 0;
                    foreach (var value in row)
                    {
                        // rawIndex ties each value to its ColumnInfo by position. With columns A
                        // and B, where B has NullString "-", the row ["x", null] becomes "x","-".
                        if (value == null)
                        {
                            //nullの場合は列情報の NullString を出力する
                            var colInfo = columnInfos.ElementAt(rawIndex);
                            tupleStrCol.Add("\"" + colInfo.NullString + "\"");
                        }
                        else
                        {
                            //CSVの1項目を取得する
                            string valueStr = value.Replace("\"", "\"\""); // "を""に変換する
                            tupleStrCol.Add("\"" + valueStr + "\"");
                        }

                        //インデックスを進める
                        rawIndex++;

                    }

                    string line = string.Join(separator, tupleStrCol.ToArray());
                    csvBuilder.AppendLine(line);
                }
            }

            return csvBuilder.ToString();
        }

        /// <summary>
        /// entityを１人分をまとめて一列出力する
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="columnInfos"></param>
        /// <param name="separator"></param>
        /// <param name="withHeader"></param>
        /// <returns></returns>
        public static string GetCsvStringVertical(IEnumerable entities, ColumnInfo[] columnInfos, string separator = ",", bool withHeader = true)
        {
            // Builds a sideways table: each column gives one line, with its header first and then
            // one quoted value per entity. For columns Name and Age and two entities, the lines
            // are Name,"Taro","Hanako" and Age,"30","25".
            if (columnInfos == null || columnInfos.Length == 0)
            {
                return string.Empty;
            }

            object firstEntity = GetFirst(entities);

            // With null or empty entities, each line holds only the column header.
            bool IsNullEntities = (firstEntity == null);

            IDictionary<string, PropertyInfo> pinfos = null;

            if (!IsNullEntities)
                pinfos = TypeUtility.GetPropertyInfos(firstEntity.GetType());

            StringBuilder csvBuilder = new StringBuilder();

            foreach (ColumnInfo columnInfo in columnInfos)
            {
                //CSVの1項目を取得する

                string valueStr = string.Join(separator, new string[] { columnInfo.ColumnHeader });
                List<string> valueStrCol = new List<string>();

                if (!IsNullEntities)
                {
                    // The entities are enumerated again for every column, so the sequence must
                    // give the same items each time it is read.
                    foreach (var entity in entities)
                    {

                        //プロパティ情報の取得
                        PropertyInfo pinfo = pinfos[columnInfo.ColumnName];
                        //値の取得
                        object value = pinfo.GetValue(entity, null);

                        valueStrCol.Add(GetValueString(value, columnInfo, pinfo));
                    }
                }

                // The header goes in front of the values, so it becomes the first field of the
                // line.
                valueStrCol.Insert(0, valueStr);

                string line = string.Join(separator, valueStrCol.ToArray());
                csvBuilder.AppendLine(line);
            }

            return csvBuilder.ToString();
        }

        /// <summary>
        /// IEnumerable から先頭の要素を取得する
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        private static object GetFirst(IEnumerable entities)
        {
            // Returns the first element without reading further, so callers can learn the element
            // type before the full pass.
            if (entities == null)
            {
                return null;
            }

            IEnumerator iter = entities.GetEnumerator();

            if (iter.MoveNext())
            {
                return iter.Current;
            }

            return null;
        }
    }
}
