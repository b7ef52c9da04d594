/*
 * View contract for page one: callers set its zoom factor and can obtain a WPF Window from it.
 */
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1
{
    public interface IKakuteiBPage1
    {
        void Zoom( double value );

        /// <summary>
        /// Window要素取得処理
        /// </summary>
        /// <returns>Window要素</returns>
        Window GetWindow();
    }
}
