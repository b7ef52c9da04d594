/*
 * A BussinessExceptionBase subtype without file info that adds nothing; its serialization
 * constructor leaves restoring the code, message and level to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class MyPageException : BussinessExceptionBase
    {
        #region Constructor
        public MyPageException()
        {
        }

        public MyPageException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
