using System.Runtime.Serialization;

namespace Obtato.VoucherViewer.Model
{
    /// <summary>
    /// 証憑ビューアー設定 (ビューア環境設定取得APIのJSON)
    /// </summary>
    [DataContract]
    public class VoucherViewerSettingsDto
    {
        /// <summary>事前ダウンロード設定</summary>
        [DataMember(Name = "pre_download_settings")]
        public PreDownloadSettingsDto PreDownloadSettings { get; set; }

        /// <summary>画像認可設定</summary>
        [DataMember(Name = "auth_image_settings")]
        public AuthImageSettingsDto AuthImageSettings { get; set; }
    }

    /// <summary>
    /// 事前ダウンロード設定
    /// </summary>
    [DataContract]
    public class PreDownloadSettingsDto
    {
        /// <summary>事前ダウンロードを行うか</summary>
        [DataMember(Name = "can_pre_download")]
        public bool CanPreDownload { get; set; }

        /// <summary>事前ダウンロードする取引数</summary>
        [DataMember(Name = "pre_download_number")]
        public int PreDownloadNumber { get; set; }

        /// <summary>事前ダウンロードの間隔 (秒)</summary>
        [DataMember(Name = "pre_download_interval")]
        public int PreDownloadInterval { get; set; }
    }

    /// <summary>
    /// 画像認可設定
    /// </summary>
    [DataContract]
    public class AuthImageSettingsDto
    {
        /// <summary>一度に認可キーを取得する取引数の上限</summary>
        [DataMember(Name = "max_dealing_number")]
        public int MaxDealingNumber { get; set; }

        /// <summary>認可キーの有効時間 (分)</summary>
        [DataMember(Name = "validity_time")]
        public int ValidityTime { get; set; }
    }
}
