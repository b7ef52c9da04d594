/*
 * Holds startup options and, through ToString, renders them as JSON text, with an optional list of
 * SmartOperationOptionYear entries, one per year.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Obtato.Kaikei.SmartRelation.DataDef
{
    /// <summary>
    /// 通番をつけているのはダンプデータ出力時に順序を保持するためです。
    /// </summary>
    [DataContract]
    class SmartOperationOption
    {
        [DataMember(Order = 0)]
        public int smart_mode { get; set; }

        [DataMember(Order = 1)]
        public int setting_mode { get; set; }

        [DataMember(Order = 2)]
        public int page_id { get; set; }

        /// <summary>
        /// EmitDefaultValue false drops this member from the JSON when it is null, whereas the int
        /// members above are always written, even when 0.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Order = 3)]
        public string ban_dealing_max_date { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 4)]
        public List<SmartOperationOptionYear> year_array { get; set; }

        /// <summary>
        /// スマート起動オプション情報をオブジェクトを JSON 文字列化して返却する。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string serializedText = String.Empty;
            var json = new DataContractJsonSerializer(typeof(SmartOperationOption));
            // The bytes are decoded as UTF-8, the encoding DataContractJsonSerializer writes to a
            // stream.
            using (var stream = new System.IO.MemoryStream())
            {
                json.WriteObject(stream, this);
                serializedText = System.Text.Encoding.UTF8.GetString(stream.ToArray());
            }

            return serializedText;
        }
    }

    [DataContract]
    class SmartOperationOptionYear
    {
        [DataMember(Order = 0)]
        public string beginning_date { get; set; }

        [DataMember(Order = 1)]
        public string settlement_date { get; set; }

        [DataMember(Order = 2)]
        public string year_label { get; set; }

        /// <summary>
        /// No EmitDefaultValue setting here, so false is written explicitly.
        /// </summary>
        [DataMember(Order = 3)]
        public bool working_year_flag { get; set; }
    }
}
