using System.Windows;


namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1
{
    /// <summary>
    /// 不動産所得用 1ページ目のビュー
    /// </summary>
    public interface IW_FudosanPage1
    {
        // FE_新・不動産所得用に対応
        void Zoom(double value);

        // 親ウィンドウの取得
        Window GetWindow();
    }
}
