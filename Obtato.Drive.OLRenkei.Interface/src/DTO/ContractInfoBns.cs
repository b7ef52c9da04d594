using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// サービス契約情報
    /// </summary>
    [DataContract(Namespace = "", Name = "contract_info")]
    public class ContractInfoBns
    {
        /// <summary>
        /// サービス契約情報の種別
        /// </summary>
        [DataMember(Name = "type", Order = 0)]
        public string Type { get; set; }

        /// <summary>
        /// サービスコード
        /// </summary>
        [DataMember(Name = "svc_id", Order = 1)]
        public string SvcId { get; set; }

        /// <summary>
        /// サービスメニューコード
        /// </summary>
        [DataMember(Name = "svc_menu_id", Order = 2)]
        public string SvcMenuId { get; set; }

        /// <summary>
        /// サービス契約情報ID
        /// </summary>
        [DataMember(Name = "svc_contract_id", Order = 3)]
        public string SvcContractId { get; set; }

        /// <summary>
        /// サービス契約ステータス
        /// </summary>
        [DataMember(Name = "status", Order = 4)]
        public string Status { get; set; }

        /// <summary>
        /// サービス契約種別
        /// </summary>
        [DataMember(Name = "contract_category", Order = 5)]
        public string ContractCategory { get; set; }

        /// <summary>
        /// サービス課金種別
        /// </summary>
        [DataMember(Name = "charge_category", Order = 6)]
        public string ChargeCategory { get; set; }

        /// <summary>
        /// サービス契約ユーザ種別
        /// </summary>
        [DataMember(Name = "contract_user_type", Order = 7)]
        public string ContractUserType { get; set; }

        /// <summary>
        /// サービス契約利用期間区分
        /// </summary>
        [DataMember(Name = "free_term", Order = 8)]
        public string FreeTerm { get; set; }

        /// <summary>
        /// サービス契約キャンペーンフラグ
        /// </summary>
        [DataMember(Name = "campaign_flag", Order = 9)]
        public int? CampaignFlag { get; set; }

        /// <summary>
        /// サービス契約ブルー移行キャンペーンフラグ
        /// </summary>
        [DataMember(Name = "blue_change_campaign_flag", Order = 10)]
        public int? BlueChangeCampaignFlag { get; set; }

        /// <summary>
        /// サービス契約課金契約開始日）
        /// </summary>
        [DataMember(Name = "chrg_contract_datetime", Order = 11)]
        public string ChrgContractDatetime { get; set; }

        /// <summary>
        /// サービス契約無料期限
        /// </summary>
        [DataMember(Name = "free_contract_datetime", Order = 12)]
        public string FreeContractDatetime { get; set; }

        /// <summary>
        /// サービス契約サポートプラン
        /// </summary>
        [DataMember(Name = "support_plan", Order = 13)]
        public string SupportPlan { get; set; }

        /// <summary>
        /// 決済サービスのオンラインID
        /// </summary>
        [DataMember(Name = "online_item_code", Order = 14)]
        public string OnlineItemCode { get; set; }

        /// <summary>
        /// 決済方法利用ステータス
        /// </summary>
        [DataMember(Name = "payment_method_status", Order = 15)]
        public string PaymentMethodStatus { get; set; }

        /// <summary>
        /// 決済金融機関の口座番号(※利用させる情報は口座の右6桁)
        /// </summary>
        [DataMember(Name = "account_num", Order = 16)]
        public string AccountNum { get; set; }

        /// <summary>
        /// サポート利用申し込み種別
        /// </summary>
        [DataMember(Name = "support_type", Order = 17)]
        public string SupportType { get; set; }

        /// <summary>
        /// サポート継続状態
        /// </summary>
        [DataMember(Name = "support_status", Order = 18)]
        public string SupportStatus { get; set; }

        /// <summary>
        /// サポート継続状態表示用メッセージ
        /// </summary>
        [DataMember(Name = "support_msg", Order = 19)]
        public string SupportMsg { get; set; }

        /// <summary>
        /// 利用眠子契約期間（yyyyMMdd）
        /// </summary>
        [DataMember(Name = "support_limit", Order = 20)]
        public string SupportLimit { get; set; }

        /// <summary>
        /// 商品種別
        /// </summary>
        [DataMember(Name = "product_type", Order = 21)]
        public string ProductType { get; set; }
    }
}
