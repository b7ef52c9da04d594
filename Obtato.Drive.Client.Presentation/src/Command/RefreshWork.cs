/*
 * Refreshes customer roots from the server through a fixed order of blocking requests. It may
 * first reload the user's admin authority, then loads file operation permissions for the valid
 * customer roots (all of them, or those of a given target). It reloads the files of roots with
 * access, then loads folder hierarchy for either all accessible roots or only those that gained
 * access in this run. Without a target, it also reloads the common root state and displays new
 * common roots.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using System.Collections.Generic;
using System.Linq;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;


namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// フォルダの更新情報取得用
    /// </summary>
    public class RefreshWork : CommandBase
    {

        RootInfoBaseModel _target;
        ObtatoDriveModel _obtatoDrive;
        BackgroundModelManager _manager;
        bool _initial;
        // 初回ログイン判定フラグ
        private bool isLogin;

        public RefreshWork(BackgroundModelManager manager, RootInfoBaseModel target = null, bool initial = true, bool isLogin = false)
        {
            _manager = manager;
            // With no manager, the application's drive model is used, as SendDataFile does after
            // login.
            _obtatoDrive = (manager == null) ? AppModel.Instance.ObtatoDrive : manager.ObtatoDrive;
            _target = target;
            _initial = initial;
            this.isLogin = isLogin;
        }

        /// <summary>
        /// 更新時の処理
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // This is the admin flag before the authority reload; true before and false after
            // gives release true, which is passed to the permission load.
            var ydAdmin = AppModel.Instance.Login.IsAdmin;

            // 初回ログイン時でない場合の処理
            if (!isLogin)
            {
                new ServerRequest(new ApiUpdateYDAdminAuthority(AppModel.Instance.Login.ObtatoID, AppModel.Instance.Login.UserKey, true), true).Execute(null);
            }

            // 管理者権限が外れた場合
            var release = ydAdmin && !AppModel.Instance.Login.IsAdmin;
            List<FileInfoBaseModel> roots;
            if (_target == null)
            {
                // Only valid CustomerRootModel items are refreshed; the Select call only widens
                // the element type to FileInfoBaseModel.
                roots = _obtatoDrive.RootCollection.Where(r => r.IsValid == true && (r is CustomerRootModel)).Select<RootInfoBaseModel, FileInfoBaseModel>(r => r).ToList();
            }
            else
            {
                // With a target, candidates come from the target's ToList result instead of the
                // whole root collection.
                roots = _target.ToList().Where(r => r.IsValid == true && (r is CustomerRootModel)).Select<FileInfoBaseModel, FileInfoBaseModel>(r => r).ToList();
            }

            if (roots != null && roots.Count > 0)
            {
                // 更新前にアクセス権がなかったフォルダ
                var beforeNoAccessRoot = roots.Where(r => r.HasAccessAuth == false).ToList();

                // アクセス権情報の取得
                new ServerRequest(new ApiLoadFileOperationPermissions(roots, false, release), true).Execute(null);

                // アクセス権ありのフォルダの情報を取得
                var hasAccessAuth = roots.Where(t => t.HasAccessAuth == true).ToList();
                // Both listings below read HasAccessAuth after the permission request, so a root
                // without access at that point gets no file or hierarchy load.
                if (hasAccessAuth.Count > 0)
                {
                    new ServerRequest(new ApiLoadFileList(ExecModeType.RefreshAllFile, hasAccessAuth, false, false), true).Execute(null);
                }


                // 初回時のみ以下の処理を行う
                if (_initial)
                {
                    // アクセス権ありのフォルダから、各種登録処理など
                    var hasAccess = roots.Where(t => t.HasAccessAuth == true).ToList();
                    if (hasAccess.Count > 0)
                    {
                        new ServerRequest(new ApiLoadFileList(ExecModeType.Hierarchy, hasAccess, false, false), true).Execute(null);
                    }
                }
                // 初回時でない場合、新たにアクセス権を得たフォルダのみ処理を行う
                else
                {
                    // Example: roots A and B, where only B lacked access before and both have it
                    // now; only B gets a hierarchy load here, while an initial run would load
                    // both.
                    var hasAccess = roots.Where(t => t.HasAccessAuth == true && beforeNoAccessRoot.Contains(t)).ToList();
                    if (hasAccess.Count > 0)
                    {
                        new ServerRequest(new ApiLoadFileList(ExecModeType.Hierarchy, hasAccess, false, true), true).Execute(null);
                    }
                }
            }

            // Common roots are handled only in a full refresh; a targeted refresh leaves them
            // untouched.
            if (_target == null)
            {
                // 共通フォルダの状態取得
                new ServerRequest(new ApiLoadCommonRoot(_manager, false), true).Execute(null);
                new NewCommonRootDisplay().Execute(null);
            }
        }
    }
}
