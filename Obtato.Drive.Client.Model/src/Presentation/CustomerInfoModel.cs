/*
 * Read-only view of a customer's login result and storage use. SetAuthResult and SetRootStatusInfo
 * replace the backing objects, and every getter reads through them, turning byte counts into MB
 * rounded up. Neither setter raises change notices.
 */
using System;

using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Model.Presentation {
    /// <summary>
    /// ビューモデルおよびモジュール間データ交換用要素クラス。
    /// Presenterベースクラス、及び、Presenter内部での利用を目的とする。
    /// </summary>
    [Serializable]
    public class CustomerInfoModel : PropertyChangedBase {
        /// <summary>
        /// Stays at its default until SetAuthResult is called; Capacity, ProductType, CustomerNo,
        /// Message and IsSuccess all read from it.
        /// </summary>
        private AuthResultModel authResult = default(AuthResultModel);
        /// <summary>ファイルエリアのデータ容量。</summary>
        public long FileSize { get { return ToMB(rootStatusInfo.FileSize); } }

        /// <summary>履歴ファイルエリアの容量。</summary>
        public long HistorySize { get { return ToMB(rootStatusInfo.HistorySize); } }

        /// <summary>ごみ箱（ファイルエリア）の容量。</summary>
        public long RecycleFileSize { get { return ToMB(rootStatusInfo.RecycleFileSize); } }

        /// <summary>ごみ箱（履歴ファイルエリア）の容量。</summary>
        public long RecycleHistorySize { get { return ToMB(rootStatusInfo.RecycleHistorySize); } }

        /// <summary>ごみ箱（ファイルエリア　履歴ファイルエリア）の容量。</summary>
        public long RecycleTotalSize { get { return ToMB(rootStatusInfo.RecycleHistorySize + rootStatusInfo.RecycleFileSize); } }

        /// <summary>「ファイルエリア」、及び、「履歴ファイルエリア」の合計容量。</summary>
        public long TotalSize { get { return ToMB(rootStatusInfo.TotalSize); } }

        /// <summary>契約容量。</summary>
        public long Capacity { get { return authResult.Capacity; } }

        /// <summary>登録商品タイプ</summary>
        public int ProductType { get { return authResult.ProductType; } }

        /// <summary>契約番号。</summary>
        public string CustomerNo { get { return authResult.CustomerNo; } }

        /// <summary>顧客情報確認のメッセージ。</summary>
        public string Message { get { return authResult.ErrorMessage; } }

        /// <summary>顧客情報確認の成功状態。</summary>
        public bool IsSuccess { get { return authResult.IsSuccess; } }

        /// <summary>
        /// AuthResultを一括設定する。
        /// </summary>
        /// <param name="authResult"></param>
        public void SetAuthResult(AuthResultModel authResult) {
            this.authResult = authResult;
        }

        /// <summary>
        /// ステータス情報を設定する。
        /// </summary>
        /// <param name="rootStatusInfo"></param>
        public void SetRootStatusInfo(RootStatusInfo rootStatusInfo) {
            // Null is ignored, so the earlier status, or the empty one from the start, is kept.
            if (rootStatusInfo != null)
            {
                this.rootStatusInfo = rootStatusInfo;
            }
        }

        /// <summary>
        /// MBに変換する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private long ToMB(long value) {
            // Adding one byte less than 1 MiB before integer division rounds up: 0 gives 0, 1
            // gives 1, 1048576 gives 1 and 1048577 gives 2. RecycleTotalSize adds the bytes first,
            // so 1 byte in each recycle area gives 1 MB, not 1 + 1 = 2.
            return (1048575 + value) / 1048576;
        }

        /// <summary>
        /// Starts as an empty status so the size getters have an object to read before
        /// SetRootStatusInfo is called.
        /// </summary>
        private RootStatusInfo rootStatusInfo = new RootStatusInfo();

        public CustomerInfoModel() { }
    }
}
