using Obtato.CommonApp.Print.Window;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    /// <summary>
    /// 印刷位置設定: the print framework's offset panel (上/左 in mm) on the shared print context,
    /// with the offsets in device-independent pixels for the pages and the printed document.
    /// </summary>
    public class KyuyoPrintOffsetControl : PrintControlBase
    {
        private readonly PrintOffsetControl _offsetControl;

        public KyuyoPrintOffsetControl(IPrintControlContext context)
            : base(context)
        {
            _offsetControl = new PrintOffsetControl(context);
            this.Content = _offsetControl;
        }

        /// <summary>
        /// 左方向のオフセット (1/96 inch)
        /// </summary>
        public double OffsetX
        {
            get { return MmToDip(this.CurrentLeftMargin); }
        }

        /// <summary>
        /// 上方向のオフセット (1/96 inch)
        /// </summary>
        public double OffsetY
        {
            get { return MmToDip(this.CurrentUpperMargin); }
        }

        /// <summary>
        /// Reads the offsets of the current report and printer from the settings document.
        /// </summary>
        public void InitControl()
        {
            _offsetControl.InitControl();
        }

        private static double MmToDip(double mm)
        {
            return mm / 25.4 * 96.0;
        }
    }
}
