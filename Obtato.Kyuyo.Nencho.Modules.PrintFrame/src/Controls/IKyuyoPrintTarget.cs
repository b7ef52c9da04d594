namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    using Obtato.CommonApp.Print.Window;

    /// <summary>
    /// 給与PFインターフェイス
    /// </summary>
    public interface IKyuyoPrintTarget : IPrintTarget
    {
        /// <summary>
        /// 有効な印刷フォームを参照する
        /// </summary>
        IPrintForm CurrentPrintForm { get; }
    }
}
