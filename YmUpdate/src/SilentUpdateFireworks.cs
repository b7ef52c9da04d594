/*
 * Runs the update without user interaction and always shuts the application down at the end. It
 * builds a batch context and asks the worker cancel service to stop, ignoring any failure. It
 * filters the modules to those that qualify for silent install and runs the batch only if any
 * remain. Only NotFixedError shows a message. An in-progress update is logged, and every other
 * error is swallowed.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.NorviTor.ProcessInterface;
using System.Windows;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.YmUtil;
using Obtato.IxroTo.Log;


namespace Obtato.YmUpdate {
	// オンラインアップデートの実処理。サイレントアップデート用
	internal class SilentUpdateFireworks {
		private static readonly Logger log = new Logger();

		public SilentUpdateFireworks(FireworkContext context) {
			Context = context;
		}

		public FireworkContext Context { get; private set; }

		public void Fire() {
			UpdateBatchContext updateBatchContext = null;
			var resultCode = BatchExitCode.Success;

			try {
				updateBatchContext = UpdateBatchContext.Create(Context);

				//WCF
				try {
					// Best effort only: a failure to reach the cancel service does not stop the
					// update.
					using (WorkerCancelClient cancelService = new WorkerCancelClient()) {
						cancelService.Cancel();
					}
				} catch {
				}

				//サイレントアップデートモジュールのみフィルタ
				var updateMdules = Context.ToUpdateModuleCollection().ToUninstallModules().UpdateModules
					.Where(m => m.IsMoreThanRequired && m.IsInstallableSegment(Context.UserSegment) && m.Segment != Segment.M);

				//更新対象モジュールが一件以上ある場合
				updateBatchContext.UpdateModules = new List<UpdateModuleInfo>(updateMdules);
				// With no matching modules the batch is skipped and resultCode stays Success.
				if (updateBatchContext.UpdateModules.Count > 0) {
					//アップデートモジュールを起動
					resultCode = new UpdateBatchFireworks().Fire(updateBatchContext);

					// 結果に応じてメッセージボックスを表示
					SilentUpdateFireworks.ShowBatchExitMessageBox(resultCode);
				}
			} catch (UpdateWorkingException) {
				//アップデート中の場合は何もしない
				log.Error(new MaintenanceCode( 20112), "オンラインアップデートが進行中です。");
			} catch{
				//サイレントの場合他のエラーは見えないように何もしない。
			}finally {
				// リソース開放など
				if (updateBatchContext != null) {
					// With UnauthorizedAccess, IsDeleteMutex is cleared before Dispose, so
					// disposal is told not to delete the mutex.
					if (resultCode == BatchExitCode.UnauthorizedAccess) {
						updateBatchContext.IsDeleteMutex = false;
					}
					updateBatchContext.Dispose();
				}
			}

			// Runs after every path, including swallowed errors.
			Application.Current.Shutdown();
		}

		private static void ShowBatchExitMessageBox(BatchExitCode code) {

			//不正が発生した場合
			if (code == BatchExitCode.NotFixedError) {
				MessageBox.Show(Properties.Resources.M312, Properties.Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
			}
		}
	} // SilentUpdateFireworks
} // Obtato.YmUpdate
