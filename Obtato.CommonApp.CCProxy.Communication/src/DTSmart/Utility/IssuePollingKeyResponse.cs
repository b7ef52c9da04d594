/*
 * Data contract for a JSON reply whose polling_key member is read into a Guid.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    [DataContract]
    public class IssuePollingkeyResponse
    {
        [DataMember(Order = 0, Name = "polling_key")]
        public Guid Pollingkey { get; set; }
    }
}
