/*
 * Imports a file into a customer's root chosen in a dialog. CanExecute allows this only when
 * IsListViewItem has a value and the view is not in history mode, in the recycle root, or editing
 * a list cell or tree item. Execute shows ImportView through ShowImportDialog. Only when the user
 * confirms does it enter background mode, look up the root by the chosen customer number and run
 * ImportWork against that root's background copy. The completion handler then ends background
 * mode.
 */
using System;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Common.OpeLog;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class Import : Obtato.Drive.Client.Common.CommandBase
    {
        private SelectedDirectories _parameter;

        public Import(SelectedDirectories param)
        {
            this._parameter = param;
        }

        public override bool CanExecute(object parameter)
        {
            // Only HasValue is tested, not the value, so both list and tree selections pass this
            // check.
            if (!this._parameter.IsListViewItem.HasValue)
            {
                return false;
            }

            if (this._parameter.IsHistoryMode)
            {
                return false;
            }

            if (this._parameter.IsRecycleRootFolder)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(this._parameter.ListViewModel.EditCellName))
            {
                return false;
            }

            if (this._parameter.TreeViewItem.IsEditable)
            {
                return false;
            }

            return true;
        }

        public override void Execute(object parameter)
        {
            string customerNo, importFilePath;
            if (!ShowImportDialog(out customerNo, out importFilePath))
            {
                return;
            }

            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            // FindRoot receives the customer number taken from the dialog's selected entry; the
            // root's background copy is cast to RootInfoBaseModel for ImportWork.
            ImportWork c = new ImportWork((RootInfoBaseModel)manager.GetBackgroundModel((FileInfoBaseModel)AppModel.Instance.ObtatoDrive.FindRoot(customerNo)), importFilePath);

            EventHandler<BackgroundResultEventArgs> handler = delegate (object sender,
                BackgroundResultEventArgs e)
            {
                manager.End();
            };
            new ExecuteBackground(c, handler).Execute(null);
        }

        private bool ShowImportDialog(out string customerNo, out string importFile)
        {
            var dialog = new ImportView()
            {
                Owner = System.Windows.Application.Current.MainWindow,
            };

            var dataContext = new ImportViewModel();
            dialog.DataContext = dataContext;
            var dialogResult = dialog.ShowDialog();

            // ShowDialog returns a nullable bool and only an explicit false cancels, so a null
            // result goes on to read the view model.
            if (dialogResult == false)
            {
                customerNo = null;
                importFile = null;
                return false;
            }

            // Both outputs come from the view model after the dialog has closed; on cancel both
            // were set to null above.
            customerNo = dataContext.SelectedCustomerNo.FileName;
            importFile = dataContext.ImportFilePath;
            return true;
        }
    }
}
