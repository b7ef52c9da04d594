/*
 * Restores a selected history version over its current file. Execute takes background copies of
 * the selected version, the tree item and the list parent, then runs a body in the background.
 * That body checks the lock through GetIsLock and asks for confirmation. It then copies the
 * version's content into a temporary stream, saves it as the parent file, renames the parent with
 * a note built from the version's timestamp, and refreshes the history list and the root. The
 * completion handler ends background mode and updates the status bar.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Command
{

	public class HistoryRestored : Obtato.Drive.Client.Common.CommandBase
	{
		private SelectedDirectories _param;

		public HistoryRestored(SelectedDirectories Param)
		{
			this._param = Param;
		}

		public override bool CanExecute(object parameter)
		{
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
			BackgroundModelManager manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
			FileInfoBaseModel target = manager.GetBackgroundModel(this._param.SelectedItems[0]);
			manager.GetBackgroundModel(this._param.TreeViewItem);
			FileInfoBaseModel parent = manager.GetBackgroundModel(this._param.ListViewItemsParent);


			DelegateCommand body = new DelegateCommand(delegate
			{
				try
				{
					// A false result means the lock could not be obtained: M841 is shown and
					// nothing is restored. Business errors show M017 with their message and stop,
					// while a MutexException is fatal.
					if (!this.GetIsLock(parent))
					{
						ObtatoMessages.Instance.ShowM841();
						return;
					}
				}
				catch (BussinessExceptionBase ex)
				{
					ObtatoMessages.Instance.ShowM017(ex.ExceptionMessage);
					return;
				}
				catch (MutexException ex)
				{
					ObtatoMessages.Instance.ShowM001();
					throw new FatalErrorException("ファイルの排他取得に失敗しました。", ex);
				}

				// Any answer but Yes to M840 cancels before any server request is made.
				if (ObtatoMessages.Instance.ShowM840() != MessageBoxResult.Yes)
				{
					return;
				}

				//	ファイル選択日時の提示
				if (target != null && target.FileName != null)
				{
					// M840_01 naming the version is shown only when its name differs from the
					// parent's file name; a null parent counts as different.
					if (parent?.FileName != target.FileName)
					{
						ObtatoMessages.Instance.ShowM840_01(target.FileName);
					}
				}

				Exception exBuff;
				FileStream stream;
				// One temporary stream first receives the loaded history content and is then
				// handed to the save, so the load must finish before the save; the using block
				// disposes it after both requests.
				using (stream = FileUtils.GetTempStream(out exBuff))
				{
					if (stream == null)
					{
						ObtatoMessages.Instance.ShowM001();
						throw new FatalErrorException("FileUtils.GetTempStreamで失敗しました。", exBuff);
					}

					// ExecModeType.History makes the load read the selected version rather than
					// the current file.
					ServerRequest task = new ServerRequest(
						new ApiLoadFile(ExecModeType.History, target, stream, false), true);

					task.Execute(null);

					task = new ServerRequest(
						new ApiSaveFile(parent, stream, false), true);

					task.Execute(null);
				}

				// The file name stays parent.FileName. The note is the version's time in local
				// time, formatted as yyyy/MM/dd HH:mm:ss with the invariant culture so it does not
				// vary with the user's locale, followed by the restore suffix.
				ServerRequest ServerRequest = new ServerRequest(
					new ApiRenameFile(
						parent,
						parent.FileName,
						target.FileDateTime.Value.ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "の履歴から復元",
						false), true);

				ServerRequest.Execute();

				// The history display and the tree refresh run after the rename so both show the
				// restored state.
				new DisplayHistoryWork(parent).Execute(null);
				new RefreshWork(manager, target.Root, true, false).Execute(null);

			});

			EventHandler<BackgroundResultEventArgs> handler = delegate (object sender, BackgroundResultEventArgs e)
			{
				manager.End();
				this._param.TreeViewModel.SetStatusBarValues();
			};

			new ExecuteBackground(body, handler).Execute(null);
		}

		private bool GetIsLock(FileInfoBaseModel parent)
		{
			using (YDLockInfo localLockInfo = new YDLockInfo())
			{
				// The local lock file is read before the lock state is looked at, whether or not
				// the parent turns out to be locked.
				localLockInfo.Begin();
				localLockInfo.ReadFile();
				localLockInfo.End();

				// ロック
				if (parent.LockState == LockStateType.Locked)
				{
					if (localLockInfo == null)
					{
						//	ローカルに存在しないならロックできない
						return false;
					}

					// The local entry is matched by FileID; without one the lock cannot be taken
					// and false is returned.
					LockInfo locakItem = localLockInfo.LockInfo.FirstOrDefault(i => i.FileID == parent.FileId);

					if (locakItem == null)
					{
						//	ローカルに存在しないならロックできない
						return false;
					}

					//	ロック取得
					try
					{
						// The local lock ID is set on the parent before the Lockonly load so that
						// the request carries it. A FileLockException means the lock was refused
						// and yields false; other business errors propagate to Execute, which
						// shows M017.
						parent.FileLockId = locakItem.LockID;
						ServerRequest ServerRequest
							= new ServerRequest(new ApiLoadFile(ExecModeType.Lockonly, parent, false));
						ServerRequest.Execute();
					}
					catch (FileLockException)
					{
						// ロック取得失敗
						return false;
					}
					catch (BussinessExceptionBase)
					{
						throw;
					}
				}
			}

			return true;
		}
	}
}
