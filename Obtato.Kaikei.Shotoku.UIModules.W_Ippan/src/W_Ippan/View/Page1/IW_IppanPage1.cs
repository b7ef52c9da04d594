namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page1
{
    using System.Windows;
    
    /// <summary>
    /// 一般用決算書_一般用_1ページ目画面のビュー クラスのビューインタフェース
    /// </summary>
    public interface IW_IppanPage1
    {
        /// <summary>
        /// 画面拡大時にフォントサイズを拡大する
        /// </summary>
        /// <param name="value">拡大する割合</param>
        void Zoom(double value);

        /// <summary>
        /// このビューのウィンドウを取得する。
        /// </summary>
        /// <returns>このビューのウィンドウ</returns>
        Window GetWindow();
    }
}
