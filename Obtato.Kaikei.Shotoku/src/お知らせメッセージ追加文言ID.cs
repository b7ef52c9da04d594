namespace Obtato.Kaikei.Shotoku {
    /// <summary>
    /// お知らせメッセージ追加文言ID
    /// </summary>
    public enum お知らせメッセージ追加文言ID {
        /// <summary>
        /// None
        /// </summary>
        None = 0,
        /// <summary>
        /// B202_01
        /// </summary>
        B202_01,
        /// <summary>
        /// B202_02
        /// </summary>
        B202_02,
    }
}
