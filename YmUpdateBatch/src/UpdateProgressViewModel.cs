/*
 * Drives the progress window through two phases. UpdateAsync runs the download on a
 * BackgroundWorker and keeps that worker busy until the downloader reports Completed, updating the
 * percentage and text on each progress report. When the worker finishes,
 * DownloadFireworks_Completed checks that every module was downloaded and builds one installer per
 * module. StartInstall then switches to the install phase and asks the window, through
 * RetryWindowMessage, to confirm that no product applications are running before it runs the
 * installer. Every failure path shows or logs an error, sends CloseWindowMessage so the window may
 * close, and shuts the application down with an exit code. The Phase setter refreshes all the
 * properties derived from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using Obtato.IxroTo;
using Obtato.IxroTo.Log;
using Obtato.YmUpdateBatch.Mvvm;
using Obtato.YmUtil;
using Obtato.NorviTor.Downloader;
using static Obtato.NorviTor.Downloader.MultiDownloader;
using Obtato.NorviTor.ProcessInterface;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// 進捗ウィンドウのビューモデルのクラスです。
	/// </summary>
	internal class UpdateProgressViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Assigned on the worker thread inside DoWork, so CancelDownload does nothing until the
		/// download has been created.
		/// </summary>
		protected DownloadFireworks dlFw;
		private UpdatePhase phase;
		private int downloadProgress;
		private int installProgress;
		private int installModuleCount;
		private string progressText;

		/// <summary>
		/// 指定したパラメータを使用して UpdateProgressViewModel クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="fireworks">実行処理オブジェクト。</param>
		/// <param name="context">アップデート処理状態。</param>
		public UpdateProgressViewModel(AppFireworks fireworks, UpdateBatchContext context)
		{
			Fireworks = fireworks;
			Context = context;
		}

		/// <summary>
		/// ウィンドウのタイトルを取得します。
		/// </summary>
		public string Title
		{
			get { return "弥生オンラインアップデート"; }
		}

		/// <summary>
		/// 進捗情報を取得します。
		/// </summary>
		public string Information
		{
			get
			{
				// Values not handled here, Information, ProgressPercentage and ProgressMaximum
				// fall back to an empty string, 0 and 100.
				switch (Phase)
				{
					case UpdatePhase.Download:
						return "ダウンロードを行っています。";

					case UpdatePhase.Install:
						return "インストールを行っています。";

					default:
						return string.Empty;
				}
			}
		}

		/// <summary>
		/// 進捗情報テキストを取得します。
		/// </summary>
		public string ProgressText
		{
			get
			{
				return this.progressText;
			}

			set
			{
				this.progressText = value;
				this.OnPropertyChanged("ProgressText");
			}
		}

		/// <summary>
		/// 処理を途中で強制的に終了できるかどうかを取得します。
		/// </summary>
		public bool IsCancellable
		{
			// Cancelling is allowed only while downloading. Once Phase becomes Install this turns
			// false.
			get { return (Phase == UpdatePhase.Download); }
		}

		/// <summary>
		/// 現在処理完了率（％）を表します。
		/// </summary>
		public int ProgressPercentage
		{
			get
			{
				switch (Phase)
				{
					case UpdatePhase.Download:
						return DownloadProgress;

					case UpdatePhase.Install:
						return InstallProgress;

					default:
						return 0;
				}
			}
		}

		/// <summary>
		/// 進捗の上限値を取得します。
		/// </summary>
		/// <remarks>
		/// インストール中は、インストールモジュールの数を上限値とします。
		/// </remarks>
		public int ProgressMaximum
		{
			get
			{
				switch (Phase)
				{
					case UpdatePhase.Download:
						// Download progress is a percentage, so its maximum is 100. During install
						// the maximum is the module count, so with 3 modules the bar is full when
						// InstallProgress reaches 3.
						return 100;

					case UpdatePhase.Install:
						return InstallModuleCount;

					default:
						return 100;
				}
			}
		}

		/// <summary>
		/// 処理フェーズを取得・設定します。
		/// </summary>
		protected UpdatePhase Phase
		{
			get
			{
				return this.phase;
			}
			set
			{
				// Every property computed from Phase is notified, so bound text, the maximum and
				// the cancel state all refresh together.
				this.phase = value;
				OnPropertyChanged("Phase");
				OnPropertyChanged("Information");
				OnPropertyChanged("IsCancellable");
				OnPropertyChanged("ProgressMaximum");
				OnPropertyChanged("ProgressPercentage");
			}
		}

		/// <summary>
		/// ダウンロードの進捗を取得・設定します。
		/// </summary>
		protected int DownloadProgress
		{
			get
			{
				return this.downloadProgress;
			}
			set
			{
				// Only ProgressPercentage is notified. It shows this value only while Phase is
				// Download.
				this.downloadProgress = value;
				OnPropertyChanged("ProgressPercentage");
			}
		}

		/// <summary>
		/// インストール進捗を取得・設定します。
		/// </summary>
		protected int InstallProgress
		{
			get
			{
				return this.installProgress;
			}
			set
			{
				this.installProgress = value;
				OnPropertyChanged("ProgressPercentage");
			}
		}

		/// <summary>
		/// インストールモジュール数を取得・設定します。
		/// </summary>
		protected int InstallModuleCount
		{
			get
			{
				return this.installModuleCount;
			}
			set
			{
				this.installModuleCount = value;
				OnPropertyChanged("ProgressMaximum");
			}
		}

		/// <summary>
		/// 実行処理インスタンスを取得します。
		/// </summary>
		public AppFireworks Fireworks { get; set; }

		/// <summary>
		/// アップデート処理状態を取得します。
		/// </summary>
		public UpdateBatchContext Context { get; set; }

		/// <summary>
		/// プロパティが変更したときに発生します。
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// オンラインアップデートを非同期で実行します。
		/// </summary>
		public void UpdateAsync()
		{
			// The worker thread blocks on this event until Completed fires. This keeps
			// RunWorkerCompleted from running before the download has really ended.
			ManualResetEvent evnt = new ManualResetEvent(false);

			var worker = new BackgroundWorker();
			worker.DoWork += (sender, e) =>
			{
				this.dlFw = new DownloadFireworks(this);
				this.dlFw.ProgressChanged += (sender2, e2) =>
				{
					// The bar shows the average of the progress values, and the text shows the
					// average bytes received and the average total.
					this.DownloadProgress = e2.Progress.GetAverageValue();

					// Shows the number of the module being downloaded now. With 5 modules and 2
					// finished it reads 3 of 5, and once all are finished it stays at 5.
					int currentDownloadedModuleCount = this.Context.UpdateModules.Count(m => ModuleDownloader.IsDownloaded(m));
					if (currentDownloadedModuleCount < this.Context.UpdateModules.Count) { currentDownloadedModuleCount++; }

					this.ProgressText = string.Format(
					   "「{0}」" + "\n" +
					   "（{1} 個 / {2} 個中）" + "\n" +
					   "（{3:N0} byte / {4:N0} byte中）",
					   e2.Module.module_name,
					   currentDownloadedModuleCount,
					   this.Context.UpdateModules.Count,
					   e2.Progress.GetAverageBytesReceived(),
					   e2.Progress.GetAverageTotalBytesToReceive());
				};
				this.dlFw.Completed += (sender2, e2) => { evnt.Set(); };
				this.dlFw.Fire();
				evnt.WaitOne();
			};

			worker.RunWorkerCompleted += (sender, e) =>
			{
				worker.Dispose();
				// An exception thrown in DoWork arrives here as e.Error. It ends in the
				// download-failed message and the AutoCancel exit code.
				if (e.Cancelled == true || e.Error != null)
				{
					MessagePresenter.ShowDownloadFailedMessage(null);
					Application.Current.Shutdown((int)BatchExitCode.AutoCancel);
				}
				else
				{
					// UpdateAsync is started from the window's Loaded handler, so this runs on the
					// UI thread, and the install phase starts from there.
					DownloadFireworks_Completed(this.dlFw, EventArgs.Empty);
				}
			};
			worker.RunWorkerAsync();
		}

		/// <summary>
		/// ダウンロードをキャンセルします。
		/// </summary>
		public void CancelDownload()
		{
			if (this.dlFw != null)
			{
				this.dlFw.FireCancel();
			}
		}

		#region implements

		/// <summary>
		/// PropertyChanged イベントを発生させます。
		/// </summary>
		/// <param name="propertyName">プロパティ名。</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			var e = this.PropertyChanged;
			if (e != null)
			{
				e(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		private static readonly Logger log = new Logger();

		/// <summary>
		/// ダウンロードの完了処理を行います。
		/// </summary>
		/// <param name="sender">イベント送信者。</param>
		/// <param name="e">イベント引数。</param>
		private void DownloadFireworks_Completed(object sender, EventArgs e)
		{
			IEnumerable<UpdateInstaller> installers = null;
			try
			{
				// ダウンロードが終了していないモジュールがあれば例外をスロー。
				if (this.Context.UpdateModules.All(m => ModuleDownloader.IsDownloaded(m)) == false)
				{
					throw new InvalidOperationException("ダウンロードされていないモジュールがあります。");
				}

				// ダウンロード済みのモジュールからインストーラを生成する。
				installers = from m in this.Context.UpdateModules
							 where ModuleDownloader.IsDownloaded(m)
							 select new UpdateInstaller(this.Context, m, ModuleDownloader.GetDownloadedModulePath(m));

				// The installers query is deferred. Count runs it once here, and each later
				// enumeration, such as the one inside Fire, builds new UpdateInstaller objects.
				InstallModuleCount = installers.Count();
			}
			catch (AbortException exe)
			{
				Messenger.Default.Send(this, new CloseWindowMessage());
				Application.Current.Shutdown((int)exe.ExitCode);
				return;
			}
			catch (Exception ex)
			{
				log.Error(new MaintenanceCode(43008), "アップデートモジュールのダウンロードに失敗しました。", ex);
				MessagePresenter.ShowDownloadFailedMessage(null);
				Messenger.Default.Send(this, new CloseWindowMessage());
				Application.Current.Shutdown((int)BatchExitCode.AutoCancel);
				return;
			}

			StartInstall(installers);
		}

		/// <summary>
		/// オンラインアップデートを開始します。
		/// </summary>
		/// <param name="installers">ダウンロード済みアップデートモジュールリスト。</param>
		private void StartInstall(IEnumerable<UpdateInstaller> installers)
		{
			try
			{
				this.ProgressText = string.Empty;
				// Phase changes before the retry check, so the window already shows the install
				// state and cancelling is turned off while the dialog is open.
				Phase = UpdatePhase.Install;

				var retryMsg = new RetryWindowMessage();
				// Result is read right after Send, so the registered handler must set it during
				// the call. Any value other than true aborts with ForceExit.
				Messenger.Default.Send(this, retryMsg);
				if (retryMsg.Result != true)
				{
					log.Warn(new MaintenanceCode(43009), "アップデートモジュールのインストールを中断しました。");
					throw new AbortException(BatchExitCode.ForceExit);
				}
			}
			catch (AbortException exe)
			{
				Messenger.Default.Send(this, new CloseWindowMessage());
				Application.Current.Shutdown((int)exe.ExitCode);
				return;
			}
			catch (Exception ex)
			{
				log.Error(new MaintenanceCode(43010), "アップデートモジュールのインストールに失敗しました。", ex);
				MessagePresenter.ShowDownloadFailedMessage(null);
				Messenger.Default.Send(this, new CloseWindowMessage());
				// Failures while preparing the install use the InstallError exit code, not the
				// AutoCancel code used for download failures.
				Application.Current.Shutdown((int)BatchExitCode.InstallError);
				return;
			}

			InstallFireworks instlFw = new InstallFireworks(this);
			instlFw.ProgressChanged += (s, ee) =>
			{
				// Only reports with a positive percentage count as a finished module. The text
				// shows the next module number, capped at the total. With 3 modules and 1 done it
				// reads 2 of 3.
				if (ee.ProgressPercentage > 0)
				{
					this.InstallProgress++;
				}

				// UserState carries the module information whose name is shown in the text.
				UpdateModuleInfo um = ee.UserState as UpdateModuleInfo;

				int currentInstallModuleCount = this.InstallProgress;
				if (currentInstallModuleCount < this.InstallModuleCount) { currentInstallModuleCount++; }

				this.ProgressText = string.Format(
					"「{0}」" + "\n" +
					"（{1} 個 / {2} 個中）", um.module_name, currentInstallModuleCount, InstallModuleCount);
			};
			instlFw.Fire(installers);
		}
	}
}
