/*
 * Carries a service reply as a success flag, message and status text, plus a result of any type
 * that ResponseContainer<T> exposes as typed.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torrera.Transfer.Core
{
    [DataContract]
    [KnownType(typeof(ResponseContainer<Obtato.Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase>))]
    [KnownType(typeof(ResponseContainer<bool>))]
    [KnownType(typeof(ResponseContainer<List<Obtato.Drive.Bussiness.Entity.Ex.Tracking.FileInfoBase>>))]
    [KnownType(typeof(ResponseContainer<Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage.AuthObtatoDriveInfo>))]
    public class ResponseBase
    {
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// Not a DataMember itself; ResponseContainer&lt;T&gt;.DataResult is the serialized member
        /// that writes and reads this slot, so each container type sent must appear in the
        /// KnownType list above.
        /// </summary>
        public object DataResult { get; set; }

        public ResponseBase()
        { }
    }

    [DataContract]
    public class ResponseContainer<T>:ResponseBase
    {
        [DataMember]
        public new T DataResult
        {
            get
            {
                return (T)base.DataResult;
            }
            set
            {
                base.DataResult = value;
            }
        }

        public ResponseContainer()
        { }
    }
}
