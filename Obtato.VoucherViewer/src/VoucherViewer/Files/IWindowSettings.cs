using System.Xml.Serialization;

namespace Obtato.VoucherViewer.Files
{
    /// <summary>
    /// ウィンドウ配置情報
    /// </summary>
    public interface IWindowSettings
    {
        /// <summary>ウィンドウの配置情報</summary>
        WindowPlaceMentDC Placement { get; set; }

        /// <summary>通常ウィンドウ設定を読込む</summary>
        void Load();

        /// <summary>通常ウィンドウ設定を再読込する</summary>
        void Reload();

        /// <summary>通常ウィンドウ設定を保存する</summary>
        void Save();
    }
}
