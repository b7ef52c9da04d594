using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
    /// <summary>
    /// シャットダウンクライアントインターフェースを参照します。
    /// </summary>
    [ServiceContract]
    public interface IShutdownService
    {
        /// <summary>
        /// システムのシャットダウンを通知します。
        /// </summary>
        [OperationContract]
        void Shutdown();
    }
}
