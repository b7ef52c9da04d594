/*
 * Runs drag-and-drop actions on the drive: uploading dropped files, and copying or moving dragged
 * items into target. Callers set files, target and originalData before invoking the matching
 * command. Copy and move first resolve each dragged item to its current instance under the
 * matching root in RootCollection, skipping any item that cannot be found, and do nothing when
 * none remain. Each action enters background mode, runs its work through ExecuteBackground and
 * ends background mode in a completion handler. That handler turns errors other than business
 * exceptions, and for copy and move other than InvalidModelException, into a FatalErrorException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
	public class DragDropHelper
	{
		private DelegateCommand _uploadCommand;
		private DelegateCommand _copyCommand;
		private DelegateCommand _moveCommand;
		public DragDropHelper()
		{
			this._uploadCommand = new DelegateCommand(ExecuteUpload);
			this._copyCommand = new DelegateCommand(ExecuteCopy);
			this._moveCommand = new DelegateCommand(ExecuteMove);
		}

		public string[] files { get; set; }
		public FileInfoBaseModel target { get; set; }
		public List<FileInfoBaseModel> originalData { get; set; }

		public DelegateCommand UploadCommand
		{
			get
			{
				return this._uploadCommand;
			}
		}
		public DelegateCommand CopyCommand
		{
			get
			{
				return this._copyCommand;
			}
		}
		public DelegateCommand MoveCommand
		{
			get
			{
				return this._moveCommand;
			}
		}


		private void ExecuteUpload()
		{
			// UploadEdit turns the dropped paths into UploadFileList; when that list is empty,
			// background mode is never entered.
			var editorPath = new Presentation.Command.Common.UploadEdit(files);
			editorPath.Execute(null);

			if (editorPath.UploadFileList.Count > 0)
			{
				// バックグラウンドモードを開始
				var worker = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
				// The upload targets the worker's background model of target rather than target
				// itself. The third argument is true only when target's root is a CommonRootModel.
				var upload = new Command.Common.FileUpload(worker.GetBackgroundModel(target), editorPath.UploadFileList, (target.Root is CommonRootModel), true, false);
				System.EventHandler<Client.Common.Async.BackgroundResultEventArgs> ended = (sender, e) =>
				{
					try
					{
						// Because End runs in the try block, background mode is ended before any
						// fatal error is raised, and the finally block still checks the error if
						// End throws.
						worker.End();
					}
					finally
					{
						if (e.Error != null && e.Error is Bussiness.Entity.Ex.Exception.BussinessExceptionBase == false)
						{
							throw new Client.Common.FatalErrorException("アップロード処理で失敗した。", e.Error.InnerException);
						}
					}
				};
				new Command.Async.ExecuteBackground(upload, ended, true).Execute(null);
			}
		}
		private void ExecuteCopy()
		{
			var originalFileList = new List<FileInfoBaseModel>();

			// An item is skipped when its root is gone or FindChild cannot locate it; for example,
			// three dragged items with one deleted yield a list of two.
			foreach (var item in originalData)
			{
				var root = AppModel.Instance.ObtatoDrive.RootCollection.FirstOrDefault(n => n.FileId == item.Root.FileId);
				if (root != null)
				{
					var original = root.FindChild(item.FileId);
					if (original != null) originalFileList.Add(original);
				}
			}

			if (originalFileList.Count == 0) return;
			var worker = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

			var copyItmes = worker.GetBackgroundModel(originalFileList.ToList());
			var copyItemParent = worker.GetBackgroundModel(target);
			// The first background step takes a change-check snapshot of the items, reloads the
			// target folder's file list from the server, then checks that snapshot before any copy
			// starts.
			ICommand fileReadPath = new DelegateCommand(() =>
			{
				//変更点チェック
				var blackChaeck = new ModelChangeChecker(copyItmes);
				//フォルダの中身を取得
				new Command.ServerRequest(new Model.Command.ApiLoadFileList(Bussiness.Entity.Ex.EnumType.ExecModeType.List, copyItemParent.ToList(), false, false), true).Execute(null);
				//変更点がないかチェック
				blackChaeck.CheckChanged();
			});

			System.EventHandler<Client.Common.Async.BackgroundResultEventArgs> ended = (sender, e) =>
			{
				// If the refresh step fails, background mode is ended and the copy never starts,
				// and no fatal error is raised.
				if (e.Error != null)
				{
					worker.End();
					return;
				}

				// The copy runs as a second background step chained from the first step's
				// completion, so worker.End is deferred until the copy finishes.
				var cpExecuter = new Command.Common.Copy(copyItmes, copyItemParent, false);
				System.EventHandler<Client.Common.Async.BackgroundResultEventArgs> ended1 = (copySender, copyE) =>
				{
					try
					{
						worker.End();
					}
					finally
					{
						if (copyE.Error != null &&
							copyE.Error is Bussiness.Entity.Ex.Exception.BussinessExceptionBase == false &&
							copyE.Error is Model.InvalidModelException == false)
						{
							throw new Client.Common.FatalErrorException("コピー処理で失敗した。", copyE.Error.InnerException);
						}
					}
				};

				new Command.Async.ExecuteBackground(cpExecuter, ended1, true).Execute(null);
			};

			new Command.Async.ExecuteBackground(fileReadPath, ended).Execute(null);
		}
		private void ExecuteMove()
		{
			var originalFileList = new List<FileInfoBaseModel>();

			foreach (var item in originalData)
			{
				var root = AppModel.Instance.ObtatoDrive.RootCollection.FirstOrDefault(n => n.FileId == item.Root.FileId);

				if (root != null)
				{
					var original = root.FindChild(item.FileId);
					if (original != null) originalFileList.Add(original);
				}
			}

			if (originalFileList.Count == 0) return;
			var worker = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

			var copyItmes = worker.GetBackgroundModel(originalFileList);
			var copyItemsParent = worker.GetBackgroundModel(target);

			// Unlike copy, the move runs inside the same background step as the refresh and the
			// change check, so one completion handler ends background mode.
			ICommand fileReadPath = new DelegateCommand(() =>
			{
				//変更点チェック
				var blackChaeck = new ModelChangeChecker(copyItmes);
				//フォルダの中身を取得
				new Command.ServerRequest(new Model.Command.ApiLoadFileList(Bussiness.Entity.Ex.EnumType.ExecModeType.List, copyItemsParent.ToList(), false, false), true).Execute(null);
				//変更点がないかチェック
				blackChaeck.CheckChanged();
				//本体
				new Command.Common.Move(copyItmes, copyItemsParent).Execute(null);
			});

			System.EventHandler<Client.Common.Async.BackgroundResultEventArgs> ended = (sender, e) =>
			{
				try
				{
					worker.End();
				}
				finally
				{
					if (e.Error != null &&
						e.Error is Bussiness.Entity.Ex.Exception.BussinessExceptionBase == false &&
						e.Error is Model.InvalidModelException == false)
					{
						throw new Client.Common.FatalErrorException("移動処理で失敗した。", e.Error.InnerException);
					}
				}
			};

			new Command.Async.ExecuteBackground(fileReadPath, ended).Execute(null);


			// Selection is cleared as soon as ExecuteBackground.Execute returns, independent of
			// the completion handler.
			if (originalFileList != null) originalFileList.ClearSelectStatus();
		}

	}
}
