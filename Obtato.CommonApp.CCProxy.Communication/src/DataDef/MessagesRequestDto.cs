using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// メッセージ情報リクエストDto
    /// </summary>
    [DataContract]
    public class MessagesRequestDto
    {
        /// <summary>
        /// メッセージ情報リクエスト用ラップクラス
        /// </summary>
        [DataMember(Name = "request", Order = 0, EmitDefaultValue = false)]
        public MessagesRequest Request { get; set; }
    }

    /// <summary>
    /// メッセージ情報リクエスト
    /// </summary>
    [DataContract]
    public class MessagesRequest
    {
        /// <summary>
        /// 製品情報
        /// </summary>
        [DataMember(Name = "installed_products", Order = 0, EmitDefaultValue = false)]
        public InstalledProducts InstalledProducts { get; set; }

        /// <summary>
        /// その他製品情報
        /// </summary>
        [DataMember(Name = "related_products", Order = 1, EmitDefaultValue = false)]
        public RelatedProducts RelatedProducts { get; set; }
    }

    /// <summary>
    /// 製品情報リスト
    /// </summary>
    [CollectionDataContract(Name = "installed_products_list", Namespace = "", ItemName = "installed_products")]
    public class InstalledProducts : List<InstalledProduct>
    {
    }

    /// <summary>
    /// 製品情報
    /// </summary>
    [DataContract(Name = "installed_product", Namespace = "")]
    public class InstalledProduct
    {
        /// <summary>
        /// 製品ID
        /// </summary>
        [DataMember(Name = "product_id", Order = 0, EmitDefaultValue = false)]
        public int? ProductId { get; set; }
    }

    /// <summary>
    /// その他製品情報リスト
    /// </summary>
    [CollectionDataContract(Name = "related_products_list", Namespace = "", ItemName = "related_products")]
    public class RelatedProducts : List<RelatedProduct>
    {
    }

    /// <summary>
    /// その他製品情報
    /// </summary>
    [DataContract(Name = "related_product", Namespace = "")]
    public class RelatedProduct
    {
        /// <summary>
        /// その他製品ID
        /// </summary>
        [DataMember(Name = "related_product_id", Order = 0, EmitDefaultValue = false)]
        public int? RelatedProductId { get; set; }
    }
}
