using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.MessageCenter.Client.Center;
using Obtato.MessageCenter.Client.Log;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.OLRenkei;
using Obtato.MessageCenter.Client.OLRenkei.Model;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// 事業所データ (連携データ) の画面: 利用者が見られる連携データの一覧と、その絞り込み・並び替え、
    /// データごとのコメント (Message)。一覧は GetListCommand で取り直します。
    /// </summary>
    public class OpenDataViewModel : ViewModelBase
    {
        private int filterItemSelectIndex;
        private SortType sortType = SortType.New;
        private bool isBusy;
        private Visibility fileItemListVisibility = Visibility.Visible;
        private Visibility sortItemListVisibility = Visibility.Visible;

        public OpenDataViewModel()
        {
            this.Message = new ObtatoDataMessageModel { IsRefreshAll = true };
            this.ObtatoDriveDataViewModels = new ObservableCollection<ObtatoDriveDataViewModel>();
            this.SortItems = new SortItemModel();
            this.GetListCommand = new DelegateCommand<object>(this.GetList);
        }

        /// <summary>連携データのコメント</summary>
        public ObtatoDataMessageModel Message { get; private set; }

        /// <summary>連携データの一覧 (取得した順)</summary>
        public ObservableCollection<ObtatoDriveDataViewModel> ObtatoDriveDataViewModels { get; private set; }

        /// <summary>並び順の選択肢</summary>
        public SortItemModel SortItems { get; private set; }

        /// <summary>一覧を取り直すコマンド (引数は RefreshMode、または呼び出し元)</summary>
        public DelegateCommand<object> GetListCommand { get; private set; }

        /// <summary>一覧を取り直したあとに呼ぶ処理</summary>
        public Action ObtatoDriveDataRefreshCallback { get; set; }

        /// <summary>事業所データの画面が表示されているかを返す処理</summary>
        public Func<bool> IsDispFunc { get; set; }

        /// <summary>メイン画面を表示する処理</summary>
        public Action ShowMainWindow { get; set; }

        /// <summary>詳細を開いているか</summary>
        public bool IsOpenDetail { get; private set; }

        /// <summary>アップロード待ちの監視 (ログインするまで null)</summary>
        public UploadMonitor YdUpMoniter { get; private set; }

        /// <summary>コメントの定期取得 (ログインするまで null)</summary>
        public CommentCacheMonitor YdCasheMoniter { get; private set; }

        /// <summary>一覧を取得中か</summary>
        public bool IsBusy
        {
            get { return this.isBusy; }
            private set
            {
                this.isBusy = value;
                this.OnPropertyChanged("IsBusy");
            }
        }

        public Visibility FileItemListVisibility
        {
            get { return this.fileItemListVisibility; }
            set
            {
                this.fileItemListVisibility = value;
                this.OnPropertyChanged("FileItemListVisibility");
            }
        }

        public Visibility SortItemListVisibility
        {
            get { return this.sortItemListVisibility; }
            set
            {
                this.sortItemListVisibility = value;
                this.OnPropertyChanged("SortItemListVisibility");
            }
        }

        /// <summary>絞り込み (0 すべて、1 会計オンライン連携、2 弥生ドライブ)。変えると FilterItemChanged が起きます。</summary>
        public int FilterItemSelectIndex
        {
            get { return this.filterItemSelectIndex; }
            set
            {
                if (this.filterItemSelectIndex == value)
                {
                    return;
                }
                this.filterItemSelectIndex = value;
                this.OnPropertyChanged("FilterItemSelectIndex");
                this.OnPropertyChanged("SortObtatoDriveDataList");
                this.FilterItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>並び順。変えると SortItemChanged が起きます。</summary>
        public SortType SortType
        {
            get { return this.sortType; }
            set
            {
                if (this.sortType == value)
                {
                    return;
                }
                this.sortType = value;
                this.OnPropertyChanged("SortType");
                this.OnPropertyChanged("SortObtatoDriveDataList");
                this.SortItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SortItemChanged;

        public event EventHandler FilterItemChanged;

        /// <summary>絞り込みと並び替えをした一覧</summary>
        public IEnumerable<ObtatoDriveDataViewModel> SortObtatoDriveDataList
        {
            get
            {
                IEnumerable<ObtatoDriveDataViewModel> items = this.ObtatoDriveDataViewModels;
                switch (this.filterItemSelectIndex)
                {
                    case 1:
                        items = items.Where(i => i.Kind == DataKind.KaikeiOL);
                        break;
                    case 2:
                        items = items.Where(i => i.Kind != DataKind.KaikeiOL);
                        break;
                }

                switch (this.sortType)
                {
                    case SortType.Old:
                        return items.OrderBy(i => i.CommitDateTime ?? DateTime.MaxValue).ToArray();
                    case SortType.FileName:
                        return items.OrderBy(i => i.DisplayDataName, StringComparer.CurrentCulture).ToArray();
                    case SortType.FolderName:
                        return items.OrderBy(i => i.DisplayLocation, StringComparer.CurrentCulture).ThenBy(i => i.DisplayDataName, StringComparer.CurrentCulture).ToArray();
                    case SortType.FileType:
                        return items.OrderBy(i => i.Kind).ThenBy(i => i.DisplayDataName, StringComparer.CurrentCulture).ToArray();
                    default:
                        return items.OrderByDescending(i => i.CommitDateTime ?? DateTime.MinValue).ToArray();
                }
            }
        }

        /// <summary>
        /// 一覧を取り直します。未ログイン・オフラインのときは何もしません。
        /// 取り直した結果 (データの有無) は利用者ごとに記録し、次の自動取得の判断に使います。
        /// </summary>
        private void GetList(object source)
        {
            var loginInfo = OLRenkei.Common.GetLoginInfo();
            if (loginInfo == null || !OnlineStatusWatcher.Instance.IsOnline)
            {
                return;
            }

            this.IsBusy = true;
            try
            {
                var response = ObtatoDriveApi.GetDataList(loginInfo.TokenInfo == null ? null : loginInfo.TokenInfo.AccessToken);
                if (response.HeaderInfo.StatusCode != ObtatoDataMessageModel.ObtatoDriveApi_StatusCode_OK)
                {
                    Logger.Instance.Error(new MaintenanceCode(1000, 200), "連携データ一覧の取得エラー " + ObtatoDataMessageModel.GetObtatoDriveApiErrorString(response.HeaderInfo));
                    return;
                }

                var models = OLRenkei.Common.JsonDeserialize<ObtatoDriveDataModel[]>(response.BodyInfo) ?? new ObtatoDriveDataModel[0];
                this.Message.Refresh();
                this.ObtatoDriveDataViewModels.Clear();
                foreach (var model in models)
                {
                    this.ObtatoDriveDataViewModels.Add(new ObtatoDriveDataViewModel(loginInfo.UserId, model, this));
                }
                Files.ShareDataStateFile.Record(loginInfo.UserId, models.Length > 0);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(new MaintenanceCode(1000, 201), "連携データ一覧の取得エラー", ex);
            }
            finally
            {
                this.IsBusy = false;
                this.OnPropertyChanged("SortObtatoDriveDataList");
                this.ObtatoDriveDataRefreshCallback?.Invoke();
            }
        }

        /// <summary>一覧を空にします (ログアウトしたとき)。</summary>
        public void ClearObtatoDriveDataList()
        {
            this.ObtatoDriveDataViewModels.Clear();
            this.IsOpenDetail = false;
            this.OnPropertyChanged("SortObtatoDriveDataList");
        }

        /// <summary>開いている詳細を閉じます。</summary>
        public void CloseDispExpand()
        {
            foreach (var item in this.ObtatoDriveDataViewModels)
            {
                item.IsExpanded = false;
                item.IsSelected = false;
            }
            this.IsOpenDetail = false;
            this.OnPropertyChanged("IsOpenDetail");
        }

        /// <summary>データを一覧の中で開き、詳細を表示します (画面が既に開いているとき)。</summary>
        public void ShowDataAndOpenDatail(ObtatoDriveDataViewModel data)
        {
            this.CloseDispExpand();
            var item = this.Find(data);
            if (item == null)
            {
                return;
            }
            item.IsExpanded = true;
            item.IsSelected = true;
            item.SetIsSelectedInternal();
            this.IsOpenDetail = true;
            this.OnPropertyChanged("IsOpenDetail");
        }

        /// <summary>データを一覧の中で開きます (一覧を取り直した後)。</summary>
        public void ShowDataAndExpand(ObtatoDriveDataViewModel data)
        {
            var item = this.Find(data);
            if (item != null)
            {
                item.IsExpanded = true;
            }
            this.ShowMainWindow?.Invoke();
        }

        /// <summary>アップロード待ちとコメントの監視を始めます (ログインしたとき)。</summary>
        public void StartUploadMonitor()
        {
            if (this.YdUpMoniter == null)
            {
                this.YdUpMoniter = new UploadMonitor(this);
            }
            if (this.YdCasheMoniter == null)
            {
                this.YdCasheMoniter = new CommentCacheMonitor(this.Message);
            }
            if (!this.YdUpMoniter.Woker.IsBusy)
            {
                this.YdUpMoniter.Woker.RunWorkerAsync();
            }
            if (!this.YdCasheMoniter.IsStatus)
            {
                this.YdCasheMoniter.Execute();
            }
        }

        private ObtatoDriveDataViewModel Find(ObtatoDriveDataViewModel data)
        {
            return data == null ? null : this.ObtatoDriveDataViewModels.FirstOrDefault(i => i == data || (i.FileId == data.FileId && i.Kind == data.Kind));
        }

        /// <summary>
        /// この PC の作業記録にアップロード待ちがある連携データを、アップロード状態にします。
        /// </summary>
        public class UploadMonitor
        {
            private static readonly TimeSpan Interval = TimeSpan.FromSeconds(30);
            private readonly OpenDataViewModel owner;

            public UploadMonitor(OpenDataViewModel owner)
            {
                this.owner = owner;
                this.Woker = new BackgroundWorker { WorkerSupportsCancellation = true };
                this.Woker.DoWork += (s, e) =>
                {
                    while (!this.Woker.CancellationPending)
                    {
                        this.Execute();
                        Thread.Sleep(Interval);
                    }
                    e.Cancel = true;
                };
            }

            /// <summary>監視を回すワーカー</summary>
            public BackgroundWorker Woker { get; private set; }

            /// <summary>アップロード待ちを 1 回確かめます。</summary>
            public void Execute()
            {
                var loginInfo = OLRenkei.Common.GetLoginInfo();
                if (loginInfo == null)
                {
                    return;
                }
                var folder = OLRenkei.Common.EncodeString(loginInfo.UserId);
                foreach (var item in this.owner.ObtatoDriveDataViewModels.ToArray())
                {
                    var data = ConfigFileInfo.GetData(folder, item.FileId);
                    if (data != null && data.UploadRequest != null)
                    {
                        item.UpdateUploadSate();
                    }
                }
            }
        }

        /// <summary>
        /// 連携データのコメントを定期的に取り直します。
        /// </summary>
        public class CommentCacheMonitor
        {
            private static readonly TimeSpan Interval = TimeSpan.FromMinutes(10);
            private readonly ObtatoDataMessageModel message;
            private Timer timer;

            public CommentCacheMonitor(ObtatoDataMessageModel message)
            {
                this.message = message;
            }

            /// <summary>動いているか</summary>
            public bool IsStatus
            {
                get { return this.timer != null; }
            }

            public void Execute()
            {
                if (this.timer == null)
                {
                    this.timer = new Timer(s => this.message.Refresh(), null, Interval, Interval);
                }
            }

            public void StopProcess()
            {
                if (this.timer != null)
                {
                    this.timer.Dispose();
                    this.timer = null;
                }
            }
        }
    }
}
