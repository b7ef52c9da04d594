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

        // Names the e-Tax plug-in (part 009) uses. The 550,000 deduction where every other income
        // is of classification 1 is the one it accepts without a message.
        None = エラーなし,
        C65 = 控除額65万円設定,
        C55 = 控除額55万円設定,
        既定で55万円の控除が入力されています = 控除額55万円設定で区分がすべて1,
    }
}
