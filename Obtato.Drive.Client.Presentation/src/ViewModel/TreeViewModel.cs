/*
 * Holds the directory selected in a folder tree and the storage figures shown in the status bar
 * beneath it. Assigning SelectedDirectory only records the request in _nextSelectDirectory and
 * registers it with an ActionThinner set up with 200 ms. The thinner's callback either re-queues
 * the latest request while AppModel.ObtatoDrive is busy or applies it through
 * SetSelectedDirectory. Applying a directory clears selected children, raises property and
 * SelectedDirectoryChanged notifications, recomputes the status bar from the root's CustomerInfo
 * and asks WPF to re-evaluate command CanExecute; NeedContextMenuCommand and
 * SyncSelectedDirectoryToView push a pending request through at once.
 */
using System;
using System.Linq;
using Obtato.Drive.Client.Model.Presentation;
using System.Windows.Data;
using System.ComponentModel;
using System.Windows.Input;
using System.Linq.Expressions;
using Obtato.Drive.Client.Presentation.Properties;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    public class TreeViewModel : BaseTreeViewModel
    {
        #region メンバー変数。

        /// <summary>
        /// Created by InitializeThinner in the constructor; the SelectedDirectory setter calls
        /// Register on it, so it must exist before any selection is requested.
        /// </summary>
        private ActionThinner<FileInfoBaseModel> _selectedDirectoryRequestThinner;
        /// <summary>
        /// Backing delegate for the explicit SelectedDirectoryChanged event, invoked by
        /// SetSelectedDirectory each time a selection is applied, even when the same directory is
        /// applied again.
        /// </summary>
        private EventHandler _selectedDirectoryChanged;

        /// <summary>
        /// Latest directory requested through the SelectedDirectory setter; it is not cleared once
        /// applied, so it keeps the last requested directory.
        /// </summary>
        private FileInfoBaseModel _nextSelectDirectory;

        private bool _isSizeStatusBarVisible;

        private long _freeSpaceSize;
        private long _capacity;
        private long _totalSize;
        private long _fileSize;
        private long _historySize;
        private long _recycleTotalSize;


        private string _message;

        /// <summary>
        /// Becomes true only when SetStatusBarValues finds a valid root whose figures pass
        /// StatusBarUtils.IsAboveMinimunRange.
        /// </summary>
        private bool isBellowMinimumRange;

        private bool _isHelpLinkUrlVisible;

        private bool _settingAccessAuthLinkUrlVisible;

        #endregion

        public TreeViewModel()
        {
            // Must run before anything assigns SelectedDirectory, because the setter uses the
            // thinner this creates.
            InitializeThinner();

            // ユーザー操作で呼出し可能なコマンド。
            // フォルダを右クリックするとコンテキストメニューを開くが、そのとき置かれる。
            // 他コマンドで、CanExecuteで_nextSelectDirectory参照がある場合、
            // メニューコマンドアタッチで参照かチェックする関係で、呼出し前に_nextSelectDirectoryを
            // _SelectedDirectoryに反映しておく必要がある。
            // 現在動作中であれば、直ぐ反映できない事による対処。
            NeedContextMenuCommand =  new DelegateCommand(
                () => { SyncSelectedDirectoryToView(); });
        }

        #region パブリック プロパティ。

        /// <summary> コンテキストメニューが表示される直前に発行される。 </summary>
        public ICommand NeedContextMenuCommand { get; set; }

        /// <summary> 選択中のターゲットディレクトリが変更された </summary>
        public event EventHandler SelectedDirectoryChanged
        {
            add { this._selectedDirectoryChanged += value; }
            remove { this._selectedDirectoryChanged -= value; }
        }
        /// <summary> 選択中のターゲットディレクトリ変更の前に選択されていたディレクトリ </summary>
        public FileInfoBaseModel LastSelectedDirectory { get; private set; }

        /// <summary> 容量表示エリアの表示状態 </summary>
        public bool IsSizeStatusBarVisible
        {
            get { return this._isSizeStatusBarVisible; }
            set
            {
                if (this._isSizeStatusBarVisible == value) { return; }
                this._isSizeStatusBarVisible = value;
                NotifyPropertyChanged(() => this.IsSizeStatusBarVisible);
            }
        }

        /// <summary> 空き容量 </summary>
        public long FreeSpaceSize
        {
            get { return this._freeSpaceSize; }
            set
            {
                if (this._freeSpaceSize == value) { return; }
                this._freeSpaceSize = value;
                NotifyPropertyChanged(() => this.FreeSpaceSize);
            }
        }

        /// <summary> 容量（契約容量） </summary>
        public long Capacity
        {
            get { return this._capacity; }
            set
            {
                if (this._capacity == value) { return; }
                this._capacity = value;
                NotifyPropertyChanged(() => this.Capacity);
            }
        }
        /// <summary> 使用量 </summary>
        public long TotalSize
        {
            get { return this._totalSize; }
            set
            {
                if (this._totalSize == value) { return; }
                this._totalSize = value;
                NotifyPropertyChanged(() => this.TotalSize);
            }
        }
        /// <summary> ファイル </summary>
        public long FileSize
        {
            get { return this._fileSize; }
            set
            {
                if (this._fileSize == value) { return; }
                this._fileSize = value;
                NotifyPropertyChanged(() => this.FileSize);
            }
        }
        /// <summary> 履歴 </summary>
        public long HistorySize
        {
            get { return this._historySize; }
            set
            {
                if (this._historySize == value) { return; }
                this._historySize = value;
                NotifyPropertyChanged(() => this.HistorySize);
            }
        }
        /// <summary> ごみ箱 </summary>
        public long RecycleTotalSize
        {
            get { return this._recycleTotalSize; }
            set
            {
                if (this._recycleTotalSize == value) { return; }
                this._recycleTotalSize = value;
                NotifyPropertyChanged(() => this.RecycleTotalSize);
            }
        }

        /// <summary> ステータスバーに表示するメッセージ内容 </summary>
        public string Message
        {
            get { return this._message; }
            set
            {
                if (this._message == value) { return; }
                this._message = value;
                NotifyPropertyChanged(() => this.Message);
            }
        }

        /// <summary> 容量の範囲に関する警告の表示状態 </summary>
        public bool IsBellowMinimumRange
        {
            get { return this.isBellowMinimumRange; }
            set
            {
                if (this.isBellowMinimumRange == value) { return; }
                this.isBellowMinimumRange = value;
                NotifyPropertyChanged<bool>(() => this.IsBellowMinimumRange);
            }
        }

        /// <summary> ヘルプリンクボタンを表示する </summary>
        public bool IsHelpLinkUrlVisible
        {
            get { return _isHelpLinkUrlVisible; }
            set
            {
                if (_isHelpLinkUrlVisible == value)
                {
                    return;
                }

                _isHelpLinkUrlVisible = value;
                // Notifies by string rather than by lambda, so the string must match the property
                // name exactly or bindings will not update.
                NotifyPropertyChanged("IsHelpLinkUrlVisible");
            }
        }

        /// <summary> アクセス権限設定リンクボタンを表示する </summary>
        public bool SettingAccessAuthLinkUrlVisible
        {
            get { return _settingAccessAuthLinkUrlVisible; }
            set
            {
                if (_settingAccessAuthLinkUrlVisible == value)
                {
                    return;
                }

                _settingAccessAuthLinkUrlVisible = value;
                NotifyPropertyChanged("SettingAccessAuthLinkUrlVisible");
            }
        }

        /// <summary>フォルダに対してアクセス権限を持つか</summary>
        public bool HasAccessAuthDirectories
        {
            // Computed from the drive model with no backing field, so bindings refresh only when
            // NotifyAccessAuth raises the change.
            get { return AppModel.ObtatoDrive.HasAccessAuthDirectories; }
        }


        #endregion

        #region プライベート メソッド。

        private void InitializeThinner()
        {
            // The argument m is used only when the drive is idle; while it is busy the callback
            // ignores m and reassigns the latest request through the SelectedDirectory setter,
            // which registers it with the thinner again, so the selection is retried rather than
            // dropped.
            _selectedDirectoryRequestThinner = new ActionThinner<FileInfoBaseModel>(
                m =>
                {
                    if (AppModel.ObtatoDrive.IsBusy == true)
                    {
                        SelectedDirectory = _nextSelectDirectory;
                        return;
                    }

                    this.SetSelectedDirectory(m);
                },
                200/* [ms] */);
        }

        private void SetSelectedDirectory(FileInfoBaseModel value)
        {
            // Reference comparison: a different instance counts as a change and becomes
            // LastSelectedDirectory, even one that Equals the current directory.
            if (!object.ReferenceEquals(_SelectedDirectory, value)) 
            {
                this.LastSelectedDirectory = _SelectedDirectory;

                // 前選択のフォルダ がある場合、落とす
                if (this.LastSelectedDirectory != null)
                {
                    ClearLastDirectoryIsSelectedStatus(this.LastSelectedDirectory);
                }
            }
            else if (value != null)
            {
                // Re-applying the same directory leaves LastSelectedDirectory unchanged but still
                // clears that directory's own selected children.
                ClearLastDirectoryIsSelectedStatus(value);
            }

            this._SelectedDirectory = value;

            // The notification, event and status bar refresh below run on every call, including
            // when the directory did not change.
            this.NotifyPropertyChanged(() => this.SelectedDirectory);

            // 選択ディレクトリ更新イベント発行
            if (this._selectedDirectoryChanged != null)
            {
                this._selectedDirectoryChanged(this, new EventArgs());
            }
            SetStatusBarValues();

            // コマンドのCanExecuteを再評価させる。
            CommandManager.InvalidateRequerySuggested();
        }

        #endregion

        #region パプリック メソッド。

        public override FileInfoBaseModel SelectedDirectory
        {
            get
            {
                // A directory whose IsReleased is true reads as null, so SetStatusBarValues and
                // other readers treat it as no selection.
                if (this._SelectedDirectory == null || this._SelectedDirectory.IsReleased == true)
                {
                    return null;
                }

                return this._SelectedDirectory;
            }
            set
            { 
                // The applied directory is not changed here; reading SelectedDirectory right after
                // setting it can still return the previous directory until the thinner callback or
                // SyncSelectedDirectoryToView applies the request.
                _nextSelectDirectory = value;
                _selectedDirectoryRequestThinner.Register(value);
            }
        }

        public void SetStatusBarValues()
        {
            if (SelectedDirectory != null)
            {
                // Only a CustomerRootModel carries CustomerInfo; any other root falls back to the
                // hidden, zeroed status bar.
                CustomerRootModel root = SelectedDirectory.Root as CustomerRootModel;
                if (root == null)
                {
                    StatusBarDefaultValues();
                }
                else
                {
                    TotalSize = root.CustomerInfo.TotalSize;
                    FileSize = root.CustomerInfo.FileSize;
                    HistorySize = root.CustomerInfo.HistorySize;
                    RecycleTotalSize = root.CustomerInfo.RecycleTotalSize;
                    FreeSpaceSize = StatusBarUtils.GetFreeSpaceSize(root.CustomerInfo);

                    // Both links are reset first so that at most one of them is turned back on by
                    // the branches below.
                    IsHelpLinkUrlVisible = false;
                    SettingAccessAuthLinkUrlVisible = false;

                    //Control上に配置しているリンクボタンの表示を切り替える
                    if(root.IsValid && root.HasAccessAuth == false)
                    {
                        IsBellowMinimumRange = false;
                        SettingAccessAuthLinkUrlVisible = true;
                        Message =  Resource.M203;
                    }
                    else if (StatusBarUtils.IsAboveMinimunRange(root.CustomerInfo))
                    {
                        if (root.IsValid)
                        {
                            IsBellowMinimumRange = true;
                            IsHelpLinkUrlVisible = true;
                        }
                        else
                        {
                            IsBellowMinimumRange = false;
                        }

                        if (string.IsNullOrEmpty(root.CustomerInfo.Message))
                        {
                            Message = Resource.M202;
                        }
                        else
                        {
                            Message = root.CustomerInfo.Message;
                        }
                    }
                    else
                    {
                        // 上記条件以外
                        IsBellowMinimumRange = false;
                        // The message is copied as is here, so a null or empty
                        // CustomerInfo.Message clears the status bar text.
                        Message = root.CustomerInfo.Message;
                    }

                    // An invalid root shows zero capacity even though its usage figures above were
                    // still copied.
                    if(root.IsValid)
                    {
                        Capacity = root.CustomerInfo.Capacity;
                    }
                    else
                    {
                        Capacity = 0;
                    }
                    IsSizeStatusBarVisible = true;
                }
            }
            else
            {
                StatusBarDefaultValues();
            }
        }

        /// <summary>
        /// Used when nothing is selected or the root is not a CustomerRootModel; hides the size
        /// area and zeroes every figure so no values from a previous root remain.
        /// </summary>
        private void StatusBarDefaultValues()
        {
            IsSizeStatusBarVisible = false;
            IsBellowMinimumRange = false;
            IsHelpLinkUrlVisible = false;
            SettingAccessAuthLinkUrlVisible = false;
            Capacity = 0;
            FreeSpaceSize = 0;
            TotalSize = 0;
            FileSize = 0;
            HistorySize = 0;
            RecycleTotalSize = 0;
            Message = null;
        }

        public void ClearLastDirectoryIsSelectedStatus(FileInfoBaseModel clearDirectory)
        {
            // Only direct children are cleared, not deeper descendants; clearDirectory must not be
            // null, which both callers in SetSelectedDirectory check first.
            foreach (FileInfoBaseModel child in clearDirectory.Children)
            {
                if (child.IsSelected)
                {
                    child.IsSelected = false;
                }
            }
        }

        public void SetDefaultSelectedRoot()
        {
            // Among non-null roots that are neither CommonRootModel nor RecycleModel, picks the
            // one whose FileName sorts first; FindRoot(-1) is used only when no such root exists.
            var root = AppModel.ObtatoDrive.RootCollection
                .Where(item => item != null && item as CommonRootModel == null 
                    && item as RecycleModel == null)
                .OrderBy(item => item.FileName)
                .FirstOrDefault();
            if (root == null)
            {
                root = AppModel.ObtatoDrive.FindRoot(-1);
            }

            if (root != null)
            {
                // Goes through the throttled setter, so the selection is applied after this method
                // returns rather than before.
                this.SelectedDirectory = root;
            }
        }

        public void CreateCollectionViewFromRoot()
        {
            // GetDefaultView returns the view WPF keeps for this collection, so these sort
            // descriptions affect every binding to the default view of RootCollection.
            RootCollectionView = CollectionViewSource.GetDefaultView(AppModel.ObtatoDrive.RootCollection);
            // Sort keys apply in order: FileAttribute first, then the name in the first CommonInfo
            // entry, then FileName as the last tie-breaker.
            RootCollectionView.SortDescriptions.Add(new SortDescription("FileAttribute", ListSortDirection.Ascending));
            RootCollectionView.SortDescriptions.Add(new SortDescription("CommonInfo[0].CommonName", ListSortDirection.Ascending));
            RootCollectionView.SortDescriptions.Add(new SortDescription("FileName", ListSortDirection.Ascending));
        }

        public bool SyncSelectedDirectoryToView()
        {
            // Uses Equals rather than reference comparison, and does nothing when no request was
            // made or nothing has been applied yet; returns true only when it calls UnregisterAll
            // on the thinner and applies the pending directory directly.
            if (_nextSelectDirectory != null && _SelectedDirectory != null &&
                !_SelectedDirectory.Equals(_nextSelectDirectory))
            {
                _selectedDirectoryRequestThinner.UnregisterAll();
                SetSelectedDirectory(_nextSelectDirectory);
                return true;
            }
            return false;
        }

        public void NotifyAccessAuth()
        {
            // The property has no setter, so this call is the only way bindings are told to
            // re-read HasAccessAuthDirectories from the drive model.
            this.NotifyPropertyChanged("HasAccessAuthDirectories");
        }

        #endregion
    }
}
