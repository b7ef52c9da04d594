using System;

namespace ObtatoDrive
{
    /// <summary>
    /// ObtatoDrive.exe の入口(終了コードは起動処理が Environment.ExitCode に設定する)
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            new Obtato.Drive.Client.Presentation.App().Run();
        }
    }
}
