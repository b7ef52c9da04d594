/*
 * Reads the update information file named by the first command-line argument, takes the product
 * lock and registers the update modules, turning every failure into an AbortException that carries
 * an exit code. Fire then checks for administrator rights and for at least one module before it
 * shows the progress window, bound to a view model that holds this object and its Context. Calls
 * must come in order: constructor, then Fire, then Dispose when the application exits.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.Log;
using Obtato.YmUpdateBatch.ProcessInterface;
using Obtato.YmUtil;
using Obtato.YmUtil.Toolkit;
using Obtato.NorviTor.Downloader;
using Obtato.NorviTor.ProcessInterface;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// 実行処理オブジェクトを表します。
	/// </summary>
	internal class AppFireworks : IDisposable
	{
		/// <summary>
		/// Stays null if the constructor fails before the lock object is created, so Dispose checks
		/// for null first and unlocks only when IsLocked is true.
		/// </summary>
		private ProductMutex mutex = null;

		private static readonly Logger log = new Logger();

		/// <summary>
		/// 指定したパラメータを使用して AppFireworks クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="args">
		/// コマンドライン引数リスト。
		/// <para>
		/// 先頭の引数にアップデート情報ファイルのパスを指定します。
		/// </para>
		/// </param>
		public AppFireworks(string[] args)
		{
			// ログにバージョン情報を出力します。
			string fname = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
			// The version and startup lines are logged before the arguments are checked, so a bad
			// startup still leaves them in the log.
			log.InfoVersionLog(fname);
			log.Info(new MaintenanceCode(43000), "オンラインアップデートモジュール(実行処理)が起動しました。");

			// アップデートタスク情報を取得する責務
			{
				try
				{
					// 正当な起動形態か判定する。
					if (args == null || args.Length < 1)
					{
						log.Fatal(new MaintenanceCode(30002), "引数が不正です。");
						// A null or empty argument list ends with IllegalStartup, and the
						// AbortException catch below rethrows it unchanged.
						throw new AbortException(BatchExitCode.IllegalStartup);
					}

                    // ハンドルの資源処理責任を、 using ブロックへ任せます。
					using (var client = new XmlFileClient(args[0]))
					{
						client.InitializeNetworkSecurityToken();
						// Context is copied out before the using block disposes the client, and
						// later steps read only Context.
						Context = client.Context;
					}

					ClientInfo.Instance.Initialize();

					ProductInfo product = this.Context.Product;
                    // The mutex is assigned before Lock is tried, so Dispose still disposes it
                    // when Lock fails.
                    this.mutex = new ProductMutex("YmUpdateBatch", product);
					if (this.mutex.Lock())
					{
						var download = this.Context.UserSegment;

						new ProductModuleCollection(product, download).AddUpdateModules(this.Context.UpdateModules);

						// AccountNo is 0 when there is no account information or its Number has no
						// value.
						this.AccountNo = 0;
						if (product.AccountInfo != null)
						{
							this.AccountNo = product.AccountInfo.Number.HasValue ? (int)product.AccountInfo.Number.Value : 0;
						}
					}
					else
					{
						log.Error(new MaintenanceCode(30003), "多重起動しています。");
						throw new AbortException(BatchExitCode.RepeatedRun);
					}
				}
				catch (AbortException)
				{
					// Rethrowing keeps the specific exit code, such as RepeatedRun, instead of
					// letting the general catch wrap it as IllegalStartup.
					throw;
				}
				catch (Exception ex)
				{
					log.Error(new MaintenanceCode(43002), "アップデート情報を取得できませんでした。", ex);
					throw new AbortException(BatchExitCode.IllegalStartup, ex);
				}
			}
		}

		/// <summary>
		/// アカウント番号を取得します。
		/// </summary>
		/// <value>
		/// 弥生製品のアカウント番号。
		/// </value>
		public int AccountNo { get; private set; }

		/// <summary>
		/// アップデート処理状態を取得します。
		/// </summary>
		/// <value>
		/// The context.
		/// </value>
		protected UpdateBatchContext Context { get; private set; }

		/// <summary>
		/// アプリケーション定義のタスクで使用されるリソースを解放します。
		/// </summary>
		public void Dispose()
		{
			if (this.mutex != null)
			{
				if (this.mutex.IsLocked)
				{
					this.mutex.Unlock();
				}

				this.mutex.Dispose();
			}
		}

		/// <summary>
		/// 実行処理を実行します。
		/// </summary>
		public void Fire()
		{
			// プログラムが管理者権限下で実行されているか判定する責務
			{
				// Both checks throw AbortException. An empty module list uses the Normal exit
				// code, so it ends quietly without showing the window.
				if (SystemEnvironment.IsUserAdministrator() == false)
				{
					log.Error(new MaintenanceCode(43003), "処理を続行するには管理者権限が必要です。");
					throw new AbortException(BatchExitCode.Unpermitted);
				}

				else if (this.Context.UpdateModules.Count == 0)
				{
					log.Warn(new MaintenanceCode(43004), "導入対象モジュールがありません。");
					throw new AbortException(BatchExitCode.Normal);
				}
			}

			// オンラインアップデート表示ウィンドウを起動する責務
			{
				var window = new UpdateProgressWindow();
				Application.Current.MainWindow = window;
				var viewModel = new UpdateProgressViewModel(this, this.Context);
				window.DataContext = viewModel;
				// Show returns at once. The download starts later, from the window's Loaded
				// handler.
				window.Show();
			}
		}
	}
}
