/*
 * Presents the children of one folder as a filtered collection view for binding. Assigning
 * SelectedDirectory calls InitSort, which builds a new view over the folder's Children, hooks
 * CollectionChanged and applies the filter that hides Recycle entries. Each collection change then
 * calls RefreshView, which queues a Refresh on the dispatcher and toggles RefreshSortPosition
 * around it. IsAllChecked pushes a checked state down to the non-deleted children, and
 * NotifyAccessAuth tells bindings to re-read the access flag taken from AppModel.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;

using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Bussiness.Entity;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// Base list of a folder's children; SelectedDirectory returns null once the folder is
    /// released.
    /// </summary>
    public class ListViewModel : ViewModelBase
    {
        public LinkNavigate ShowWebPageCommand { get; private set; } = new LinkNavigate();

        public Uri FaqAuthSettingRequestUri { get; private set; } = new Uri("https://support.example/faq/auth-setting-request");

        #region

        /// <summary>
        /// Equal values return early, so setting true twice does not re-select children that were
        /// later unchecked one by one; with no usable folder the flag still changes and notifies,
        /// but no child is touched.
        /// </summary>
        public bool IsAllChecked
        {
            get { return _isAllChecked; }
            set
            {
                if (_isAllChecked == value) return;
                _isAllChecked = value;
                // Deleted children keep their selection state when all are checked or unchecked.
                if (SelectedDirectory != null)
                foreach (var child in SelectedDirectory.Children)
                {
                    if (child.FileAttribute != FileAttributeType.Recycle)
                    {
                        child.IsSelected = value;
                    }
                }
                NotifyPropertyChanged(() => IsAllChecked);
            }
        }

        public string EditCellName
        {
            get { return _editCellName; }
            set
            {
                // Notifies even when the value is unchanged.
                _editCellName = value;
                NotifyPropertyChanged(() => EditCellName);
            }
        }

        /// <summary>
        /// The getter hides a released folder, but the setter compares against the stored field, so
        /// assigning the same released instance again is ignored and the view is not rebuilt.
        /// </summary>
        public FileInfoBaseModel SelectedDirectory
        {
            get
            {
                if (_selectedDirectory == null || _selectedDirectory.IsReleased)
                {
                    return null;
                }
                return _selectedDirectory;
            }
            set
            {
                if (_selectedDirectory == value) return;
                _selectedDirectory = value;
                // Rebuilds the view before notifying so bindings see the new children.
                InitSort(value);
                NotifyPropertyChanged(() => SelectedDirectory);
            }
        }

        public ICollectionView BindingCollectionView
        {
            get { return _bindingCollectionView; }
            protected set
            {
                if (_bindingCollectionView == value)
                {
                    return;
                }
                _bindingCollectionView = value;
                NotifyPropertyChanged(() => BindingCollectionView);
            }
        }

        public bool HasAccessAuthDirectories
        {
            get
            {
                return AppModel.ObtatoDrive.HasAccessAuthDirectories;
            }
        }

        /// <summary>
        /// The setter notifies only on a real change, which is why RefreshView sets it to false and
        /// later back to true.
        /// </summary>
        public bool RefreshSortPosition
        {
            get { return _refreshSortPosition; }
            set
            {
                if (_refreshSortPosition != value)
                {
                    _refreshSortPosition = value;
                    NotifyPropertyChanged(() => RefreshSortPosition);
                }
            }
        }

        private bool _isAllChecked;
        private string _editCellName;
        private FileInfoBaseModel _selectedDirectory;
        private ICollectionView _bindingCollectionView;
        private bool _refreshSortPosition;

        #endregion

        #region overwrite

        protected override void Initialize()
        {
        }

        /// <summary>
        /// Subclasses may override this to build a different view; RecycleListViewModel keeps this
        /// one.
        /// </summary>
        protected virtual void InitSort(FileInfoBaseModel value)
        {

            // The handler is detached from the old view first, so changes in a previously shown
            // folder no longer trigger refreshes.
            if (BindingCollectionView != null)
            {
                BindingCollectionView.CollectionChanged -= this.BindingCollectionView_CollectionChanged;
            }

            if (value == null)
            {
                this.BindingCollectionView = null;
                return;
            }

            // Each call creates a new view instance, so filter and handler state never carry over
            // from one folder to the next.
            this.BindingCollectionView = new CollectionViewSource { Source = value.Children }.View;

            BindingCollectionView.CollectionChanged += BindingCollectionView_CollectionChanged;
            this.BindingCollectionView.Filter = DirectoryFilter;
        }

        #endregion

        #region method

        /// <summary>
        /// Reads the backing field, so a null view (no folder or a cleared one) returns without
        /// queuing any work.
        /// </summary>
        public void RefreshView()
        {
            if (_bindingCollectionView == null)
            {
                return;
            }
            // Toggled false here and true after the refresh so the binding sees a change each
            // time.
            this.RefreshSortPosition = false;
            // Deferred to Loaded priority so pending edits and layout settle before the refresh.
            App.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        ListCollectionView CollView = this.BindingCollectionView as ListCollectionView;

                        // Refresh throws while an edit or add is open, so these are committed
                        // first.
                        if (CollView.IsEditingItem)
                        {
                            CollView.CommitEdit();
                        }
                        if (CollView.IsAddingNew)
                        {
                            CollView.CommitNew();
                        }
                        // Unhooked around Refresh, since Refresh raises CollectionChanged and
                        // would otherwise call RefreshView again.
                        this.BindingCollectionView.CollectionChanged -= this.BindingCollectionView_CollectionChanged;
                        CollView.Refresh();
                        this.BindingCollectionView.CollectionChanged += this.BindingCollectionView_CollectionChanged;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    // This block runs even when the refresh above threw InvalidOperationException,
                    // so the flag still returns to true in that case.
                    try
                    {
                        // HACK: 設定を行わない場合、テーブル初期表示以外で、収容テーブル上矢印が表示されない。
                        // 以下処理により表示上の問題を解消する。
                        RefreshSortPosition = true;
                    }
                    catch
                    {
                    }
                }), DispatcherPriority.Loaded, null);
        }

        /// <summary>
        /// IsAllChecked skips Recycle entries on its own because it walks Children directly instead
        /// of this filtered view.
        /// </summary>
        private bool DirectoryFilter(object obj)
        {
            var i = (FileInfoBaseModel)obj;
            if (i.FileAttribute == FileAttributeType.Recycle)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region event

        /// <summary>
        /// Any change to the children re-sorts and re-filters the list.
        /// </summary>
        protected void BindingCollectionView_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.RefreshView();
        }

        /// <summary>
        /// HasAccessAuthDirectories has no backing field or notifying setter, so bindings update
        /// only when this method is called after the value in AppModel changes.
        /// </summary>
        public void NotifyAccessAuth()
        {
            NotifyPropertyChanged(nameof(HasAccessAuthDirectories));
        }

        #endregion
    }
}
