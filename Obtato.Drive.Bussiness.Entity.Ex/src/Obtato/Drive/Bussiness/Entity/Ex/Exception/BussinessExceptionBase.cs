/*
 * Root of the business exceptions, adding an error code, message text and level to
 * System.Exception. These values are carried across both DataContract and ISerializable
 * serialization. GetObjectData writes the three values under fixed keys after the base data, and
 * the serialization constructor reads the same keys back. Renaming a key on one side therefore
 * breaks deserialization on the other. ExceptionMessage is independent of the inherited Message,
 * which the parameterless constructor leaves at its default.
 */
using System;
using System.Text;
using System.Security.Permissions;

using System.Xml.Serialization;
using System.Runtime.Serialization;


using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class BussinessExceptionBase : System.Exception
    {
        #region Property

        /// <summary>
        /// 例外メッセージ。
        /// </summary>
        [DataMember(Order = 1)]
        public string ExceptionMessage { get; set; }

        /// <summary>
        /// エラーコード。
        /// </summary>
        [DataMember(Order = 2)]
        public string ErrorCode { get; set; }

        /// <summary>
        /// 例外レベル。
        /// </summary>
        [DataMember(Order = 3)]
        public ExceptionLevelType ErrorLevel { get; set; }
        #endregion Property

        #region Constructor
        public BussinessExceptionBase()
        {
        }

        /// <summary>
        /// Runs during deserialization and reads back exactly the keys GetObjectData writes;
        /// GetString and GetValue throw SerializationException when a key is missing.
        /// </summary>
        public BussinessExceptionBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.ErrorCode = info.GetString("ErrorCode");
            this.ExceptionMessage = info.GetString("ExceptionMessage");
            this.ErrorLevel = (ExceptionLevelType)info.GetValue("ErrorLevel", typeof(ExceptionLevelType));
        }
        /// <summary>
        /// Stores the base exception data first and then the three added values; ErrorLevel is
        /// stored as the enum value and read back with its type.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            if (info == null)
            {
                throw new System.ArgumentNullException("info");
            }
            info.AddValue("ErrorCode", this.ErrorCode);
            info.AddValue("ExceptionMessage", this.ExceptionMessage);
            info.AddValue("ErrorLevel", this.ErrorLevel);
        }
        #endregion Constructor
    }
}
