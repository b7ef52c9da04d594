using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;
using System.Runtime.Serialization.Json;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// ÉfÅ[É^à¯æÿèoÇµó\ñÒêÔçÜìoò^
    /// </summary>
    public class SetUploadData : CrossDomainDisposableBase<ISetUploadDataInternal, SetUploadDataInternal>, ISetUploadData
    {
        /// <summary>
        /// Caller-side wrapper. Each DTYD wrapper below uses the same worker domain, target
        /// directories and process check.
        /// </summary>
        public SetUploadData()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// ÉfÅ[É^à¯æÿèoÇµó\ñÒêÔçÜìoò^
        /// </summary>
        /// <param name="parent">êeÉEÉBÉìÉhÉEÉnÉìÉhÉã</param>
        /// <param name="cacheFolderPath">ÇÒÇåvèoÇµó\ñÒÉfÅ[É^</param>
        /// <param name="status">ä«óùèÛë‘</param>
        public void Execute(IntPtr parent, string cacheFolderPath, int status)
        {
            // Pure pass-through. Nothing is returned, so the outcome is known only from
            // exceptions.
            instance.Execute(parent, cacheFolderPath, status);
        }

    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    /// <summary>
    /// Reflection proxy named by the SetUploadDataType resource.
    /// </summary>
    public class SetUploadDataInternal : RefelctiveExecuteMEFProxyBase, ISetUploadDataInternal
    {
        /// <summary>
        /// The plugin type name is taken from resources.
        /// </summary>
        public SetUploadDataInternal()
            : base(Properties.Resources.SetUploadDataType)
        {

        }

        /// <summary>
        /// ÉfÅ[É^à¯æÿèoÇµó\ñÒêÔçÜìoò^
        /// </summary>
        /// <param name="parent">êeÉEÉBÉìÉhÉEÉnÉìÉhÉã</param>
        /// <param name="cacheFolderPath">ÇÒÇåvèoÇµó\ñÒÉfÅ[É^</param>
        /// <param name="status">ä«óùèÛë‘</param>
        public void Execute(IntPtr parent, string cacheFolderPath, int status)
        {
            // No types array is given here, unlike the OLDT proxies. The three arguments are
            // passed in the order handle, folder path, status.
            base.Invoke(new object[] { parent, cacheFolderPath, status });
        }
    }
}


namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// ÉfÅ[É^à¯æÿèoÇµó\ñÒèÓïÒÇéÜÇ¡ÇƒÇ¢ÇÁÇÍÇƒÇ¢ÇÈèÍçáÇÃìoò^
    /// </summary>
    public class SetExceptionData : CrossDomainDisposableBase<ISetExceptionDataInternal, SetExceptionDataInternal>, ISetExceptionData
    {
        /// <summary>
        /// Caller-side wrapper for SetExceptionData. It takes no window handle.
        /// </summary>
        public SetExceptionData()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// ÉfÅ[É^à¯æÿèoÇµó\ñÒèÓïÒÇéÜÇ¡ÇƒÇ¢ÇÁÇÍÇƒÇ¢ÇÈèÍçáÇÃìoò^
        /// </summary>
        public void Execute(string message, int status)
        {
            // Forwards the message and status unchanged. Nothing is returned.
            instance.Execute(message, status);
        }

    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    /// <summary>
    /// Reflection proxy named by the SetExceptionDataType resource.
    /// </summary>
    public class SetExceptionDataInternal : RefelctiveExecuteMEFProxyBase, ISetExceptionDataInternal
    {
        /// <summary>
        /// The plugin type name is taken from resources.
        /// </summary>
        public SetExceptionDataInternal()
            : base(Properties.Resources.SetExceptionDataType)
        {

        }

        /// <summary>
        /// ÉfÅ[É^à¯æÿèoÇµó\ñÒèÓïÒÇéÜÇ¡ÇƒÇ¢ÇÁÇÍÇƒÇ¢ÇÈèÍçáÇÃìoò^
        /// </summary>
        public void Execute(string message, int status)
        {
            // Two positional arguments, message then status. Their order must match the plugin.
            base.Invoke(new object[] { message, status });
        }
    }
}


namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// É_ÉCÉåÉNÉg/Ç‚ÇÈÇ¢Ç¬ÇÒÇ†Ç∆ÉoÉbÉNÉAÉbÉvÇÃä«óùèÛë‘ÇÃéÊìæ
    /// </summary>
    public class GetUploadStatus : CrossDomainDisposableBase<IGetUploadStatusInternal, GetUploadStatusInternal>, IGetUploadStatus
    {
        /// <summary>
        /// Caller-side wrapper that returns the plugin's status text as a string.
        /// </summary>
        public GetUploadStatus()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// É_ÉCÉåÉNÉg/Ç‚ÇÈÇ¢Ç¬ÇÒÇ†Ç∆ÉoÉbÉNÉAÉbÉvÇÃä«óùèÛë‘ÇÃéÊìæ
        /// </summary>
        public string Execute()
        {
            // The string is returned as the plugin gave it. Callers must handle null themselves.
            return instance.Execute();
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    /// <summary>
    /// Reflection proxy named by the GetUploadStatusType resource.
    /// </summary>
    public class GetUploadStatusInternal : RefelctiveExecuteMEFProxyBase, IGetUploadStatusInternal
    {
        /// <summary>
        /// The plugin type name is taken from resources.
        /// </summary>
        public GetUploadStatusInternal()
            : base(Properties.Resources.GetUploadStatusType)
        {

        }

        /// <summary>
        /// É_ÉCÉåÉNÉg/Ç‚ÇÈÇ¢Ç¬ÇÒÇ†Ç∆ÉoÉbÉNÉAÉbÉvÇÃä«óùèÛë‘ÇÃéÊìæ
        /// </summary>
        public string Execute()
        {
            // The cast picks the object[] overload of Invoke for a null argument list. Without it,
            // a bare null would be ambiguous between overloads.
            return base.Invoke((object[])null);
        }
    }
}


namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// óDó§Ç‚ÇÈÇ¢Ç¬ÇÒÇ†Ç∆ÉoÉbÉNÉAÉbÉvÇÃñ⁄ìIíuÉtÉHÉãÉ_ÇÃéÊìæ
    /// </summary>
    public class GetUploadFolderPath : CrossDomainDisposableBase<IGetUploadFolderPathInternal, GetUploadFolderPathInternal>, IGetUploadFolderPath
    {
        /// <summary>
        /// Caller-side wrapper that returns a folder path string from the plugin.
        /// </summary>
        public GetUploadFolderPath()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// óDó§Ç‚ÇÈÇ¢Ç¬ÇÒÇ†Ç∆ÉoÉbÉNÉAÉbÉvÇÃñ⁄ìIíuÉtÉHÉãÉ_ÇÃéÊìæ
        /// </summary>
        public string Execute()
        {
            // Pass-through. No check is made that the path exists.
            return instance.Execute();
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    /// <summary>
    /// Reflection proxy named by the GetUploadFolderPathType resource.
    /// </summary>
    public class GetUploadFolderPathInternal : RefelctiveExecuteMEFProxyBase, IGetUploadFolderPathInternal
    {
        /// <summary>
        /// The plugin type name is taken from resources.
        /// </summary>
        public GetUploadFolderPathInternal()
            : base(Properties.Resources.GetUploadFolderPathType)
        {

        }

        /// <summary>
        /// óDó§Ç‚ÇÈÇ¢Ç¬ÇÒÇ†Ç∆ÉoÉbÉNÉAÉbÉvÇÃñ⁄ìIíuÉtÉHÉãÉ_ÇÃéÊìæ
        /// </summary>
        public string Execute()
        {
           // The cast to object[] selects the array overload of Invoke for a call with no
           // arguments.
           return base.Invoke((object[])null);
        }
    }
}


namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// ã§óLÉvÉçÉZÉXÇÃmirorcles.exeÇÃétçsÉpÉXÇÃéÊìæ
    /// </summary>
    public class GetSharedProcessPath : CrossDomainDisposableBase<IGetSharedProcessPathInternal, GetSharedProcessPathInternal>, IGetSharedProcessPath
    {
        /// <summary>
        /// Caller-side wrapper that returns a process path string from the plugin.
        /// </summary>
        public GetSharedProcessPath()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// ã§óLÉvÉçÉZÉXÇÃmirorcles.exeÇÃétçsÉpÉXÇÃéÊìæ
        /// </summary>
        public string Execute()
        {
            // The returned path is passed through without any checking.
            return instance.Execute();
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    /// <summary>
    /// Reflection proxy named by the GetSharedProcessPathType resource.
    /// </summary>
    public class GetSharedProcessPathInternal : RefelctiveExecuteMEFProxyBase, IGetSharedProcessPathInternal
    {
        /// <summary>
        /// The plugin type name is taken from resources.
        /// </summary>
        public GetSharedProcessPathInternal()
            : base(Properties.Resources.GetSharedProcessPathType)
        {

        }

        /// <summary>
        /// ã§óLÉvÉçÉZÉXÇÃmirorcles.exeÇÃétçsÉpÉXÇÃéÊìæ
        /// </summary>
        public string Execute()
        {
            // The null argument list is cast to object[] so the right Invoke overload is chosen.
            return base.Invoke((object[])null);
        }
    }
}


namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;

    /// <summary>
    /// ドライブ連携をした場合、相手のファイルを閲覧、更新する時に使用するクラスです。
    /// </summary>
    /// <seealso cref="System.MarshalByRefObject" />
    [Serializable]
    public class ObtatoDriveDownloadDataResultCrossDomain : MarshalByRefObject
    {
        /// <summary>
        /// Gets or sets the type of the result.
        /// </summary>
        public int ResultType { get; set; }

        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        public string ResultCode { get; set; }

        /// <summary>
        /// Gets or sets the result message.
        /// </summary>
        public string ResultMessage { get; set; }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// Caller-side wrapper for the drive download. The progress and cancel delegates travel to the
    /// worker domain together with the other arguments.
    /// </summary>
    public class ObtatoDriveDownloadData : CrossDomainDisposableBase<IObtatoDriveDownloadDataInternal, ObtatoDriveDownloadDataInternal>, IObtatoDriveDownloadData
    {
        /// <summary>
        /// The same domain, directories and process check as the other DTYD wrappers.
        /// </summary>
        public ObtatoDriveDownloadData()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// Executes the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="rootId">The root identifier.</param>
        /// <param name="fileId">The file identifier.</param>
        /// <param name="dataPath">The data path.</param>
        /// <param name="callbackProgress">The callback progress.</param>
        /// <param name="isCancelAct">The is cancel function().</param>
        public ObtatoDriveDownloadDataResultCrossDomain Execute(IntPtr parent, long rootId, long fileId, string dataPath, Action<long, long> callbackProgress, Func<bool> isCancelAct)
        {
            // The result type derives from MarshalByRefObject, so the caller receives a remoting
            // reference to an object in the worker domain, not a copy.
            return instance.Execute(parent, rootId, fileId, dataPath, callbackProgress, isCancelAct);
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;
    using System.Runtime.Serialization.Json;
    using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;

    /// <summary>
    /// Reflection proxy that turns the plugin's JSON reply into the cross-domain result type.
    /// </summary>
    public class ObtatoDriveDownloadDataInternal : RefelctiveExecuteMEFProxyBase, IObtatoDriveDownloadDataInternal
    {
        /// <summary>
        /// The plugin type name is taken from the ObtatoDriveDownloadDataType resource.
        /// </summary>
        public ObtatoDriveDownloadDataInternal()
            : base(Properties.Resources.ObtatoDriveDownloadDataType)
        {

        }

        /// <summary>
        /// Executes the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="rootId">The root identifier.</param>
        /// <param name="fileId">The file identifier.</param>
        /// <param name="dataPath">The data path.</param>
        /// <param name="callbackProgress">The callback progress.</param>
        /// <param name="isCancelAct">The is cancel function.</param>
        public ObtatoDriveDownloadDataResultCrossDomain Execute(IntPtr parent, long rootId, long fileId, string dataPath, Action<long, long> callbackProgress, Func<bool> isCancelAct)
        {
            // JSON形式の戻り値をクラスに変換
            ObtatoDriveDownloadDataResultDC result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<ObtatoDriveDownloadDataResultDC>(base.Invoke(new object[] { parent, rootId, fileId, dataPath, callbackProgress, isCancelAct }));
            // Only ResultType, ResultCode and ResultMessage are copied. If the conversion above
            // yields null, this line throws NullReferenceException.
            // A fresh object is returned, so the contract type is never handed across the domain.
            return new ObtatoDriveDownloadDataResultCrossDomain() { ResultCode = result.ResultCode, ResultMessage = result.ResultMessage, ResultType = result.ResultType };
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;

    /// <summary>
    /// Obtato Drive使用可能チェック
    /// </summary>
    [Serializable]
    public class ObtatoDriveIsAvailableResultCrossDomain : MarshalByRefObject
    {
        /// <summary>
        /// Gets or sets the type of the result.
        /// </summary>
        public int ResultType { get; set; }

        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        public string ResultCode { get; set; }

        /// <summary>
        /// Gets or sets the result message.
        /// </summary>
        public string ResultMessage { get; set; }

        /// <summary>
        /// 使用可能な場合は<c>true</c>、使用不可能な場合は<c>false</c>
        /// </summary>
        public bool IsAvailable { get; set; }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// Caller-side wrapper for the drive availability check. It takes no arguments.
    /// </summary>
    public class ObtatoDriveIsAvailable : CrossDomainDisposableBase<IObtatoDriveIsAvailableInternal, ObtatoDriveIsAvailableInternal>, IObtatoDriveIsAvailable
    {
        /// <summary>
        /// The same domain, directories and process check as the other DTYD wrappers.
        /// </summary>
        public ObtatoDriveIsAvailable()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// Executes this instance.
        /// </summary>
        public ObtatoDriveIsAvailableResultCrossDomain Execute()
        {
            // Pass-through. IsAvailable is meaningful only together with ResultType and
            // ResultCode, which come back from the same call.
            return instance.Execute();
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System.Runtime.Serialization.Json;
    using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;

    /// <summary>
    /// Reflection proxy that maps the availability JSON reply onto the cross-domain result type.
    /// </summary>
    public class ObtatoDriveIsAvailableInternal : RefelctiveExecuteMEFProxyBase, IObtatoDriveIsAvailableInternal
    {
        /// <summary>
        /// The plugin type name is taken from the ObtatoDriveIsAvailableType resource.
        /// </summary>
        public ObtatoDriveIsAvailableInternal()
            : base(Properties.Resources.ObtatoDriveIsAvailableType)
        {

        }

        /// <summary>
        /// The plugin is invoked with a null argument list, so it must expose a parameterless
        /// target.
        /// </summary>
        public ObtatoDriveIsAvailableResultCrossDomain Execute()
        {
            // JSON形式の戻り値をクラスに変換
            ObtatoDriveIsAvailableResultDC result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<ObtatoDriveIsAvailableResultDC>(base.Invoke((object[])null));
            // All four fields are copied. A null conversion result throws NullReferenceException
            // here.
            // Returns a new cross-domain object built from the contract values.
            return new ObtatoDriveIsAvailableResultCrossDomain() { IsAvailable = result.IsAvailable, ResultCode = result.ResultCode, ResultMessage = result.ResultMessage, ResultType = result.ResultType };
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;

    /// <summary>
    /// ドライブ連携をした場合、キャッシュファイルを更新した結果のクラスです。
    /// </summary>
    [Serializable]
    public class ObtatoDriveRefreshCacheFileResultCrossDomain : MarshalByRefObject
    {
        /// <summary>
        /// Gets or sets the type of the result.
        /// </summary>
        public int ResultType { get; set; }

        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        public string ResultCode { get; set; }

        /// <summary>
        /// Gets or sets the result message.
        /// </summary>
        public string ResultMessage { get; set; }

        /// <summary>
        /// Gets or sets the data path.
        /// </summary>
        public string DataPath { get; set; }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// Caller-side wrapper for refreshing a drive cache file. Its result also carries DataPath.
    /// </summary>
    public class ObtatoDriveRefreshCacheFile : CrossDomainDisposableBase<IObtatoDriveRefreshCacheFileInternal, ObtatoDriveRefreshCacheFileInternal>, IObtatoDriveRefreshCacheFile
    {
        /// <summary>
        /// The same domain, directories and process check as the other DTYD wrappers.
        /// </summary>
        public ObtatoDriveRefreshCacheFile()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// Executes the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="dataPath">The data path.</param>
        public ObtatoDriveRefreshCacheFileResultCrossDomain Execute(IntPtr parent, string dataPath)
        {
            // Returned DataPath comes from the plugin and may differ from the path passed in.
            return instance.Execute(parent, dataPath);
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System.Runtime.Serialization.Json;
    using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;

    /// <summary>
    /// Reflection proxy that maps the refresh JSON reply onto the cross-domain result type.
    /// </summary>
    public class ObtatoDriveRefreshCacheFileInternal : RefelctiveExecuteMEFProxyBase, IObtatoDriveRefreshCacheFileInternal
    {
        /// <summary>
        /// The plugin type name is taken from the ObtatoDriveRefreshCacheFileType resource.
        /// </summary>
        public ObtatoDriveRefreshCacheFileInternal()
            : base(Properties.Resources.ObtatoDriveRefreshCacheFileType)
        {

        }

        /// <summary>
        /// Executes the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="dataPath">The data path.</param>
        public ObtatoDriveRefreshCacheFileResultCrossDomain Execute(IntPtr parent, string dataPath)
        {
            // JSON形式の戻り値をクラスに変換
            ObtatoDriveRefreshCacheFileResultDC result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<ObtatoDriveRefreshCacheFileResultDC>(base.Invoke(new object[] { parent, dataPath }));
            // DataPath is copied along with the three common result fields. If conversion gives
            // null, this line throws.
            // Returns a new cross-domain object, not the contract instance.
            return new ObtatoDriveRefreshCacheFileResultCrossDomain() { ResultCode = result.ResultCode, ResultMessage = result.ResultMessage, ResultType = result.ResultType, DataPath = result.DataPath };
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// A node of the file tree. Children holds the same type, so a result nests to any depth.
    /// Because the class derives from MarshalByRefObject, each node is reached across domains by
    /// reference.
    /// </summary>
    [Serializable]
    public class ObtatoDriveFileInfoResultCrossDomain : MarshalByRefObject
    {
        /// <summary>
        /// ファイルID
        /// </summary>
        [DataMember]
        public Int64 FileId { get; set; }

        /// <summary>
        /// ファイル名(結合前)
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// 子要素情報群
        /// </summary>
        [DataMember]
        public ObtatoDriveFileInfoResultCrossDomain[] Children { get; set; }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// ドライブ連携をした場合、相手のデータリストを取得するクラスです。
    /// </summary>
    [Serializable]
    public class ObtatoDriveGetFileListResultCrossDomain : MarshalByRefObject
    {
        /// <summary>
        /// Gets or sets the type of the result.
        /// </summary>
        public int ResultType { get; set; }

        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        public string ResultCode { get; set; }

        /// <summary>
        /// Gets or sets the result message.
        /// </summary>
        public string ResultMessage { get; set; }

        /// <summary>
        /// ファイル情報群
        /// </summary>
        [DataMember]
        public ObtatoDriveFileInfoResultCrossDomain[] Files { get; set; }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System.Linq;
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// Caller-side wrapper for listing drive files under a root and file ID.
    /// </summary>
    public class ObtatoDriveGetFileList : CrossDomainDisposableBase<IObtatoDriveGetFileListInternal, ObtatoDriveGetFileListInternal>, IObtatoDriveGetFileList
    {
        /// <summary>
        /// The same domain, directories and process check as the other DTYD wrappers.
        /// </summary>
        public ObtatoDriveGetFileList()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// Executes the specified root identifier.
        /// </summary>
        /// <param name="rootId">The root identifier.</param>
        /// <param name="fileId">The file identifier.</param>
        /// <param name="targetNameForward">The target name forward.</param>
        public ObtatoDriveGetFileListResultCrossDomain Execute(Int64 rootId, Int64 fileId, string targetNameForward = "")
        {
            // The call goes through IObtatoDriveGetFileList. The worker instance must implement
            // that interface, or the cast throws InvalidCastException. An optional default is
            // fixed by the static type at each call site, so callers going through an interface
            // get that interface's default.
            return ((IObtatoDriveGetFileList)instance).Execute(rootId, fileId, targetNameForward);
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization.Json;
    using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;

    /// <summary>
    /// ファイル情報取得クラス
    /// </summary>
    public class ObtatoDriveGetFileListInternal : RefelctiveExecuteMEFProxyBase, IObtatoDriveGetFileListInternal
    {
        /// <summary>
        /// The plugin type name is taken from the ObtatoDriveGetFileListType resource.
        /// </summary>
        public ObtatoDriveGetFileListInternal()
            : base(Properties.Resources.ObtatoDriveGetFileListType)
        {

        }

        /// <summary>
        /// Executes the specified root identifier.
        /// </summary>
        /// <param name="rootId">The root identifier.</param>
        /// <param name="fileId">The file identifier.</param>
        /// <param name="targetNameForward">The target name forward.</param>
        public ObtatoDriveGetFileListResultCrossDomain Execute(Int64 rootId, Int64 fileId, string targetNameForward = "")
        {
            // JSON形式の戻り値をクラスに変換
            ObtatoDriveGetFileListResultDC result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<ObtatoDriveGetFileListResultDC>(base.Invoke(new object[] { rootId, fileId, targetNameForward }));

            // 戻り値を生成
            // Files is never null here: a null list in the reply becomes an empty array.
            return new ObtatoDriveGetFileListResultCrossDomain()
            {
                ResultCode = result.ResultCode,
                ResultMessage = result.ResultMessage,
                ResultType = result.ResultType,
                Files = GetChildren(result).ToArray()
            };

        }

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private IEnumerable<ObtatoDriveFileInfoResultCrossDomain> GetChildren(ObtatoDriveGetFileListResultDC instance)
        {
            // A missing reply or a missing Files list yields no elements rather than an exception.
            // Files then becomes an empty array.
            if (instance?.Files == null)
            {
                // Ends the iterator with zero items.
                yield break;
            }

            // Each contract node is rebuilt as a cross-domain node in the same order as the reply.
            foreach (ObtatoDriveFileInfoResultDC file in instance.Files)
            {
                // ToArray builds the whole subtree before the node is yielded. No deferred
                // iterator is left inside the result. The recursion depth equals the tree's
                // nesting depth.
                yield return new ObtatoDriveFileInfoResultCrossDomain() { FileId = file.FileId, FileName = file.FileName, Children = GetChildren(file).ToArray() };
            }
        }

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <param name="instance">The instance.</param>
        private IEnumerable<ObtatoDriveFileInfoResultCrossDomain> GetChildren(ObtatoDriveFileInfoResultDC instance)
        {
            // A leaf with a null Children list yields an empty array, never null. Code walking the
            // tree can therefore rely on Children not being null.
            if (instance?.Children == null)
            {
                // Ends the iterator, so the caller's ToArray gives an empty array.
                yield break;
            }

            // Children keep the order in which the reply lists them.
            foreach (ObtatoDriveFileInfoResultDC file in instance.Children)
            {
                // Recurses through the same overload for every level. For example, a root with two
                // children, each holding one file, produces three nested node objects under the
                // root.
                yield return new ObtatoDriveFileInfoResultCrossDomain() { FileId = file.FileId, FileName = file.FileName, Children = GetChildren(file).ToArray() };
            }
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;

    /// <summary>
    /// ドライブ連携をした場合、相手のファイルを閲覧、更新する時に使用するクラスです。
    /// </summary>
    /// <seealso cref="System.MarshalByRefObject" />
    [Serializable]
    public class ObtatoDriveRenameDataResultCrossDomain : MarshalByRefObject
    {
        /// <summary>
        /// Gets or sets the type of the result.
        /// </summary>
        public int ResultType { get; set; }

        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        public string ResultCode { get; set; }

        /// <summary>
        /// Gets or sets the result message.
        /// </summary>
        public string ResultMessage { get; set; }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// Caller-side wrapper for renaming drive data from an old path to a new one.
    /// </summary>
    public class ObtatoDriveRenameData : CrossDomainDisposableBase<IObtatoDriveRenameDataInternal, ObtatoDriveRenameDataInternal>, IObtatoDriveRenameData
    {
        /// <summary>
        /// The same domain, directories and process check as the other DTYD wrappers.
        /// </summary>
        public ObtatoDriveRenameData()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// Executes the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="oldDataPath">The old data path.</param>
        /// <param name="newDataPath">The new data path.</param>
        public ObtatoDriveRenameDataResultCrossDomain Execute(IntPtr parent, string oldDataPath, string newDataPath)
        {
            // The old and new paths go through in that order and unchanged.
            return instance.Execute(parent, oldDataPath, newDataPath);
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System.Runtime.Serialization.Json;
    using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;

    /// <summary>
    /// Reflection proxy that maps the rename JSON reply onto the cross-domain result type.
    /// </summary>
    public class ObtatoDriveRenameDataInternal : RefelctiveExecuteMEFProxyBase, IObtatoDriveRenameDataInternal
    {
        /// <summary>
        /// The plugin type name is taken from the ObtatoDriveRenameDataType resource.
        /// </summary>
        public ObtatoDriveRenameDataInternal()
            : base(Properties.Resources.ObtatoDriveRenameDataType)
        {

        }

        /// <summary>
        /// Executes the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="oldDataPath">The old data path.</param>
        /// <param name="newDataPath">The new data path.</param>
        public ObtatoDriveRenameDataResultCrossDomain Execute(IntPtr parent, string oldDataPath, string newDataPath)
        {
            // JSON形式の戻り値をクラスに変換
            ObtatoDriveRenameDataResultDC result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<ObtatoDriveRenameDataResultDC>(base.Invoke(new object[] { parent, oldDataPath, newDataPath }));
            // Only the three common result fields are copied. A null conversion result throws
            // here.
            // Returns a new cross-domain object.
            return new ObtatoDriveRenameDataResultCrossDomain() { ResultCode = result.ResultCode, ResultMessage = result.ResultMessage, ResultType = result.ResultType };
        }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;

    /// <summary>
    /// ドライブ連携をした場合、相手のファイルを閲覧、更新する時に使用するクラスです。
    /// </summary>
    /// <seealso cref="System.MarshalByRefObject" />
    [Serializable]
    public class ObtatoDriveUploadCacheFileResultCrossDomain : MarshalByRefObject
    {
        /// <summary>
        /// Gets or sets the type of the result.
        /// </summary>
        public int ResultType { get; set; }

        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        public string ResultCode { get; set; }

        /// <summary>
        /// Gets or sets the result message.
        /// </summary>
        public string ResultMessage { get; set; }
    }
}

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper;

    /// <summary>
    /// Caller-side wrapper for uploading a cache file. It also passes a string array through to the
    /// worker.
    /// </summary>
    public class ObtatoDriveUploadCacheFile : CrossDomainDisposableBase<IObtatoDriveUploadCacheFileInternal, ObtatoDriveUploadCacheFileInternal>, IObtatoDriveUploadCacheFile
    {
        /// <summary>
        /// The same domain, directories and process check as the other DTYD wrappers.
        /// </summary>
        public ObtatoDriveUploadCacheFile()
            : base(AppDomainWrapperSingleton.CCDomain.WorkerDomain,
                    AppDomainWrapperSingleton.CCDomain.TargetDirs,
                    () => ProcessValidator.OtherThanCCProcess())
        {

        }

        /// <summary>
        /// Executes the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="oldDataPath">The old data path.</param>
        /// <param name="newDataPath">The new data path.</param>
        /// <param name="separationDataList">The separation data list.</param>
        public ObtatoDriveUploadCacheFileResultCrossDomain Execute(IntPtr parent, string oldDataPath, string newDataPath, string[] separationDataList)
        {
            // The array reaches the worker instance as given, and null is not replaced.
            return instance.Execute(parent, oldDataPath, newDataPath, separationDataList);
        }
    }
}
