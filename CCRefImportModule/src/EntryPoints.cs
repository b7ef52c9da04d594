// The entry points the module loader (Obtato.CommonApp.CCProxy.ModuleLoader) calls by type name in this
// module: each type is the communication center's own entry point of the same job (Execute, and CCPath
// where the loader sets it), under the name the loader asks for.

public class CloseViewerData : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.CloseViewer
{
}

public class GetEvidenceImage : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.GetEvidenceImage
{
}

public class GetEvidenceImage2 : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.GetEvidenceImage2
{
}

public class IsViewerAliveData : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.IsViewerAlive
{
}

public class SmartFeedbackData : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartFeedback
{
}

public class SmartOperationData : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartOperation
{
}

public class SmartOperation2Data : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.SmartOperation2
{
}

public class VoucherFileUploadData : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart.VoucherFileUpload
{
}

public class ShowVouchersWithAuth : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTVouchers.ShowVouchersWithAuth
{
}

public class WebHelpShowData : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common.ShowWebHelp
{
}

public class WebHelpShowByUrlData : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common.ShowWebHelpByUrl
{
}

public class GetSharedProcessPath : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetSharedProcessPath
{
}

public class GetUploadFolderPath : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetUploadFolderPath
{
}

public class GetUploadStatus : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.GetUploadStatus
{
}

public class SetExceptionData : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.SetExceptionData
{
}

public class SetUploadData : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.SetUploadData
{
}

public class ObtatoDriveDownload : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveDownloadData
{
}

public class ObtatoDriveGetFileList : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveGetFileList
{
}

public class ObtatoDriveRefreshCacheFile : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveRefreshCacheFile
{
}

public class ObtatoDriveRename : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveRenameData
{
}

public class ObtatoDriveUploadCacheFile : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTYD.ObtatoDriveUploadCacheFile
{
}

public class IsAvailable : Obtato.CommonApp.CCProxy.MEF.ObtatoDrive.DTYD.ObtatoDriveIsAvailable
{
}

public class KaikeiOLOpen2Notify : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLOpen2Notify
{
}

public class KaikeiOLOpenNotify : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLOpenNotify
{
}

public class KaikeiOLSaveTemporary : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLSaveTemporary
{
}

public class KaikeiOLSynchronize : Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.OLDT.KaikeiOLSynchronize
{
}
