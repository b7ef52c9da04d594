/*
 * Opens the web help page inside a CCProxyWrapper scope and passes the process main window handle
 * to ShowWebHelpByUrl. Failures are logged rather than thrown. CanExecute enables help whenever
 * the selection kind is known and no cell or tree item is being edited.
 */
using System;
using System.Diagnostics;
using Obtato.CommonApp.CCProxy;
using Obtato.Drive.Client.Common.Logging;
using static Obtato.Drive.Client.Presentation.Observer.ExternalProcessObserver;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// ヘルプ
    /// </summary>
    public class Help : Client.Common.CommandBase
    {
        SelectedDirectories _parameter;
        public Help(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }
        public override void Execute(object parameter)
        {
            try
            {
                // The wrapper is disposed when the block exits, including when the help call
                // throws.
                using (new CCProxyWrapper())
                {
                    var expHelp = new ShowWebHelpByUrl();
                    // Process.MainWindowHandle is IntPtr.Zero when the process has no main window.
                    IntPtr mainHandle = Process.GetCurrentProcess().MainWindowHandle;
                    expHelp.Execute(mainHandle, "https://help.example/guide.html");
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged with an empty maintenance code, so Execute never
                // throws to the caller.
                new Logger().Error(MaintenanceCode.Empty, "ヘルプ起動失敗", ex);
            }
        }

        public override bool CanExecute(object parameter)
        {
            // Unlike the file commands, recycle-bin and history modes do not disable help.
            if (_parameter.IsListViewItem == null)
                return false;
            if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
                return false;
            if (_parameter.TreeViewItem.IsEditable)
                return false;

            return true;
        }
    }
}
