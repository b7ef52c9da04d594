using System.Diagnostics;

namespace Obtato.IxroTo.BizLogic.Client
{
    /// <summary>
    /// サーバーに名乗るクライアントのモジュール名とバージョンです。設定がなければ呼び出し側が実行ファイルから決めます。
    /// </summary>
    public class ClientVersion
    {
        private static readonly ClientVersion instance = new ClientVersion();

        private ClientVersion()
        {
        }

        public static ClientVersion Instance
        {
            get { return instance; }
        }

        /// <summary>モジュール名</summary>
        public string ModuleName { get; private set; }

        /// <summary>モジュールのバージョン情報</summary>
        public FileVersionInfo ModuleVersionInfo { get; private set; }

        /// <summary>名乗るモジュールを設定します。</summary>
        public void SetModule(string moduleName, string modulePath)
        {
            this.ModuleName = moduleName;
            this.ModuleVersionInfo = FileVersionInfo.GetVersionInfo(modulePath);
        }
    }
}
