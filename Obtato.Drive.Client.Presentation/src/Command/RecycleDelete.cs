/*
 * Permanently deletes the items selected in the list view after confirmation. The user is asked to
 * confirm, naming one item or counting several. Execute then enters background mode and maps the
 * selection to background copies. In the background it sends a Force delete for each item,
 * followed by one RefreshWork, and the after-action ends background mode. CanExecute requires a
 * list-view selection of at least one item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// オブジェクト削除コマンドクラス
    /// </summary>
    public class RecycleDelete : CommandBase
    {
        private SelectedDirectories _parameter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameter">選択上限リスト</param>
        public RecycleDelete(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            MessageBoxResult result;

            // One item is named in the message; several are counted, e.g. three give ShowM731(3).
            if (_parameter.SelectedItems.Count == 1)
            {
                // 削除確認メッセージを表示
                result = ObtatoMessages.Instance.ShowM730(_parameter.SelectedItems[0].FileName);
            }
            else
            {
                // 削除確認メッセージを表示
                result = ObtatoMessages.Instance.ShowM731(_parameter.SelectedItems.Count);
            }

            // Declining returns before BeginBackgroundMode, so no End is needed.
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // バックグラウンドモード開始
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

            // The selection is copied with ToList before background copies are made, so the items
            // to delete are fixed here.
            var targets = _parameter.SelectedItems.ToList();
            manager.GetBackgroundModel();

            // 削除対象を格納するので、リストの生成は不要

            // 削除対象のリスト
            List<FileInfoBaseModel> del = manager.GetBackgroundModel(targets);

            new ExecuteBackground(new DelegateCommand(() =>
            {
                // 即座削除
                foreach (var target in del)
                {
                    // Each selected item gets its own Force delete request; the view is refreshed
                    // once after all of them.
                    new ServerRequest(new ApiDeleteFile(ExecModeType.Force, target, false), true).Execute(null);
                }
                new RefreshWork(manager, null, true, false).Execute(null);

            }), (sender, e) =>
            {
                manager.End();

            }).Execute(null);
        }

        /// <inheritdoc />
        public override bool CanExecute(object parameter)
        {
            // リストビューに所属するデータのみコンテキストメニュー操作を許可
            if (_parameter.IsListViewItem == true
                && _parameter.SelectedItems.Count >= 1)
            {
                // No other state is checked: any list-view selection with at least one item
                // enables the command.
                return true;
            }
            return false;
        }
    }
}
