/*
 * Exception that carries the process exit code for an aborted batch run; InstallFireworks catches
 * it, directly or as the worker's error, and passes ExitCode to Application.Current.Shutdown, so
 * whoever throws it decides how the process ends.
 */
using System;

using Obtato.NorviTor.ProcessInterface;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// アプリケーションが中断されたことを表す例外が格納されるクラスを表現します。
	/// </summary>
	internal class AbortException : Exception
	{
		private const string DefaultMessage = "処理を中断します。";

		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="exitCode">アプリケーションが終了すると指定の終了コードが返る</param>
		public AbortException(BatchExitCode exitCode) : base(DefaultMessage)
		{
			// Set only in the constructors, so the exit code stays fixed once the exception is
			// thrown.
			ExitCode = exitCode;
		}

		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="exitCode">アプリケーションが終了すると指定の終了コードが返る</param>
		/// <param name="innerException">原因となった例外</param>
		public AbortException(BatchExitCode exitCode, Exception innerException)
			: base(DefaultMessage, innerException)
		{
			ExitCode = exitCode;
		}

		/// <summary>
		/// アプリケーションが終了すると指定の終了コードが返ります。
		/// </summary>
		public BatchExitCode ExitCode { get; private set; }
	}
}
