using System;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    /// <summary>データ引取り予約番号登録</summary>
    public interface ISetUploadData : IDisposable
    {
        void Execute(IntPtr parent, string cacheFolderPath, int status);
    }

    public interface ISetUploadDataInternal : ISetUploadData, IExecuteMEFProxyBase
    {
    }

    /// <summary>例外情報登録</summary>
    public interface ISetExceptionData : IDisposable
    {
        void Execute(string message, int status);
    }

    public interface ISetExceptionDataInternal : ISetExceptionData, IExecuteMEFProxyBase
    {
    }

    /// <summary>アップロード状態取得</summary>
    public interface IGetUploadStatus : IDisposable
    {
        string Execute();
    }

    public interface IGetUploadStatusInternal : IGetUploadStatus, IExecuteMEFProxyBase
    {
    }

    /// <summary>アップロードフォルダ取得</summary>
    public interface IGetUploadFolderPath : IDisposable
    {
        string Execute();
    }

    public interface IGetUploadFolderPathInternal : IGetUploadFolderPath, IExecuteMEFProxyBase
    {
    }

    /// <summary>共有プロセスのパス取得</summary>
    public interface IGetSharedProcessPath : IDisposable
    {
        string Execute();
    }

    public interface IGetSharedProcessPathInternal : IGetSharedProcessPath, IExecuteMEFProxyBase
    {
    }

    /// <summary>ドライブからのダウンロード</summary>
    public interface IObtatoDriveDownloadData : IDisposable
    {
        ObtatoDriveDownloadDataResultCrossDomain Execute(IntPtr parent, long rootId, long fileId, string dataPath, Action<long, long> callbackProgress, Func<bool> isCancelAct);
    }

    public interface IObtatoDriveDownloadDataInternal : IObtatoDriveDownloadData, IExecuteMEFProxyBase
    {
    }

    /// <summary>ドライブ利用可否</summary>
    public interface IObtatoDriveIsAvailable : IDisposable
    {
        ObtatoDriveIsAvailableResultCrossDomain Execute();
    }

    public interface IObtatoDriveIsAvailableInternal : IObtatoDriveIsAvailable, IExecuteMEFProxyBase
    {
    }

    /// <summary>キャッシュフォルダ更新</summary>
    public interface IObtatoDriveRefreshCacheFile : IDisposable
    {
        ObtatoDriveRefreshCacheFileResultCrossDomain Execute(IntPtr parent, string dataPath);
    }

    public interface IObtatoDriveRefreshCacheFileInternal : IObtatoDriveRefreshCacheFile, IExecuteMEFProxyBase
    {
    }

    /// <summary>ファイル一覧取得</summary>
    public interface IObtatoDriveGetFileList : IDisposable
    {
        ObtatoDriveGetFileListResultCrossDomain Execute(long rootId, long fileId, string targetNameForward = "");
    }

    public interface IObtatoDriveGetFileListInternal : IObtatoDriveGetFileList, IExecuteMEFProxyBase
    {
    }

    /// <summary>データ名変更</summary>
    public interface IObtatoDriveRenameData : IDisposable
    {
        ObtatoDriveRenameDataResultCrossDomain Execute(IntPtr parent, string oldDataPath, string newDataPath);
    }

    public interface IObtatoDriveRenameDataInternal : IObtatoDriveRenameData, IExecuteMEFProxyBase
    {
    }

    /// <summary>キャッシュファイルのアップロード</summary>
    public interface IObtatoDriveUploadCacheFile : IDisposable
    {
        ObtatoDriveUploadCacheFileResultCrossDomain Execute(IntPtr parent, string oldDataPath, string newDataPath, string[] separationDataList);
    }

    public interface IObtatoDriveUploadCacheFileInternal : IObtatoDriveUploadCacheFile, IExecuteMEFProxyBase
    {
    }
}
