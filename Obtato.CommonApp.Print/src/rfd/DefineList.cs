/*
 * A dictionary of definition strings that remembers its last successful lookup: FindoutString
 * stores the matched value, and LastFindoutStrng returns it. A failed lookup returns false and
 * keeps the earlier value.
 */
using System.Collections.Generic;

namespace Obtato.CommonApp.Print.rfd
{
    /// <summary>
    /// RFD定義辞書クラス
    /// </summary>
    public class DefineList: Dictionary<string, string>
    {
        private string findword;

        /// <summary>
        /// 定義辞書検索関数
        /// </summary>
        /// <param name="kword">定義文字列</param>
        /// <returns>見つかった場合はtrue</returns>
        public bool FindoutString(string kword)
        {
            var val = "";
            if (this.TryGetValue(kword, out val))
            {
                this.findword = val;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 検索結果参照関数
        /// </summary>
        public string LastFindoutStrng()
        {
            return findword;
        }
        /// <summary>
        /// Passes this dictionary to the reader, which fills it.
        /// </summary>
        public void ReadDefineList(RFDReader reader)
        {
            reader.readDefineList(this);
        }
    }
}
