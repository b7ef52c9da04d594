using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.MessageCenter.Client.ViewModel.Selector;

namespace Obtato.MessageCenter.Client.ViewModel
{
    /// <summary>
    /// 製品の画面: 選んだ製品と、その製品に向けたお知らせ。
    /// </summary>
    internal class OpenProductViewModel : ViewModelBase
    {
        private readonly ObtatoMessageModel messageModel;
        private IEnumerable<DeliveryMessage> productMessages = Enumerable.Empty<DeliveryMessage>();

        public OpenProductViewModel(
            InformationWindowViewModel mainViewModel,
            ProductTabData productData,
            int? selectProductCode,
            ProductLauncherViewModel productLauncherViewModel,
            ProductToolMenuViewModel productToolMenuViewModel,
            CommonModuleData commonModuleData,
            ObtatoMessageModel messageModel,
            MyPageMessageModel myPageMessageModel)
        {
            this.MainViewModel = mainViewModel;
            this.ProductData = productData;
            this.ProductLauncherViewModel = productLauncherViewModel;
            this.ProductToolMenuViewModel = productToolMenuViewModel;
            this.CommonModuleData = commonModuleData;
            this.messageModel = messageModel;
            this.MyPageMessageModel = myPageMessageModel;
            this.SelectProductData = new ItemsSelector();
            this.messageModel.MessagesChanged += (s, e) => this.ChangeProduct(this.SelectedProductCode);
            this.ChangeProduct(selectProductCode);
        }

        public InformationWindowViewModel MainViewModel { get; private set; }
        public ProductTabData ProductData { get; set; }
        public ProductLauncherViewModel ProductLauncherViewModel { get; private set; }
        public ProductToolMenuViewModel ProductToolMenuViewModel { get; private set; }
        public CommonModuleData CommonModuleData { get; private set; }
        public MyPageMessageModel MyPageMessageModel { get; private set; }

        /// <summary>選んでいる製品</summary>
        public ItemsSelector SelectProductData { get; private set; }

        /// <summary>選んでいる製品のコード</summary>
        public int? SelectedProductCode { get; private set; }

        /// <summary>選んでいる製品に向けたお知らせ (製品を指定しないお知らせを含みます)</summary>
        public IEnumerable<DeliveryMessage> ProductMessages
        {
            get { return this.productMessages; }
        }

        /// <summary>
        /// 表示する製品を変えます。お知らせは、対象製品の無いものと、製品のライセンスの製品ID
        /// (無ければ製品コード) を対象に含むものです。
        /// </summary>
        public void ChangeProduct(int? productCode)
        {
            this.SelectedProductCode = productCode;
            if (productCode.HasValue && this.ProductData != null)
            {
                var item = this.ProductData.Items.FirstOrDefault(i => i.Code == productCode.Value);
                if (item != null)
                {
                    this.SelectProductData.SelectedItem = item;
                }
            }

            var ids = new HashSet<int>();
            if (productCode.HasValue)
            {
                ids.Add(productCode.Value);
                if (this.ProductData != null)
                {
                    foreach (var license in this.ProductData.ProductLicenseInfo.Where(l => l.Code == productCode.Value))
                    {
                        ids.Add(license.LicensedCode);
                    }
                }
            }
            this.productMessages = this.messageModel.Messages
                .Where(m => m.product_id == null || m.product_id.Length == 0 || m.product_id.Any(p => p.HasValue && ids.Contains(p.Value)))
                .ToArray();
            this.OnPropertyChanged("SelectedProductCode");
            this.OnPropertyChanged("ProductMessages");
        }
    }

    /// <summary>
    /// 応用的サービス (会計 AE のサービス) の画面
    /// </summary>
    internal class AEServiceViewModel : ViewModelBase
    {
        public AEServiceViewModel(InformationWindowViewModel mainViewModel)
        {
            this.MainViewModel = mainViewModel;
        }

        public InformationWindowViewModel MainViewModel { get; private set; }

        /// <summary>AE の製品</summary>
        public IEnumerable<LauncherInfo> AEProducts
        {
            get
            {
                var data = this.MainViewModel.ProductTabData;
                return data.Items.Where(i => data.ProductInformationDictionary.ContainsKey(i.Code) && data.ProductInformationDictionary[i.Code].IsKaikeiAE).ToArray();
            }
        }
    }

    /// <summary>
    /// オンライン状態の表示 (オフラインのときに知らせます)
    /// </summary>
    internal class OnlineStatusViewModel : ViewModelBase
    {
        public OnlineStatusViewModel(InformationWindowViewModel mainViewModel)
        {
            this.MainViewModel = mainViewModel;
            this.IsOnline = OnlineStatusWatcher.Instance.IsOnline;
            OnlineStatusWatcher.Instance.IsOnlineChanged += (s, e) =>
            {
                this.IsOnline = e.IsOnline;
                this.OnPropertyChanged("IsOnline");
                this.OnPropertyChanged("IsOffline");
            };
        }

        public InformationWindowViewModel MainViewModel { get; private set; }

        public bool IsOnline { get; private set; }

        public bool IsOffline
        {
            get { return !this.IsOnline; }
        }
    }

    /// <summary>
    /// 処理中の表示
    /// </summary>
    internal class BusyIndicatorViewModel : ViewModelBase
    {
        private bool isBusy;

        public bool IsBusy
        {
            get { return this.isBusy; }
            set
            {
                if (this.isBusy != value)
                {
                    this.isBusy = value;
                    this.OnPropertyChanged("IsBusy");
                }
            }
        }
    }

    /// <summary>
    /// 検索ボックスの候補: FAQ の検索か、連携データ 1 件
    /// </summary>
    internal class SearchCandidate
    {
        public SearchCandidate(string faqMessage)
        {
            this.Text = faqMessage;
        }

        public SearchCandidate(ObtatoDriveDataViewModel data)
        {
            this.Data = data;
            this.Text = data.DisplayDataName;
        }

        /// <summary>表示する文字</summary>
        public string Text { get; private set; }

        /// <summary>連携データの候補か</summary>
        public bool IsData
        {
            get { return this.Data != null; }
        }

        /// <summary>連携データ (FAQ の候補では null)</summary>
        public ObtatoDriveDataViewModel Data { get; private set; }
    }
}
