/*
 * Null-safe checks on whether a ProductTabData has any entries in its Items or OnlineItems
 * collections.
 */
namespace Obtato.MessageCenter.Client
{
    static class ProductTabDataExt
    {
        /// <summary>
        /// Returns false when Items is null or empty.
        /// </summary>
        public static bool HasItems(this ProductTabData p)
        {
            return p.Items != null && p.Items.Count > 0;
        }

        public static bool HasOnlineItems(this ProductTabData p)
        {
            return p.OnlineItems != null && p.OnlineItems.Count > 0;
        }
    }
}
