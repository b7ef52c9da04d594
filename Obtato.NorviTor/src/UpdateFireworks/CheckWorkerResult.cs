/*
 * Carries the outcome of a check step as event args: a message, its MessageBoxLevel and whether
 * the display flow should stop. Values are fixed at construction, and because every constructor is
 * private or internal, code outside the assembly can only obtain the shared NoError instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Obtato.IxroTo;

namespace Obtato.NorviTor.UpdateFireworks
{
    [SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable")]
    public class CheckWorkerResult : EventArgs
    {
        /// <summary>
        /// Shared result with level None, an empty message and IsAbort false, so HasMessage is
        /// false for it.
        /// </summary>
        public static readonly CheckWorkerResult NoError = new CheckWorkerResult();

        /// <summary>
        /// Backs the NoError instance only.
        /// </summary>
        private CheckWorkerResult()
            : this(MessageBoxLevel.None, string.Empty)
        {
        }

        #region 実装

        /// <summary>
        /// Defaults IsAbort to false.
        /// </summary>
        internal CheckWorkerResult(MessageBoxLevel level, string message)
            : this(level, message, false)
        {
        }

        internal CheckWorkerResult(MessageBoxLevel level, string message, bool isAbort)
        {
            Message = message;
            Level = level;
            IsAbort = isAbort;
        }

        /// <summary>
        /// 処理結果に応じて出力すべきメッセージのレベルを表す値を取得します。
        /// </summary>
        /// <value>処理結果に応じて出力すべきメッセージのレベルを表す値。</value>
        public MessageBoxLevel Level { get; private set; }

        /// <summary>
        /// 処理結果に応じて出力すべきメッセージを表す文字列を取得します。
        /// </summary>
        /// <value>処理結果に応じて出力すべきメッセージを表す文字列。</value>
        public string Message { get; private set; }

        /// <summary>
        /// 出力すべきメッセージの有無を表す値を取得します。
        /// </summary>
        /// <value>出力すべきメッセージがあれば<c>true</c>、無ければ<c>false</c>。</value>
        public bool HasMessage
        {
            get
            {
                // Both conditions must hold: a message with Level None, or a level with a null or
                // empty message, counts as no message.
                return (!string.IsNullOrEmpty(Message)) &&
                       (Level != MessageBoxLevel.None);
            }
        }

        /// <summary>
        /// 処理を中断し表示フローを終了するか否かを表す値を取得します。
        /// </summary>
        /// <value>処理を中断し表示フローを終了する場合<c>true</c>、それ以外は<c>false</c>。</value>
        public bool IsAbort { get; private set; }

        #endregion
    }
}
