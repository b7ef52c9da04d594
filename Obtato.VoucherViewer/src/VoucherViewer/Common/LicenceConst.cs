namespace Obtato.VoucherViewer.Common
{
    /// <summary>
    /// Fixed identifier strings compared with values defined by another system, so they must match
    /// that system exactly.
    /// </summary>
    public class LicenceConst
    {
        /// <summary>
        /// 業務データ種別(会計)
        /// Cosminexusの定義
        /// </summary>
        public static readonly string BUSSINESS_DATATYPE_KAIKEI = "dt_kaikei";

        /// <summary>
        /// 拡張データ種別(会計応用)
        /// Cosminexusの定義
        /// </summary>
        public static readonly string BUSSINESS_DATATYPE_KAIKEI_AE = "dt_kaikei_ae";

        /// <summary>
        /// 受取人コード(契約管理番号)
        /// </summary>
        public static readonly string BPO_MEDIATE = "1000000014";

        /// <summary>
        /// 契約状態
        /// </summary>
        public enum STATUS : int
        {
            /// <summary>契約状態 有効</summary>
            VALID = 1,
            /// <summary>契約状態 利用契約優先者有効</summary>
            INVALID = 9,
        }
    }
}
