using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Obtato.Kaikei.SmartRelation.DataDef
{
    [DataContract]
    public class BumonDataContract
    {
        [DataMember(Name = "bumon_id")]
        public Guid BumonId { get; set; }

        [DataMember(Name = "bumon_name")]
        public string BumonName { get; set; }

        [DataMember(Name = "search_key")]
        public string SearchKey { get; set; }

        [DataMember(Name = "delete_flag")]
        public bool DeleteFlag { get; set; }

        [DataMember(Name = "invisible_flag")]
        public bool InvisibleFlag { get; set; }
    }

    /// <summary>
    /// 部門リスト。送る必要がないときは BumonArray が null で、JSON に bumon_array を出さない。
    /// </summary>
    [DataContract]
    public class BumonListDataContract
    {
        [DataMember(Name = "company_token")]
        public Guid CompanyToken { get; set; }

        [DataMember(Name = "bumon_array", EmitDefaultValue = false)]
        public List<BumonDataContract> BumonArray { get; set; }

        /// <summary>
        /// KamokuListDataContract.Dump と同じく一時ファイルに書き、そのパスを返す。
        /// </summary>
        public string Dump()
        {
            string fileName = System.IO.Path.GetTempFileName();
            var json = new DataContractJsonSerializer(this.GetType());
            using (var stream = File.Open(fileName, FileMode.Open))
            {
                json.WriteObject(stream, this);
            }
            return fileName;
        }
    }

    /// <summary>
    /// サービスへ送る仕訳ルール。
    /// </summary>
    [DataContract]
    public class ShiwakeRuleDto
    {
        [DataMember(Name = "company_token")]
        public Guid CompanyToken { get; set; }

        [DataMember(Name = "dealing_array")]
        public List<ShiwakeRuleItem> Items { get; set; }

        public string Dump()
        {
            string fileName = System.IO.Path.GetTempFileName();
            var json = new DataContractJsonSerializer(this.GetType());
            using (var stream = File.Open(fileName, FileMode.Open))
            {
                json.WriteObject(stream, this);
            }
            return fileName;
        }
    }
}
