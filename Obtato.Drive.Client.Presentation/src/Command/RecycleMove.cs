/*
 * Moves one item out of the recycle list into a folder the user picks. The destination dialog runs
 * first, on the foreground models, and background mode begins only after a folder is chosen. The
 * item and the folder are then mapped to background copies and moved with Move, followed by a
 * RefreshWork in the background. The after-action ends background mode and clears the item's
 * selection. When the list shows the recycle root, it also updates that RecycleModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.Command.Async;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 削除済み一覧から移動させるコマンドクラス
    /// </summary>
    public class RecycleMove : CommandBase
    {
        private SelectedDirectories _parameter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameter">選択フォルダ</param>
        public RecycleMove(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // フォアグランドに存在するオブジェクト
            FileInfoBaseModel foreground = _parameter.SelectedItems[0];

            // Snapshot taken before the dialog, so CheckChanged below compares the item's state
            // after the user has chosen.
            var srbmTarget = new ModelChangeChecker(foreground.ToList());

            // 移動先の設定
            // 先に選択する
            FileInfoBaseModel targetFolder = ShowFolderSelectDialog();
            // A null result means no folder was chosen; returning here means background mode was
            // never started.
            if (targetFolder == null)
            {
                return; // 取りやめた
            }

            // 移動先の情報取得後の対象ファイルの状態
            srbmTarget.CheckChanged();

            // バックグラウンドモード開始
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

            // 削除対象を格納するので、リストの生成は不要

            manager.GetBackgroundModel();

            // 削除対象
            FileInfoBaseModel target = manager.GetBackgroundModel(foreground);
            // 移動先の情報
            FileInfoBaseModel to = manager.GetBackgroundModel(targetFolder);

            // オブジェクト移動処理
            new ExecuteBackground(new DelegateCommand(() =>
            {
                // 削除済みから戻す
                new Common.Move(new List<FileInfoBaseModel>() { target }, to).Execute(null);
                // The refresh runs inside the same background work, after the move.
                new RefreshWork(manager, null, true, false).Execute(null);

            }), (sender, e) =>
            {
                manager.End();
                // Deselection uses the foreground model, not the background copy that was moved.
                if (foreground != null)
                {
                    foreground.IsSelected = false;
                }

                // SelectedDirectory is cast to RecycleModel only when IsRecycleRootFolder is set.
                if (_parameter.IsRecycleRootFolder)
                {
                    ((RecycleModel)_parameter.ListViewModel.SelectedDirectory).Update();
                }

            }).Execute(null);
        }

        /// <inheritdoc />
        public override bool CanExecute(object parameter)
        {
            // リストビューに所属するデータのみコンテキストメニュー操作を許可
            if (_parameter.IsListViewItem == true
                && _parameter.SelectedItems.Count == 1)
            {
                // 対象オブジェクトがあったら
                return true;
            }
            // Exactly one list-view item is required, since Execute moves only SelectedItems[0].
            return false;
        }

        /// <summary>
        /// フォルダ選択ダイアログを表示し、選択されたフォルダを返します。
        /// </summary>
        /// <returns>選択されたフォルダ。</returns>
        private FileInfoBaseModel ShowFolderSelectDialog()
        {
            // ActionPattern.Move configures the selection view model; ShowDialog is modal, and the
            // view model's SelectedDirectory is read after it closes, with null treated by Execute
            // as cancellation.
            var viewModel = new ViewModel.FolderSelectViewModel(_parameter, ViewModel.ActionPattern.Move);

            var view = new Presentation.View.FolderSelectView();
            view.DataContext = viewModel;
            view.ShowDialog();
            return viewModel.SelectedDirectory;
        }
    }
}
