/*
 * Describes one sharing destination: the destination business, the partner details and the shared
 * business data list. After deserialization, any of the three that is missing is replaced with an
 * empty object, so code reading a deserialized instance can skip null checks on them.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 共有元のビジネス・共有先のビジネス情報リストクラス
    /// </summary>
    [DataContract(Namespace = "", Name = "dest")]
    public class Dest
    {
        /// <summary>
        /// 親システムビジネス情報
        /// </summary>
        [DataMember(Order = 0, Name = "dest_bns_info", EmitDefaultValue = false)]
        public DestBnsInfo DestBnsInfo { get; set; }

        /// <summary>
        /// 取引先情報
        /// </summary>
        [DataMember(Order = 1, Name = "dest_info", EmitDefaultValue = false)]
        public DestInfo DestInfo { get; set; }

        /// <summary>
        /// 共有ビジネス情報リスト
        /// </summary>
        [DataMember(Order = 2, Name = "share_bns_data_list", EmitDefaultValue = false)]
        public ShareBnsDataList ShareBnsDataList { get; set; }

        /// <summary>
        /// 逆シリアル化後コールバック
        /// </summary>
        /// <param name="context">コンテキスト</param>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // An element missing from the payload leaves its property null, because the type
            // assigns no default. Each member is checked on its own, so a payload with only
            // dest_info still ends up with an empty DestBnsInfo and an empty ShareBnsDataList.
            if (this.DestBnsInfo == null)
            {
                this.DestBnsInfo = new DestBnsInfo();
            }

            if (this.DestInfo == null)
            {
                this.DestInfo = new DestInfo();
            }

            if (this.ShareBnsDataList == null)
            {
                this.ShareBnsDataList = new ShareBnsDataList();
            }
        }
    }
}
