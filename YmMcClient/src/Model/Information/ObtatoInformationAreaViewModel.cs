using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.MessageCenter.Client.ViewModel;
using Obtato.MessageCenter.Client.ViewModel.Home;

namespace Obtato.MessageCenter.Client.Model.Information
{
    /// <summary>
    /// ホーム画面のお知らせ欄: 弥生からのお知らせ、マイページのお知らせ、状態の案内 (ログインのお願い、
    /// 製品が無い、オフライン、取得エラー、お知らせが無い、未読の事業所データがある)。
    /// </summary>
    internal class ObtatoInformationAreaViewModel : ViewModelBase
    {
        private readonly ProductTabData productTabData;
        private readonly ObtatoMessageModel messageModel;
        private readonly MyPageMessageModel myPageMessageModel;
        private readonly InformationWindowViewModel mainViewModel;

        public ObtatoInformationAreaViewModel(
            ProductLauncherViewModel productLauncherViewModel,
            ProductToolMenuViewModel productToolMenuViewModel,
            ProductTabData productTabData,
            ObtatoMessageModel messageModel,
            MyPageMessageModel myPageMessageModel,
            InformationWindowViewModel mainViewModel)
        {
            this.ProductLauncherViewModel = productLauncherViewModel;
            this.ProductToolMenuViewModel = productToolMenuViewModel;
            this.productTabData = productTabData;
            this.messageModel = messageModel;
            this.myPageMessageModel = myPageMessageModel;
            this.mainViewModel = mainViewModel;
            this.Informations = new ObservableCollection<ObtatoInformationModel>();

            this.LoginCommand = new DelegateCommand(() => Raise(this.LoginRequest, EventArgs.Empty));
            this.ProductRegisterCommand = new DelegateCommand<object>(p => Raise(this.ProductRegisterRequest, new ProductIdEventArgs(Convert.ToInt32(p))));
            this.MyPageMessageCommand = new DelegateCommand<object>(this.OpenMyPageMessage);
            this.ShowSuggestCommand = new DelegateCommand(() => Raise(this.MyPageMessageRequest, new UrlEventArgs(null)));
        }

        public ProductLauncherViewModel ProductLauncherViewModel { get; private set; }

        public ProductToolMenuViewModel ProductToolMenuViewModel { get; private set; }

        /// <summary>状態の案内 (上から表示する順)</summary>
        public ObservableCollection<ObtatoInformationModel> Informations { get; private set; }

        /// <summary>弥生からのお知らせ</summary>
        public IEnumerable<DeliveryMessage> Messages
        {
            get { return this.messageModel.Messages; }
        }

        /// <summary>マイページのお知らせ</summary>
        public IEnumerable<MyPageMessage> MyPageMessages
        {
            get { return this.myPageMessageModel.Messages; }
        }

        /// <summary>「ご意見・ご要望」を出すか (ログイン中だけ)</summary>
        public bool IsSuggestMessage
        {
            get { return AppModel.Singleton.IsLoggedIn; }
        }

        public DelegateCommand LoginCommand { get; private set; }

        public DelegateCommand<object> ProductRegisterCommand { get; private set; }

        public DelegateCommand<object> MyPageMessageCommand { get; private set; }

        /// <summary>「ご意見・ご要望」(マイページ) を開くコマンド</summary>
        public DelegateCommand ShowSuggestCommand { get; private set; }

        /// <summary>ログインを求められた</summary>
        public event EventHandler LoginRequest;

        /// <summary>製品の支払登録を求められた</summary>
        public event EventHandler<ProductIdEventArgs> ProductRegisterRequest;

        /// <summary>マイページを開くことを求められた</summary>
        public event EventHandler<UrlEventArgs> MyPageMessageRequest;

        /// <summary>ログイン利用者の表示を更新する必要がある</summary>
        public event EventHandler UpdateLoginUserInfo;

        /// <summary>
        /// 状態の案内を作り直します。オフラインなら「オフライン」だけ、未ログインなら「ログインのお願い」、
        /// 製品もサービスも無ければ「製品が無い」を出し、お知らせの取得に失敗していれば原因 (時間切れ・通信・不明)、
        /// 取得できてお知らせが無ければ「お知らせが無い」を出します。
        /// </summary>
        public void Refresh()
        {
            var informations = new List<ObtatoInformationModel>();
            if (SecurityInfoModel.Instance.IsVisibleTls12NavigationMessage)
            {
                informations.Add(new Tls12NavigationMessage());
            }

            if (!OnlineStatusWatcher.Instance.IsOnline)
            {
                informations.Add(new OfflineErrorInformationModel());
            }
            else
            {
                if (!AppModel.Singleton.IsLoggedIn)
                {
                    informations.Add(new LoginInformationModel());
                }
                if (this.productTabData != null && !this.productTabData.HasItems() && !this.productTabData.HasOnlineItems())
                {
                    informations.Add(new NoProductInstalledInformationModel());
                }
                if (this.messageModel.HasError)
                {
                    informations.Add(ErrorInformation(this.messageModel.LastStatusCode));
                }
                else if (!this.messageModel.Messages.Any() && !this.myPageMessageModel.Messages.Any())
                {
                    informations.Add(new MessageNotExistInformationModel());
                }
            }

            if (this.HasUnreadData())
            {
                informations.Add(new UnreadDataInformationModel());
            }

            this.Informations.Clear();
            foreach (var information in informations)
            {
                this.Informations.Add(information);
            }
            this.OnPropertyChanged("Messages");
            this.OnPropertyChanged("MyPageMessages");
            this.OnPropertyChanged("IsSuggestMessage");
            Raise(this.UpdateLoginUserInfo, EventArgs.Empty);
        }

        /// <summary>事業所データの一覧が変わったときに、未読の案内だけを作り直します。</summary>
        public void RefreshDataList()
        {
            var unread = this.Informations.OfType<UnreadDataInformationModel>().FirstOrDefault();
            var hasUnread = this.HasUnreadData();
            if (hasUnread && unread == null)
            {
                this.Informations.Add(new UnreadDataInformationModel());
            }
            else if (!hasUnread && unread != null)
            {
                this.Informations.Remove(unread);
            }
        }

        /// <summary>お知らせの取得に失敗したときの案内 (取得結果の状態による)</summary>
        internal static ObtatoInformationModel ErrorInformation(WAStatusCode status)
        {
            switch (status)
            {
                case WAStatusCode.WASC_ERROR_TIMEOUT:
                    return new TimeoutErrorInformationModel();
                case WAStatusCode.WASC_ERROR_NETWORK:
                    return new NetworkErrorInformationModel();
                default:
                    return new UnknownErrorInformationModel();
            }
        }

        private bool HasUnreadData()
        {
            return this.mainViewModel != null
                && this.mainViewModel.OpenDataViewModel != null
                && this.mainViewModel.OpenDataViewModel.ObtatoDriveDataViewModels.Any(d => d.ReadFlg);
        }

        private void OpenMyPageMessage(object source)
        {
            var message = source as MyPageMessage;
            if (message == null)
            {
                return;
            }
            message.IsMessageRead = true;
            Raise(this.MyPageMessageRequest, new UrlEventArgs(message.CompleteUrl));
        }

        private void Raise<T>(EventHandler<T> handler, T e)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void Raise(EventHandler handler, EventArgs e)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
