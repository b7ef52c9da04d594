/*
 * Downloads the update modules that are not yet on disk, then either raises Completed or shuts the
 * process down. The constructor builds a MultiDownloader only when at least one module still needs
 * fetching. Fire then starts it, or raises Completed at once when there is nothing to do. Each
 * finished module is reported to the update service. The downloader's final status picks the exit
 * path: cancelled and failed runs close the owner's window and shut down with a BatchExitCode,
 * while success is passed on to Completed subscribers.
 */
using System;
using System.Windows;		// for Application
using System.Linq;
using System.ComponentModel;

using Obtato.YmUtil;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUpdateBatch.Mvvm;
using Obtato.NorviTor;
using Obtato.NorviTor.Downloader;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.Services.Update;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// アップデートモジュールのダウンロードを一括して処理する命令を表現します。
	/// </summary>
	internal class DownloadFireworks
	{
		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="owner">アップデートモジュールを保持しているか</param>
		public DownloadFireworks(UpdateProgressViewModel owner)
		{
			Owner = owner;

			// Keeps only the modules that ModuleDownloader does not report as downloaded; for
			// example, three modules with one already on disk leave two to fetch.
			var modules = Owner.Context.UpdateModules
				.ConvertAll<IDownloadableModule>(m => m)
				.Where(m => !ModuleDownloader.IsDownloaded(m));

			// When every module is already present, Downloader stays null, and the members below
			// check for that instead of starting an empty download.
			if (modules.Count() > 0)
			{
				Downloader = new MultiDownloader(modules);
				Downloader.ModuleDownloaded += Downloader_ModuleDownloaded;
				Downloader.Completed += Downloader_Completed;
			}
		}

		/// <summary>
		/// アップデートモジュールを保持しているかを取得します。
		/// </summary>
		protected UpdateProgressViewModel Owner { get; set; }

		/// <summary>
		/// アップデートモジュールのダウンロードを一括して行うクラスを取得します。
		/// </summary>
		protected MultiDownloader Downloader { get; set; }

		/// <summary>
		/// ダウンロードの進捗状況が変化すると発生します。
		/// </summary>
		public event EventHandler<MultiDownloader.ProgressChangedEventArgs> ProgressChanged
		{
			// Handlers added while Downloader is null are dropped, so when there is nothing to
			// download no progress is ever reported.
			add { if (Downloader != null) Downloader.ProgressChanged += value; }
			remove { if (Downloader != null) Downloader.ProgressChanged -= value; }
		}

		/// <summary>
		/// ダウンロードが完了すると発生します。
		/// </summary>
		public event EventHandler Completed;

		/// <summary>
		/// 命令を発行します。
		/// </summary>
		/// <remarks>
		/// アップデートモジュールがダウンロード済みであるなどしてダウンローダーの準備が行われていない場合は、<see cref="OnCompleted"/> が直接呼び出されます。
		/// </remarks>
		public void Fire()
		{
			if (Downloader != null)
			{
				try
				{
					log.Info(new MaintenanceCode(43005), "アップデートモジュールのダウンロードを開始します。");
					// Only failures raised while starting the download reach the catch below;
					// failures during the download arrive through Downloader_Completed.
					Downloader.DownloadAsync();
				}
				catch (Exception ex)
				{
					log.Fatal(new MaintenanceCode(20200, 3), "エラーが発生しました。", ex);
					MessagePresenter.ShowDownloadFailedMessage();
					Messenger.Default.Send<CloseWindowMessage>(Owner, new CloseWindowMessage());
					// The batch exit code becomes the process exit code, which tells the caller
					// that the download failed.
					Application.Current.Shutdown((int)NorviTor.ProcessInterface.BatchExitCode.DownloadFailed);
					return;
				}
			}
			else
			{
				// ダウンロードするアップデートモジュールがない場合
				OnCompleted(EventArgs.Empty);
			}
		}

		/// <summary>
		/// 命令キャンセルを発行します。
		/// </summary>
		public void FireCancel()
		{
			if (Downloader != null) Downloader.CancelAsync();
		}

		/// <summary>
		/// <see cref="Completed"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベント データ。</param>
		protected virtual void OnCompleted(EventArgs e)
		{
			if (Completed != null)
			{
				Completed(this, e);
			}
		}

		/// <summary>
		/// モジュールがダウンロードされると発生します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Downloader_ModuleDownloaded(object sender, MultiDownloader.ModuleDownloadedEventArgs e)
		{
			UrlList urlList = Owner.Context.UrlList;
			int accountNo = Owner.Fireworks.AccountNo;

			// Runs once per finished module and sends the account number and the module id to the
			// download notification service.
			NotifyDownloaded.ExecuteService(ProtectCode.Key, urlList, ClientInfo.Instance, accountNo, e.Module.module_id);
		}
		
		/// <summary>
		/// ダウンロードが完了、またはキャンセル、例外の発生によって中断されると発生します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Downloader_Completed(object sender, MultiDownloader.Status e)
		{
			// Window closing and Shutdown are sent to the UI thread through the application
			// dispatcher, while the success branch raises Completed directly on the thread that
			// raised this event.
			if (e.Cancelled)
			{
				// キャンセル
				log.Warn(new MaintenanceCode(43007), "アップデートモジュールのダウンロードを中断しました。");
				Application.Current.Dispatcher.Invoke(new System.Action(() =>
				{
					Messenger.Default.Send<CloseWindowMessage>(Owner, new CloseWindowMessage());
					Application.Current.Shutdown((int)NorviTor.ProcessInterface.BatchExitCode.Cancelled);
				}), null);
			}
			else if (e.Error != null)
			{
				// Connection failures and service response errors skip the fatal log that records
				// the exception, but every error still gets the error log and the failure message.
				if (!(e.Error is ServiceConnectionFailedException || e.Error is SVResponseExceptionBase))
				{
					log.Fatal(new MaintenanceCode(20200, 3), "エラーが発生しました。", e.Error);
				}
				// ダウンロードエラー
				log.Error(new MaintenanceCode(43008), "アップデートモジュールのダウンロードに失敗しました。");
				Application.Current.Dispatcher.Invoke(new System.Action(() =>
				{
					MessagePresenter.ShowDownloadFailedMessage();
					Messenger.Default.Send<CloseWindowMessage>(Owner, new CloseWindowMessage());
					Application.Current.Shutdown((int)NorviTor.ProcessInterface.BatchExitCode.DownloadFailed);
				}), null);
			}
			else
			{
				// ダウンロードが完了
				OnCompleted(EventArgs.Empty);
			}
		}
		
		protected static readonly Logger log = new Logger();
	}
}
