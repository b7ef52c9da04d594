/*
 * Wraps a self-update entry from the service response so it can be handed to the downloader as an
 * IDownloadableModule, copying the five fields it needs.
 */
using System.Runtime.Serialization;
using Obtato.IxroTo;
using Obtato.NorviTor.Downloader;
using Obtato.NorviTor.SelfUpdateListServiceRef;

namespace Obtato.NorviTor.UpdateFireworks
{
    [DataContract]
    public class SelfUpdateModuleInfo : SelfUpdateListRes.SelfUpdateModuleInfo, IDownloadableModule
    {
        public SelfUpdateModuleInfo(SelfUpdateListRes.SelfUpdateModuleInfo original)
        {
            this.filename = original.filename;
            this.filesize = original.filesize;
            this.module_id = original.module_id;
            this.url = original.url;
            this.version = original.version;
        }

        #region IDownloadableModule インターフェイスの実装
        /// <summary>
        /// Maps the interface size onto the inherited filesize field in both directions.
        /// </summary>
        public long FileSizeByte
        {
            get { return filesize; }
            set { filesize = value; }
        }

        /// <summary>
        /// Always returns the same fixed label, and any assigned value is discarded.
        /// </summary>
        public string module_name
        {
            get
            {
                return "自己アップデート";
            }
            set
            {
            }
        }

        #endregion
    }
}
