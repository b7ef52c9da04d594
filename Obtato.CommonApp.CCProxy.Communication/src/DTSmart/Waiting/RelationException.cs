/*
 * Carries an error code and message from a failed SMART linkage step, built directly or copied
 * from a PollingResult, SmartResponse or SmartResponseBase.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Waiting
{
    [Serializable]
    public class RelationException : Exception
    {
        /// <summary>
        /// These properties hold the details; no constructor passes a message to the base
        /// Exception, so Message stays the default text.
        /// </summary>
        public string error_code {  get; set; }
        public string error_message { get; set; }

        /// <summary>
        /// 連携例外クラスを新規作成します。
        /// </summary>
        public RelationException()
        {
            error_code = null;
            error_message = null;
        }

        /// <summary>
        /// 連携例外クラスを新規作成します。
        /// </summary>
        public RelationException(string code, string message)
        {
            error_code = code;
            error_message = message;
        }

        /// <summary>
        /// 連携例外クラスを新規作成します。
        /// </summary>
        public RelationException(PollingResult polling)
        {
            // The argument is dereferenced directly, so passing null throws NullReferenceException
            // from the constructor.
            error_code = polling.ErrorCode;
            error_message = polling.ErrorMessage;
        }

        /// <summary>
        /// 連携例外クラスを新規作成します。
        /// </summary>
        public RelationException(SmartResponse smart)
        {
            // For both response types ErrorDetail becomes error_message.
            error_code = smart.ErrorCode;
            error_message = smart.ErrorDetail;
        }

        /// <summary>
        /// 連携例外クラスを新規作成します。
        /// </summary>
        public RelationException(SmartResponseBase smart)
        {
            error_code = smart.ErrorCode;
            error_message = smart.ErrorDetail;
        }
    }
}
