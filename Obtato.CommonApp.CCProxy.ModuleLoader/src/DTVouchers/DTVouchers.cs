using System;
using System.Runtime.Serialization.Json;
using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTVouchers
{
    /// <summary>
    /// 認証付き証憑表示の結果(ドメイン跨ぎ用)
    /// </summary>
    [Serializable]
    public class ShowVouchersWithAuthResultCrossDomain : MarshalByRefObject
    {
        public int ResultType { get; set; }

        public string ResultCode { get; set; }

        public string ResultMessage { get; set; }
    }

    /// <summary>認証付き証憑表示</summary>
    public interface IShowVouchersWithAuth : IDisposable
    {
        ShowVouchersWithAuthResultCrossDomain Execute(IntPtr parent, Guid jigyoshoToken);
    }

    public interface IShowVouchersWithAuthInternal : IShowVouchersWithAuth, IExecuteMEFProxyBase { }

    public class ShowVouchersWithAuth : CrossDomainDisposableBase<IShowVouchersWithAuthInternal, ShowVouchersWithAuthInternal>, IShowVouchersWithAuth
    {
        public ShowVouchersWithAuth()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public ShowVouchersWithAuthResultCrossDomain Execute(IntPtr parent, Guid jigyoshoToken)
        {
            return instance.Execute(parent, jigyoshoToken);
        }
    }

    public class ShowVouchersWithAuthInternal : RefelctiveExecuteMEFProxyBase, IShowVouchersWithAuthInternal
    {
        public ShowVouchersWithAuthInternal() : base(Properties.Resources.ShowVouchersWithAuthType) { }

        public ShowVouchersWithAuthResultCrossDomain Execute(IntPtr parent, Guid jigyoshoToken)
        {
            var result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<CommonResultDC>(Invoke(new object[] { parent, jigyoshoToken }));
            return new ShowVouchersWithAuthResultCrossDomain() { ResultType = result.ResultType, ResultCode = result.ResultCode, ResultMessage = result.ResultMessage };
        }
    }
}
