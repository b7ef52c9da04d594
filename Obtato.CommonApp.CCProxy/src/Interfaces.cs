using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.CCProxy.DataDef;

namespace Obtato.CommonApp.CCProxy
{
    // The public contracts of the bridge classes (the *.V1.cs files hold their implementations).
    // Visibility follows each implementing class.

    [ComVisible(true)]
    public interface ICCProxySetup
    {
        void Setup();
        void Teardown();
    }

    [ComVisible(true)]
    public interface ICloseViewer
    {
        CloseViewerResult Execute(IntPtr parent);
    }

    [ComVisible(true)]
    public interface IExecuteCommunicationCenter
    {
        void Execute(TabType tabId, string productId);
    }

    [ComVisible(true)]
    public interface IGetEvidenceImage
    {
        GetEvidenceImageResult Execute(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, Guid jigyoshoToken, int errorType, string svcContractId);
    }

    [ComVisible(true)]
    public interface IGetEvidenceImage2
    {
        string Execute(IntPtr parent, string jsonData);
    }

    [ComVisible(false)]
    public interface IGetSharedProcessPath
    {
        string Execute();
    }

    [ComVisible(false)]
    public interface IGetUploadFolderPath
    {
        string Execute();
    }

    [ComVisible(false)]
    public interface IGetUploadStatus
    {
        ObtatoDriveUploadStatus Execute();
    }

    [ComVisible(true)]
    public interface IIsViewerAlive
    {
        IsViewerAliveResult Execute(IntPtr parent);
    }

    [ComVisible(true)]
    public interface ILoginExternal
    {
        string GetAccessToken(IntPtr parent);
        bool IsLoggedIn();
    }

    [ComVisible(false)]
    public interface IObtatoDriveGetFileList
    {
        ObtatoDriveGetFileListResult Execute(long rootId, long fileId, string targetNameForward = "");
    }

    [ComVisible(false)]
    public interface ISetExceptionData
    {
        void Execute(string message, ObtatoDriveUploadStatus status);
    }

    [ComVisible(false)]
    public interface ISetUploadData
    {
        void Execute(IntPtr parent, string cacheFolderPath, ObtatoDriveUploadStatus status);
    }

    [ComVisible(true)]
    public interface IShowVouchersWithAuth
    {
        ShowVouchersWithAuthResult Execute(IntPtr parent, Guid jigyoshoToken);
    }

    [ComVisible(true)]
    public interface IShowWebHelp
    {
        WebHelpShowResult Execute(IntPtr parent, string productExeFullPath, int helpID);
    }

    [ComVisible(true)]
    public interface IShowWebHelpByUrl
    {
        WebHelpShowResult Execute(IntPtr parent, string url);
    }

    [ComVisible(true)]
    public interface IShowWebWithAuth
    {
        ShowWebWithAuthResult Execute(IntPtr parent, string url, bool showWaiting);
    }

    [ComVisible(true)]
    public interface ISmartFeedback
    {
        SmartFeedbackResult Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken);
    }

    [ComVisible(false)]
    public interface ISmartLoadData
    {
        SmartLoadDataResult Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken);
    }

    [ComVisible(true)]
    public interface ISmartOperation
    {
        SmartOperationResult Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath = null);
    }

    [ComVisible(false)]
    public interface ISmartStartup
    {
        SmartStartupResult Execute(IntPtr parent, bool isFirst);
    }

    [ComVisible(true)]
    public interface IVoucherFileUpload
    {
        string Execute(IntPtr parent, string jsonData);
    }
}
