/*
 * Lets an exception cross a data contract boundary by storing it as BinaryFormatter bytes in
 * exData, the only serialized member, and rebuilding it on the other side through GetException.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Torrera.Transfer.Core
{
    [DataContract]
    public class WrapExceptionBase
    {
        [DataMember]
        byte[] exData;

        public WrapExceptionBase(Exception e)
        {
            SetException(e);
        }

        public Exception GetException()
        {
            Exception obj;
            BinaryFormatter format = new BinaryFormatter();

            using (MemoryStream ms = new MemoryStream(exData))
            {
                // The binder is set before Deserialize so every type named in the bytes is checked
                // by WrapExceptionBaseBinder; any type it refuses makes this call throw instead of
                // returning.
                format.Binder = new WrapExceptionBaseBinder();
                obj = (Exception)format.Deserialize(ms);
            }

            return obj;
        }

        public void SetException(Exception e)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter format = new BinaryFormatter();

                // Serialize throws if the exception or anything it holds is not serializable, and
                // exData then keeps its earlier value.
                format.Serialize(stream, e);
                exData = stream.ToArray();
            }
        }
    }
}
