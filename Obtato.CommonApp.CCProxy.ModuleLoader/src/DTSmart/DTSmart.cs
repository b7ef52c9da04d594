using System;
using System.ComponentModel.Composition;
using System.Runtime.Serialization.Json;
using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart
{
    /// <summary>
    /// スマート連携の呼出し結果(ドメイン跨ぎ用)の共通部分です。
    /// </summary>
    [Serializable]
    public class CommonResultCrossDomain : MarshalByRefObject
    {
        public int ResultType { get; set; }

        public string ResultCode { get; set; }

        public string ResultMessage { get; set; }

        internal T CopyFrom<T>(CommonResultDC d) where T : CommonResultCrossDomain
        {
            ResultType = d.ResultType;
            ResultCode = d.ResultCode;
            ResultMessage = d.ResultMessage;
            return (T)this;
        }
    }

    [Serializable]
    public class CloseViewerResultCrossDomain : CommonResultCrossDomain { }

    [Serializable]
    public class GetEvidenceImageResultCrossDomain : CommonResultCrossDomain { }

    [Serializable]
    public class SmartFeedbackResultCrossDomain : CommonResultCrossDomain { }

    [Serializable]
    public class IsViewerAliveResultCrossDomain : CommonResultCrossDomain
    {
        public bool IsAvailable { get; set; }
    }

    [Serializable]
    public class SmartLoadDataResultCrossDomain : CommonResultCrossDomain
    {
        public string SmartDataPath { get; set; }
    }

    [Serializable]
    public class SmartOperationResultCrossDomain : CommonResultCrossDomain
    {
        public string[] SmartDataPathList { get; set; }

        public int SmartDataPathNum { get; set; }

        public bool DSGuidError { get; set; }

        public bool Rerun { get; set; }

        public bool ChangeDSGuid { get; set; }
    }

    #region インターフェース

    /// <summary>証憑閲覧終了</summary>
    public interface ICloseViewer : IDisposable
    {
        CloseViewerResultCrossDomain Execute(IntPtr parent);
    }

    public interface ICloseViewerInternal : ICloseViewer, IExecuteMEFProxyBase { }

    /// <summary>証憑画像表示</summary>
    public interface IGetEvidenceImage : IDisposable
    {
        GetEvidenceImageResultCrossDomain Execute(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, Guid jigyoshoToken, int errorType, string svcContractId);
    }

    public interface IGetEvidenceImageInternal : IGetEvidenceImage, IExecuteMEFProxyBase { }

    /// <summary>証憑画像表示(JSON)</summary>
    public interface IGetEvidenceImage2 : IDisposable
    {
        string Execute(IntPtr parent, string jsonData);
    }

    public interface IGetEvidenceImage2Internal : IGetEvidenceImage2, IExecuteMEFProxyBase { }

    /// <summary>ビューア生存確認</summary>
    public interface IIsViewerAlive : IDisposable
    {
        IsViewerAliveResultCrossDomain Execute(IntPtr parent);
    }

    public interface IIsViewerAliveInternal : IIsViewerAlive, IExecuteMEFProxyBase { }

    /// <summary>仕訳学習結果の送信</summary>
    public interface ISmartFeedback : IDisposable
    {
        SmartFeedbackResultCrossDomain Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken);
    }

    public interface ISmartFeedbackInternal : ISmartFeedback, IExecuteMEFProxyBase { }

    /// <summary>スマート取引取込(MEFの契約)</summary>
    public interface ISmartLoadData : IDisposable
    {
        SmartLoadDataResultCrossDomain Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken);
    }

    public interface ISmartLoadDataInternal : ISmartLoadData, IExecuteMEFProxyBase { }

    /// <summary>スマート取引取込の操作</summary>
    public interface ISmartOperation : IDisposable
    {
        SmartOperationResultCrossDomain Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option);
    }

    public interface ISmartOperationInternal : ISmartOperation, IExecuteMEFProxyBase { }

    /// <summary>スマート取引取込の操作(部門付き)</summary>
    public interface ISmartOperation2 : IDisposable
    {
        SmartOperationResultCrossDomain Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath);
    }

    public interface ISmartOperation2Internal : ISmartOperation2, IExecuteMEFProxyBase { }

    /// <summary>スマート連携スタートアップ(MEFの契約)</summary>
    public interface ISmartStartup : IDisposable
    {
        bool Execute(IntPtr parent, bool isFirst);
    }

    public interface ISmartStartupInternal : ISmartStartup, IExecuteMEFProxyBase { }

    /// <summary>証憑ファイルアップロード</summary>
    public interface IVoucherFileUpload : IDisposable
    {
        string Execute(IntPtr parent, string jsonData);
    }

    public interface IVoucherFileUploadInternal : IVoucherFileUpload, IExecuteMEFProxyBase { }

    #endregion

    #region 呼出し側(ワーカードメインへ橋渡し)

    public class CloseViewer : CrossDomainDisposableBase<ICloseViewerInternal, CloseViewerInternal>, ICloseViewer
    {
        public CloseViewer()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public CloseViewerResultCrossDomain Execute(IntPtr parent)
        {
            return instance.Execute(parent);
        }
    }

    public class GetEvidenceImage : CrossDomainDisposableBase<IGetEvidenceImageInternal, GetEvidenceImageInternal>, IGetEvidenceImage
    {
        public GetEvidenceImage()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public GetEvidenceImageResultCrossDomain Execute(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, Guid jigyoshoToken, int errorType, string svcContractId)
        {
            return instance.Execute(parent, activeTorihikiId, torihikiIdArray, jigyoshoToken, errorType, svcContractId);
        }
    }

    public class GetEvidenceImage2 : CrossDomainDisposableBase<IGetEvidenceImage2Internal, GetEvidenceImage2Internal>, IGetEvidenceImage2
    {
        public GetEvidenceImage2()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public string Execute(IntPtr parent, string jsonData)
        {
            return instance.Execute(parent, jsonData);
        }
    }

    public class IsViewerAlive : CrossDomainDisposableBase<IIsViewerAliveInternal, IsViewerAliveInternal>, IIsViewerAlive
    {
        public IsViewerAlive()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public IsViewerAliveResultCrossDomain Execute(IntPtr parent)
        {
            return instance.Execute(parent);
        }
    }

    public class SmartFeedback : CrossDomainDisposableBase<ISmartFeedbackInternal, SmartFeedbackInternal>, ISmartFeedback
    {
        public SmartFeedback()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public SmartFeedbackResultCrossDomain Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken)
        {
            return instance.Execute(parent, jsonDataPath, feedbackPath, rulePath, jigyoshoToken);
        }
    }

    public class SmartLoadData : CrossDomainDisposableBase<ISmartLoadDataInternal, SmartLoadDataInternal>, ISmartLoadData
    {
        public SmartLoadData()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public SmartLoadDataResultCrossDomain Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken)
        {
            return instance.Execute(parent, url, jsonDataPath, jigyoshoToken);
        }
    }

    public class SmartOperation : CrossDomainDisposableBase<ISmartOperationInternal, SmartOperationInternal>, ISmartOperation
    {
        public SmartOperation()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public SmartOperationResultCrossDomain Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option)
        {
            return instance.Execute(parent, jsonDataPath, jigyoshoToken, option);
        }
    }

    public class SmartOperation2 : CrossDomainDisposableBase<ISmartOperation2Internal, SmartOperation2Internal>, ISmartOperation2
    {
        public SmartOperation2()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public SmartOperationResultCrossDomain Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath)
        {
            return instance.Execute(parent, jsonDataPath, jigyoshoToken, option, bumonDataPath);
        }
    }

    public class SmartStartup : CrossDomainDisposableBase<ISmartStartupInternal, SmartStartupInternal>, ISmartStartup
    {
        public SmartStartup()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public bool Execute(IntPtr parent, bool isFirst)
        {
            return instance.Execute(parent, isFirst);
        }
    }

    public class VoucherFileUpload : CrossDomainDisposableBase<IVoucherFileUploadInternal, VoucherFileUploadInternal>, IVoucherFileUpload
    {
        public VoucherFileUpload()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain, AppDomainWrapperSingleton.CCDomain.TargetDirs, ProcessValidator.OtherThanCCProcess) { }

        public string Execute(IntPtr parent, string jsonData)
        {
            return instance.Execute(parent, jsonData);
        }
    }

    #endregion

    #region ワーカードメイン側

    public class CloseViewerInternal : RefelctiveExecuteMEFProxyBase, ICloseViewerInternal
    {
        public CloseViewerInternal() : base(Properties.Resources.CloseViewerDataType) { }

        public CloseViewerResultCrossDomain Execute(IntPtr parent)
        {
            // JSON形式の戻り値をクラスに変換
            var result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<CommonResultDC>(Invoke(new object[] { parent }));
            return new CloseViewerResultCrossDomain().CopyFrom<CloseViewerResultCrossDomain>(result);
        }
    }

    public class GetEvidenceImageInternal : RefelctiveExecuteMEFProxyBase, IGetEvidenceImageInternal
    {
        public GetEvidenceImageInternal() : base(Properties.Resources.GetEvidenceImageDataType) { }

        public GetEvidenceImageResultCrossDomain Execute(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, Guid jigyoshoToken, int errorType, string svcContractId)
        {
            var result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<CommonResultDC>(Invoke(new object[] { parent, activeTorihikiId, torihikiIdArray, jigyoshoToken, errorType, svcContractId }));
            return new GetEvidenceImageResultCrossDomain().CopyFrom<GetEvidenceImageResultCrossDomain>(result);
        }
    }

    public class GetEvidenceImage2Internal : RefelctiveExecuteMEFProxyBase, IGetEvidenceImage2Internal
    {
        public GetEvidenceImage2Internal() : base(Properties.Resources.GetEvidenceImage2DataType) { }

        public string Execute(IntPtr parent, string jsonData)
        {
            // JSONのまま呼出し元へ返す
            return Invoke(new object[] { parent, jsonData });
        }
    }

    public class IsViewerAliveInternal : RefelctiveExecuteMEFProxyBase, IIsViewerAliveInternal
    {
        public IsViewerAliveInternal() : base(Properties.Resources.IsViewerAliveDataType) { }

        public IsViewerAliveResultCrossDomain Execute(IntPtr parent)
        {
            var result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<IsViewerAliveResultDC>(Invoke(new object[] { parent }));
            var ret = new IsViewerAliveResultCrossDomain().CopyFrom<IsViewerAliveResultCrossDomain>(result);
            ret.IsAvailable = result.IsAvailable;
            return ret;
        }
    }

    public class SmartFeedbackInternal : RefelctiveExecuteMEFProxyBase, ISmartFeedbackInternal
    {
        public SmartFeedbackInternal() : base(Properties.Resources.SmartFeedbackDataType) { }

        public SmartFeedbackResultCrossDomain Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken)
        {
            var result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<CommonResultDC>(Invoke(new object[] { parent, jsonDataPath, feedbackPath, rulePath, jigyoshoToken }));
            return new SmartFeedbackResultCrossDomain().CopyFrom<SmartFeedbackResultCrossDomain>(result);
        }
    }

    public class SmartOperationInternal : RefelctiveExecuteMEFProxyBase, ISmartOperationInternal
    {
        public SmartOperationInternal() : base(Properties.Resources.SmartOperationDataType) { }

        public SmartOperationResultCrossDomain Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option)
        {
            var result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<SmartOperationResultDC>(Invoke(new object[] { parent, jsonDataPath, jigyoshoToken, option }));
            return SmartOperationInternalExt.ToCrossDomain(result);
        }
    }

    public class SmartOperation2Internal : RefelctiveExecuteMEFProxyBase, ISmartOperation2Internal
    {
        public SmartOperation2Internal() : base(Properties.Resources.SmartOperation2DataType) { }

        public SmartOperationResultCrossDomain Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath)
        {
            var result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<SmartOperationResultDC>(Invoke(new object[] { parent, jsonDataPath, jigyoshoToken, option, bumonDataPath }));
            return SmartOperationInternalExt.ToCrossDomain(result);
        }
    }

    static class SmartOperationInternalExt
    {
        internal static SmartOperationResultCrossDomain ToCrossDomain(SmartOperationResultDC result)
        {
            var ret = new SmartOperationResultCrossDomain().CopyFrom<SmartOperationResultCrossDomain>(result);
            ret.SmartDataPathList = result.SmartDataPathList;
            ret.SmartDataPathNum = result.SmartDataPathNum;
            ret.DSGuidError = result.DSGuidError;
            ret.Rerun = result.Rerun;
            ret.ChangeDSGuid = result.ChangeDSGuid;
            return ret;
        }
    }

    public class VoucherFileUploadInternal : RefelctiveExecuteMEFProxyBase, IVoucherFileUploadInternal
    {
        public VoucherFileUploadInternal() : base(Properties.Resources.VoucherFileUploadDataType) { }

        public string Execute(IntPtr parent, string jsonData)
        {
            return Invoke(new object[] { parent, jsonData });
        }
    }

    /// <summary>
    /// MEFでコミュセン側の <see cref="ISmartStartup"/> を取り込んで実行します。
    /// </summary>
    public class SmartStartupInternal : ExecuteMEFProxyBase, ISmartStartupInternal
    {
        [Import(typeof(ISmartStartup))]
        private ISmartStartup plugin = null;

        public SmartStartupInternal()
        {
            disposePluginAct = () => plugin?.Dispose();
        }

        public bool Execute(IntPtr parent, bool isFirst)
        {
            return plugin.Execute(parent, isFirst);
        }
    }

    /// <summary>
    /// MEFでコミュセン側の <see cref="ISmartLoadData"/> を取り込んで実行します。
    /// </summary>
    public class SmartLoadDataInternal : ExecuteMEFProxyBase, ISmartLoadDataInternal
    {
        [Import(typeof(ISmartLoadData))]
        private ISmartLoadData plugin = null;

        public SmartLoadDataInternal()
        {
            disposePluginAct = () => plugin?.Dispose();
        }

        public SmartLoadDataResultCrossDomain Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken)
        {
            return plugin.Execute(parent, url, jsonDataPath, jigyoshoToken);
        }
    }

    #endregion
}
