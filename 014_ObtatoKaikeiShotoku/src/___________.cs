namespace Obtato.Kaikei.Shotoku {
    /// <summary>
    /// 青色申告特別控除エラー
    /// </summary>
    public enum 青色申告特別控除エラー {
        /// <summary>
        /// エラー無し
        /// </summary>
        エラーなし = 0,

        /// <summary>
        /// 控除額65万円設定
        /// </summary>
        控除額65万円設定 = 1,

        /// <summary>
        /// 控除額55万円設定
        /// </summary>
        控除額55万円設定 = 2,

        /// <summary>
        /// 控除額55万円設定で区分がすべて1
        /// </summary>
        控除額55万円設定で区分がすべて1 = 3,
    }
}
