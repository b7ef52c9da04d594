/*
 * Holds the user_info part of the access-right user info response: user ID, login ID, name parts,
 * and nested blocks for contracts, the parent business, the user's own business data and the
 * sharing destinations. Its post-deserialize hook fills any missing block with an empty object.
 * The nested UserBnsData, Dest and ShareBnsData types do the same for their own members, so
 * walking a deserialized tree needs fewer null checks at each level. LoginInfo reaches this object
 * through UserInfoAccessRight.UserInfo.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ユーザ情報クラス（アクセス権独自）
    /// </summary>
    [DataContract(Namespace = "", Name = "user_info")]
    public class UInfoAR 
    {
        /// <summary>
        /// ユーザID
        /// </summary>
        [DataMember(Order = 0, Name = "user_id", EmitDefaultValue = false)]
        public string UserId { get; set; }

        /// <summary>
        /// ログインID
        /// </summary>
        [DataMember(Order = 1, Name = "obtato_id", EmitDefaultValue = false)]
        public string ObtatoId { get; set; }

        /// <summary>
        /// ユーザ氏名（姓）
        /// </summary>
        [DataMember(Order = 3, Name = "user_last_name", EmitDefaultValue = false)]
        public string UserLastName { get; set; }

        /// <summary>
        /// ユーザ氏名（名）
        /// </summary>
        [DataMember(Order = 4, Name = "user_first_name", EmitDefaultValue = false)]
        public string UserFirstName { get; set; }

        /// <summary>
        /// 契約状況情報（クラウド連携）
        /// </summary>
        [DataMember(Order = 15, Name = "contract_info_list", EmitDefaultValue = false)]
        public ContractInfoListMypage ContractInfoList { get; set; }

        /// <summary>
        /// 親システムビジネス情報
        /// </summary>
        [DataMember(Order = 16, Name = "bns_info", EmitDefaultValue = false)]
        public BnsInfoMypage BnsInfo { get; set; }

        /// <summary>
        /// 自拠点ビジネス情報リスト
        /// </summary>
        [DataMember(Order = 17, Name = "user_bns_data_list", EmitDefaultValue = false)]
        public UserBnsDataList UserBnsDataList { get; set; }

        /// <summary>
        /// 共有先ビジネス情報リスト
        /// </summary>
        [DataMember(Order = 19, Name = "dest_list", EmitDefaultValue = false)]
        public DestList DestList { get; set; }

        /// <summary>
        /// 逆シリアル化後コールバック
        /// </summary>
        /// <param name="context">コンテキスト</param>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // Each of the four members is checked on its own. A missing element shows up as an
            // empty list with Count 0, or as a BnsInfoMypage whose fields are all null, instead of
            // a null reference.
            if (this.BnsInfo == null)
            {
                this.BnsInfo = new BnsInfoMypage();
            }
            if (this.ContractInfoList == null)
            {
                this.ContractInfoList = new ContractInfoListMypage();
            }
            if (this.DestList == null)
            {
                this.DestList = new DestList();
            }
            if (this.UserBnsDataList == null)
            {
                this.UserBnsDataList = new UserBnsDataList();
            }
        }
    }
}
