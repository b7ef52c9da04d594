using System;

namespace Obtato.VoucherViewer.Model.LpDataModel
{
    /// <summary>
    /// 取引一覧の1行
    /// </summary>
    public class DealingData
    {
        /// <summary>取引ID</summary>
        public Guid DealingId { get; set; }

        /// <summary>取引一覧の表示順</summary>
        public int Index { get; set; }

        /// <summary>書類管理サービス出力フラグ (5: 記帳代行)</summary>
        public int SmartEvidenceFlg { get; set; }
    }
}
