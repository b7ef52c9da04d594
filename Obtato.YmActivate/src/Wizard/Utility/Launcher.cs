using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Obtato.IxroTo.Log;
using Obtato.YmUtil;

namespace Obtato.YmActivate.Wizard.Utility
{
    /// <summary>
    /// ライセンス認証管理と同じフォルダーにある補助プログラム (更新プログラムなど) を起動します。
    /// </summary>
    public static class Launcher
    {
        private static readonly Logger logger = new Logger();

        /// <summary>
        /// プログラムを起動して、終わりを待たずに戻ります。引数はそれぞれ引用符で囲んで渡します。
        /// プログラムがないときや起動できないときは記録して false を返します (製品の起動は止めません)。
        /// </summary>
        public static bool Start(string exePath, List<string> args)
        {
            if (!File.Exists(exePath))
            {
                logger.Error(new MaintenanceCode(10080, 1), "起動するプログラムが見つかりません。" + exePath);
                return false;
            }
            try
            {
                var info = new ProcessStartInfo(exePath, string.Join(" ", args.Select(a => "\"" + a + "\"")))
                {
                    UseShellExecute = false,
                    WorkingDirectory = Path.GetDirectoryName(exePath),
                };
                using (Process.Start(info))
                {
                }
                return true;
            }
            catch (System.Exception ex)
            {
                logger.Error(new MaintenanceCode(10080, 2), "プログラムを起動できませんでした。" + exePath, ex);
                return false;
            }
        }
    }
}
