using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2
{
    /// <summary>
    /// This is the page-2 counterpart of IFuhyoPage1View. It has no notice-highlight member.
    /// </summary>
    public interface IFuhyoPage2View
    {
        NaviLayer NaviLayer { get; }

        FormLayer FormView { get; }

        /// <summary>
        /// 倍率を設定
        /// </summary>
        /// <param name="value"></param>
        void Zoom(double value);

        /// <summary>
        /// ウィンドウオブジェクトを取得
        /// </summary>
        /// <returns></returns>
        Window GetWindow();
    }
}
