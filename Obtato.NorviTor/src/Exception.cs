/*
 * Defines an exception base for abnormal server responses that keeps the response's numeric result
 * and message ID. Three subclasses add nothing but their type, so callers can catch one specific
 * case, or all of them through the base.
 */
using System;

namespace Obtato.NorviTor
{
    /// <summary>
    /// 予期せぬ応答がきた際に投げる例外共通クラス
    /// </summary>
    [Serializable]
    public class SVResponseExceptionBase : Exception
    {
        private const string MessageFormat = "異常電文を受信しました。（エラー内容：{0}）";

        /// <summary>
        /// Only message goes into the Exception text, through the format above; result and
        /// messageID are stored separately, so handlers should read Result and MessageID rather
        /// than parse Message.
        /// </summary>
        public SVResponseExceptionBase(int result, string messageID, string message) :
            base(string.Format(MessageFormat, message))
        {
            this.Result = result;
            this.MessageID = messageID;
        }

        public int Result { get; private set; }

        public string MessageID { get; private set; }
    }

    /// <summary>
    /// 生産本番起動時に、インストレーション番号が不正な場合
    /// </summary>
    [Serializable]
    public class SVResUnregInstNumException : SVResponseExceptionBase
    {
        public SVResUnregInstNumException(int result, string messageID, string message) :
            base(result, messageID, message)
        {
        }
    }

    /// <summary>
    /// 生産本番起動時に、システム日付の異常により通信が行われなかった場合
    /// </summary>
    [Serializable]
    public class SVResInvalidSystemDateException : SVResponseExceptionBase
    {
        public SVResInvalidSystemDateException(int result, string messageID, string message) :
            base(result, messageID, message)
        {
        }
    }

    /// <summary>
    /// 生産本番起動開始（登録済認証、管理者認証）時に、入力されたインストレーション番号が不正な場合
    /// </summary>
    [Serializable]
    public class SVResInvalidInstNumException : SVResponseExceptionBase
    {
        public SVResInvalidInstNumException(int result, string messageID, string message) :
           base(result, messageID, message)
        { }
    }
}
