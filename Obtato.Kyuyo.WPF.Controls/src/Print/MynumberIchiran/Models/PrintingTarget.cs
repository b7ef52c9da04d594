namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models {
    /// <summary>
    /// 印刷対象
    /// </summary>
    public enum PrintingTarget {
        /// <summary>
        /// 全部の従業員
        /// </summary>
        All,
        /// <summary>
        /// 特定の従業員
        /// </summary>
        Limited
    }
}
