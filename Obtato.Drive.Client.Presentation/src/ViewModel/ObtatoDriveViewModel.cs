/*
 * Runs the drive screen: a folder tree and a file list, with every file operation bound as a
 * command. Initialize builds TreeViewModel and ListViewModel and wraps them in
 * SelectedDirectories, the one selection state that every command receives. It also builds the
 * context-menu entries. Each tree selection change swaps in a fresh list view model, a recycle-bin
 * one for RecycleModel and a plain one otherwise, and reloads it through FileList. The history
 * view likewise swaps ListViewModel for a HistoryListViewModel. Reassigning
 * TreeViewModel.SelectedDirectory leaves it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Obtato.Drive.Bussiness.Entity.Ex;
using EnumType = Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.Properties;
using Obtato.Drive.Client.Presentation.View;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
	/// <summary>
	/// ドライブ画面のViewModel
	/// </summary>
	public class ObtatoDriveViewModel : ViewModelBase
	{
		/// <summary>
		/// ツリービューViewModel
		/// </summary>
		public TreeViewModel TreeViewModel { get; set; }

		/// <summary>
		/// リストビューViewModel
		/// </summary>
		private ListViewModel _ListViewModel;
		/// <summary>
		/// Replaced wholesale rather than mutated: by SelectedDirectoryChanged and by
		/// DisplayHistory.
		/// </summary>
		public ListViewModel ListViewModel
		{
			get
			{
				return _ListViewModel;
			}
			set
			{
				if (_ListViewModel == value)
				{
					return;
				}
				_ListViewModel = value;
				// Raises a notification so the view rebinds whenever a different list view model
				// is put in place.
				NotifyPropertyChanged(() => ListViewModel);
			}
		}

		/// <summary>
		/// 選択ディレクトリ
		/// </summary>
		public SelectedDirectories SelectedDirectories { get; set; }

		#region ICommand

		/// <summary>
		/// 開く
		/// </summary>
		public ICommand OpenCommand { get; private set; }

		/// <summary>
		/// 名前の変更
		/// </summary>
		public ICommand EditNameCommand { get; private set; }
		
		/// <summary>
		/// 共有
		/// </summary>
		public ICommand ShareCommand { get; private set; }

		/// <summary>
		/// 削除
		/// </summary>
		public ICommand DeleteCommand { get; private set; }
		/// <summary>
		/// 移動
		/// </summary>
		public ICommand MoveCommand { get; private set; }

		/// <summary>
		/// コピー
		/// </summary>
		public ICommand CopyCommand { get; private set; }
		
		/// <summary>
		/// 新しいフォルダー
		/// </summary>
		public ICommand NewFolderCommand { get; private set; }
		
		/// <summary>
		/// コメント
		/// </summary>
		public ICommand EditCommentCommand { get; private set; }

		/// <summary>
		/// ロック
		/// </summary>
		public ICommand LockCommand { get; private set; }

		/// <summary>
		/// ロック解除
		/// </summary>
		public ICommand UnlockCommand { get; private set; }
		
		/// <summary>
		/// 親アップロード
		/// </summary>
		public ICommand ParentUploadCommand { get; private set; }
		
		/// <summary>
		/// ファイルを選択する
		/// </summary>
		public ICommand FileUploadCommand { get; private set; }

		/// <summary>
		/// 最近利用した事業所データを検索する
		/// </summary>
		public ICommand FileSearchCommand { get; private set; }

		/// <summary>
		/// ダウンロード
		/// </summary>
		public ICommand DownloadCommand { get; private set; }

		/// <summary>
		/// 出力用インポート
		/// </summary>
		public ICommand ImportCommand { get; private set; }
		
		/// <summary>
		/// 履歴
		/// </summary>
		public ICommand DisplayHistoryCommand { get; private set; }
		
		/// <summary>
		/// 共有元表示
		/// </summary>
		public ICommand PoolViewCommand { get; private set; }
		
		/// <summary>
		/// 親ヘルプ
		/// </summary>
		public ICommand ParentHelpCommand { get; private set; }
		
		/// <summary>
		/// ヘルプコマンド
		/// </summary>
		public ICommand HelpCommand { get; private set; }

		/// <summary>
		/// 表示設定
		/// </summary>
		public ICommand SettingCommand { get; private set; }

		/// <summary>
		/// 最新の情報に更新
		/// </summary>
		public ICommand RefreshingCommand { get; private set; }

		/// <summary>
		/// 履歴ダウンロード
		/// </summary>
		public ICommand HistoryDownload { get; private set; }

		/// <summary>
		/// 履歴削除
		/// </summary>
		public ICommand HistoryDelete { get; private set; }
		
		/// <summary>
		/// 履歴復元
		/// </summary>
		public ICommand HistoryRestored { get; private set; }
		
		/// <summary>
		/// 履歴一覧を元に戻す
		/// </summary>
		public ICommand Return { get; private set; }

		/// <summary>
		/// ゴミ箱元に戻す
		/// </summary>
		public ICommand RecycleRestoreCommand { get; private set; }
		
		/// <summary>
		/// ゴミ箱移動
		/// </summary>
		public ICommand RecycleMoveCommand { get; private set; }
		
		/// <summary>
		/// ゴミ箱削除
		/// </summary>
		public ICommand RecycleDeleteCommand { get; private set; }
		
		/// <summary>
		/// ゴミ箱を空にする
		/// </summary>
		public ICommand RecycleClearCommand { get; private set; }

		/// <summary>
		/// ListViewからの通知
		/// </summary>
		public ICommand ListViewCustomAction { get; private set; }

		/// <summary>
		/// 管理者機能
		/// </summary>
		public ICommand AdminCommand { get; private set; }
		#endregion

		/// <summary>
		/// Backing delegate for CallCloseEvent. The explicit add and remove only combine handlers
		/// into this field.
		/// </summary>
		private EventHandler _callCloseEvent;
		/// <summary>
		/// 画面閉じさせるイベント
		/// </summary>
		public event EventHandler CallCloseEvent
		{
			add
			{
				_callCloseEvent += value;
			}
			remove
			{
				_callCloseEvent -= value;
			}
		}

		/// <summary>
		/// ドライブ画面表示時の初期化
		/// </summary>
		protected override void Initialize()
		{
			// ツリービューViewModel
			TreeViewModel = new TreeViewModel();
			// The root collection is built before subscribing, so building it does not go through
			// SelectedDirectoryChanged.
			TreeViewModel.CreateCollectionViewFromRoot();
			TreeViewModel.SelectedDirectoryChanged += SelectedDirectoryChanged;
			
			// リストビューViewModel
			ListViewModel = new ListViewModel();
			
			// 選択ディレクトリ
			SelectedDirectories = new SelectedDirectories(TreeViewModel, ListViewModel);
			
			// Every command below is given the same SelectedDirectories, so they all act on one
			// shared selection.
			OpenCommand = new Open(SelectedDirectories);
			ShareCommand = new Share(SelectedDirectories);
			DeleteCommand = new Delete(SelectedDirectories);
			MoveCommand = new Move(SelectedDirectories);
			CopyCommand = new Copy(SelectedDirectories);
			LockCommand = new Lock(SelectedDirectories);
			UnlockCommand = new Unlock(SelectedDirectories);
			// Parent of the upload submenu: it runs nothing itself and is enabled exactly when a
			// fresh Upload could run.
			ParentUploadCommand = new DelegateCommand(null, () => { return new Upload(SelectedDirectories).CanExecute(null); });
			FileUploadCommand = new Upload(SelectedDirectories);

			// Opens the search dialog modally, and after it closes always stops the search through
			// StopButtonCommand. Upload happens only when DialogResult is true and the chosen item
			// has a non-empty FullPath. That single file then goes into the currently selected
			// tree item by the same path as a drag-and-drop upload.
			FileSearchCommand = new DelegateCommand(
				() =>
				{
					var x = new ProductsFileListView();
					var vm = new ProductsFileListViewModel();
					x.DataContext = vm;
					x.Owner = Application.Current.MainWindow;
					x.ShowDialog();
					vm.StopButtonCommand.Execute(null);
					if (vm.DialogResult.HasValue)
					{
						if (vm.DialogResult.Value)
						{
							if (string.IsNullOrEmpty(vm.SelectedItem.FullPath) == false)
							{
								DragDropHelper dragDropHelper = new DragDropHelper();
								dragDropHelper.files = new string[] { vm.SelectedItem.FullPath };
								dragDropHelper.target = SelectedDirectories.TreeViewItem;
								dragDropHelper.UploadCommand.Execute();
							}
						}
					}
				},
				() =>
				{
					return new Upload(SelectedDirectories).CanExecute(null);
				});
			DownloadCommand = new Download(SelectedDirectories);
			PoolViewCommand = new PoolView(SelectedDirectories);
			ParentHelpCommand = new DelegateCommand(null, () => { return new Help(SelectedDirectories).CanExecute(null); });
			HelpCommand = new Help(SelectedDirectories);
			// Settings has no condition of its own; it is enabled under the same condition as
			// Help.
			SettingCommand = new DelegateCommand(() =>
			{
				var x = new SettingView();
				var vm = new SettingViewModel();
				x.DataContext = vm;
				x.Owner = Application.Current.MainWindow;
				x.ShowDialog();
			},
			() =>
			{
				return new Help(SelectedDirectories).CanExecute(null);
			});
			RefreshingCommand = new Refresh(SelectedDirectories);
			ImportCommand = new Import(SelectedDirectories);
			NewFolderCommand = new NewFolder(SelectedDirectories);
			DisplayHistoryCommand = new DelegateCommand(DisplayHistory, () => { return new DisplayHistory(SelectedDirectories, null).CanExecute(null); });
			// For a list item, naming the cell "Name" lets the list view start in-place editing.
			// For a tree item, ChangeName is checked again only if syncing the selection to the
			// view returns true. After that, the first selected item is marked editable.
			EditNameCommand = new DelegateCommand(() =>
			{
				if (SelectedDirectories.IsListViewItem == true)
				{
					ListViewModel.EditCellName = "Name";
				}
				else if (SelectedDirectories.IsListViewItem == false)
				{
					if (SelectedDirectories.TreeViewModel.SyncSelectedDirectoryToView())
					{
						if (new ChangeName(SelectedDirectories, null).CanExecute(null) == false)
						{
							return;
						}
					}

					SelectedDirectories.SelectedItems[0].IsEditable = true;
					SelectedDirectories.SelectedItems[0].IsGetEditingCellValue = true;
				}
			},
			() => { return new ChangeName(SelectedDirectories, null).CanExecute(null); });
			// Works like renaming in the list but targets the "Comment" cell, and is enabled only
			// when Comment could run.
			EditCommentCommand = new DelegateCommand(() => { ListViewModel.EditCellName = "Comment"; }, () => { return new Comment(SelectedDirectories).CanExecute(null); });
			AdminCommand = new Admin(SelectedDirectories);
			HistoryDelete = new HistoryDelete(SelectedDirectories);
			HistoryDownload = new HistoryDownload(SelectedDirectories);
			HistoryRestored = new HistoryRestored(SelectedDirectories);
			Return = new DelegateCommand(ReturnFromHistory);
			RecycleRestoreCommand = new RecycleRestore(SelectedDirectories);
			RecycleMoveCommand = new RecycleMove(SelectedDirectories);
			RecycleDeleteCommand = new RecycleDelete(SelectedDirectories);
			RecycleClearCommand = new RecycleClear(SelectedDirectories);
			// Handles notifications from the list view, such as activating items. Each folder
			// triggers Open if it is allowed. Each file, recycle-bin or history item is made the
			// tree's selected directory, synced to the view and pushed into SelectedDirectories. A
			// null list does nothing.
			ListViewCustomAction = new DelegateCommand<IList<object>>(list =>
			{
				if (list == null)
				{
					return;
				}

				list.ToList().ForEach(m =>
				{
					var item = m as FileInfoBaseModel;
					if (item.FileAttribute == EnumType.FileAttributeType.Folder)
					{
						if (OpenCommand.CanExecute(null))
						{
							OpenCommand.Execute(null);
						}
					}
					else if (item.FileAttribute == EnumType.FileAttributeType.File)
					{
						TreeViewModel.SelectedDirectory = item;
						SelectedDirectories.TreeViewModel.SyncSelectedDirectoryToView();
						SelectedDirectories.UpdateViewModel(TreeViewModel, ListViewModel);
					}
					else if(item.FileAttribute == EnumType.FileAttributeType.Recycle)
					{
						TreeViewModel.SelectedDirectory = item;
						SelectedDirectories.TreeViewModel.SyncSelectedDirectoryToView();
						SelectedDirectories.UpdateViewModel(TreeViewModel, ListViewModel);
					}
					else if (item.FileAttribute == EnumType.FileAttributeType.History)
					{
						TreeViewModel.SelectedDirectory = item;
						SelectedDirectories.TreeViewModel.SyncSelectedDirectoryToView();
						SelectedDirectories.UpdateViewModel(TreeViewModel, ListViewModel);
					}
				});
			});

			// The first number is the item's ID and the flags say which selection states show it.
			// ID 13 is the upload parent, carrying submenu items 15 and 16.
			var vm = new MenuViewModel();
			vm.Add(new MenuItemModel(1, "開く", OpenCommand, MenuItemType.ListViewItemSelected));
			vm.Add(new MenuItemModel(2, "名前の変更", EditNameCommand, MenuItemType.TreeViewItemSelected | MenuItemType.ListViewItemSelected));
			vm.Add(new MenuItemModel(3, "削除", DeleteCommand,   MenuItemType.TreeViewItemSelected | MenuItemType.ListViewItemSelected));
			vm.Add(new MenuItemModel(4, "移動", MoveCommand,     MenuItemType.TreeViewItemSelected | MenuItemType.ListViewItemSelected));
			vm.Add(new MenuItemModel(5, "コピー", CopyCommand,     MenuItemType.TreeViewItemSelected | MenuItemType.ListViewItemSelected));
			vm.Add(new MenuItemModel(6, "新しいフォルダー", NewFolderCommand, MenuItemType.ListView | MenuItemType.TreeViewItemSelected));
			vm.Add(new MenuItemModel(7, "コメント", EditCommentCommand, MenuItemType.ListViewItemSelected));
			vm.Add(new MenuItemModel(8, "履歴", DisplayHistoryCommand, MenuItemType.ListViewItemSelected));
			vm.Add(new MenuItemModel(9, "ロック", LockCommand, MenuItemType.ListViewItemSelected));
			vm.Add(new MenuItemModel(10, "ロック解除", UnlockCommand, MenuItemType.ListViewItemSelected));
			vm.Add(new MenuItemModel(11, "共有", ShareCommand, MenuItemType.ListView | MenuItemType.TreeViewItemSelected));
			vm.Add(new MenuItemModel(12, "共有元表示", PoolViewCommand, MenuItemType.TreeViewItemSelected));

			var subMenuItemModels = new List<MenuItemModel>
			{
				new MenuItemModel(15, "ファイルを選択する", FileUploadCommand, MenuItemType.ListView | MenuItemType.TreeViewItemSelected)
				,new MenuItemModel(16, "最近利用した事業所データを検索する", FileSearchCommand, MenuItemType.ListView | MenuItemType.TreeViewItemSelected)
			};

			vm.Add(new MenuItemModel(13, "アップロード", ParentUploadCommand, MenuItemType.ListView | MenuItemType.TreeViewItemSelected, subMenuItemModels));
			vm.Add(new MenuItemModel(14, "ダウンロード", DownloadCommand, MenuItemType.TreeViewItemSelected));
			vm.SetResource(true);
		}

		/// <summary>
		/// 履歴表示
		/// </summary>
		private void DisplayHistory()
		{
			// The callback decides the list. On success a HistoryListViewModel shows the first
			// selected item's history. On failure the current tree selection is reassigned to
			// itself.
			var displayHistory = new DisplayHistory(SelectedDirectories, isSuccess =>
			{
				if (isSuccess == true)
				{
					ListViewModel = new HistoryListViewModel();
					ListViewModel.SelectedDirectory = SelectedDirectories.SelectedItems[0];
					SelectedDirectories.UpdateViewModel(TreeViewModel, ListViewModel);
				}
				else
				{
					TreeViewModel.SelectedDirectory = TreeViewModel.SelectedDirectory;
				}
			});
			displayHistory.Execute(null);
		}

		/// <summary>
		/// 履歴表示からの復元処理
		/// </summary>
		private void ReturnFromHistory()
		{
			// Clears the selection of history entries unless the directory is released. Each child
			// is cast to HistoryInfoModel, so a child of another type throws here.
			if (ListViewModel.SelectedDirectory.IsReleased == false)
			{
				foreach (HistoryInfoModel item in ListViewModel.SelectedDirectory.Children)
				{
					item.IsSelected = false;
				}
			}

			// Reassigns the tree's own current selection, the same way DisplayHistory does when it
			// fails.
			TreeViewModel.SelectedDirectory = TreeViewModel.SelectedDirectory;
		}

		/// <summary>
		/// 選択ディレクトリが変更
		/// </summary>
		/// <param name="sender"><see cref="object"/>。</param>
		/// <param name="e"><see cref="EventArgs"/>。</param>
		private void SelectedDirectoryChanged(object sender, EventArgs e)
		{
			// Clears any pending cell edit on the outgoing list so it does not carry over.
			if (ListViewModel != null)
			{
				ListViewModel.EditCellName = null;
			}

			// A RecycleModel gets the recycle-bin list. Anything else gets the ordinary list, and
			// both are pushed into SelectedDirectories before loading.
			if (TreeViewModel.SelectedDirectory is RecycleModel)
			{
				ListViewModel = new RecycleListViewModel();
				ListViewModel.SelectedDirectory = TreeViewModel.SelectedDirectory;
				SelectedDirectories.UpdateViewModel(TreeViewModel, ListViewModel);
			}
			else
			{
				ListViewModel = new ListViewModel();
				ListViewModel.SelectedDirectory = TreeViewModel.SelectedDirectory;
				SelectedDirectories.UpdateViewModel(TreeViewModel, ListViewModel);
			}

			try
			{
				// Fills the new list for the selected directory.
				new FileList(SelectedDirectories).Execute(null);
			}
			catch (InvalidOperationException)
			{
				// 選択中のツリーの表示を変更しようとするとCollectionView内でCurrentItem変更してるタイミングで
				// メニューローディングやらGotFocusやらのタイミングで呼ばれるとInvalidOperationExceptionが発生する。
				System.Threading.Thread.Sleep(100);

				// After a 100 ms pause on the current thread, the whole handler is queued again at
				// idle priority. Each retry rebuilds the list view model from scratch.
				Application.Current.Dispatcher.Invoke(
					new Action(() =>
					{
						// もう一度
						SelectedDirectoryChanged(sender, e);
					}), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
			}
		}

		#region InfoBar

		#region ヘルプ

		/// <summary>
		/// ヘルプコマンド
		/// </summary>
		private DelegateCommand<Uri> _helpNavigateCommand;
		public DelegateCommand<Uri> HelpNavigateCommand
		{
			get
			{
				// Created on first access and reused afterwards.
				return _helpNavigateCommand ??
							(_helpNavigateCommand = new DelegateCommand<Uri>(HelpNavigate));
			}
		}

		/// <summary>
		/// ヘルプ遷移
		/// </summary>
		/// <param name="sender">押されたボタン</param>
		private void HelpNavigate(Uri sender)
		{
			try
			{
				// Opens the URI through the shell, using its absolute form.
				var psInfo = new ProcessStartInfo(sender.AbsoluteUri)
				{
					//アプリケーションの関連付けされた動詞を指定して、アプリケーションを実行できる
					UseShellExecute = true
				};
				Process.Start(psInfo);
			}
			catch (Exception ex)
			{
				// Any failure, including a null URI, is logged and not rethrown, so the screen
				// stays open.
				new Logger().Error(MaintenanceCode.Empty, $"Webブラウザ起動失敗：{sender}", ex);
			}
		}
		#endregion

		#endregion 

		#region 認証解除通知

		/// <summary>
		/// 認証解除
		/// </summary>
		public void NotifyAccessAuth()
		{
			// Forwards to SelectedDirectories, the shared selection state.
			SelectedDirectories.NotifyAccessAuth();
		}

		#endregion

	}
}
