

namespace Obtato.MessageCenter.Client.Model.Launcher
{
    /// <summary>
    /// オンラインサービス情報
    /// </summary>
    internal class OnlineServiceInfo
    {
        /// <summary>
        /// サービスID
        /// </summary>
        public string ServiceId { get; set; }

        /// <summary>
        /// サービスメニューID
        /// </summary>
        public string ServiceMenuId { get; set; }

        /// <summary>
        /// サービスURL
        /// </summary>
        public string ServiceUrl { get; set; }

        /// <summary>
        /// 製品情報アイテム
        /// </summary>
        internal ProductInfoItem InfoItem { get; set; }

        /// <summary>
        /// 関連製品ID
        /// </summary>
        public int RelatedProductId { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="relatedProductId">関連製品ID</param>
        /// <param name="serviceId">サービスID</param>
        /// <param name="serviceMenuId">サービスメニューID</param>
        /// <param name="serviceUrl">サービスURL</param>
        /// <param name="infoItem">製品情報アイテム</param>
        internal OnlineServiceInfo(int relatedProductId, string serviceId, string serviceMenuId, string serviceUrl, ProductInfoItem infoItem)
        {
            // All members stay settable after construction. The table key is fixed when the entry
            // is added, so changing ServiceId or ServiceMenuId later does not move the entry. Any
            // other change is seen by every later lookup.
            RelatedProductId = relatedProductId;
            ServiceId = serviceId;
            ServiceMenuId = serviceMenuId;
            ServiceUrl = serviceUrl;
            InfoItem = infoItem;
        }
    }
}
