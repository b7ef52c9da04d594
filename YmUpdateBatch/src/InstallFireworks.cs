/*
 * Runs the prepared installers one after another on a BackgroundWorker and ends the application
 * with an exit code that reflects the outcome. Fire stores the installers, because
 * IsMajorVersionUp reads them again on both the worker path and the completion path, and then
 * starts the worker with the same sequence. The worker reports progress for each module, stops at
 * the first failed install and, unless a major version upgrade ran, tells the update service which
 * modules are now installed. The completion handler closes the owner's window and chooses the exit
 * code.
 */
using System;
using System.ComponentModel;
using System.Windows;	// for MessageBox, Window
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Obtato.YmUtil;
using Microsoft.Win32;

using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.NorviTor;
using Obtato.NorviTor.Downloader;
using Obtato.NorviTor.ProcessInterface;
using Obtato.NorviTor.Services.Update;
using Obtato.NorviTor.UpdateFireworks;
using static Obtato.NorviTor.UpdateListServiceRef.UpdateListRes_V2_0;
using UpdateModuleInfo = Obtato.NorviTor.UpdateFireworks.UpdateModuleInfo;
using Obtato.YmUpdateBatch.Mvvm;
using Obtato.NorviTor.Services;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// 取得済みのアップデートモジュールのインストールを一括して処理する命令を表現します。
	/// </summary>
	internal class InstallFireworks
	{
		/// <summary>
		/// クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="owner">アップデートモジュールを保持しているか</param>
		public InstallFireworks(UpdateProgressViewModel owner)
		{
			Owner = owner;

			InstallWorker = new BackgroundWorker();
			InstallWorker.WorkerReportsProgress = true;
			InstallWorker.DoWork += InstallWorker_DoWork;
			InstallWorker.RunWorkerCompleted += InstallWorker_RunWorkerCompleted;
		}

		/// <summary>
		/// アップデートモジュールを保持しているかを取得します。
		/// </summary>
		protected UpdateProgressViewModel Owner { get; set; }

		/// <summary>
		/// アップデートモジュールのインストールを別のスレッドで実行するためのバックグラウンド ワーカーを取得します。
		/// </summary>
		protected BackgroundWorker InstallWorker { get; set; }

		/// <summary>
		/// 命令発行時に指定されたインストーラーを取得します。
		/// </summary>
		protected IEnumerable<UpdateInstaller> Installers { get; set; }

		/// <summary>
		/// インストールの進捗状況が変化すると発生します。
		/// </summary>
		public event ProgressChangedEventHandler ProgressChanged
		{
			add { InstallWorker.ProgressChanged += value; }
			remove { InstallWorker.ProgressChanged -= value; }
		}

		/// <summary>
		/// 命令を発行します。
		/// </summary>
		public void Fire(IEnumerable<UpdateInstaller> installers)
		{
			try
			{
				Installers = installers;

				log.Info(new MaintenanceCode(43006), "アップデートモジュールのインストールを開始します。");

				// Starting a worker that is already busy throws, and the general catch below turns
				// that into an install-failure shutdown.
				InstallWorker.RunWorkerAsync(installers);
			}
			catch (AbortException ex)
			{
				Messenger.Default.Send<CloseWindowMessage>(Owner, new CloseWindowMessage());
				Application.Current.Shutdown((int)ex.ExitCode); // ex.ExitCode is BatchExitCode
			}
			catch (Exception ex)
			{
				log.Fatal(new MaintenanceCode(20200, 3), "エラーが発生しました。", ex);
				MessagePresenter.ShowInstallFailedMessage();
				Messenger.Default.Send<CloseWindowMessage>(Owner, new CloseWindowMessage());
				Application.Current.Shutdown((int)BatchExitCode.UpdateFailed);
				return;
			}
		}

		/// <summary>
		/// 命令には Major Upgrade のモジュールのみが指定されているか判断します。
		/// </summary>
		/// <returns></returns>
		private bool IsMajorVersionUp()
		{
			// True only when there is exactly one installer and its module is Segment.M; two
			// modules that include one M module count as a normal update.
			return Installers.Count() == 1 && Installers.ElementAt(0).Module.Segment == Segment.M;
		}

		/// <summary>
		/// インストールの処理を別のスレッドで行います。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void InstallWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker mythis = sender as BackgroundWorker;
			IEnumerable<UpdateInstaller> installers = e.Argument as IEnumerable<UpdateInstaller>;
			IList<long> moduleIDList = new List<long>();
			long[] moduleID;

			foreach (var installer in installers)
			{
				// Each module reports 0 before its install and 100 after it, with the module as
				// user state, so listeners can show which module is running.
				mythis.ReportProgress(0, installer.Module);

				if (installer.Install())
				{
					moduleIDList.Add(installer.Module.module_id);
					mythis.ReportProgress(100, installer.Module);
				}
				else
				{
					// The first failed install stops the loop and leaves later modules untouched.
					// Setting Cancel makes the completion handler see Cancelled and exit with
					// UpdateFailed. Exceptions from Install, such as AbortException, reach the
					// completion handler as Error instead.
					e.Cancel = true;
					return;
				}
			}

			if (IsMajorVersionUp())
			{
				// バージョンアップ時
				return;
			}

			// 導入済み情報の取得 ※ ライブラリの挙動の都合上、重複チェックを行っている
			moduleID = YmUtil.Gathering.GetInstalledModuleList(Owner.Context.Product.ModuleDefInfo.GatheringCategory.ToArray()).Where(m => m.Source != UpdateSource.NotInstalled).Select(m => m.ModuleId).ToArray();

			// The list sent covers every module gathered from the product's gathering categories,
			// minus NotInstalled entries, not only the modules installed in this run.
			NotifyInstalledComplete(moduleID);
		}
		
		private void NotifyInstalledComplete(long[] moduleID)
		{
			// A failed notification never fails the install: connection and response exceptions
			// are ignored silently, and anything else is only logged as a warning.
			try
			{
				UrlList urlList = Owner.Context.UrlList;
				System.Version currentVersion = Owner.Context.Product.GetProductFileVersion();
				int productID = (int)Owner.Context.Product.GetCurrentGradeDefInfo().ProductID;
				int accountNo = Owner.Fireworks.AccountNo;

				NorviTor.Services.Update.NotifyInstalled.ExecuteService(ProtectCode.Key, urlList, currentVersion, ClientInfo.Instance, productID, accountNo, moduleID);
			}
			catch (ServiceConnectionFailedException)
			{
			}
			catch (SVResponseExceptionBase)
			{
			}
			catch (Exception ex)
			{
				log.Warn(new MaintenanceCode(43011), "アップデート完了通知に失敗しました。", ex);
			}
		}

		/// <summary>
		/// インストールの処理を別のスレッドで行います。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void InstallWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			BackgroundWorker _this = sender as BackgroundWorker;
			if (_this != null)
			{
				_this.Dispose();
			}

			// The window is closed before any branch, so every outcome, success included, closes
			// it before Shutdown.
			Messenger.Default.Send<CloseWindowMessage>(Owner, new CloseWindowMessage());

			if (e.Cancelled)
			{
				// キャンセル
				log.Warn(new MaintenanceCode(43009), "アップデートモジュールのインストールを中断しました。");
				MessagePresenter.ShowInstallFailedMessage();
				Application.Current.Shutdown((int)BatchExitCode.UpdateFailed);

				return;
			}

			if (e.Error != null)
			{
				// AbortException already carries its exit code, and its thrower shows any message
				// itself, so no failure message is shown here; for example, an MSKB install that
				// needs a reboot ends with RebootRequired.
				if (e.Error is AbortException)
				{
					// アップデートモジュールの導入を中断する流れ
					Application.Current.Shutdown((int)((AbortException)e.Error).ExitCode);
				}
				else
				{
					log.Error(new MaintenanceCode(43010), "アップデートモジュールのインストールに失敗しました。", e.Error);
					MessagePresenter.ShowInstallFailedMessage();
					Application.Current.Shutdown((int)BatchExitCode.UpdateFailed);
				}

				// エラー時
				return;
			}

			if (IsMajorVersionUp())
			{
				// マージャーバージョンアップ
				Application.Current.Shutdown((int)BatchExitCode.MajorVersionUp);
			}
			else
			{
				Application.Current.Shutdown((int)BatchExitCode.Updated);
			}
		}

		protected static readonly Logger log = new Logger();
	}
}
