using System.Diagnostics;
using System.IO;

namespace Obtato.CommonApp.YDProxy
{
    /// <summary>
    /// YDProxyから実行するコマンドの基底Class
    /// (the drive client, ObtatoDrive.exe, is started beside this assembly with the command's parameters)
    /// </summary>
    public abstract class YDProxyCommandBase
    {
        /// <summary>
        /// ドライブクライアントの実行ファイル名
        /// </summary>
        private const string ExeName = "ObtatoDrive.exe";

        /// <summary>
        /// コマンドの実行結果
        /// </summary>
        public bool YDProxyCommandResult { get; protected set; }

        /// <summary>
        /// Executeメソッド
        /// </summary>
        /// <param name="param"></param>
        public abstract void Execute(object param);

        /// <summary>
        /// ドライブクライアントを起動し、終了を待って戻り値を返す
        /// </summary>
        /// <param name="param">起動パラメータ</param>
        /// <returns>終了コード</returns>
        protected int ShellExecuteWaitForExit(string param)
        {
            string folder = Path.GetDirectoryName(typeof(YDProxyCommandBase).Assembly.Location);
            var psi = new ProcessStartInfo(Path.Combine(folder, ExeName), param)
            {
                WorkingDirectory = folder,
                UseShellExecute = true,
            };
            using (Process process = Process.Start(psi))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
