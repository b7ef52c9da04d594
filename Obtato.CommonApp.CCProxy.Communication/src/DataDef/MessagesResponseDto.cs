using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Obtato.CommonApp.CCProxy.Communication.Communicate;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// メッセージ情報取得レスポンスDTO
    /// </summary>
    [DataContract(Namespace = "")]
    public class MessagesResponseDto : IWebApiResposeBase
    {
        /// <summary>
        /// ステータスコード
        /// </summary>
        [DataMember(Name = "code", Order = 0)]
        public string Code { get; set; }

        /// <summary>
        /// ステータス用メッセージ
        /// </summary>
        [DataMember(Name = "message", Order = 1)]
        public string Message { get; set; }

        /// <summary>
        /// 詳細用メッセージ
        /// </summary>
        [DataMember(Name = "message_detail", Order = 2)]
        public string MessageDetail { get; set; }

        /// <summary>
        /// メッセージ情報
        /// </summary>
        [DataMember(Name = "delivery_messages", Order = 3)]
        public DeliveryMessages DeliveryMessages { get; set; }
    }

    /// <summary>
    /// デリバリーメッセージ
    /// </summary>
    [DataContract(Name = "delivery_messages", Namespace = "")]
    public class DeliveryMessages
    {
        /// <summary>
        /// デリバリーメッセージ
        /// </summary>
        [DataMember(Name = "delivery_message")]
        public List<DeliveryMessage> delivery_message { get; set; }

        /// <summary>
        /// パーソナルメッセージ
        /// </summary>
        [DataMember(Name = "personal_message")]
        public List<PersonalMessage> personal_message { get; set; }
    }

    /// <summary>
    /// デリバリーメッセージ
    /// </summary>
    [DataContract(Name = "d_message", Namespace = "")]
    public class DeliveryMessage
    {
        /// <summary>
        /// ID
        /// </summary>
        [DataMember(Name = "id")]
        public int? id { get; set; }

        /// <summary>
        /// 見出し
        /// </summary>
        [DataMember(Name = "heading")]
        public string heading { get; set; }

        /// <summary>
        /// メッセージ種別
        /// </summary>
        [DataMember(Name = "message_type")]
        public int? message_type { get; set; }

        /// <summary>
        /// リンク
        /// </summary>
        [DataMember(Name = "url_link")]
        public string url_link { get; set; }

        /// <summary>
        /// 本文
        /// </summary>
        [DataMember(Name = "message_text")]
        public string message_text { get; set; }

        /// <summary>
        /// お知らせ重要
        /// </summary>
        [DataMember(Name = "importance")]
        public bool importance { get; set; }

        /// <summary>
        /// 優先度
        /// </summary>
        [DataMember(Name = "priority")]
        public int priority { get; set; }

        /// <summary>
        /// 配信開始日時
        /// </summary>
        [DataMember(Name = "delivery_start_date")]
        public string delivery_start_date { get; set; }

        /// <summary>
        /// 配信終了日時
        /// </summary>
        [DataMember(Name = "delivery_end_date")]
        public string delivery_end_date { get; set; }

        /// <summary>
        /// 製品ID一覧
        /// </summary>
        [DataMember(Name = "product_id")]
        public int?[] product_id { get; set; }

        /// <summary>
        /// 配信製品
        /// </summary>
        [DataMember(Name = "delivery_message_product")]
        public DeliveryMessageProductList delivery_message_product { get; set; }

        /// <summary>
        /// カテゴリID一覧
        /// </summary>
        [DataMember(Name = "delivery_message_category")]
        public DeliveryMessageCategoryList delivery_message_category { get; set; }

        /// <summary>
        /// 既読フラグ
        /// </summary>
        [DataMember(Name = "read_flag")]
        public int? read_flag { get; set; }
    }

    /// <summary>
    /// パーソナルメッセージ
    /// </summary>
    [DataContract(Name = "p_message", Namespace = "")]
    public class PersonalMessage
    {
        /// <summary>
        /// ID
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }

        /// <summary>
        /// 優先度
        /// </summary>
        [DataMember(Name = "priority")]
        public int priority { get; set; }

        /// <summary>
        /// 見出し
        /// </summary>
        [DataMember(Name = "heading")]
        public string heading { get; set; }

        /// <summary>
        /// メッセージ種別
        /// </summary>
        [DataMember(Name = "message_type")]
        public int? message_type { get; set; }

        /// <summary>
        /// リンク
        /// </summary>
        [DataMember(Name = "url_link")]
        public string url_link { get; set; }

        /// <summary>
        /// 本文
        /// </summary>
        [DataMember(Name = "message_text")]
        public string message_text { get; set; }

        /// <summary>
        /// お知らせ重要
        /// </summary>
        [DataMember(Name = "importance")]
        public bool importance { get; set; }

        /// <summary>
        /// 配信開始日時
        /// </summary>
        [DataMember(Name = "delivery_start_date")]
        public string delivery_start_date { get; set; }

        /// <summary>
        /// 配信製品
        /// </summary>
        [DataMember(Name = "delivery_message_product")]
        public DeliveryMessageProductList delivery_message_product { get; set; }

        /// <summary>
        /// カテゴリID一覧
        /// </summary>
        [DataMember(Name = "delivery_message_category")]
        public DeliveryMessageCategoryList delivery_message_category { get; set; }

        /// <summary>
        /// 既読フラグ
        /// </summary>
        [DataMember(Name = "read_flag")]
        public int? read_flag { get; set; }
    }

    /// <summary>
    /// 配信製品
    /// </summary>
    [CollectionDataContract(Name = "delivery_message_product", Namespace = "", ItemName = "product")]
    public class DeliveryMessageProductList : List<Product>
    {
    }

    /// <summary>
    /// 配信カテゴリ
    /// </summary>
    [CollectionDataContract(Name = "delivery_message_category", Namespace = "", ItemName = "category")]
    public class DeliveryMessageCategoryList : List<Category>
    {
    }

    /// <summary>
    /// 配信製品
    /// </summary>
    [DataContract(Name = "product", Namespace = "")]
    public class Product
    {
        /// <summary>
        /// 製品ID
        /// </summary>
        [DataMember(Name = "id")]
        public int? id { get; set; }

        /// <summary>
        /// 製品名
        /// </summary>
        [DataMember(Name = "product_name")]
        public string product_name { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        [DataMember(Name = "display_sort")]
        public int? display_sort { get; set; }
    }

    /// <summary>
    /// 配信カテゴリ
    /// </summary>
    [DataContract(Name = "category", Namespace = "")]
    public class Category
    {
        /// <summary>
        /// カテゴリID
        /// </summary>
        [DataMember(Name = "id")]
        public int? id { get; set; }

        /// <summary>
        /// カテゴリ名
        /// </summary>
        [DataMember(Name = "category_name")]
        public string category_name { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        [DataMember(Name = "display_sort")]
        public int? display_sort { get; set; }
    }
}
