/*
 * Drives the home screen. It takes the product tab data, the support command and the message
 * models from the main window view model, and wraps them in an information area view model. That
 * view model's login, product registration, my-page and user-info events are forwarded back to the
 * main view model. Refresh reruns the information area refresh, recomputes KaikeiInstalled from
 * the registry launcher list and re-announces the product button list, between the Refreshing and
 * Refreshed events. VoucherManagementCommand and ShikinNaviCommand open web pages through the main
 * view model or ShowWebUtility, and each writes an operation log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.MessageCenter.Common;
using Obtato.MessageCenter.Client.Model.Information;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.MessageCenter.Client.Properties;
using Obtato.MessageCenter.Client.Ymc.OpeLog;

namespace Obtato.MessageCenter.Client.ViewModel.Home
{
    internal class HomeViewModel : ProductLauncherViewModel
    {
        public ProductTabData ProductTabData { get; private set; }
        public DelegateCommand ExecSupportCommand { get; private set; }
        public DelegateCommand<string> MypageCommand { get; private set; }
        public ObtatoInformationAreaViewModel InformationAreaViewModel { get; private set; }

        public IPublicURLManager UrlManager { get; private set; }

        #region // 証憑管理

        /// <summary>
        /// 証憑管理起動依頼コマンドを取得
        /// </summary>
        public DelegateCommand VoucherManagementCommand { get; private set; }

        #endregion

        #region 資金ナビ

        /// <summary>
        /// 資金ナビ起動依頼コマンドを取得
        /// </summary>
        public DelegateCommand ShikinNaviCommand { get; private set; }

        #endregion

        /// <summary>
        /// The list is built anew on every read. It holds the tab items when both ProductTabData
        /// and its Items are non-null, followed by one new LauncherInfoVoucherManagement and one
        /// new LauncherInfoShikinNavi. With no tab data the list still holds exactly those two
        /// entries. ToArray fixes the result, so each read enumerates a finished array.
        /// </summary>
        public IEnumerable<LauncherInfo> ProductButtons
        {
            get
            {
                return this.ProductTabData != null && this.ProductTabData.Items != null
                    ? this.ProductTabData.Items
                        .Concat(new[] { new LauncherInfoVoucherManagement() })
                        .Concat(new[] { new LauncherInfoShikinNavi() })
                        .ToArray()
                    : Enumerable.Empty<LauncherInfo>().Concat(new[] { new LauncherInfoVoucherManagement() })
                        .Concat(new[] { new LauncherInfoShikinNavi() })
                        .ToArray();
            }
        }

        private bool _KaikeiInstalled = false;
        public bool KaikeiInstalled
        {
            get
            {
                return this._KaikeiInstalled;
            }
            // This setter has no equality guard, so it raises PropertyChanged on every assignment.
            // Each Refresh therefore notifies even when the value has not changed.
            set
            {
                this._KaikeiInstalled = value;
                OnPropertyChanged(nameof(KaikeiInstalled));
            }
        }

        public HomeViewModel(InformationWindowViewModel mainViewModel)
            : base(mainViewModel)
        {
            this.ProductTabData = MainViewModel.ProductTabData;
            ExecSupportCommand = MainViewModel.ProductToolMenuViewModel.ExecSupportServiceCommand;
            MypageCommand = new DelegateCommand<string>(MyPageCommand_Execute);
            VoucherManagementCommand = new DelegateCommand(VoucherManagementCommandExecute);
            ShikinNaviCommand = new DelegateCommand(this.ShikinNaviCommandExecute);

            // The information area must exist before Refresh runs at the end of the constructor,
            // because Refresh calls its Refresh.
            this.InformationAreaViewModel = new ObtatoInformationAreaViewModel(this.MainViewModel.ProductLauncherViewModel,
                                                                              this.MainViewModel.ProductToolMenuViewModel,
                                                                              this.MainViewModel.ProductTabData,
                                                                              this.MainViewModel.MessageModel,
                                                                              this.MainViewModel.MyPageMessageModel,
                                                                              this.MainViewModel);
            // Each of these subscriptions routes a request from the information area to the main
            // view model or to its config menu's login command.
            this.InformationAreaViewModel.LoginRequest += InformationAreaViewModel_LoginRequest;
            this.InformationAreaViewModel.ProductRegisterRequest += InformationAreaViewModel_ProductRegisterRequest;
            this.InformationAreaViewModel.MyPageMessageRequest += InformationAreaViewModel_MyPageMessageRequest;
            this.InformationAreaViewModel.UpdateLoginUserInfo += this.InformationAreaViewModel_UpdateLoginUserInfo;

            UrlManager = PublicURLManager.Singleton;

            // The first refresh happens here, after every command and the information area are in
            // place.
            this.Refresh();
        }

        private void InformationAreaViewModel_MyPageMessageRequest(object sender, UrlEventArgs e)
        {
            MyPageCommand_Execute(e.Url);
        }

        private void InformationAreaViewModel_ProductRegisterRequest(object sender, ProductIdEventArgs e)
        {
            this.MainViewModel.ShowProductRegisterPage(e.ProductId);
        }

        private void InformationAreaViewModel_LoginRequest(object sender, EventArgs e)
        {
            MainViewModel.ConfigMenuViewModel.LoginLogoutCommand.Execute();
        }

        private void InformationAreaViewModel_UpdateLoginUserInfo(object sender, EventArgs e)
        {
            this.MainViewModel.UpdateLoginUserInfo();
        }

        #region IRefresh

        /// <summary>
        /// リフレッシュ完了時に発生するイベント
        /// </summary>
        public event EventHandler Refreshed;
        /// <summary>
        /// リフレッシュ「される」タイミングで発生するイベント
        /// </summary>
        public event EventHandler Refreshing;

        /// <summary>
        /// リフレッシュ完了時に呼び出します
        /// </summary>
        private void OnRefreshed()
        {
            if (Refreshed != null)
            {
                Refreshed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// リフレッシュ開始時に呼び出します
        /// </summary>
        private void OnRefreshing()
        {
            if (Refreshing != null)
            {
                Refreshing(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Refreshing is raised first and the information area is refreshed, then KaikeiInstalled
        /// is recomputed. ProductButtons is then notified so bindings rebuild it from the current
        /// ProductTabData, and Refreshed is raised last.
        /// </summary>
        public void Refresh()
        {
            OnRefreshing();
            this.InformationAreaViewModel.Refresh();

            this.KaikeiInstalled = this.IsKaikeiInstalled();

            OnPropertyChanged(nameof(this.ProductButtons));
            OnRefreshed();
        }

        /// <summary>
        /// This is also the target of MypageCommand. A null URL is passed on to OpenMyPageUrl
        /// unchanged.
        /// </summary>
        private void MyPageCommand_Execute(string url = null)
        {
            MainViewModel.OpenMyPageUrl(url);
        }

        private void VoucherManagementCommandExecute()
        {
            var loginInfo = AppModel.Singleton.LoginInfo;
            // A null LoginInfo or UserId counts as logged out. In that case the login command runs
            // and LoginInfo is read again, since the login may have replaced it.
            if (loginInfo == null || loginInfo.UserId == null)
            {
                //未ログインの場合はログインさせる処理を呼び出す
                MainViewModel.ConfigMenuViewModel.LoginLogoutCommand.Execute();
                loginInfo = AppModel.Singleton.LoginInfo;
            }
            // If the user is still not logged in after that, no page opens, but the operation log
            // below is still written.
            if (loginInfo != null && loginInfo.UserId != null)
            {
                //ライセンス管理にて「証憑管理」名称のライセンスを保持しているかどうか
                var haveLicense = loginInfo.UserInfo.UserBnsDataList.Any(bnsData => bnsData.LicenceList.Any(licence => licence.LicenceCode == LauncherInfoVoucherManagement.LicenceCode));
                if (haveLicense)
                {
                    MainViewModel.ShowWebWithAuth.Execute(MainViewModel.Host.WindowManager.WindowHandle, UrlManager.VouchersMNGURL, false);
                }
                else
                {
                    MainViewModel.ShowWebWithAuth.Execute(MainViewModel.Host.WindowManager.WindowHandle, UrlManager.VouchersMNGWebPageURL, false);
                }
            }

            OpeLogger18.Instance.WriteProductOperationLog("DMP010-011");
        }

        #region 資金ナビ

        private void ShikinNaviCommandExecute()
        {
            ShowWebUtility.ShowWeb(UrlManager.ShikinNavURL, 61405, 2001, Obtato.MessageCenter.Client.Properties.Resources.L61405_2001);
            OpeLogger18.Instance.WriteProductOperationLog("DMP010-015");
        }

        #endregion

        /// <summary>
        /// The launcher list is read from the registry, and a null list gives false.
        /// </summary>
        private bool IsKaikeiInstalled()
        {
            var launchers = LauncherInfo15.LoadFromRegistry();

            if (launchers != null)
            {
                // Code / 1000 == 1 keeps codes 1000 to 1999, and Code % 10 != 0 drops those ending
                // in zero. So 1231 qualifies while 1230 and 2231 do not, and the launcher must
                // also report IsAfter16Product.
                if (launchers.Any(x => x.Code / 1000 == 1 && x.Code % 10 != 0 && x.IsAfter16Product))
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Carries the product id of a ProductRegisterRequest, which the home view model passes to
    /// ShowProductRegisterPage.
    /// </summary>
    public class ProductIdEventArgs : EventArgs
    {
        public int ProductId { get; private set; }
        public ProductIdEventArgs(int productId)
        {
            this.ProductId = productId;
        }
    }

    /// <summary>
    /// Carries the URL of a MyPageMessageRequest, which reaches OpenMyPageUrl through
    /// MyPageCommand_Execute.
    /// </summary>
    public class UrlEventArgs : EventArgs
    {
        public string Url { get; private set; }
        public UrlEventArgs(string url)
        {
            Url = url;
        }
    }
}
