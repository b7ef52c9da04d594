using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Runtime.Serialization.Json;
using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.Common
{
    /// <summary>
    /// Webヘルプ表示の結果(ドメイン跨ぎ用)
    /// </summary>
    [Serializable]
    public class WebHelpShowResultCrossDomain : MarshalByRefObject
    {
        public int ResultType { get; set; }

        public string ResultCode { get; set; }

        public string ResultMessage { get; set; }
    }

    #region インターフェース

    /// <summary>コミュセン用ドメインの準備と後始末</summary>
    public interface ICCProxySetup
    {
        void Setup();

        void Teardown();
    }

    /// <summary>コミュセンのメイン画面起動(MEFの契約)</summary>
    public interface IExecuteCommunicationCenter : IDisposable
    {
        void Execute(int tabId, string productId);
    }

    public interface IExecuteCommunicationCenterInternal : IExecuteCommunicationCenter, IExecuteMEFProxyBase { }

    /// <summary>外部向けログイン状態・アクセストークン取得(MEFの契約)</summary>
    public interface ILoginExternal : IDisposable
    {
        string GetAccessToken(IntPtr parent);

        bool IsLoggedIn();
    }

    public interface ILoginExternalInternal : ILoginExternal, IExecuteMEFProxyBase { }

    /// <summary>認証付きWeb表示(MEFの契約)</summary>
    public interface IShowWebWithAuth : IDisposable
    {
        void Execute(IntPtr parent, string url, bool showWaiting);
    }

    public interface IShowWebWithAuthInternal : IShowWebWithAuth, IExecuteMEFProxyBase { }

    /// <summary>Webヘルプ表示</summary>
    public interface IShowWebHelp : IDisposable
    {
        WebHelpShowResultCrossDomain Execute(IntPtr parent, string productExeFullPath, int helpID);
    }

    public interface IShowWebHelpInternal : IShowWebHelp, IExecuteMEFProxyBase { }

    /// <summary>URL指定のWebヘルプ表示</summary>
    public interface IShowWebHelpByUrl : IDisposable
    {
        WebHelpShowResultCrossDomain Execute(IntPtr parent, string url);
    }

    public interface IShowWebHelpByUrlInternal : IShowWebHelpByUrl, IExecuteMEFProxyBase { }

    #endregion

    /// <summary>
    /// コミュセン用アプリケーションドメインを構築・解放します。<br />
    /// 設定ファイルとアセンブリの探索先はコミュセンのフォルダです。
    /// </summary>
    public class CCProxySetup : ICCProxySetup
    {
        public void Setup()
        {
            IModulePathManager pathManager = new ModulePathManager();
            AppDomainWrapperSingleton.SetupCCDomain(pathManager.CCConfigPath, new List<string>() { pathManager.CCFolder });
        }

        public void Teardown()
        {
            AppDomainWrapperSingleton.TeardownCCDomain();
        }
    }

    #region 呼出し側(ワーカードメインへ橋渡し)

    public class ExecuteCommunicationCenter : CrossDomainDisposableBase<IExecuteCommunicationCenterInternal, ExecuteCommunicationCenterInternal>, IExecuteCommunicationCenter
    {
        public ExecuteCommunicationCenter()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public void Execute(int tabId, string productId)
        {
            instance.Execute(tabId, productId);
        }
    }

    public class LoginExternal : CrossDomainDisposableBase<ILoginExternalInternal, LoginExternalInternal>, ILoginExternal
    {
        public LoginExternal()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public string GetAccessToken(IntPtr parent)
        {
            return instance.GetAccessToken(parent);
        }

        public bool IsLoggedIn()
        {
            return instance.IsLoggedIn();
        }
    }

    public class ShowWebWithAuth : CrossDomainDisposableBase<IShowWebWithAuthInternal, ShowWebWithAuthInternal>, IShowWebWithAuth
    {
        public ShowWebWithAuth()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public void Execute(IntPtr parent, string url, bool showWaiting)
        {
            instance.Execute(parent, url, showWaiting);
        }
    }

    public class ShowWebHelp : CrossDomainDisposableBase<IShowWebHelpInternal, ShowWebHelpInternal>, IShowWebHelp
    {
        public ShowWebHelp()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public WebHelpShowResultCrossDomain Execute(IntPtr parent, string productExeFullPath, int helpID)
        {
            return instance.Execute(parent, productExeFullPath, helpID);
        }
    }

    public class ShowWebHelpByUrl : CrossDomainDisposableBase<IShowWebHelpByUrlInternal, ShowWebHelpByUrlInternal>, IShowWebHelpByUrl
    {
        public ShowWebHelpByUrl()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public WebHelpShowResultCrossDomain Execute(IntPtr parent, string url)
        {
            return instance.Execute(parent, url);
        }
    }

    #endregion

    #region ワーカードメイン側

    /// <summary>
    /// MEFでコミュセン側の <see cref="IExecuteCommunicationCenter"/> を取り込んで実行します。
    /// </summary>
    public class ExecuteCommunicationCenterInternal : ExecuteMEFProxyBase, IExecuteCommunicationCenterInternal
    {
        [Import(typeof(IExecuteCommunicationCenter))]
        private IExecuteCommunicationCenter plugin = null;

        public ExecuteCommunicationCenterInternal()
        {
            disposePluginAct = () => plugin?.Dispose();
        }

        public void Execute(int tabId, string productId)
        {
            plugin.Execute(tabId, productId);
        }
    }

    /// <summary>
    /// MEFでコミュセン側の <see cref="ILoginExternal"/> を取り込んで実行します。
    /// </summary>
    public class LoginExternalInternal : ExecuteMEFProxyBase, ILoginExternalInternal
    {
        [Import(typeof(ILoginExternal))]
        private ILoginExternal plugin = null;

        public LoginExternalInternal()
        {
            disposePluginAct = () => plugin?.Dispose();
        }

        public string GetAccessToken(IntPtr parent)
        {
            return plugin.GetAccessToken(parent);
        }

        public bool IsLoggedIn()
        {
            return plugin.IsLoggedIn();
        }
    }

    /// <summary>
    /// MEFでコミュセン側の <see cref="IShowWebWithAuth"/> を取り込んで実行します。
    /// </summary>
    public class ShowWebWithAuthInternal : ExecuteMEFProxyBase, IShowWebWithAuthInternal
    {
        [Import(typeof(IShowWebWithAuth))]
        private IShowWebWithAuth plugin = null;

        public ShowWebWithAuthInternal()
        {
            disposePluginAct = () => plugin?.Dispose();
        }

        public void Execute(IntPtr parent, string url, bool showWaiting)
        {
            plugin.Execute(parent, url, showWaiting);
        }
    }

    public class ShowWebHelpInternal : RefelctiveExecuteMEFProxyBase, IShowWebHelpInternal
    {
        public ShowWebHelpInternal() : base(Properties.Resources.WebHelpShowDataType) { }

        public WebHelpShowResultCrossDomain Execute(IntPtr parent, string productExeFullPath, int helpID)
        {
            return ToCrossDomain(DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<CommonResultDC>(Invoke(new object[] { parent, productExeFullPath, helpID })));
        }

        internal static WebHelpShowResultCrossDomain ToCrossDomain(CommonResultDC result)
        {
            return new WebHelpShowResultCrossDomain() { ResultType = result.ResultType, ResultCode = result.ResultCode, ResultMessage = result.ResultMessage };
        }
    }

    public class ShowWebHelpByUrlInternal : RefelctiveExecuteMEFProxyBase, IShowWebHelpByUrlInternal
    {
        public ShowWebHelpByUrlInternal() : base(Properties.Resources.WebHelpShowByUrlDataType) { }

        public WebHelpShowResultCrossDomain Execute(IntPtr parent, string url)
        {
            return ShowWebHelpInternal.ToCrossDomain(DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<CommonResultDC>(Invoke(new object[] { parent, url })));
        }
    }

    #endregion
}
