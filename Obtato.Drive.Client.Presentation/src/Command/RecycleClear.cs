/*
 * Empties the recycle root, found by the fixed ID -1, after the user confirms. Execute asks for
 * confirmation, naming the single item or giving the count. It then enters background mode, maps
 * every child to its background copy, and in the background deletes each with ExecModeType.Force
 * before running a RefreshWork. The after-action ends background mode. CanExecute enables the
 * command only when the recycle root exists and has children.
 */
using System;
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
    /// 削除済みフォルダ削除コマンドクラス
    /// </summary>
    public class RecycleClear : CommandBase
    {
        /// <summary>
        /// 削除済みフォルダのID
        /// </summary>
        private const long RecycleRootId = -1L;

        private SelectedDirectories _parameter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parameter">選択上限リスト</param>
        public RecycleClear(SelectedDirectories parameter)
        {
            _parameter = parameter;
        }

        /// <inheritdoc />
        public override void Execute(object parameter)
        {
            // 削除済み
            RootInfoBaseModel childRecycle = AppModel.Instance.ObtatoDrive.FindRoot(RecycleRootId);

            MessageBoxResult result;

            // With one child the message names it; otherwise it shows the count, e.g. five
            // children give ShowM731(5).
            if (childRecycle.Children.Count == 1)
            {
                // 削除確認メッセージを表示
                result = ObtatoMessages.Instance.ShowM730(childRecycle.Children[0].FileName);
            }
            else
            {
                // 削除確認メッセージを表示
                result = ObtatoMessages.Instance.ShowM731(childRecycle.Children.Count);
            }

            // Anything but Yes returns before background mode starts, so nothing needs ending.
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // バックグラウンドモード開始
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

            // The children are copied with ToList before the background list is built, so deletion
            // works from a fixed list.
            var targets = childRecycle.Children.ToList();
            manager.GetBackgroundModel();

            // 削除対象を格納するので、リストの生成は不要

            // 削除対象のリスト
            List<FileInfoBaseModel> del = manager.GetBackgroundModel(targets);

            // 削除する処理
            new ExecuteBackground(new DelegateCommand(() =>
            {
                // 即座削除
                foreach (var target in del)
                {
                    // Items are deleted one request at a time in list order, and the refresh runs
                    // once after the last.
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
            // 削除済みフォルダが存在しない場合
            if (AppModel.Instance.ObtatoDrive.FindRoot(RecycleRootId) == null)
            {
                // Execute relies on these two guards, since it reads the root's Children without
                // checking for null or zero.
                return false;
            }

            // 削除済みフォルダにファイル/フォルダが存在しない場合
            if (AppModel.Instance.ObtatoDrive.FindRoot(RecycleRootId).Children.Count <= 0)
            {
                return false;
            }
            return true;
        }
    }
}
