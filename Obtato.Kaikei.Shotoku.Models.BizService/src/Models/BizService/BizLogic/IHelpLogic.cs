using System;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// ヘルプサービス関数用のインターフェース
    /// </summary>
    public interface IHelpLogic : IDisposable
    {
        /// <summary>
        /// URLによるヘルプ画面起動
        /// </summary>
        /// <param name="hwnd">親ウィンドウハンドル</param>
        /// <param name="url">URL</param>
        void ShowHelpByUrl(IntPtr hwnd, string url);

        /// <summary>
        /// ヘルプIDによるヘルプ画面起動
        /// </summary>
        /// <param name="hwnd">親ウィンドウハンドル</param>
        /// <param name="helpId">ヘルプID</param>
        void ShowHelpById(IntPtr hwnd, UInt32 helpId);
    }
}
