using Obtato.CommonApp.Print.Window;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print {

    /// <summary>
    /// 給与印刷対象となるウィンドウはこのインタフェースを実装しなければいけません
    /// </summary>
    public interface IKyuyoPrintTarget : IPrintTarget {
        /// <summary>
        /// 現在描画されているページです
        /// </summary>
        IPrintForm CurrentPrintForm { get; }
    }
}
