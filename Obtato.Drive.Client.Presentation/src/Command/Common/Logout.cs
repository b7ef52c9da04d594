/*
 * Logs out. When the external process observer is busy, it first reads the open-file list and asks
 * the user about files that still count as open. Answering No on a normal logout cancels it.
 * During a session end, No puts the shutdown into its cancel state and releases EndSession while a
 * polling thread waits. Otherwise the observers are stopped and the logout API is called, and
 * IsLoggedout becomes true once that call is reached.
 */
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Presentation.Entity.File;
using Obtato.Drive.Client.Presentation.Observer;

namespace Obtato.Drive.Client.Presentation.Command.Common
{
	public class Logout : CommandBase
	{
		/// <summary>
		/// ログアウト完了判別用フラグ
		/// 開いているファイルがないか、開いているファイルがあるがログアウトOKの場合
		/// </summary>
		public bool IsLoggedout { get; private set; }

		/// <summary>
		/// ログアウト用コマンド
		/// </summary>
		public Logout()
			: base()
		{
		}

		private void Run()
		{
			while (ExternalProcessObserver.Instance.IsBusy)
			{
				System.Threading.Thread.Sleep(500);

				if (AppModel.Instance.EndUpdateSelect == AppModel.EndUpdate.CompleteEndSession)
				{
					return;
				}
			}
		}

		/// <summary>
		/// ログアウトの実行
		/// </summary>
		/// <param name="parameter">引数</param>
		public override void Execute(object parameter)
		{
			// 開いているファイルの取得
			// ファイル編集停止中の場合はチェックせず
			if (ExternalProcessObserver.Instance.IsBusy)
			{
				YDInfo ydInfo = new YDInfo();

				ydInfo.Begin();
				ydInfo.ReadFile();
				ydInfo.End();

				//アップロードが必ず行われるファイルを除外して
				int AheadFileCount = 0;
				// Counts files excluded from the prompt: those on the ignore list, those of other
				// users, and those with a nonzero OpenApp.
				foreach (var openFiles in ydInfo.OpenFiles)
				{
					if ((UploadIgnoreList.Instance.ContainsFileId(openFiles.OpenedFileID)) //閉じないでってでてるファイル
					|| (!openFiles.IsLoginUserFile())//他のログインユーザのファイルは無視
					|| (openFiles.OpenApp != 0)//YDAが開いていないファイルは無視
					)
					{
						AheadFileCount++;
					}
				}

				// Only files left after the exclusions trigger the prompt. For example, 3 open
				// files with 2 excluded leaves 1, so the prompt is shown.
				if (ydInfo != null && ydInfo.OpenFiles.Count - AheadFileCount > 0)
				{
					//通常ログアウト時
					if (!AppModel.Instance.IsEndSession)
					{
						var message = ObtatoMessages.Instance.ShowM003();
						if (System.Windows.MessageBoxResult.No == message)
						{
							//開いているファイルがある場合の場合
							// ログアウトはしない
							IsLoggedout = false;
							return;
						}
					}
					//シャットダウン、ログオフ時
					else
					{
						var message = ObtatoMessages.Instance.ShowM003();
						if (System.Windows.MessageBoxResult.No == message)
						{
							//シャットダウン時は「Obtato DriveのシャットダウンをキャンセルしてWindowsを終了無しに戻して
							//　サーバがログアウトしませんでした。と表示。　
							//　アプリは起動します」
							AppModel.Instance.EndUpdateSelect = AppModel.EndUpdate.CancelShutdown;
							IsLoggedout = false;

							// Run polls every 500 ms while the observer is busy, and exits early
							// once EndUpdateSelect becomes CompleteEndSession.
							var thread = new System.Threading.Thread(new System.Threading.ThreadStart(Run)) { IsBackground = true };

							// スレッドのスレッドの向きはSTA指定で、起動する
							thread.SetApartmentState(System.Threading.ApartmentState.STA);

							thread.Start();

							// ExternalProcessObserver.EndSession()にブロックされているが、
							// ブロックを解除してスレッド終了を待つ
							ExternalProcessObserver.Instance.EndSession();
							thread.Join();
							AppModel.Instance.EndUpdateSelect = AppModel.EndUpdate.Normal;

							return;
						}
						else
						{
							//シャットダウンでログアウトした場合(開いていたファイルは閉じて下さい。と表示)
							AppModel.Instance.EndUpdateSelect = AppModel.EndUpdate.StartupYDAAndEndSession;
						}

					}
				}

				// 監視の停止
				ExternalProcessObserver.Instance.StopProcess();
				CacheFolderObserver.Instance.StopProcess();
			}

			try
			{
				var apiLogout = new CallLogout();
				var apiRequest = new ServerRequest(apiLogout, false);

				apiRequest.Execute();
			}
			catch (BussinessExceptionBase)
			{
				//APIリクエストがでエラーでも必ずTrue
				return;
			}
			finally
			{
				// The finally block sets this even when the API throws, so a failed logout request
				// still counts as logged out.
				IsLoggedout = true;
			}
		}
	}
}
