using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page2
{
    /// <summary>
    /// 青色申告決算書農業所得用フォーム2部ページビューのインターフェイス
    /// </summary>
    public interface IB_NogyoPage2
    {
        /// <summary>
        /// value is a zoom percentage.
        /// </summary>
        void Zoom(double value);

        Window GetWindow();
    }
}
