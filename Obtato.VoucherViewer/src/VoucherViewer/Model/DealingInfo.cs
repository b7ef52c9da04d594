using System;

namespace Obtato.VoucherViewer.Model
{
    /// <summary>
    /// LOG00005開始操作パラメータ出力
    /// </summary>
    public class DealingInfo
    {
        /// <summary>
        /// 発番した通信単位ID
        /// </summary>
        public Guid DealingId { get; set; }

        /// <summary>
        /// 証憑リストからクリックした項目の画像ID
        /// </summary>
        public string ImageId { get; set; }

        /// <summary>
        /// 取得種別。1：会計クラウド＠保管、2：会計クラウド＠記帳、３：イメボＣ
        /// </summary>
        public Nullable<Int32> ImageSourceType { get; set; }

        /// <summary>
        /// 会計ソフトから共有したエラーコード。
        /// </summary>
        public string ResultErrorCode { get; set; }

        /// <summary>
        /// カスタムエラーメッセージ、メッセージコード
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 取得したアクセスキー。
        /// </summary>
        public string AccessKey { get; set; }

        /// <summary>
        /// 作成日時
        /// </summary>
        public DateTime CreateDateTime { get; set; }

    }
}
