/*
 * Exception carrying a DTSmart result code as an InvalidOperationException; FeedbackWorkflow
 * catches it and copies ResultCode and Message into its error result.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Model
{
    [Serializable]
    [ComVisible(true)]
    class DTSmartException : System.InvalidOperationException
    {
        public int ResultCode { get; set; }
        public string ResultCodeStg { get; set; }

        public DTSmartException() { }
        public DTSmartException(int resultCode)
        {
            ResultCode = resultCode;
        }
        /// <summary>
        /// The string-code constructors set only ResultCodeStg and leave ResultCode at 0; the two
        /// codes are stored separately and neither is derived from the other.
        /// </summary>
        public DTSmartException(string resultCode)
        {
            ResultCodeStg = resultCode;
        }
        public DTSmartException(int resultCode, string message) : base(message) 
        { 
            ResultCode = resultCode;
        }
        public DTSmartException(string resultCode, string message) : base(message)
        {
            ResultCodeStg = resultCode;
        }
        public DTSmartException(string message, Exception innerException) : base(message, innerException) { }
    }
}
