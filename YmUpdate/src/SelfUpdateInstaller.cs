/*
 * Launches the self-update module once the user confirms. It reuses a downloaded copy or downloads
 * one through a progress dialog. The module is started with arguments that send it back to this
 * executable for the same product. A refusal at the prompt or a cancelled UAC prompt shows a
 * cancel message and returns normally. Other launch errors are logged and rethrown.
 */
using System;
using System.Windows;
using Obtato.NorviTor.Downloader;
using Obtato.NorviTor.UpdateFireworks;
using Properties = Obtato.YmUpdate.Properties;
using Obtato.YmUtil;
using Obtato.IxroTo.Log;
using System.Diagnostics;

namespace Obtato.YmUpdate {
	internal static class SelfUpdateInstaller {
		public static void Install(this SelfUpdateModuleInfo module, FireworkContext context) {
			var result = SelfUpdateConfirmMessageBox.Show();
			if (result == MessageBoxResult.OK) {
				string path = String.Empty;
				// If the download dialog leaves OutputPath empty, nothing is started and no
				// message is shown.
				if (ModuleDownloader.IsDownloaded(module)) {
					// 自己アップデートモジュールはダウンロード済み。
					path = ModuleDownloader.GetDownloadedModulePath(module);
				} else {
					// 自己アップデートモジュールの再ダウンロード。
					var progressDialog = new DownloadSelfUpdateProgress();
					progressDialog.SetSelfUpdateModuleAndIsInstalled(module);
					progressDialog.ShowDialog();

					path = progressDialog.OutputPath;
				}

				if (!String.IsNullOrEmpty(path)) {
					try {
						var arguments = CreateArguments(context);
						Process.Start(new ProcessStartInfo(path, arguments));
					}
					catch (System.ComponentModel.Win32Exception ex) {
						// Win32 error 1223 is logged as a cancelled UAC prompt and handled with
						// the cancel message; any other Win32 error is logged and rethrown.
						if (ex.NativeErrorCode == 1223) {
							log.Warn(new MaintenanceCode( 31009), "UACがキャンセルされました。", ex);
							ShowCancelMessage();
						} else {
							log.Fatal(new MaintenanceCode( 31008), String.Format("指定したEXEが起動できません。{0}", path), ex);
							throw;
						}
					}
					catch (Exception ex) {
						log.Fatal(new MaintenanceCode( 31008), String.Format("指定したEXEが起動できません。{0}", path), ex);
						throw;
					}
				}
			} else {
				ShowCancelMessage();
			}
		}

		/// <summary>
		/// Builds three quoted arguments: this executable, the product module path and a mode
		/// switch. For example, AutoExecAndAutoInstall gives "/SELFAUTO", which Create maps to
		/// InstallSelfUpdater. AutoExec gives "/USEREXEC", which matches neither switch in Create,
		/// so user mode runs.
		/// </summary>
		private static string CreateArguments(FireworkContext context) {
			string exeFilePath = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
			string productPath = context.Product.ModulePath;
			string execMode = (context.Mode == FireworkMode.AutoExecAndAutoInstall || context.Mode == FireworkMode.InstallSelfUpdater) ? "/SELFAUTO" : "/USEREXEC";
			return String.Format(@"""{0}"" ""{1}"" ""{2}""", exeFilePath, productPath, execMode);
		}

		private static void ShowCancelMessage() {
			var sb = new System.Text.StringBuilder();
			sb.AppendLine("弥生オンラインアップデートの最新プログラムの更新を行わずに終了します。");
			sb.Append("次回製品起動時にアップデートを行ってください。");
			MessageBox.Show(sb.ToString(), Properties.Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
		}

		private static Logger log = new Logger();
	} // SelfUpdateInstaller
} // Obtato.YmUpdate
