using System;

namespace Obtato.YmUpdate
{
	/// <summary>
	/// オンラインアップデートモジュール(実行処理)が実行されるべきでないときにスローされる例外です。
	/// </summary>
	public class UnexecutableException : Exception
	{
		/// <summary>
		/// 既定のメッセージを格納した文字列定数です。
		/// </summary>
		private const string DefaultMessage = "アップデートを開始できません。";

		/// <summary>
		/// このクラスの新しいインスタンスを初期化します。
		/// </summary>
		public UnexecutableException() : base(DefaultMessage)
		{
			// IsAbort is false unless the constructor taking isAbort is used.
			IsAbort = false;
		}

		/// <summary>
		/// 指定された例外を原因とするこのクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="innerException">この例外の原因となった例外</param>
		public UnexecutableException(Exception innerException) : base(DefaultMessage, innerException)
		{
			IsAbort = false;
		}

		/// <summary>
		/// 指定された中断状態と指定された例外を原因とするこのクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="innerException">この例外の原因となった例外</param>
		/// <param name="isAbort">処理を中断する必要があるか</param>
		public UnexecutableException(Exception innerException, bool isAbort) : this(innerException)
		{
			// The chained constructor sets false first, and this line then overwrites it.
			IsAbort = isAbort;
		}

		/// <summary>
		/// 処理を中断する必要があるかどうかを取得します。
		/// </summary>
		public bool IsAbort { get; private set; }
	}
}
