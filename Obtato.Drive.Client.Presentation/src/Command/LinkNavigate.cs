/*
 * Command that opens the string form of its parameter through the operating system shell. It logs
 * each attempt, and it logs any failure instead of rethrowing it. CanExecute disables the command
 * for a null or empty target.
 */
using System;
using System.Diagnostics;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Logging;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class LinkNavigate : CommandBase
    {
        public override void Execute(object parameter)
        {
            try
            {
                new Logger().Info($"{parameter} に遷移します。");
                // UseShellExecute lets the shell choose the handler, so a URL opens in the default
                // browser rather than being run as a program path.
                ProcessStartInfo startInfo = new ProcessStartInfo(parameter.ToString()) { UseShellExecute = true };
                Process.Start(startInfo);
            }
            catch (Exception e)
            {
                new Logger().Error(MaintenanceCode.Empty, "リンク先遷移失敗", e);
            }
        }

        public override bool CanExecute(object parameter)
        {
            if (parameter == null) return false;
            if (string.IsNullOrEmpty(parameter.ToString())) return false;
            return true;
        }
    }
}
