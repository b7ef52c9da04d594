using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.VoucherViewer.Common;

namespace Obtato.VoucherViewer.Model.LpDataModel
{
    /// <summary>
    /// 呼出し元 (会計) から受け取った表示要求のデータ
    /// </summary>
    public class LpDataModel
    {
        /// <summary>表示する取引ID</summary>
        public Guid DealingId { get; set; }

        /// <summary>事業所名</summary>
        public string JigyoshoName { get; set; }

        /// <summary>内部会計ファイルバージョン</summary>
        public string KaikeiFileVersion { get; set; }

        /// <summary>取引一覧 (表示順は DealingData.Index)</summary>
        public List<DealingData> DealingList { get; set; }

        /// <summary>
        /// 会計ファイルバージョン
        /// </summary>
        public string GetKaikeFileVersion()
        {
            return KaikeiFileVersion;
        }

        /// <summary>
        /// 表示する取引が記帳代行の証憑か
        /// </summary>
        public bool IsKichoDaikoEvidence()
        {
            return DealingList != null && DealingList.Any(x => x.DealingId == DealingId
                && x.SmartEvidenceFlg == VoucherViewerConstants.SmartEvidenceFlgKichoDaiko);
        }
    }
}
