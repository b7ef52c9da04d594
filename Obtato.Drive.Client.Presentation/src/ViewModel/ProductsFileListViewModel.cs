using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// 製品ファイル検索画面のビューモデル
    /// この端末の製品データファイルを探して一覧にし、アップロードするファイルを選ばせる。
    /// </summary>
    public class ProductsFileListViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// 見つかったファイル
        /// </summary>
        public class ProductFileItem
        {
            public ProductFileItem(FileInfo file)
            {
                this.FullPath = file.FullName;
                this.FileName = file.Name;
                this.FolderPath = file.DirectoryName;
                this.LastWriteTime = file.Exists ? file.LastWriteTime : (DateTime?)null;
            }

            /// <summary> フルパス </summary>
            public string FullPath { get; private set; }

            /// <summary> ファイル名 </summary>
            public string FileName { get; private set; }

            /// <summary> 場所 </summary>
            public string FolderPath { get; private set; }

            /// <summary> 更新日時 </summary>
            public DateTime? LastWriteTime { get; private set; }
        }

        private readonly SearchProductFile _search = new SearchProductFile();

        private ProductFileItem _selectedItem;

        private bool _isSearching;

        public ProductsFileListViewModel()
        {
            this.Files = new ObservableCollection<ProductFileItem>();
            var dispatcher = Application.Current.Dispatcher;
            _search.SearchProgressEvent += (sender, e) => dispatcher.BeginInvoke(new Action(() => this.Files.Add(new ProductFileItem(e.File))));
            _search.SearchEndEvent += () => dispatcher.BeginInvoke(new Action(() => this.IsSearching = false));

            this.StopButtonCommand = new DelegateCommand<object>(n => this._search.IsCancel = true);
            this.OKCommand = new DelegateCommand<Window>(n => this.Close(n, true), n => this.SelectedItem != null);
            this.CancelCommand = new DelegateCommand<Window>(n => this.Close(n, false));

            this.IsSearching = _search.StartSearchFile();
        }

        /// <summary> 見つかったファイル </summary>
        public ObservableCollection<ProductFileItem> Files { get; private set; }

        /// <summary> 選んだファイル </summary>
        public ProductFileItem SelectedItem
        {
            get { return this._selectedItem; }
            set
            {
                this._selectedItem = value;
                this.NotifyPropertyChanged(() => this.SelectedItem);
            }
        }

        /// <summary> 検索中か </summary>
        public bool IsSearching
        {
            get { return this._isSearching; }
            set
            {
                this._isSearching = value;
                this.NotifyPropertyChanged(() => this.IsSearching);
            }
        }

        /// <summary> ボタンで閉じたら結果(OKならtrue)、×で閉じたらnull </summary>
        public bool? DialogResult { get; private set; }

        /// <summary> 検索をやめる </summary>
        public DelegateCommand<object> StopButtonCommand { get; private set; }

        /// <summary> 選んだファイルで閉じる </summary>
        public DelegateCommand<Window> OKCommand { get; private set; }

        /// <summary> 選ばずに閉じる </summary>
        public DelegateCommand<Window> CancelCommand { get; private set; }

        private void Close(Window view, bool result)
        {
            this.DialogResult = result;
            view?.Close();
        }

        /// <summary> 検索をやめる(画面を閉じる時) </summary>
        public void Dispose()
        {
            this._search.IsCancel = true;
        }

        protected override void Initialize()
        {
        }
    }
}
