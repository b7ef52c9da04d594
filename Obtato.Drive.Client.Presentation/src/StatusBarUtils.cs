using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// ステータスバーに出す容量の計算
    /// </summary>
    public static class StatusBarUtils
    {
        /// <summary>
        /// 空き容量が契約容量のこの割合(%)を下回ったら警告する
        /// </summary>
        private const long MINIMUM_FREE_SPACE_PERCENT = 10;

        /// <summary>
        /// 空き容量(MB) = 契約容量 - 使用量
        /// </summary>
        public static long GetFreeSpaceSize(CustomerInfoModel customerInfo)
        {
            return customerInfo.Capacity - customerInfo.TotalSize;
        }

        /// <summary>
        /// 使用量が警告の線を超えている(空き容量が契約容量の10%未満)か
        /// </summary>
        public static bool IsAboveMinimunRange(CustomerInfoModel customerInfo)
        {
            if (customerInfo.Capacity <= 0)
            {
                return false;
            }

            return GetFreeSpaceSize(customerInfo) * 100 < customerInfo.Capacity * MINIMUM_FREE_SPACE_PERCENT;
        }
    }
}
