namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD
{
    using System;
    using System.Runtime.Serialization.Json;
    using Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef;
    using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

    /// <summary>
    /// Reflection proxy named by the ObtatoDriveUploadCacheFileType resource.
    /// </summary>
    public class ObtatoDriveUploadCacheFileInternal : RefelctiveExecuteMEFProxyBase, IObtatoDriveUploadCacheFileInternal
    {
        public ObtatoDriveUploadCacheFileInternal()
            : base(Properties.Resources.ObtatoDriveUploadCacheFileType)
        {

        }

        /// <summary>
        /// キャッシュファイルのアップロードを実行します。
        /// </summary>
        public ObtatoDriveUploadCacheFileResultCrossDomain Execute(IntPtr parent, string oldDataPath, string newDataPath, string[] separationDataList)
        {
            // JSON形式の戻り値をクラスに変換
            ObtatoDriveUploadCacheFileResultDC result = DTYDDataDefExt<DataContractJsonSerializer>.ToClassData<ObtatoDriveUploadCacheFileResultDC>(base.Invoke(new object[] { parent, oldDataPath, newDataPath, separationDataList }));
            return new ObtatoDriveUploadCacheFileResultCrossDomain() { ResultCode = result.ResultCode, ResultMessage = result.ResultMessage, ResultType = result.ResultType };
        }
    }
}
