/*
 * Carries data for a 総括表: one basic record with the total recipient count, and a list of entries,
 * one per 住民税納付先ID, each with a payment period and reported staff counts split three ways. Nothing
 * here ties the total to the sum of the counts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Kyuyo.DataContract
{
    [DataContract]
    public class 給与支払報告書_総括表基本項目Type
    {
        [DataMember]
        public long 受給者総人員 { get; set; }
    }

    [DataContract]
    public class 各市区町村の給与の支払い期間Type
    {
        /// <summary>
        /// Both ends of the period are full DateTime values, although only their months may matter;
        /// an unset one is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime 開始月 { get; set; }
        [DataMember]
        public DateTime 終了月 { get; set; }
    }

    [DataContract]
    public class 市区町村の報告人員Type
    {
        [DataMember]
        public long 在職者 { get; set; }
        [DataMember]
        public long 退職者 { get; set; }
        [DataMember]
        public long その他 { get; set; }
    }

    [DataContract]
    public class 給与支払報告書_総括表項目
    {
        [DataMember]
        public long 住民税納付先ID { get; set; }
        [DataMember]
        public 各市区町村の給与の支払い期間Type 各市区町村の給与の支払い期間 { get; set; }
        [DataMember]
        public 市区町村の報告人員Type 市区町村の報告人員 { get; set; }
        /// <summary>
        /// Builds the nested period and count objects so a new entry can be filled without null
        /// checks; the counts start at zero.
        /// </summary>
        public 給与支払報告書_総括表項目()
        {
            各市区町村の給与の支払い期間 = new 各市区町村の給与の支払い期間Type();
            市区町村の報告人員 = new 市区町村の報告人員Type();
        }
    }

    [DataContract]
    public class KyuyoShiharaiSokatsuhyoContainer
    {
        [DataMember]
        public 給与支払報告書_総括表基本項目Type 給与支払報告書_総括表基本項目 { get; set; }
        /// <summary>
        /// Unlike the entry type, the container has no constructor, so both members stay null until
        /// assigned.
        /// </summary>
        [DataMember]
        public List<給与支払報告書_総括表項目> 給与支払報告書_総括表項目List {get;set;}
    }
}
