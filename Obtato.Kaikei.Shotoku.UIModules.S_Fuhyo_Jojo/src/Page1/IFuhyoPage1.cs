using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1
{
    /// <summary>
    /// Zoom and window access for the first sheet. IFuhyoPage1View repeats these members.
    /// </summary>
    public interface IFuhyoPage1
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
