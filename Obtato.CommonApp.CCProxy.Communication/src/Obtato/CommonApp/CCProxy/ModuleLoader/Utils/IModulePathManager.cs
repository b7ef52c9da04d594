namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    /// <summary>
    /// モジュールパスを管理するインターフェース
    /// </summary>
    internal interface IModulePathManager
    {
        /// <summary>
        /// ObtatoDriveの設定ファイルフルパスを取得する。
        /// </summary>
        string YDConfigPath { get; }

        /// <summary>
        /// ObtatoDriveフォルダパスを取得する。
        /// </summary>
        string YDFolder { get; }

        /// <summary>
        /// CCの設定ファイルフルパスを取得する。
        /// </summary>
        string CCConfigPath { get; }

        /// <summary>
        /// CCフォルダパスを取得する。
        /// </summary>
        string CCFolder { get; }

        /// <summary>
        /// YmStartupフォルダパスを取得する。
        /// </summary>
        string YmStartupFolder { get; }
    }
}
