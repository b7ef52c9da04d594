namespace Obtato.IxroTo.BizLogic.OnlineUpdate
{
    /// <summary>
    /// アップデートモジュールの required の値です。
    /// </summary>
    public enum DownloadFlag
    {
        /// <summary>任意</summary>
        Optional = 0,
        /// <summary>必須</summary>
        Required = 1,
        /// <summary>緊急</summary>
        Urgent = 2,
    }

    /// <summary>
    /// 導入済みモジュールの導入元 (InstalledModuleInfo.Source) の値です。
    /// </summary>
    public static class UpdateSource
    {
        /// <summary>未導入 (無効)</summary>
        public const int NotInstalled = 0;
        /// <summary>製品のセットアップで導入</summary>
        public const int Setup = 1;
        /// <summary>オンラインアップデートで導入</summary>
        public const int OnlineUpdate = 2;
    }

    /// <summary>
    /// モジュールの導入元の種類です。値は <see cref="UpdateSource"/> と同じです。
    /// </summary>
    public enum InstallSource
    {
        Setup = UpdateSource.Setup,
        OnlineUpdate = UpdateSource.OnlineUpdate,
    }
}
