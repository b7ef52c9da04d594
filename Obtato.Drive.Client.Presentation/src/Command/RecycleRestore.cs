/*
 * Puts one recycled item back in the folder recorded as its origin. The destination is the item's
 * Delete model rather than a user choice. Execute enters background mode and maps the item and
 * that destination to background copies. In the background it runs Move followed by RefreshWork.
 * The after-action ends background mode, deselects the item and updates the RecycleModel when the
 * recycle root is shown.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.Command.Async;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// オブジェクト戻すコマンドクラス
    /// </summary>
    public class RecycleRestore : CommandBase
    {
        private SelectedDirectories _parameter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameter">選択中ファイル</param>
        public RecycleRestore(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // バックグラウンドモード開始
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

            // 削除対象を格納するので、リストの生成は不要

            manager.GetBackgroundModel();

            // 削除対象
            FileInfoBaseModel targetFile = _parameter.SelectedItems[0];

            // 削除済みから対象を削除
            FileInfoBaseModel from = manager.GetBackgroundModel(targetFile);
            // 戻し先の情報
            FileInfoBaseModel to = manager.GetBackgroundModel(targetFile.Delete);

            // オブジェクト戻す処理
            new ExecuteBackground(new DelegateCommand(() =>
            {
                // 削除済みから戻す
                new Common.Move(new List<FileInfoBaseModel>() { from }, to).Execute(null);
                // The refresh runs after the move in the same background work.
                new RefreshWork(manager, null, true, false).Execute(null);
            }), (sender, e) =>
            {
                manager.End();
                // Deselection uses the foreground item, after background mode has ended.
                if (targetFile != null)
                {
                    targetFile.IsSelected = false;
                }

                // The cast to RecycleModel happens only when the list shows the recycle root.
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
                && _parameter.SelectedItems.Count == 1
                && _parameter.SelectedItems[0].Delete != null
                && _parameter.SelectedItems[0].Delete.FullPathFromRoot != null)
            {
                // 対象オブジェクトや戻し先情報がnullでなかったら
                return true;
            }
            // Reached when the selection is not exactly one list-view item, or when the item has
            // no Delete model or no FullPathFromRoot on it; Execute needs Delete as the
            // destination.
            return false;
        }
    }
}
