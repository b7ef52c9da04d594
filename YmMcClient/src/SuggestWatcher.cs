/*
 * Waits up to three minutes for a marker file under the common application data folder to appear.
 * When the file appears, it either deletes it or launches a separate login-suggestion executable,
 * depending on whether MCUserManagerSigleton already holds an ID. Run performs the wait on a
 * BackgroundWorker, whose completion handler reports cancellation or handles the result. DoWork
 * performs the same wait and handling synchronously on the calling thread. Both paths poll every
 * 100 ms and log each outcome under maintenance code 61800 with a distinct subcode.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.MessageCenter.Client.Log;

namespace Obtato.MessageCenter.Client
{
	/// <summary>
	/// お知らせビューアでのログイン訴求のためのファイル監視機能を提供します。
	/// </summary>
	internal class SuggestWatcher
	{
		/// <summary>
		/// Created on first access to Instance; the constructor is private, so this is the only
		/// instance.
		/// </summary>
		private static SuggestWatcher _instance;
		/// <summary>
		/// 監視対象ファイル名
		/// </summary>
		private const string TARGET_PATH = @"Obtato\MessageCenter\sugyid\yidlist.dat";
		/// <summary>
		/// ログイン訴求処理のパラメータ
		/// </summary>
		private const string USER_REGIST_EXE_NAME = "YmUserRegist.exe";
		/// <summary>
		/// ログイン訴求処理のパラメータ
		/// </summary>
		private const string SUGGESTION_PARAM = "/SUGGEST";

		/// <summary>
		/// ファイル監視のタイムアウト時間
		/// </summary>
		private const long WATCH_TIMEOUT_MILLISECONDS = 180000L;

		/// <summary>
		/// バックグラウンド処理の実行者
		/// </summary>
		private BackgroundWorker _worker;

		/// <summary>
		/// コンストラクター
		/// </summary>
		private SuggestWatcher()
		{
			Initialize();
		}

		/// <summary>
		/// ファイル監視のシングルトンインスタンス
		/// </summary>
		public static SuggestWatcher Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new SuggestWatcher();
				}
				return _instance;
			}
		}

		/// <summary>
		/// ファイル監視を開始します。
		/// </summary>
		public void Run(StartupState startupState)
		{
			//	ログイン訴求の場合は処理しない
			if (StartupReason.Logon != startupState.Reason) {
		    // A start with Reason Logon skips the watch entirely. RunWorkerAsync throws
		    // InvalidOperationException while the worker is still busy, so Run must not be called
		    // again before the previous watch completes.
		    _worker.RunWorkerAsync();
		  }
		}

		/// <summary>
		/// ファイル監視を中断します。
		/// </summary>
		public void Cancel()
		{
			// CancelAsync only sets CancellationPending; the polling loop notices it within one
			// 100 ms sleep.
			_worker.CancelAsync();
		}

		/// <summary>
		/// 初期化を実行
		/// </summary>
		private void Initialize()
		{
			// One worker is built per instance and reused by every Run call.
			_worker = new BackgroundWorker();

			// キャンセル処理対応
			_worker.WorkerSupportsCancellation = true;

			// DoWork
			_worker.DoWork += new DoWorkEventHandler(Worker_DoWork);

			// Completed
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
		}

		/// <summary>
		/// DoWork
		/// </summary>
		private void Worker_DoWork(object sender, DoWorkEventArgs e)
		{
			var worker = sender as BackgroundWorker;
			//	ファイルパス生成
			var basePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			var path = Path.Combine(basePath, TARGET_PATH);
			var watchResult = WatchResult.None;

			var stopwatch = new Stopwatch();
			stopwatch.Reset();
			stopwatch.Start();
			do
			{
			  //	キャンセル処理
			  if (worker != null && worker.CancellationPending)
			  {
					watchResult = WatchResult.Canceled;
					e.Cancel = true;
			    // Setting e.Cancel marks the run as cancelled, which makes the completion handler
			    // return before it reads Result.
			    break;
			  }
			  // The loop condition is tested after the body, so the file is checked at least once.
			  // A limit of 180000 ms with a 100 ms sleep allows roughly 1800 checks.
			  if (File.Exists(path))
			  {
			    watchResult = WatchResult.Found;
			    break;
			  }
			  Thread.Sleep(100);
			} while(stopwatch.ElapsedMilliseconds <= WATCH_TIMEOUT_MILLISECONDS);

			// If the value is still None after the loop, the time ran out without a find or a
			// cancellation.
			if (watchResult == WatchResult.None)
			{
				watchResult = WatchResult.Timeout;
			}
			e.Result = watchResult;
		}

		/// <summary>
		/// ファイル監視を開始します。
		/// UIスレッドでの実行向け
		/// </summary>
		public void DoWork()
		{
			//	ファイルパス生成
			var basePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			// Uses the same polling as Worker_DoWork but has no cancellation check, so it blocks
			// its caller until the file appears or three minutes pass.
			var path = Path.Combine(basePath, TARGET_PATH);
			var watchResult = WatchResult.None;

			var stopwatch = new Stopwatch();
			stopwatch.Reset();
			stopwatch.Start();
			do
			{
				if (File.Exists(path))
				{
					watchResult = WatchResult.Found;
					break;
				}
				Thread.Sleep(100);
			} while (stopwatch.ElapsedMilliseconds <= WATCH_TIMEOUT_MILLISECONDS);
			if (watchResult == WatchResult.None)
			{
				watchResult = WatchResult.Timeout;
			}
			DoWorkCompleted(watchResult);
		}

		/// <summary>
		/// Completed
		/// </summary>
		private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// バックグランドワーカーのキャンセル
			if (e.Cancelled)
			{
				// This check must come before e.Result is read, because
				// RunWorkerCompletedEventArgs.Result throws when the run was cancelled.
				Logger.Instance.Info(new MaintenanceCode(61800, 8), "ログイン訴求がキャンセルされました。", null);
				return;
			}

			//	結果がファイル監視クラスの列挙型を格納している場合のみ処理する
			if (!(e.Result is WatchResult)) {
				return;
			}

			switch((WatchResult)e.Result)
			{
				case WatchResult.Timeout:
					//	監視対象ファイルが見つからなかった
					Logger.Instance.Info(new MaintenanceCode(61800, 0), "ファイル監視を終了しました。", null);
					break;
				case WatchResult.Found:
					// YID取得済みの場合はログイン訴求しない
					if (!string.IsNullOrEmpty(MCUserManagerSigleton.Instance.ObtatoID))
					{
						//	ファイル発見してYAYOI_IDを取得済みの場合はファイルを削除
						var basePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
						var path = Path.Combine(basePath, TARGET_PATH);
						try
						{
							// A failed delete is logged at Info level and does not stop the
							// login-history log that follows.
							File.Delete(path);
							Logger.Instance.Info(new MaintenanceCode(61800, 4), "クリーンアップしました。", null);
						}
						catch(Exception err)
						{
							Logger.Instance.Info(new MaintenanceCode(61800, 2001), "クリーンアップに失敗しました。", err);
						}
						Logger.Instance.Info(new MaintenanceCode(61800, 1), "ログイン履歴が見つかりました。", null);
					}
					else
					{
						//	ファイルが見つかった場合にログイン訴求を実行する
						try
						{
							ExecLoginSuggestion();

							// This is logged only after the process has started, so a failed start
							// writes the error entry instead.
							Logger.Instance.Info(new MaintenanceCode(61800, 7), "ログイン訴求を開始します。", null);
						}
						catch (Exception err)
						{
							Logger.Instance.Error(new MaintenanceCode(61800, 2003), "ログイン訴求を開始できませんでした。", err);
						}
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// ファイル監視完了する
		/// </summary>
		/// <param name="result">ファイル監視の結果</param>
		private void DoWorkCompleted(WatchResult result)
		{
			// Mirrors the timeout and found handling of Worker_RunWorkerCompleted for results from
			// the synchronous DoWork, which never produces Canceled.
			switch (result)
			{
				case WatchResult.Timeout:
					//	監視対象ファイルが見つからなかった
					Logger.Instance.Info(new MaintenanceCode(61800, 0), "ファイル監視を終了しました。", null);
					break;
				case WatchResult.Found:
					// YID取得済みの場合はログイン訴求しない
					if (!string.IsNullOrEmpty(MCUserManagerSigleton.Instance.ObtatoID))
					{
						//　ファイル発見してYAYOI_IDを取得済みの場合はファイルを削除
						var basePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
						var path = Path.Combine(basePath, TARGET_PATH);
						try
						{
							File.Delete(path);
							Logger.Instance.Info(new MaintenanceCode(61800, 4), "クリーンアップしました。", null);
						}
						catch (Exception err)
						{
							Logger.Instance.Info(new MaintenanceCode(61800, 2001), "クリーンアップに失敗しました。", err);
						}
						Logger.Instance.Info(new MaintenanceCode(61800, 1), "ログイン履歴が見つかりました。", null);
					}
					else
					{
						//	ファイルが見つかった場合にログイン訴求を実行する
						try
						{
							ExecLoginSuggestion();

							Logger.Instance.Info(new MaintenanceCode(61800, 7), "ログイン訴求を開始します。", null);
						}
						catch (Exception err)
						{
							Logger.Instance.Error(new MaintenanceCode(61800, 2003), "ログイン訴求を開始できませんでした。", err);
						}
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// ログイン訴求プロセスを実行します。
		/// </summary>
		private void ExecLoginSuggestion()
		{
			//	ログイン訴求プロセスの実行パス生成
			var executingPath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
			// The executable is expected in the same directory as the module of the executing
			// assembly.
			executingPath = Path.GetDirectoryName(executingPath);
			executingPath = Path.Combine(executingPath, USER_REGIST_EXE_NAME);

			//	プロセス実行情報を組み立て
			var psi = new ProcessStartInfo();
			psi.FileName = executingPath;
			psi.Arguments = SUGGESTION_PARAM;
			psi.WorkingDirectory = Path.GetDirectoryName(executingPath);
			
			//	プロセスを起動
			using (Process.Start(psi))	{}
		}

		/// <summary>
		/// 監視結果を示す列挙型
		/// </summary>
		private enum WatchResult
		{
			/// <summary>
			/// None is only the in-loop value and is replaced by Timeout before any result is
			/// reported. Canceled is set on cancellation, but the completion handler returns before
			/// it reads the result.
			/// </summary>
			None = 0,
			Timeout = 1,
			Canceled = 2,
			Found = 3
		}
	}
}
