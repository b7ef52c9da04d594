/*
 * Extends SmartResponseBase with a security_token JSON member, declared at Order 3 and held as a
 * Guid.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    [DataContract]
    public class SmartResponse : SmartResponseBase
    {
        [DataMember(Order = 3, Name = "security_token")]
        public Guid SecurityToken { get; set; }
    }
}
