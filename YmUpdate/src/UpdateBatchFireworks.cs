/*
 * Runs the external batch executable from this program's directory and waits for it to finish. The
 * batch context is passed through an XmlFileService, whose file path is the only argument. The
 * process exit code becomes the BatchExitCode result. The service is held in a field until
 * Dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Obtato.IxroTo.Log;
using Obtato.YmUpdate.ProcessInterface;
using Obtato.YmUtil;
using Obtato.YmUtil.Toolkit;
using Obtato.NorviTor.ProcessInterface;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdate {
	internal class UpdateBatchFireworks :IDisposable {
		private const string UpdateBatchFileName = "YmUpdateBatch.exe";

		private UpdateBatchService service;

		public UpdateBatchFireworks() {
		}

		public void Dispose() {
			service?.Dispose();
		}

		public BatchExitCode Fire(UpdateBatchContext context) {
			service = new XmlFileService(context);

			string path = String.Empty;
			try {
				service.Start();

				path = FilePath.CombinePathInExecDir(UpdateBatchFileName);
				// The cast holds because the service was just created as an XmlFileService.
				string arguments = String.Format(@"""{0}""", ((XmlFileService)service).FilePath);

				using (Process process = Process.Start(new ProcessStartInfo(path, arguments))) {
					process.WaitForExit();
					// The numeric exit code is cast directly, so the batch's exit values must
					// match BatchExitCode.
					return (NorviTor.ProcessInterface.BatchExitCode)process.ExitCode;
				}
			}
			catch (Win32Exception ex) {
				// A cancelled UAC prompt (1223) returns WarnBackground instead of throwing, and
				// OnlineUpdateFireworks then shows its window again.
				if (ex.NativeErrorCode == 1223) {
					log.Warn(new MaintenanceCode( 31009), "UACがキャンセルされました。", ex);
					return BatchExitCode.WarnBackground;                    
				} else {
					var message = String.Format("オンラインアップデートモジュール(実行処理)の起動時にエラーが発生しました。（戻り値：{0}）", ex.NativeErrorCode);
					log.Fatal(new MaintenanceCode( 20324), message, ex);
					throw;
				}
			}
			catch (FileNotFoundException ex) {
				var message = String.Format("指定したEXEが起動できません。{0}", path);
				log.Fatal(new MaintenanceCode( 31008), message, ex);
				// Wrapped in AbortException so OnlineUpdateFireworks shuts down without an error
				// box.
				throw new AbortException(ex);
			}
			catch {
				log.Fatal(new MaintenanceCode( 20200, 3), "エラーが発生しました。");
				throw;
			}
		}

		protected static readonly Logger log = new Logger();
	} // UpdateBatchFireworks
} // Obtato.YmUpdate
