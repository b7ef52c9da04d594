/*
 * Flags common root folders as New when their FileId is absent from a locally saved list of root
 * ids, then replaces that list with the current roots. LoadFile and SaveFile keep the list between
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Entity;
using Obtato.Drive.Client.Presentation.Entity.File;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// 共通ルートフォルダー直下のフォルダーにある「New」表示をリセットするだけのコマンドクラス
    /// </summary>
    public class NewCommonRootDisplay : CommandBase
    {
        public NewCommonRootDisplay()
        {
        }

        /// <summary>
        /// 共通ルートフォルダー直下のフォルダーにある「New」表示をリセットするだけのコマンドクラス実装
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            //ファイルから取得
            YDRootFolder yDRootFolder = YDRootFolder.LoadFile();

            // With no saved file, the list starts empty, so every common root is flagged New.
            if (yDRootFolder == null)
            {
                //ファイルの無い初回ログイン時は新規生成
                yDRootFolder = new YDRootFolder();
                yDRootFolder.FileID = new List<long>();
            }
            // This query is deferred and runs in the loop below. It collects valid customer roots
            // and all common roots.
            var oldRootCollection = AppModel.Instance.ObtatoDrive.RootCollection.Where(
                a => (a is CustomerRootModel && ((CustomerRootModel)a).IsValid) || a is CommonRootModel);

            var allCommonRoot = AppModel.Instance.ObtatoDrive.RootCollection.OfType<CommonRootModel>();
            // Deferred as well, so it must be enumerated before FileID.Clear; enumerating it after
            // the clear would flag every common root as New.
            var newCommonRoot = allCommonRoot.Where(a => !yDRootFolder.FileID.Contains(a.FileId));
            
            //全部falseにする
            foreach (var item in allCommonRoot)
            {
                // Clears earlier flags so that roots already recorded lose their New mark.
                item.IsNew = false;
            }
            //newのみtrueにする
            foreach (var item in newCommonRoot)
            {
                item.IsNew = true;
            }

            //旧ルートフォルダー収集
            yDRootFolder.FileID.Clear();
            foreach (var item in oldRootCollection)
            {
                yDRootFolder.FileID.Add(item.FileId);
            }
            // The saved list also holds customer root ids, although only common roots are compared
            // against it.
            yDRootFolder.SaveFile();
        }
    }
}
