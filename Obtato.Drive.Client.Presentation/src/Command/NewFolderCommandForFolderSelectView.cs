/*
 * Creates a folder with a fixed name under a fixed parent. Execute starts a background mode and
 * reloads the parent's child list from the server. Its callback ends that mode and calls
 * CreateFolder only if the reload succeeded. CreateFolder rejects an over-long combined path or a
 * name already used by a child, showing a message, and otherwise starts a second background mode
 * and sends the add request. The new folder is not selected and no name edit is started
 * afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Command.Common;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 新規フォルダー新規作成
    /// 
    /// </summary>
    /// <remarks>ファイル整理機能により、新規フォルダーを作成したい場合に使用する command</remarks>
    public class NewFolderCommandForFolderSelectView : CommandBase
    {
        /// <summary>
        /// インスタンス化
        /// </summary>
        /// <param name="parent">新規追加フォルダの親フォルダ</param>
        /// <param name="folderName">新規追加フォルダ名</param>
        public NewFolderCommandForFolderSelectView(FileInfoBaseModel parent, string folderName)
        {
            // Parent and name are fixed at construction; Execute takes no input from its
            // parameter.
            this.ParentFolder = parent;
            this.FolderName = folderName;
        }

        /// <summary>
        /// 新規追加フォルダ名
        /// </summary>
        protected string FolderName { get; set; }

        /// <summary>
        /// 新規追加フォルダの親フォルダ
        /// </summary>
        protected FileInfoBaseModel ParentFolder { get; set; }

        /// <summary>
        /// 新規フォルダー作成
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            //ラグの少ない背景通信開始
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();

            var backgroundParent = manager.GetBackgroundModel(this.ParentFolder);

            // Refreshes the parent's child list from the server before CreateFolder checks it for
            // duplicates.
            new ExecuteBackground(new ServerRequest(new ApiLoadFileList(Bussiness.Entity.Ex.EnumType.ExecModeType.List, backgroundParent.ToList(), false, false), true)
                , (sender2, e2) =>
                {
                    //通信終了
                    manager.End();
                    // If the reload fails, no folder is created and no message is shown here.
                    if (e2.Error == null)
                    {
                        this.CreateFolder(ParentFolder, FolderName);
                    }
                }).Execute(null);
        }

        /// <summary>
        /// 新規フォルダー作成
        /// </summary>
        public void CreateFolder(FileInfoBaseModel parent, string folderName)
        {
            //パス長エラー
            if (!CommonCheckUtils.CheckCombinedFilePathLength(new List<string>() { folderName }, ParentFolder))
            {
                // パスの長さ超過エラー
                ObtatoMessages.Instance.ShowM331();
                // The length check runs before the duplicate check, so a name that is both too
                // long and already present reports only the length error.
                return;
            }
            //同名チェック
            if (this.ParentFolder.Children.Any(i => i.FileName == folderName))
            {
                // "〇〇" は作成済みです。
                ObtatoMessages.Instance.ShowM430(folderName);
                return;
            }

            // A new background mode is started because the one from Execute already ended in the
            // reload callback.
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            var real = parent;
            var backgroundParent = manager.GetBackgroundModel(real);

            // The callback only ends the background mode; it does not inspect the error or refresh
            // anything.
            new ExecuteBackground(new ServerRequest(new ApiAddFolder(backgroundParent, folderName, false), true)
                , (sender2, e2) =>
                {
                    //通信終了
                    manager.End();
                }).Execute(null);
        }
    }
}
