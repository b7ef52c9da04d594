using System.Xml.Serialization;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models {
    /// <summary>
    /// 印刷データであることを示すインタフェースです
    /// </summary>
    public interface IModelForPrint {
        /// <summary>
        /// 帳表印刷要求画面において、印刷対象データをリストアップした時
        /// 印刷対象データに表示される名称を取得します。
        /// </summary>
        string Name { get; }
    }
}
