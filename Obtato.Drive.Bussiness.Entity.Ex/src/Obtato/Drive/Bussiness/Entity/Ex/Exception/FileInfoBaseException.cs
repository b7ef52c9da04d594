/*
 * Extends the business exception with the file info the error concerns. That file info is carried
 * by DataContract as member 4 and by ISerializable under the key SourceFileInfo. ToString appends
 * the same file info, as UTF-8 XML, to the usual exception text. The file-related exception types
 * in this namespace derive from this class and add nothing of their own.
 */
using System;
using System.Linq;
using System.Text;

using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class FileInfoBaseException : BussinessExceptionBase
    {
        #region Property
        /// <summary>
        /// エラーの該当のファイル情報。
        /// </summary>
        [DataMember(Order=4)]
        public FileInfoBase SourceFileInfo { get; set; }
        #endregion Property

        #region Constructor
        public FileInfoBaseException()
        {

        }

        public FileInfoBaseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // The as cast yields null instead of throwing when the stored value is null or is not
            // a FileInfoBase.
            this.SourceFileInfo = info.GetValue("SourceFileInfo", typeof(FileInfoBase)) as FileInfoBase;
        }
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            if (info == null)
            {
                throw new System.ArgumentNullException("info");
            }
            info.AddValue("SourceFileInfo", this.SourceFileInfo);
        }
        #endregion Constructor
        
        /// <summary>
        /// Builds the standard exception text, then a CRLF, then the XmlSerializer form of
        /// SourceFileInfo, which is written into memory and decoded as UTF-8.
        /// </summary>
        public override string ToString()
        {
            string msg = base.ToString();

            // A new serializer for FileInfoBase is built on every call; a derived runtime type
            // held in SourceFileInfo must be known to it, or Serialize throws.
            XmlSerializer s = new XmlSerializer(typeof(FileInfoBase));
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                s.Serialize(ms, this.SourceFileInfo);
                return msg + "\r\n" + Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
