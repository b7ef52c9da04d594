using System;

namespace Obtato.YmUpdate
{
	/// <summary>
	/// 処理中断用の例外です。
	/// </summary>
	internal class AbortException : Exception
	{
		/// <summary>
		/// 既定のメッセージを格納した文字列定数です。
		/// </summary>
		private const string DefaultMessage = "処理を中断します。";

		/// <summary>
		/// このクラスの新しいインスタンスを初期化します。
		/// </summary>
		public AbortException() : base(DefaultMessage)
		{
		}

		/// <summary>
		/// 指定された例外を原因とするこのクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="innerException">この例外の原因となった例外</param>
		public AbortException(Exception innerException) : base(DefaultMessage, innerException)
		{
		}
	}
}
