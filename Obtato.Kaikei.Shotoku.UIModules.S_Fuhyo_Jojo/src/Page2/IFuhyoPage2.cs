using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2
{
    /// <summary>
    /// Zoom and window access for the second sheet, matching IFuhyoPage1.
    /// </summary>
    public interface IFuhyoPage2
    {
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
