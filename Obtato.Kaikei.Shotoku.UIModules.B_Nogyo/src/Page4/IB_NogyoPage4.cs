using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page4
{
    /// <summary>
    /// 青色申告決算書農業所得用フォーム4部ページビューのインターフェイス
    /// </summary>
    public interface IB_NogyoPage4
    {
        /// <summary>
        /// value is a zoom percentage.
        /// </summary>
        void Zoom(double value);

        Window GetWindow();
    }
}
