/*
 * Backs the destination-folder picker used for move, copy and upload. The constructor fills the
 * folder tree, the button, title and message texts, and a default folder, which the loaded command
 * later pushes into the tree's selection. The action and cancel commands set SelectedDirectory and
 * CancelClose. For uploads they also run name and path checks or a confirmation prompt, and set
 * CancelClose to true when one fails. The new-folder command asks for a name through an input box,
 * checks its length and duplicates, then creates the folder under the tree's current selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Presentation;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.View;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    public class FolderSelectViewModel : ViewModelBase
    {
        /// <summary>
        /// Holds the tree's root view and its current selection, which OnActionClicked and
        /// NewFolderEvent both read.
        /// </summary>
        public BaseTreeViewModel FolderTreeViewModel { get; set; }

        /// <summary>
        /// root supplies the selected items (move and copy) or the upload file name (upload), and
        /// actionType picks which branch of every text and check applies.
        /// </summary>
        public FolderSelectViewModel(SelectedDirectories root
            , ActionPattern actionType)
        {
            this.FolderTreeViewModel = new BaseTreeViewModel();
            this.param = root;
            this.type = actionType;

            // Must run before SetTitle and SetMessage, because both format ButtonString into their
            // text; otherwise they would embed a null verb.
            this.SetButtonString(actionType);
            this.SetTitle();
            this.SetMessage();

            // For a move, the tree shows only the root of the first selected item, so the
            // destination can only be picked inside that root, and the recycle filter is not
            // applied.
            if (actionType == ActionPattern.Move)
            {
                var srcList = new System.Collections.ObjectModel.ObservableCollection<FileInfoBaseModel>();

                srcList.Add(root.SelectedItems[0].Root);
                this.FolderTreeViewModel.RootCollectionView = new System.Windows.Data.CollectionViewSource { Source = srcList }.View;

                if (root.SelectedItems.Count > 0)
                {
                    _selectedDefaultDirectory = root.SelectedItems[0].Root;
                }
            }
            else
            {
                // Copy and upload list every root that is valid and that the user has access to.
                var notEmpty = AppModel.ObtatoDrive.RootCollection.Where(i => i.IsValid && i.HasAccessAuth);
                this.FolderTreeViewModel.RootCollectionView = new System.Windows.Data.CollectionViewSource { Source = notEmpty }.View;
                this.FolderTreeViewModel.RootCollectionView.Filter = DirectoryFilter;

                if (AppModel.ObtatoDrive.RootCollection.Count > 0)
                {
                    // Customer roots sort before all others, then by name, and only customer or
                    // common roots are kept. Example: roots Common "A", Customer "Z", Customer "B"
                    // give Customer "B". If none qualify, FirstOrDefault leaves the default null.
                    _selectedDefaultDirectory = notEmpty.OrderBy(i => (i as CustomerRootModel) is null ? 1 : 0).ThenBy(i => i.FileName).Where(i => (i is CustomerRootModel) || (i is CommonRootModel)).FirstOrDefault();
                }
            }

            // Both branches sort the roots by FileAttribute first and FileName second.
            this.FolderTreeViewModel.RootCollectionView.SortDescriptions.Add(new SortDescription("FileAttribute", ListSortDirection.Ascending));
            this.FolderTreeViewModel.RootCollectionView.SortDescriptions.Add(new SortDescription("FileName", ListSortDirection.Ascending));
        }

        /// <summary>
        /// Null until Initialize has created it.
        /// </summary>
        public DelegateCommand ActionLoadedCommand { get { return _actionLoadedCommand; } }

        /// <summary>
        /// Applies the default chosen in the constructor to the tree's selection, and is run
        /// through ActionLoadedCommand.
        /// </summary>
        private void SetSelectedDefaultDirectory()
        {
            this.FolderTreeViewModel.SelectedDirectory = this._selectedDefaultDirectory;
        }

        /// <summary>
        /// Upload uses the upload file name. Move and copy use a count message when more than one
        /// item is selected, and otherwise name the single item.
        /// </summary>
        private void SetMessage()
        {
            if (type == ActionPattern.Upload)
            {
                this.SetMessageForUpload();
            }
            else
            {
                if (this.param.SelectedItems.Count > 1)
                {
                    this.SetMessageForMutipleTarget();
                }
                else
                {
                    this.SetMessageForSingleTarget();
                }
            }

        }
        private void SetMessageForMutipleTarget()
        {
            this.Message1 = string.Empty;
            // Example: three items being copied give Message2 "これらの3件をコピーします。" and an empty
            // Message1.
            this.Message2 = string.Format("これらの{0}件を{1}します。", this.param.SelectedItems.Count, this.ButtonString);
        }
        private void SetMessageForSingleTarget()
        {
            // Only the first selected item decides between the file word and the folder word.
            bool isFile = (this.param.SelectedItems[0].FileAttribute == FileAttributeType.File);
            this.Message1 = string.Format("以下の{0}を{1}します。", isFile ? "ファイル" : "フォルダー", this.ButtonString);
            this.Message2 = string.Format("{0}", this.param.SelectedItems[0].FileName);

        }

        private void SetMessageForUpload()
        {
            this.Message1 = string.Format("以下の{0}を{1}します。", "ファイル", this.ButtonString);
            this.Message2 = $"{param.UploadFileName}";
        }

        private SelectedDirectories param;
        private ActionPattern type;

        private FileInfoBaseModel _selectedDefaultDirectory;
        private DelegateCommand _actionLoadedCommand;

        /// <summary>
        /// Only Move, Copy and Upload set a value; any other pattern leaves ButtonString unchanged.
        /// </summary>
        private void SetButtonString(ActionPattern actionType)
        {
            if (actionType == ActionPattern.Move)
            {
                this.ButtonString = "移動";
            }
            else if (actionType == ActionPattern.Copy)
            {
                this.ButtonString = "コピー";
            }
            else if (actionType == ActionPattern.Upload)
            {
                this.ButtonString = "アップロード";
            }
        }

        private void SetTitle()
        {
            // Upload always uses the file noun. Otherwise the first selected item's attribute
            // picks the file or folder noun, joined to ButtonString.
            if (this.type == ActionPattern.Upload)
            {
                TitleString = string.Format("{0}の{1}", "ファイル", ButtonString);
            }
            else
            {
                var selectedItem = this.param.SelectedItems[0];
                if (selectedItem.FileAttribute == FileAttributeType.File)
                {
                    TitleString = string.Format("{0}の{1}", "ファイル", ButtonString);
                }
                else
                {
                    TitleString = string.Format("{0}の{1}", "フォルダー", ButtonString);
                }
            }
        }

        /// <summary>
        /// Builds the action, loaded and cancel commands; the new-folder command is instead created
        /// on first use.
        /// </summary>
        protected override void Initialize()
        {
            _actionClickCommand = new DelegateCommand(OnActionClicked);
            _actionLoadedCommand = new DelegateCommand(SetSelectedDefaultDirectory);
            _cancelClickCommand = new DelegateCommand(OnCancelClicked);
        }

        #region Property

        public string TitleString
        {
            get { return _titleString; }
            set
            {
                // Like the other properties in this region, the setter raises a change
                // notification only when the value actually differs.
                if (_titleString != value)
                {
                    _titleString = value;
                    this.NotifyPropertyChanged(() => TitleString);
                }
            }
        }

        public string ButtonString
        {
            get { return _buttonString; }
            set
            {
                if (_buttonString != value)
                {
                    _buttonString = value;
                    this.NotifyPropertyChanged(() => ButtonString);
                }
            }
        }

        public bool CancelClose
        {
            get { return _cancelClose; }
            set
            {
                if (_cancelClose != value)
                {
                    _cancelClose = value;
                    this.NotifyPropertyChanged(() => CancelClose);
                }
            }
        }

        public string Message1
        {
            get { return _message1; }
            set
            {
                if (_message1 != value)
                {
                    _message1 = value;
                    this.NotifyPropertyChanged(() => Message1);
                }
            }
        }

        public string Message2
        {
            get { return _message2; }
            set
            {
                if (_message2 != value)
                {
                    _message2 = value;
                    this.NotifyPropertyChanged(() => Message2);
                }
            }
        }

        public DelegateCommand ActionClickCommand { get { return _actionClickCommand; } }
        #endregion

        #region Method

        private void OnActionClicked()
        {   
            // Reset on every click, so only a failed upload check in this click leaves it true.
            // Move and copy never set it.
            this.CancelClose = false;
            // Must precede CanUpload, because CanUpload reads SelectedDirectory's children even
            // though it is passed the target.
            this.SelectedDirectory = this.FolderTreeViewModel.SelectedDirectory;
            if (this.type == ActionPattern.Upload)
            {
                // The null test short-circuits, so CanUpload is never called without a folder.
                if (this.SelectedDirectory == null || !this.CanUpload(SelectedDirectory))
                {
                    this.CancelClose = true;
                }
            }
        }

        public DelegateCommand CancelClickCommand { get { return _cancelClickCommand; } }
        private void OnCancelClicked()
        {
            // For uploads, any answer other than Yes to the prompt sets CancelClose to true. Move
            // and copy leave it false.
            this.CancelClose = false;
            if (this.type == ActionPattern.Upload)
            {
                if (ObtatoMessages.Instance.ShowM005_13() != System.Windows.MessageBoxResult.Yes)
                {
                    this.CancelClose = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure. An empty target returns
        /// true straight away, without reaching the path-length check. Name matches ignore case, so
        /// "Report.PDF" matches "report.pdf".
        /// </summary>
        private bool CanUpload(FileInfoBaseModel target)
        {
            //対象ディレクトリ下にオブジェクトがない場合、エラーチェック無し
            if (target.Children.Count == 0)
            {
                return true;
            }

            //アップロードするファイルのファイル名を取得
            string fileName = this.param.UploadFileName == null ? String.Empty : this.param.UploadFileName;
            // Wraps the single name because ShowM005_03 takes a list.
            var filePathCheckList = new List<string>() { fileName };

            //ファイル名が同じで、ロック中のファイルがある場合、エラー表示
            FileInfoBaseModel sameObject = SelectedDirectory.Children.FirstOrDefault(n => String.Equals(n.FileName, fileName, StringComparison.OrdinalIgnoreCase)
                                                        && n.FileAttribute == FileAttributeType.File
                                                        && n.LockState == LockStateType.Locked);
            // A locked file with the same name blocks the upload outright.
            if (sameObject != null)
            {
                ObtatoMessages.Instance.ShowM005_03(filePathCheckList);
                return false;
            }

            //ファイル名と同じ名前のフォルダーがある場合、エラー表示
            if (SelectedDirectory.Children.FirstOrDefault(n => String.Equals(n.FileName, fileName, StringComparison.OrdinalIgnoreCase)
                                                                && !(n.FileAttribute == FileAttributeType.File)
                                                                ) != null)
            {
                ObtatoMessages.Instance.ShowM005_07(fileName);
                return false;
            }

            //ファイル名が同じファイルがある場合、確認ダイアログを表示
            if (SelectedDirectory.Children.FirstOrDefault(n => String.Equals(n.FileName, fileName, StringComparison.OrdinalIgnoreCase)
                                                                && n.FileAttribute == FileAttributeType.File) != null)
            {
                if (ObtatoMessages.Instance.ShowM005_04() == System.Windows.MessageBoxResult.No)
                {
                    return false;
                }
            }

            //全体パスチェック
            if (!CommonCheckUtils.CheckCombinedFilePathLength(new List<string>() { fileName }, target))
            {
                ObtatoMessages.Instance.ShowM005_06();
                return false;
            }

            return true;
        }
        #endregion 

        #region Field

        //表示用変数
        private string _titleString;
        private string _buttonString;
        private bool _cancelClose;
        private string _message1;
        private string _message2;
        private DelegateCommand _actionClickCommand;
        private DelegateCommand _cancelClickCommand;

        public FileInfoBaseModel SelectedDirectory
        {
            get { return _selectedDirectory; }
            set
            {
                if (_selectedDirectory == value) return;
                _selectedDirectory = value;
                this.NotifyPropertyChanged(()=>SelectedDirectory);
            }
        }
        private FileInfoBaseModel _selectedDirectory;

        #endregion

        #region Filter

        /// <summary>
        /// Hides entries whose attribute is Recycle and keeps everything else. It is attached only
        /// in the copy and upload branch.
        /// </summary>
        private bool DirectoryFilter(object obj)
        {
            var i = (FileInfoBaseModel)obj;
            if (i.FileAttribute != FileAttributeType.Recycle)
            {
                return true;
            } 

            return false;
        }

        #endregion
        #region NewFolder

        private static readonly string captionNewFolder = "新しいフォルダー";
        private static readonly string messageNewFolder = "新しいフォルダーの名前を入力してください。";

        /// <summary>
        /// Created lazily on first access and cached in _newFolderButtonCommand.
        /// </summary>
        public DelegateCommand NewFolderButtonCommand => _newFolderButtonCommand ?? (_newFolderButtonCommand = new DelegateCommand(() =>
                                                            {
                                                                NewFolderEvent();
                                                            }));

        private void NewFolderEvent()
        {

            FileInfoBaseModel currentFolder = this.FolderTreeViewModel.SelectedDirectory;
            // Without a selected folder there is nothing to create a folder under, so the command
            // does nothing.
            if (currentFolder == null)
            {
                return;
            }
            // Leaves 148 minus the current path length minus one. Example: a 40-character
            // FullPathFromRoot gives 148 - 41 = 107. A path of 147 or more characters gives zero
            // or less, so M331 is shown and no input box opens.
            int maxLength = 148 - (currentFolder.FullPathFromRoot.Length + 1);
            if (maxLength <= 0)
            {
                ObtatoMessages.Instance.ShowM331();
                return;
            }


            // Handed to the input box with maxLength. It rejects a name whose combined path is too
            // long, then a name that already exists among the folder's children. That comparison
            // uses ==, so it is case-sensitive, unlike the checks in CanUpload.
            Func<string, FileInfoBaseModel, bool> checkEvent = (string folderName, FileInfoBaseModel folder) =>
            {
                // ファイル・フォルダーの全体パスの長さをチェックする
                if (!CommonCheckUtils.CheckCombinedFilePathLength(new List<string> { folderName }, folder))
                {
                    ObtatoMessages.Instance.ShowM331();
                    return false;

                }

                if (folder.Children.Any(i => i.FileName == folderName))
                {
                    ObtatoMessages.Instance.ShowM430(folderName);
                    return false;
                }

                return true;
            };

            var VM = new InputBoxViewModel(captionNewFolder, messageNewFolder, maxLength, checkEvent, FolderTreeViewModel.SelectedDirectory);
            var dag = new View.InputBox();
            dag.DataContext = VM;


            // dialog表示
            if (dag.ShowDialog() == true)
            {
                new NewFolderCommandForFolderSelectView(FolderTreeViewModel.SelectedDirectory, dag.ResultText).Execute(null);
            }
        }

        private DelegateCommand _newFolderButtonCommand;
        #endregion NewFolder
    }
}
