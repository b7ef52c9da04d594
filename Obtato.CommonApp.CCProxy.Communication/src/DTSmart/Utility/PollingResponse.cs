/*
 * Data contract that maps polling_status to an integer and download_stream to a Stream, in that
 * member order.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    [DataContract]
    public class PollingResponse
    {
        [DataMember(Order = 0, Name = "polling_status")]
        public Int32 PollingStasus { get; set; }

        [DataMember(Order = 1, Name = "download_stream")]
        public System.IO.Stream DownloadStream { get; set; }
    }
}
