namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// Fireworks の起動モードを保持します。
    /// </summary>
    public enum FireworkMode
    {
        /// <summary>
        /// バックグラウンドで実行されていることを表します。
        /// </summary>
        Background,

        /// <summary>
        /// 通常の起動であることを表します。
        /// </summary>
        AutoExec,

        /// <summary>
        /// アプリケーション内から起動され、強制的な起動であることを表します。
        /// </summary>
        UserExec,

        /// <summary>
        /// サイレント起動であることを表します。
        /// </summary>
        Silent,

        /// <summary>
        /// 各製品更新のセルフアップデート起動であることを表します。
        /// </summary>
        SelfAuto,

        /// <summary>
        /// 個人かんたん、個人かんたん導入くんから起動されたことを表します。
        /// </summary>
        Scheduled
    }
}
