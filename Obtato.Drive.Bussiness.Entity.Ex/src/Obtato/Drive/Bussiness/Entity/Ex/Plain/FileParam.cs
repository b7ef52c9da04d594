using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain
{
    /// <summary>
    /// ファイル情報Ex
    /// </summary>
    [Serializable, DataContract]
    public class FileParam
    {
        /// <summary>
        /// ルートID
        /// </summary>
        [DataMember(Order = 1)]
        public long RootId { get; set; }

        /// <summary>
        /// ファイルID
        /// </summary>
        [DataMember(Order = 2)]
        public long FileId { get; set; }
    }
}
