/*
 * Contract the page presenter uses to reach page 1's view: the navigation and form layers, zoom,
 * the hosting window, and the notice-spotlight setter that takes a two-flag string.
 */
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1
{
    public interface IFuhyoPage1View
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

        void SetHensyuOshiraseItem(string paramerter);
    }

}
