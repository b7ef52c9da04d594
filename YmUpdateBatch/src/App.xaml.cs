using System;
using System.Windows;
using System.Windows.Threading;
using Obtato.IxroTo.Log;
using Obtato.NorviTor.ProcessInterface;
using Obtato.YmUtil;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// App クラスのインスタンスが表現するのは、弥生オンラインアップデートアプリケーションの実行処理です。
	/// <para>
	/// オンラインアップデートアプリケーションとは、ダウンロードおよびインストールを行う処理モジュールです。
	/// </para>
	/// </summary>
	public partial class App : Application
	{
		private static readonly Logger log = new Logger();

		private AppFireworks works;

		/// <summary>
		/// 起動時に処理されます。
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="StartupEventArgs"/> instance containing the event data.</param>
		private void Application_Startup(object sender, StartupEventArgs e)
		{
			try
			{
				// The constructor throws AbortException for bad arguments or a second run; those
				// exit with their own code and are not logged here as fatal.
				this.works = new AppFireworks(e.Args);
				this.works.Fire();
			}
			catch (AbortException exe)
			{
				this.Shutdown((int)exe.ExitCode);
				return;
			}
			catch (Exception ex)
			{
				// Any other startup failure is logged as fatal and exits with Error.
				log.Fatal(new MaintenanceCode(20200, 3), "エラーが発生しました。", ex);
				this.Shutdown((int)BatchExitCode.Error);
			}
		}

		/// <summary>
		/// 未処理例外が発生した時に処理されます。
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="DispatcherUnhandledExceptionEventArgs"/> instance containing the event data.</param>
		private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
		{
			try
			{
				log.Fatal(new MaintenanceCode(20200, 4), "エラーが発生しました。", e.Exception);
			}
			catch { }

			this.Shutdown((int)BatchExitCode.Error);
		}

		/// <summary>
		/// アプリケーションの終了時に処理されます。
		/// </summary>
		/// <param name="sender">イベントの送信元。</param>
		/// <param name="e">イベント引数。</param>
		private void Application_Exit(object sender, ExitEventArgs e)
		{
			try
			{
				// Null when the constructor threw; Dispose releases the single-run mutex.
				if (this.works != null)
				{
					this.works.Dispose();
				}

				log.Info(new MaintenanceCode(43001), "オンラインアップデートモジュール(実行処理)が終了しました。");
			}
			catch { }
		}
	}
}
