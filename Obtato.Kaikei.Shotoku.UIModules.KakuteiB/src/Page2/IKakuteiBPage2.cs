using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    public interface IKakuteiBPage2
    {
        /// <summary>
        /// This is the screen zoom factor, passed on from the zoom event.
        /// </summary>
        void Zoom( double value );

        /// <summary>
        /// Gets the window that holds the page.
        /// </summary>
        /// <returns>The window</returns>
        Window GetWindow();
    }
}
