using System;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    /// SMART応答電文基底クラス
    /// </summary>
    [DataContract]
    public class SmartResponseBase
    {
        /// <summary>
        /// エラー有無
        /// </summary>
        [DataMember(Order = 0, Name = "has_error")]
        public bool HasError { get; set; }

        /// <summary>
        /// サーバーエラーコード
        /// </summary>
        [DataMember(Order = 1, Name = "error_code")]
        public String ErrorCode { get; set; }

        /// <summary>
        /// エラー情報
        /// </summary>
        [DataMember(Order = 2, Name = "error_detail")]
        public String ErrorDetail { get; set; }
    }
}
