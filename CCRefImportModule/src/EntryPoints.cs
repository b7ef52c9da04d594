// The entry points the module loader (Obtato.CommonApp.CCProxy.ModuleLoader) calls by type name in this
// module: each type answers Execute (and CCPath where the loader sets it) by forwarding to the
// communication center's own entry point of the same job. Results are passed back as they come (JSON
// text for the calls that return data).
using System;

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.CloseViewer"/>.</summary>
public class CloseViewerData : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.CloseViewer inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.CloseViewer();

    public string Execute(IntPtr parent)
    {
        return inner.Execute(parent);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.GetEvidenceImage"/>.</summary>
public class GetEvidenceImage : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.GetEvidenceImage inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.GetEvidenceImage();

    public string Execute(IntPtr parent, Guid activeTorihikiId, Guid[] torihikiIdArray, Guid jigyoshoToken, int errorType, string svcContractId)
    {
        return inner.Execute(parent, activeTorihikiId, torihikiIdArray, jigyoshoToken, errorType, svcContractId);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.GetEvidenceImage2"/>.</summary>
public class GetEvidenceImage2 : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.GetEvidenceImage2 inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.GetEvidenceImage2();

    public string Execute(IntPtr parent, string jsonData)
    {
        return inner.Execute(parent, jsonData);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.IsViewerAlive"/>.</summary>
public class IsViewerAliveData : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.IsViewerAlive inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.IsViewerAlive();

    public string Execute(IntPtr parent)
    {
        return inner.Execute(parent);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartFeedback"/>.</summary>
public class SmartFeedbackData : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartFeedback inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartFeedback();

    public string Execute(IntPtr parent, string jsonDataPath, string feedbackPath, string rulePath, Guid jigyoshoToken)
    {
        return inner.Execute(parent, jsonDataPath, feedbackPath, rulePath, jigyoshoToken);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartOperation"/>.</summary>
public class SmartOperationData : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartOperation inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartOperation();

    public string Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option)
    {
        return inner.Execute(parent, jsonDataPath, jigyoshoToken, option);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartOperation2"/>.</summary>
public class SmartOperation2Data : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartOperation2 inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartOperation2();

    public string Execute(IntPtr parent, string jsonDataPath, Guid jigyoshoToken, string option, string bumonDataPath)
    {
        return inner.Execute(parent, jsonDataPath, jigyoshoToken, option, bumonDataPath);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.VoucherFileUpload"/>.</summary>
public class VoucherFileUploadData : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.VoucherFileUpload inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.VoucherFileUpload();

    public string Execute(IntPtr parent, string jsonData)
    {
        return inner.Execute(parent, jsonData);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTVouchers.ShowVouchersWithAuth"/>.</summary>
public class ShowVouchersWithAuth : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTVouchers.ShowVouchersWithAuth inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTVouchers.ShowVouchersWithAuth();

    public string Execute(IntPtr parent, Guid jigyoshoToken)
    {
        return inner.Execute(parent, jigyoshoToken);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common.ShowWebHelp"/>.</summary>
public class WebHelpShowData : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common.ShowWebHelp inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common.ShowWebHelp();

    public string Execute(IntPtr parent, string productExeFullPath, int helpID)
    {
        return inner.Execute(parent, productExeFullPath, helpID);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common.ShowWebHelpByUrl"/>.</summary>
public class WebHelpShowByUrlData : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common.ShowWebHelpByUrl inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common.ShowWebHelpByUrl();

    public string Execute(IntPtr parent, string url)
    {
        return inner.Execute(parent, url);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetSharedProcessPath"/>.</summary>
public class GetSharedProcessPath : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetSharedProcessPath inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetSharedProcessPath();

    public string Execute()
    {
        return inner.Execute();
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetUploadFolderPath"/>.</summary>
public class GetUploadFolderPath : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetUploadFolderPath inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetUploadFolderPath();

    public string Execute()
    {
        return inner.Execute();
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetUploadStatus"/>.</summary>
public class GetUploadStatus : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetUploadStatus inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetUploadStatus();

    public string Execute()
    {
        return inner.Execute();
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.SetExceptionData"/>.</summary>
public class SetExceptionData : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.SetExceptionData inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.SetExceptionData();

    public void Execute(string message, int status)
    {
        inner.Execute(message, status);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.SetUploadData"/>.</summary>
public class SetUploadData : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.SetUploadData inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.SetUploadData();

    public void Execute(IntPtr parent, string cacheFolderPath, int status)
    {
        inner.Execute(parent, cacheFolderPath, status);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveDownloadData"/>.</summary>
public class ObtatoDriveDownload : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveDownloadData inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveDownloadData();

    public string Execute(IntPtr parent, long rootId, long fileId, string dataPath, Action<long, long> callbackProgress, Func<bool> isCancelAct)
    {
        return inner.Execute(parent, rootId, fileId, dataPath, callbackProgress, isCancelAct);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveGetFileList"/>.</summary>
public class ObtatoDriveGetFileList : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveGetFileList inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveGetFileList();

    public string Execute(long rootId, long fileId, string targetNameForward)
    {
        return inner.Execute(rootId, fileId, targetNameForward);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveRefreshCacheFile"/>.</summary>
public class ObtatoDriveRefreshCacheFile : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveRefreshCacheFile inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveRefreshCacheFile();

    public string Execute(IntPtr parent, string dataPath)
    {
        return inner.Execute(parent, dataPath);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveRenameData"/>.</summary>
public class ObtatoDriveRename : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveRenameData inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveRenameData();

    public string Execute(IntPtr parent, string oldDataPath, string newDataPath)
    {
        return inner.Execute(parent, oldDataPath, newDataPath);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveUploadCacheFile"/>.</summary>
public class ObtatoDriveUploadCacheFile : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveUploadCacheFile inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveUploadCacheFile();

    public string Execute(IntPtr parent, string oldDataPath, string newDataPath, string[] separationDataList)
    {
        return inner.Execute(parent, oldDataPath, newDataPath, separationDataList);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.ObtatoDrive.DTYD.ObtatoDriveIsAvailable"/>.</summary>
public class IsAvailable : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.ObtatoDrive.DTYD.ObtatoDriveIsAvailable inner = new Obtato.CommonApp.CCProxy.MEF.ObtatoDrive.DTYD.ObtatoDriveIsAvailable();

    public string Execute()
    {
        return inner.Execute();
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLOpen2Notify"/>.</summary>
public class KaikeiOLOpen2Notify : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLOpen2Notify inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLOpen2Notify();

    public string Execute(IntPtr parent, string excludeKey, int state, string ccPath)
    {
        return inner.Execute(parent, excludeKey, state, ccPath);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLOpenNotify"/>.</summary>
public class KaikeiOLOpenNotify : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLOpenNotify inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLOpenNotify();

    /// <summary>The communication center's path, set by the loader before each call.</summary>
    public string CCPath
    {
        get { return inner.CCPath; }
        set { inner.CCPath = value; }
    }

    public void Execute(IntPtr parent, string excludeKey, int state)
    {
        inner.Execute(parent, excludeKey, state);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLSaveTemporary"/>.</summary>
public class KaikeiOLSaveTemporary : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLSaveTemporary inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLSaveTemporary();

    /// <summary>The communication center's path, set by the loader before each call.</summary>
    public string CCPath
    {
        get { return inner.CCPath; }
        set { inner.CCPath = value; }
    }

    public bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string commentLabel)
    {
        return inner.Execute(parent, excludeKey, onlineDataPath, commentLabel);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}

/// <summary>Forwards to <see cref="Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLSynchronize"/>.</summary>
public class KaikeiOLSynchronize : IDisposable
{
    private readonly Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLSynchronize inner = new Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLSynchronize();

    /// <summary>The communication center's path, set by the loader before each call.</summary>
    public string CCPath
    {
        get { return inner.CCPath; }
        set { inner.CCPath = value; }
    }

    public bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string diffDataPath, string carriedDataPath, string carriedDataLabel)
    {
        return inner.Execute(parent, excludeKey, onlineDataPath, diffDataPath, carriedDataPath, carriedDataLabel);
    }

    public void Dispose()
    {
        inner.Dispose();
    }
}
