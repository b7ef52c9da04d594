/*
 * Downloads the single selected history entry in the list view to a folder the user picks. Execute
 * first runs IsDownload, which shows a folder dialog and stores the choice in _folder. Only on OK
 * does it enter background mode, wrap the selected item's background copy in a FileDownload aimed
 * at that folder, and run it through ExecuteBackground. The completion handler ends background
 * mode and turns any error other than a cancellation into a FatalErrorException.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Command.Common;

namespace Obtato.Drive.Client.Presentation.Command
{
	public class HistoryDownload : Obtato.Drive.Client.Common.CommandBase
	{
		private SelectedDirectories _param;
		/// <summary>
		/// Set by IsDownload when the dialog returns OK and read by Execute straight afterwards.
		/// </summary>
		private string _folder;

		public HistoryDownload(SelectedDirectories Param)
		{
			this._param = Param;
		}

		public override bool CanExecute(object parameter)
		{
			// A missing selection, or an IsListViewItem that is false or null, disables the
			// command; exactly one selected item enables it.
			if (this._param.SelectedItems == null || !this._param.IsListViewItem.GetValueOrDefault())
			{
				return false;
			}
			if (this._param.SelectedItems.Count == 1)
			{
				return true;
			}
			if (this._param.SelectedItems.Count > 1)
			{
				return false;
			}
			return false;
		}

		public override void Execute(object parameter)
		{
			if (!this.IsDownload())
			{
				return;
			}

			BackgroundModelManager manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
			// The item is passed through the manager so the download works on its background
			// model; the list parent's file name is passed as well.
			FileDownload c = new FileDownload(manager.GetBackgroundModel(this._param.SelectedItems[0]), this._folder, false, true, this._param.ListViewItemsParent.FileName);

			EventHandler<BackgroundResultEventArgs> handler = delegate (object sender, BackgroundResultEventArgs e)
			{
				try
				{
					// End runs first, and because the error check sits in finally, a failed
					// download is still reported even if End itself throws.
					manager.End();

				}
				finally
				{
					if (e.Error != null && !(e.Error is BackgroundCancelledException))
					{
						throw new FatalErrorException("ダウンロード処理で失敗した。", e.Error.InnerException);
					}
				}
			};
			new ExecuteBackground(c, handler).Execute(null);
		}
		private bool IsDownload()
		{
			System.Windows.Forms.FolderBrowserDialog  folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();

			// ディレクトリ選択ダイアログの説明文
			folderBrowserDialog.Description = "ダウンロード先を指定してください。";
			// 新規フォルダーボタン表示
			folderBrowserDialog.ShowNewFolderButton = true;

			// 初期表示を設定(ダウンロードマイドキュメント\Yayoiディレクトリを表示する)
			string initDialogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Obtato");
			// The default folder is preselected only when it exists; otherwise the dialog opens at
			// its own default.
			if (Directory.Exists(initDialogPath))
			{
				folderBrowserDialog.SelectedPath = initDialogPath;
			}

			// フォルダ選択ダイアログを表示する
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				// 選択したフォルダを取得
				this._folder = folderBrowserDialog.SelectedPath;
				return true;
			}
			return false;
		}
	}
}
