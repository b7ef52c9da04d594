/*
 * Defines WCF message contracts that carry the component name and a string parameter as message
 * headers; StreamContainer adds a stream as the message body.
 */
using System;
using System.ServiceModel;
using System.IO;

using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Torrera.Transfer.Core
{
    [MessageContract]
    public class MessageContainer
    {
        /// <summary>
        /// MustUnderstand requires the receiving side to process this header, or the message is
        /// rejected.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public String Component { get; set; }

        [MessageHeader()]
        public String Parameter { get; set; }

        public MessageContainer()
        { }

        public MessageContainer(string component)
        {
            Component = component;
        }
    }

    [MessageContract]
    public class StreamContainer
    {
        [MessageHeader(MustUnderstand = true)]
        public String Component { get; set; }

        [MessageHeader()]
        public String Parameter { get; set; }

        /// <summary>
        /// Buffer is the only body member, which lets the body be passed as a raw stream while the
        /// text values travel in headers.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream Buffer { get; set; }

        public StreamContainer()
        { }

        public StreamContainer(string component)
        {
            Component = component;
        }
    }
}
