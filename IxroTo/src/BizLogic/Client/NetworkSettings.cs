using Obtato.IxroTo.BizLogic.NetworkSettingDialog;

namespace Obtato.IxroTo.BizLogic.Client
{
    /// <summary>
    /// 通信の設定です。サービスの入口 (URL リスト取得と日付確認) の URL とオンライン可否を
    /// ネットワーク設定 (<see cref="NetworkSettingRegistry"/>) から読みます。
    /// ほかのサービスの URL は URL リスト取得サービスが返します。
    /// </summary>
    public class NetworkSettings
    {
        /// <summary>ライセンス認証用の URL リスト取得サービス</summary>
        public string AuthUrlListService { get; set; }

        /// <summary>オンラインアップデート用の URL リスト取得サービス</summary>
        public string UpdateUrlListService { get; set; }

        /// <summary>システム日付確認サービス</summary>
        public string ValidateSysDateService { get; set; }

        /// <summary>オンラインで使うかどうか (未設定は null)</summary>
        public bool? IsOnline { get; set; }

        /// <summary>自動実行でアップデートモジュールを対話なしでインストールするかどうか (未設定は false)</summary>
        public bool IsAutoInstallUpdater { get; set; }

        /// <summary>自動実行で更新の有無を確認するかどうか (未設定は true)</summary>
        public bool IsCheckUpdaterExists { get; set; }

        /// <summary>ネットワーク設定を読み込みます。</summary>
        public static NetworkSettings Load()
        {
            var online = NetworkSettingRegistry.GetInt("IsOnline");
            return new NetworkSettings
            {
                AuthUrlListService = NetworkSettingRegistry.GetString("AuthUrlListService"),
                UpdateUrlListService = NetworkSettingRegistry.GetString("UpdateUrlListService"),
                ValidateSysDateService = NetworkSettingRegistry.GetString("ValidateSysDateService"),
                IsOnline = online.HasValue ? online.Value != 0 : (bool?)null,
                IsAutoInstallUpdater = (NetworkSettingRegistry.GetInt("AutoInstallUpdater") ?? 0) != 0,
                IsCheckUpdaterExists = (NetworkSettingRegistry.GetInt("CheckUpdaterExists") ?? 1) != 0,
            };
        }
    }
}
