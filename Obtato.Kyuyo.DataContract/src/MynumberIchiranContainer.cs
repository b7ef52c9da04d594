/*
 * Collects individual number data per employee for a list form. The container holds one
 * 従業員マイナンバー情報Type per employee, grouping the employee's own record, a spouse record, a list of
 * dependants, one 所得金額調整 record and a list of dependants with retirement allowance. Number fields
 * are byte arrays that pass through unread and unchecked. A separate type carries only the payer's
 * number.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class 扶養親族マイナンバー情報Type
    {
        [DataMember]
        public long 扶養親族ID { get; set; }
        [DataMember]
        public string 氏名 { get; set; }
        [DataMember]
        public string 続柄 { get; set; }
        [DataMember]
        public byte[] 扶養親族等の個人番号 { get; set; }
        [DataMember]
        public bool 所得金額調整控除該当区分 { get; set; }
    }

    [DataContract]
    public class 配偶者マイナンバー情報Type
    {
        [DataMember]
        public string 配偶者氏名 { get; set; }
        [DataMember]
        public byte[] 配偶者の個人番号 { get; set; }
        [DataMember]
        public bool 所得金額調整控除該当区分 { get; set; }
    }

    [DataContract]
    public class 本人マイナンバー情報Type
    {
        [DataMember]
        public string 氏 { get; set; }
        [DataMember]
        public string 名 { get; set; }
        [DataMember]
        public byte[] 従業員の個人番号 { get; set; }
        
        /// <summary>
        /// This flag stands apart from 配偶者マイナンバー情報, which the constructor always creates, so a
        /// spouse record exists even when the flag is false.
        /// </summary>
        [DataMember]
        public bool 配偶者有無 { get; set; }
        [DataMember]
        public bool 所得金額調整控除該当区分 { get; set; }
    }

    [DataContract]
    public class 所得金額調整_扶養親族マイナンバー情報Type
    {
        [DataMember]
        public string 氏名 { get; set; }
        [DataMember]
        public string 続柄 { get; set; }
        [DataMember]
        public byte[] 個人番号 { get; set; }
        [DataMember]
        public bool 所得金額調整控除該当区分 { get; set; }
    }

    [DataContract]
    public class 退職手当等を有する配偶者扶養親族マイナンバー情報Type
    {
        [DataMember]
        public long 扶養親族ID { get; set; }
        [DataMember]
        public string 氏名 { get; set; }
        [DataMember]
        public string 続柄 { get; set; }
        [DataMember]
        public byte[] 個人番号 { get; set; }
    }

    [DataContract]
    public class 従業員マイナンバー情報Type
    {
        [DataMember]
        public long 従業員ID { get; set; }
        [DataMember]
        public 本人マイナンバー情報Type 本人マイナンバー情報 { get; set; }
        [DataMember]
        public 配偶者マイナンバー情報Type 配偶者マイナンバー情報 { get; set; }
        /// <summary>
        /// Dependants are a list of any length, including none, whereas the 所得金額調整 entry below is a
        /// single record.
        /// </summary>
        [DataMember]
        public List<扶養親族マイナンバー情報Type> 扶養親族マイナンバーリスト { get; set; }
        [DataMember]
        public 所得金額調整_扶養親族マイナンバー情報Type 所得金額調整_扶養親族マイナンバー情報 { get; set; }
        [DataMember]
        public List<退職手当等を有する配偶者扶養親族マイナンバー情報Type> 退職手当等を有する配偶者扶養親族マイナンバーリスト { get; set; }
        /// <summary>
        /// Creates every nested record and list, so none is null after construction. A serializer
        /// that skips constructors, as DataContractSerializer does, leaves any of them null when
        /// the payload omits it.
        /// </summary>
        public 従業員マイナンバー情報Type()
        {
            this.本人マイナンバー情報 = new 本人マイナンバー情報Type();
            this.配偶者マイナンバー情報 = new 配偶者マイナンバー情報Type();
            this.扶養親族マイナンバーリスト = new List<扶養親族マイナンバー情報Type>();
            this.所得金額調整_扶養親族マイナンバー情報 = new 所得金額調整_扶養親族マイナンバー情報Type();
            this.退職手当等を有する配偶者扶養親族マイナンバーリスト = new List<退職手当等を有する配偶者扶養親族マイナンバー情報Type>();
        }
    }
    
    [DataContract]
    public class MynumberIchiranContainerData
    {
        [DataMember]
        public List<従業員マイナンバー情報Type> 従業員マイナンバーList { get; set; }
        public MynumberIchiranContainerData()
        {
            this.従業員マイナンバーList = new List<従業員マイナンバー情報Type>();
        }
    }

    [DataContract]
    public class MynumberSalaryPayerContainerData
    {
        /// <summary>
        /// This type has no constructor, so the number stays null until assigned.
        /// </summary>
        [DataMember]
        public byte[] 給与支払者の個人番号 { get; set; }
    }
}
