/*
 * Drives the windowed update. The constructor links an UpdateModuleViewModel to an
 * UpdateModuleWindow, and Fire shows the window and logs the start. When the view model raises
 * StartUpdateRequested, the handler runs the update batch, shows a message for its exit code and
 * disposes the batch context. It then either shuts the application down or calls Fire again to
 * show the window once more.
 */
using System.Text;
using System.Windows;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.NorviTor.ProcessInterface;
using Obtato.NorviTor.UpdateFireworks;
using Properties = Obtato.YmUpdate.Properties;
using Obtato.IxroTo.Controls;
using Obtato.IxroTo.Laou.OpeLog.OnlineUpdate;

namespace Obtato.YmUpdate {
	internal class OnlineUpdateFireworks {
		public OnlineUpdateFireworks(FireworkContext context) {
			// モデルを生成。
			ViewModel = new UpdateModuleViewModel(context);
			ViewModel.StartUpdateRequested += ViewModel_StartUpdateRequested;

			// 画面を生成。
			View = new UpdateModuleWindow();
			View.DataContext = ViewModel;
			ViewModel.Owner = View;
		}

		protected UpdateModuleViewModel ViewModel { get; set; }

		protected UpdateModuleWindow View { get; set; }

		public void Fire() {
			ViewModel.ResetCancelFlag();
			View.Show();

			// オンラインアップデート開始
			Logger.Instance.StartOnlineUpdate(ViewModel.Context.Product);
		}

		/// <summary>
		/// Exit codes that are not listed, such as Canceled or WarnBackground, show no message.
		/// Success also logs completion.
		/// </summary>
		private static void ShowBatchExitMessageBox(BatchExitCode code) {
			StringBuilder sb = new StringBuilder();

			switch (code) {
				case BatchExitCode.Success:
					Logger.Instance.CompleteOnlineUpdate();

					// 正常に終了しました。
					MessageBox.Show("アップデートが完了しました。", Properties.Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
					break;
				case BatchExitCode.NotFixedError:
					MessageBox.Show(Properties.Resources.M312, Properties.Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
					break;
				case BatchExitCode.Abort:
					sb.AppendLine("オンラインアップデートを中止します。");
					sb.Append("しばらく時間をおいてからオンラインアップデートを行ってください。");
					sb.Append("再度同じエラーが出た場合は、カスタマーセンターにご連絡ください。");
					CCMessageBox.Show(sb.ToString(), Properties.Resources.AppCaption, MessageBoxImage.Exclamation, null);
					break;
				case BatchExitCode.NotExec:
					MessageBox.Show(Properties.Resources.M313, Properties.Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Stop);
					break;
				case BatchExitCode.AbortAndSelfUpdateFireworks:
					MessageBox.Show(Properties.Resources.M311, Properties.Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
					break;
			}
		}

		/// <summary>
		/// resultCode starts as Success, so if the batch throws before returning, the finally block
		/// sees Success and disposes the context normally.
		/// </summary>
		private void ViewModel_StartUpdateRequested(object sender, UpdateBatchContext context) {
			var resultCode = BatchExitCode.Success;

			try {
				using (var batch = new UpdateBatchFireworks()) {
					resultCode = batch.Fire(context);

					// 結果に応じてメッセージボックスを表示
					OnlineUpdateFireworks.ShowBatchExitMessageBox(resultCode);
				}
			}
			catch (AbortException) {
				// An AbortException, such as the one for a missing batch executable, ends the
				// application silently. Other exceptions show an error box first. The finally
				// block still disposes the context before either return.
				Application.Current.Shutdown();
				return;
			}
            catch
            {
                CCMessageBox.Show(Obtato.IxroTo.Properties.Resources.M325, Properties.Resources.AppCaption, MessageBoxImage.Error, null);
                Application.Current.Shutdown();
                return;
            }
			finally {
				if (context != null) {
					// With UnauthorizedAccess, IsDeleteMutex is cleared before Dispose, so
					// disposal is told not to delete the mutex.
					if (resultCode == BatchExitCode.UnauthorizedAccess) {
						context.IsDeleteMutex = false;
					}
					context.Dispose();
				}
			}

			// Codes outside this list, for example Abort, NotExec or WarnBackground after a
			// cancelled UAC prompt, fall through to Fire. That shows the window again so the user
			// can retry.
			switch (resultCode) {
				case BatchExitCode.Success:
				case BatchExitCode.NotFixedError:
				case BatchExitCode.Canceled:
				case BatchExitCode.NeedRestart:
				case BatchExitCode.Terminated:
				case BatchExitCode.UnauthorizedAccess:
					Application.Current.Shutdown();
					return;
			}

			// 状態を反映
			Fire();
		}
	} // OnlineUpdateFireworks
} // Obtato.YmUpdate
