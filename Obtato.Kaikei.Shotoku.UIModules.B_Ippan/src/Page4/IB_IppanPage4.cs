namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4
{
    using System.Windows;

    /// <summary>
    /// 青色申告決算書（一般用）4ページ目のビューインタフェース
    /// </summary>
    public interface IB_IppanPage4
    {
        /// <summary>
        /// 表示倍率(％)を変更する
        /// </summary>
        void Zoom(double value);

        /// <summary>
        /// このビューが属するウィンドウを取得する
        /// </summary>
        Window GetWindow();
    }
}
