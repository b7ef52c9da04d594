/*
 * Exception carrying a numeric result code and an array of result strings. The second constructor
 * also takes its message and inner exception from a wrapped error.
 */
using System;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions
{
    [Serializable]
    public partial class SeldeNoException : System.Exception
    {
        public int ResultCode { get; set; }

        public string[] ResultString { get; set; }

        public SeldeNoException(int resultCode, params string[] resultString)
        {
            this.ResultCode = resultCode;
            this.ResultString = resultString;
        }
        /// <summary>
        /// inner.Message is read before the body runs, so a null inner throws
        /// NullReferenceException.
        /// </summary>
        public SeldeNoException(int resultCode,Exception inner, params string[] resultString)
            :base(inner.Message,inner)
        {
            this.ResultCode = resultCode;
            this.ResultString = resultString;
        }
    }
}
