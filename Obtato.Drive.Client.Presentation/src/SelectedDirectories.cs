/*
 * Wraps the current tree view model and list view model and answers questions about what the user
 * has selected in them. SelectedItems picks its source through IsListViewItem: checked children of
 * the list's current directory come first, otherwise the tree's selected directory is used, and
 * when neither has a selection the result is null. The customer, common and recycle checks look
 * only at the tree selection, while IsHistoryMode depends on the list model's runtime type.
 * UpdateViewModel swaps both view models, so every later read reflects the new pair.
 */
using System.Linq;
using System.Collections.Generic;

using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.ViewModel;
using AuthenticationType = Obtato.Drive.Bussiness.Entity.Ex.EnumType.AuthenticationType;

namespace Obtato.Drive.Client.Presentation
{
    public class SelectedDirectories
    {
        private TreeViewModel _treeViewModel = null;
        private ListViewModel _lstViewModel = null;

        /// <summary>
        /// Builds a new list on each read. Example: if the list shows a folder with three children
        /// and two have IsSelected set, those two are returned. If nothing is checked in the list
        /// and the tree has a selected directory, a one-item list holding that directory is
        /// returned.
        /// </summary>
        public List<FileInfoBaseModel> SelectedItems
        {
            get
            {
                
                if(IsListViewItem == true)
                {
                    // In history mode the child count is checked before filtering, and null is
                    // returned when the directory has no children.
                    if (IsHistoryMode) 
                    {
                        if (_lstViewModel.SelectedDirectory.Children.Count > 0)
                        {
                            return _lstViewModel.SelectedDirectory.Children
                                .Where(i => i.IsSelected == true)
                                .ToList();
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return _lstViewModel.SelectedDirectory.Children
                            .Where(i => i.IsSelected == true)
                            .ToList();
                    }
                       
                }
                else if(IsListViewItem == false)
                {
                    // Reached when the list has no checked child but the tree has a selected
                    // directory.
                    return new List<FileInfoBaseModel> { _treeViewModel.SelectedDirectory };
                }
                else
                {
                    // Reached when IsListViewItem is null, meaning neither view has a selection.
                    return null;
                }
            }
        }
        public bool IsObtatoId
        {
            get
            {
                // Reads only the first entry of the login's authentication list, so that list must
                // hold at least one entry.
                if (AppModel.Instance.Login.AuthInfoList[0].AuthType == AuthenticationType.ObtatoId)
                {
                    return true;
                }
                return false;
            }
        }
        public bool IsCustomerRootFolder
        {
            get
            {
                if (_treeViewModel.SelectedDirectory == null)
                {
                    return false;
                }
                // Tests the Root of the selected node rather than the node itself.
                return _treeViewModel.SelectedDirectory.Root is CustomerRootModel;
            }
        }
        public bool IsCommonRootFolder
        {
            get
            {
                if (_treeViewModel.SelectedDirectory == null)
                {
                    return false;
                }
                return _treeViewModel.SelectedDirectory.Root is CommonRootModel;
            }
        }
        public bool IsRecycleRootFolder
        {
            get
            {
                if (_treeViewModel.SelectedDirectory == null)
                {
                    return false;
                }
                // Unlike the customer and common checks, this tests the selected node itself, not
                // its Root.
                return _treeViewModel.SelectedDirectory is RecycleModel;
            }
        }
        public bool IsHistoryMode
        {
            get
            {
                if (_lstViewModel is HistoryListViewModel)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Three-state result: true when the list's current directory has any checked child. It is
        /// null when a tree view model exists but has no selected directory. It is false otherwise,
        /// including when the tree view model is null.
        /// </summary>
        public bool? IsListViewItem
        {
            get
            {
                if (_lstViewModel != null && _lstViewModel.SelectedDirectory != null)
                {
                    if(_lstViewModel.SelectedDirectory.Children.Any(i => i.IsSelected))
                    {
                        return true;
                    }                       
                }
                if(_treeViewModel != null && _treeViewModel.SelectedDirectory == null)
                {
                    return null;
                }
                return false;
            }
        }

        /// <summary>
        /// Null when no list view model is set.
        /// </summary>
        public FileInfoBaseModel ListViewItemsParent
        {
            get {
                if(_lstViewModel != null)
                {
                    return _lstViewModel.SelectedDirectory;
                }
                return null;
            }
        }
         
        public FileInfoBaseModel TreeViewItem
        {
            get { return _treeViewModel.SelectedDirectory; }
        }

        public ListViewModel ListViewModel
        {
            get { return _lstViewModel; }
        }
        public TreeViewModel TreeViewModel
        {
            get { return _treeViewModel; }
        }
        public string NewName
        {
            get; set;
        }
        public string OldName
        {
            get; set;
        }
        public string UploadFileName
        {
            get; set;
        }
        public SelectedDirectories(TreeViewModel treeViewModel, ListViewModel lstViewModel)
        {
            _treeViewModel = treeViewModel;
            _lstViewModel = lstViewModel;
        }
        /// <summary>
        /// Replaces both references together. IsListViewItem and ListViewItemsParent check for a
        /// null list view model.
        /// </summary>
        public void UpdateViewModel(TreeViewModel treeViewMode, ListViewModel lstViewModel)
        {
            _treeViewModel = treeViewMode;
            _lstViewModel = lstViewModel;
        }

        //Notify to view model
        public void NotifyAccessAuth()
        {
            // Calls go through the public properties, tree first and then list, so both view
            // models must be set.
            TreeViewModel.NotifyAccessAuth();
            ListViewModel.NotifyAccessAuth();
        }
    }
}
