using System;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Waiting
{
    /// <summary>
    /// 業深関連エラーデータ
    /// </summary>
    [Serializable]
    public class RelationException : Exception
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        public string error_code { get; set; }
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string error_message { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RelationException()
        {
            // The parameterless form leaves both fields null, so callers reading error_code or
            // error_message must allow for null. No constructor here sets Exception.Message; the
            // code and text are carried only in these two properties.
            error_code    = null;
            error_message = null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="code">エラーコード</param>
        /// <param name="message">エラーメッセージ</param>
        public RelationException(string code, string message)
        {
            error_code    = code;
            error_message = message;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="polling">
        /// ポーリングレスポンス
        /// </param>
        public RelationException(PollingResult polling)
        {
            // Copies the polling result's code and message. A null polling argument throws
            // NullReferenceException here.
            error_code    = polling.ErrorCode;
            error_message = polling.ErrorMessage;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="smart">
        /// SMARTレスポンス
        /// </param>
        public RelationException(SmartResponse smart)
        {
            // For a SMART response the message comes from ErrorDetail, not from a message field.
            error_code    = smart.ErrorCode;
            error_message = smart.ErrorDetail;
        }
    }
}
