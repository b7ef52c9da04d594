using System;
using System.Runtime.Remoting;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 申告年度が不正な場合の例外です。
    /// </summary>
    [Serializable]
    public class InvalidShinkokuNendoException : RemotingException, ISerializable
    {
        /// <summary>
        /// 指定したメッセージで例外を初期化します。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public InvalidShinkokuNendoException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// シリアル化したデータから例外を初期化します。
        /// </summary>
        /// <param name="info">シリアル化情報</param>
        /// <param name="context">ストリーミングコンテキスト</param>
        protected InvalidShinkokuNendoException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
