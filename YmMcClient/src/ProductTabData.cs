using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.MessageCenter.Client.ProductInfoHelper;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// 製品タブの元になる情報: インストールされたデスクトップ製品 (Items)、契約しているオンラインサービス
    /// (OnlineItems)、製品ごとの登録・認証の状態 (ProductInformationDictionary, ProductLicenseInfo)。
    /// Refresh で読み直します。
    /// </summary>
    internal class ProductTabData : INotifyPropertyChanged
    {
        private readonly Action closeCommandExecuted;

        public ProductTabData(Action closeCommandExecuted)
        {
            this.closeCommandExecuted = closeCommandExecuted;
            this.Items = new ObservableCollection<LauncherInfo>();
            this.OnlineItems = new ObservableCollection<LauncherInfo>();
            this.ProductInformationDictionary = new Dictionary<int, IProductInfoHepler>();
            this.ProductLicenseInfo = new ProductLicenseInfo[0];
            this.ProductCategories = new string[0];
            this.CloseCommand = new DelegateCommand(this.Close);
        }

        /// <summary>インストールされたデスクトップ製品 (製品コード順)</summary>
        public ObservableCollection<LauncherInfo> Items { get; private set; }

        /// <summary>ログイン中の利用者が契約しているオンラインサービス</summary>
        public ObservableCollection<LauncherInfo> OnlineItems { get; private set; }

        /// <summary>製品コードごとの登録・認証の状態</summary>
        public Dictionary<int, IProductInfoHepler> ProductInformationDictionary { get; private set; }

        /// <summary>製品ごとのライセンスの状態 (お知らせを取る製品IDの元)</summary>
        public IEnumerable<ProductLicenseInfo> ProductLicenseInfo { get; private set; }

        /// <summary>製品のカテゴリ一覧 (GetProductCategories で作ります)</summary>
        public IEnumerable<string> ProductCategories { get; private set; }

        /// <summary>会計 AE の製品があるか</summary>
        public bool HasAE
        {
            get { return this.ProductInformationDictionary.Values.Any(p => p.IsKaikeiAE); }
        }

        /// <summary>製品の画面を閉じるコマンド</summary>
        public DelegateCommand CloseCommand { get; private set; }

        /// <summary>製品とオンラインサービスを読み直します。</summary>
        public void Refresh()
        {
            var items = LauncherInfo15.LoadFromRegistry() ?? Enumerable.Empty<LauncherInfo>();
            Reset(this.Items, items);
            Reset(this.OnlineItems, LoadOnlineItems());

            var dictionary = new Dictionary<int, IProductInfoHepler>();
            var licenses = new List<ProductLicenseInfo>();
            foreach (var item in this.Items)
            {
                var helper = new PloductInfoHelperImpl();
                if (!string.IsNullOrEmpty(item.ProductPath))
                {
                    helper.Inizialize(item.ProductPath);
                }
                dictionary[item.Code] = helper;
                licenses.Add(new ProductLicenseInfo
                {
                    Info = item,
                    Code = item.Code,
                    LicensedCode = helper.ProductId != 0 ? helper.ProductId : item.Code,
                    ProductName = item.Name,
                    IsLicenseActivated = helper.IsActivated,
                    IsUserRegistered = helper.IsUserRegistered,
                });
            }
            this.ProductInformationDictionary = dictionary;
            this.ProductLicenseInfo = licenses;
            this.OnPropertyChanged("ProductInformationDictionary");
            this.OnPropertyChanged("ProductLicenseInfo");
            this.OnPropertyChanged("HasAE");
        }

        /// <summary>製品のカテゴリ一覧を作り直します。</summary>
        public void GetProductCategories()
        {
            this.ProductCategories = this.Items.Select(i => i.Category).Where(c => !string.IsNullOrEmpty(c)).Distinct().ToArray();
            this.OnPropertyChanged("ProductCategories");
        }

        /// <summary>
        /// ログイン中の利用者の契約 (サービスID とメニューID) のうち、オンラインサービスの定義にあるもの。
        /// </summary>
        private static IEnumerable<LauncherInfo> LoadOnlineItems()
        {
            var appModel = AppModel.Singleton;
            if (!appModel.IsLoggedIn || appModel.LoginInfo.UserInfo == null || appModel.LoginInfo.UserInfo.UserBnsDataList == null)
            {
                return Enumerable.Empty<LauncherInfo>();
            }

            var services = appModel.LoginInfo.UserInfo.UserBnsDataList
                .Where(b => b.ContractInfoList != null)
                .SelectMany(b => b.ContractInfoList)
                .Select(c => OnlineServiceDefinition.Instance[c.SvcId, c.SvcMenuId])
                .Where(s => s != null)
                .Distinct()
                .ToList();
            return LauncherInfoOnline.LoadFromRegistry(services) ?? Enumerable.Empty<LauncherInfo>();
        }

        private static void Reset(ObservableCollection<LauncherInfo> target, IEnumerable<LauncherInfo> items)
        {
            target.Clear();
            foreach (var item in items)
            {
                target.Add(item);
            }
        }

        private void Close()
        {
            foreach (var item in this.Items.Where(i => i.IsSelected))
            {
                item.IsSelected = false;
            }
            if (this.closeCommandExecuted != null)
            {
                this.closeCommandExecuted();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 製品に付いてくる共通のモジュール (起動モジュールのフォルダ、一括バックアップツール)。
    /// 場所はモジュールの登録 (HKLM\Software\Obtato\Modules) から取ります。
    /// </summary>
    internal class CommonModuleData
    {
        private const string BackupToolFileName = "YmBackupTool.exe";

        public CommonModuleData()
        {
            this.Refresh();
        }

        /// <summary>起動モジュール</summary>
        public CommonModuleInfo YmStartupInfo { get; private set; }

        /// <summary>一括バックアップツール</summary>
        public CommonModuleInfo BackupToolInfo { get; private set; }

        /// <summary>モジュールの場所を読み直します。</summary>
        public void Refresh()
        {
            var folder = new Obtato.CommonApp.CCProxy.ModuleLoader.Utils.ModulePathManager().YmStartupFolder;
            this.YmStartupInfo = new CommonModuleInfo(folder);
            this.BackupToolInfo = new CommonModuleInfo(string.IsNullOrEmpty(folder) ? string.Empty : System.IO.Path.Combine(folder, BackupToolFileName));
        }
    }

    /// <summary>
    /// 共通モジュール 1 つ (製品コードは持ちません)。
    /// </summary>
    internal class CommonModuleInfo : LauncherInfo
    {
        public CommonModuleInfo(string path)
            : base(new ProductInfoItem(0, ObtatoGeneration.None, string.Empty, string.Empty, null, null))
        {
            this.ProductPath = path;
            this.StartupPath = path;
        }

        /// <summary>起動パス (フォルダ)</summary>
        public string StartupPath { get; private set; }

        public override string ProductPath { get; protected set; }

        public override string ManualPath { get; protected set; }
    }
}
