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
        Scheduled,

        /// <summary>
        /// 製品の起動時に、ライセンス認証管理が保存済みの更新情報を確認することを表します。
        /// </summary>
        Self,

        /// <summary>
        /// アップデート通知 (YmUpdateAgent) が更新の有無を確認して記録することを表します。
        /// </summary>
        Notify,

        // 選択処理 (YmUpdate)、実行処理 (YmUpdateBatch)、バックグラウンドダウンロード (YmUpdateWorker) は、同じモードを次の名前で使います。
        UserExecute = UserExec,
        AutoExecAndAutoInstall = Silent, ForFire = Silent,
        InstallSelfUpdater = SelfAuto, ForHeatwave = SelfAuto,
        Normal = Background,
    }
}
