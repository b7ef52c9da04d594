/*
 * Command for adding a comment to a list item. Execute does nothing here; the command's
 * availability comes from CanExecute, which checks the selection state captured at construction.
 * It is enabled only for exactly one unlocked FileInfoModel selected in the list view, outside the
 * recycle root and history mode, with no cell or tree item being edited.
 */
using System.Collections.Generic;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using System.Windows;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Model;

namespace Obtato.Drive.Client.Presentation.Command
{
    public class Comment : CommandBase
    {
        /// <summary>
        /// Kept by reference, so each CanExecute call sees the current selection.
        /// </summary>
        private SelectedDirectories _parameter;

        public Comment(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        public override void Execute(object parameter)
        {

        }

        public override bool CanExecute(object parameter)
        {
            // IsListViewItem is nullable; null disables the command, and it must be true further
            // down.
            if (_parameter.IsListViewItem != null)
            {
                if (_parameter.IsRecycleRootFolder)
                {
                    return false;
                }

                if (_parameter.IsHistoryMode)
                {
                    return false;
                }

                // The first selected item must carry an entity.
                if (_parameter.SelectedItems[0].Entity == null)
                {
                    return false;
                }

                // A cell rename in progress, or an editable tree item, disables the command.
                if (!string.IsNullOrEmpty(_parameter.ListViewModel.EditCellName))
                {
                    return false;
                }

                if (_parameter.TreeViewItem.IsEditable)
                {
                    return false;
                }

                if (_parameter.IsListViewItem.GetValueOrDefault())
                {
                    // More than one selected item disables the command.
                    if (_parameter.SelectedItems.Count > 1)
                    {
                        return false;
                    }

                    // Only file models qualify; folders and other models return false, and a
                    // locked file returns false as well.
                    if (_parameter.SelectedItems[0] is FileInfoModel)
                    {
                        if (_parameter.SelectedItems[0].LockState ==
                            LockStateType.Locked)
                        {
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
