/*
 * Exception carrying its own error code and message properties. Neither constructor passes them to
 * the base class, so Exception.Message keeps its default text.
 */
using System;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions
{
    /// <summary>
    /// 証憑Web機能連携共通ライブラリのException
    /// </summary>
    [Serializable]
    public class VoucherRenkeiException : System.Exception
    {
        public string error_code  { get; set; }
        public string error_message { get; set; }
        public VoucherRenkeiException()
        {
            error_code = null;
            error_message = null;
        }
        public VoucherRenkeiException(string code,string message)
        {
            error_code = code;
            error_message = message;
        }
    }
}
