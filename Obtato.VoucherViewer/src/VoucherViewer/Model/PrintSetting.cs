using System.Printing;
using static Obtato.VoucherViewer.Common.Enumerated;

namespace Obtato.VoucherViewer.Model
{
    /// <summary>
    /// 印刷設定
    /// </summary>
    public class PrintSetting
    {
        /// <summary>
        /// プリンタ名
        /// </summary>
        public string PrinterName { get; set; }

        /// <summary>
        /// 用紙サイズ
        /// </summary>
        public PageMediaSize PageMediaSize { get; set; }

        /// <summary>
        /// 印刷の向き
        /// </summary>
        public PrintOrientationType Layout { get; set; }

        /// <summary>
        /// カラー印刷フラグ
        /// </summary>
        public PrintColorType Color { get; set; }

        /// <summary>
        /// 拡大/縮小
        /// </summary>
        public PrintScaleType Scale { get; set; }
    }
}
