using System;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.ServiceContract
{
    /// <summary>
    /// ヘルプ表示関係サービス
    /// </summary>
    [ServiceContract]
    public interface IHelpService : IDisposable
    {
        /// <summary>
        /// URLを指定し、ヘルプ画面を表示する
        /// </summary>
        /// <param name="hwnd">親ウィンドウハンドル</param>
        /// <param name="url">URL</param>
        [OperationContract]
        void ShowHelpByUrl(IntPtr hwnd, string url);

        /// <summary>
        /// ヘルプIDを指定し、ヘルプ画面を表示する
        /// </summary>
        /// <param name="hwnd">親ウィンドウハンドル</param>
        /// <param name="helpId">ヘルプID</param>
        [OperationContract]
        void ShowHelpById(IntPtr hwnd, UInt32 helpId);
    }
}
