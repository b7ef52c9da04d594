/*
 * Builds one CSV line column by column: AddColumn escapes each value with EditString and joins it
 * to the line with commas, and GetLineString returns the text built so far.
 */
using System;

namespace Obtato.App.Atena
{
    class CSVLine
    {
        //文字列
        private string strLine;

        //各列（フィールド）数
        private int nColumn;

        /// <summary>
        /// 初期化
        /// </summary>
        public CSVLine()
        {
            nColumn = 0;
            strLine = string.Empty;
        }

        /// <summary>
        /// 一行取得
        /// </summary>
        /// <returns>文字列</returns>
        public string GetLineString()
        {
            return strLine;
        }

        internal string EditString(string org)
        {
            if (org == null)
            {
                // A null column becomes an empty field, so the comma count still matches the
                // column count.
                return string.Empty;
            }

            // Line breaks also cause quoting.
            if (org.IndexOf(",") == -1 &&
                org.IndexOf("\"") == -1 &&
                org.IndexOf("\r") == -1 &&
                org.IndexOf("\n") == -1)
            {
                return org;
            }

            //ダブルクォーテーションは２つに重ね、全体をダブルクォーテーションで囲む。
            string ret = org.Replace("\"", "\"\"");
            // Example: a"b becomes "a""b", with the inner quote doubled and the whole value
            // wrapped in quotes.
            return "\"" + ret + "\"";
        }

        public void AddColumn(string strCol)
        {
            //初回のみカンマを加えない。それ以外はカンマを加える。
            if (nColumn != 0)
            {
                strLine += ",";
            }

            strLine += EditString(strCol);
            nColumn++;
        }
    }
}
