using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// One employee's withholding-slip settings: whether the slip goes to the tax office, the kind
    /// of pay, the four remark (摘要) lines and the personal-number notes. Each hand-entered part
    /// has a flag so that regeneration leaves it alone.
    /// </summary>
    [DataContract]
    public class GensenChoshuhyoInfoData
    {
        /// <summary>
        /// The slip has four remark lines, read and written by index 0 to 3; a new instance holds
        /// four empty lines, none entered by hand.
        /// </summary>
        public GensenChoshuhyoInfoData()
        {
            this.摘要List = new List<string> { "", "", "", "" };
            this.摘要欄手入力フラグList = new List<bool> { false, false, false, false };
        }

        [DataMember]
        public long 従業員ID { get; set; }

        [DataMember]
        public bool 税務署提出有無 { get; set; }

        [DataMember]
        public bool 税務署提出有無手入力フラグ { get; set; }

        [DataMember]
        public string 給与等支給種別 { get; set; }

        [DataMember]
        public List<string> 摘要List { get; set; }

        [DataMember]
        public List<bool> 摘要欄手入力フラグList { get; set; }

        [DataMember]
        public string 備考欄5人目以降の控除対象扶養親族の個人番号 { get; set; }

        [DataMember]
        public string 備考欄5人目以降の16歳未満の扶養親族等の個人番号 { get; set; }

        [DataMember]
        public string 備考欄退職手当等を有する配偶者扶養親族の個人番号 { get; set; }
    }
}
