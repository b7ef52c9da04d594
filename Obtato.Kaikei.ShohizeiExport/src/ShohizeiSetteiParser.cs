/*
 * Turns the command-line arguments into an ObtatoKaikeiShohizeiConfig. Surrounding double quotes
 * are first stripped from every argument. The office name arrives as hex-encoded Shift_JIS bytes
 * and is kept both raw, for the file name, and decoded. Each argument from the fourth on is a
 * URL-style query string holding one year's fields. The argument count is not checked here; the
 * caller limits it to 4 to 6.
 */
using log4net;
using Obtato.Kaikei.ShohizeiExport.Properties;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Web;

namespace Obtato.Kaikei.ShohizeiExport
{
    /// <summary>
    /// コマンドライン引数を読み取り、ObtatoKaikeiShohizeiConfigクラスを作成するクラス
    /// </summary>
    public class ShohizeiSetteiParser
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger">ロガー</param>
        public ShohizeiSetteiParser(ILog logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// コマンドラインの引数情報から消費税精算書XMLのコレクションを作成する
        /// </summary>
        /// <param name="commandArg">コマンドラインの引数リスト</param>
        /// <returns>コレクション管理クラス</returns>
        public ObtatoKaikeiShohizeiConfig Parse(string[] commandArg)
        {
            _logger.Info(Resources.LogMsg_StartArgumentParse);

            ObtatoKaikeiShohizeiConfig result = new ObtatoKaikeiShohizeiConfig();
            result.NendoInfo = new List<NendoInfo>();
            // Trim returns a new array, so the caller's array is left unchanged.
            commandArg = Trim(commandArg, '"');

            result.JigyoshoGuid = commandArg[(int)Argu.JigyoshoGuid];
            // The raw hex is kept because Exporter.Save builds the file name from it.
            result.JigyoshoMeiHex = commandArg[(int)Argu.JigyoshoMei];
            result.JigyoshoMei = ShiftJISBinToString(commandArg[(int)Argu.JigyoshoMei]);
            result.FileName = commandArg[(int)Argu.FileName];
            result.NendoInfo = CreateNendo(commandArg);
            _logger.Info(Resources.LogMsg_EndArgumentParse);

            return result;
        }

        /// <summary>
        /// 年度情報を作成する
        /// </summary>
        /// <param name="commandArg">コマンドラインの引数リスト</param>
        /// <returns>年度情報のリスト</returns>
        internal List<NendoInfo> CreateNendo(string[] commandArg)
        {
            List<NendoInfo> nendoData = new List<NendoInfo>();
            // Every argument from index 3 onward is a year, so the number of years follows the
            // number of arguments.
            for (int index = (int)Argu.NendoInfo1; index < commandArg.Length; index++)
            {
                // ParseQueryString URL-decodes values and returns null for an absent key, so an
                // argument such as NId=0002&JK=1 leaves every other field null.
                NameValueCollection query = HttpUtility.ParseQueryString(commandArg[index]);
                NendoInfo newData = new NendoInfo
                {
                    NendoId = query["NId"],
                    Kishu = query["BOP"],
                    Kimatsu = query["EOP"],
                    Jigyoshakubun = query["JK"],
                    KazeiHoshiki = query["KZH"],
                    KanikazeiJigyoKubun = query["KJK"],
                    KeiriHoshiki = query["KSH"],
                    TanaoroshiShisan = query["TS"],
                    Heiyo5Per = query["KR5"],
                    Heiyo8Per = query["KR8"],
                    KazeiKikanKaishibi = query["KKK"]
                };

                // Without KR5, both Heiyo fields are cleared to null even if KR8 was given, so
                // XmlSerializer leaves both elements out.
                if (string.IsNullOrEmpty(query["KR5"]))
                {
                    newData.Heiyo5Per = null;
                    newData.Heiyo8Per = null;
                }

                // Absent or empty gives null, so the element is left out; 0 gives an empty string,
                // written as an empty element; any other value is kept as passed.
                if (string.IsNullOrEmpty(query["KKK"]))
                {
                    newData.KazeiKikanKaishibi = null;
                }
                else if (query["KKK"] == "0")
                {
                    newData.KazeiKikanKaishibi = string.Empty;
                }
                else
                {
                    newData.KazeiKikanKaishibi = query["KKK"];
                }

                nendoData.Add(newData);
            }

            return nendoData;
        }

        /// <summary>
        /// 配列の各要素の先頭と末尾の指定された文字をトリムする
        /// </summary>
        /// <param name="commandArg">配列</param>
        /// <param name="ch">削除する文字</param>
        private string[] Trim(string[] commandArg, char ch)
        {
            string [] results = new string[commandArg.Length];
            for (int i = 0; i < commandArg.Length; i++)
            {
                // Removes every leading and trailing quote, so ""abc" becomes abc; quotes inside
                // the value stay.
                results[i] = commandArg[i].TrimStart(ch).TrimEnd(ch);
            }
            return results;
        }

        /// <summary>
        /// シフトJISの16進数表記の文字列を文字列に変換する
        /// </summary>
        /// <param name="sjisBin">シフトJISの16進数表記の文字列</param>
        /// <returns>変換後文字列</returns>
        internal string ShiftJISBinToString(string sjisBin)
        {
            List<byte> bytes = new List<byte>();
            // Reads two hex digits per byte, so 6 characters give 3 bytes; an odd trailing digit
            // is ignored, so 5 characters give 2 bytes, and a non-hex pair makes Convert.ToByte
            // throw.
            for (int i = 0; i < sjisBin.Length - 1; i += 2)
            {
                string byteStr = sjisBin.Substring(i, 2);   // 1要素=1Byte=2文字
                bytes.Add(Convert.ToByte(byteStr, 16));     // 16進数変換
            }
            return Encoding.GetEncoding("Shift_JIS").GetString(bytes.ToArray());
        }
    }
}
