using System.Diagnostics;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// ファイルやURLを関連付けられたアプリケーションで開きます。
    /// </summary>
    public interface IProcessWrapper
    {
        void ExecuteDefault(string path);
    }

    public class ProcessWrapper : IProcessWrapper
    {
        public void ExecuteDefault(string path)
        {
            using (Process.Start(new ProcessStartInfo(path) { UseShellExecute = true }))
            {
            }
        }
    }
}
