/*
 * Uploads one local file into a named transfer folder under a customer root for a linked product.
 * Execute logs in automatically, refreshes the roots and picks a customer the user can access. It
 * then finds or creates the transfer folder, checks its attribute and uploads the file on a
 * background job while the calling thread waits. Each failed step shows a message and leaves
 * IsSuccess false, and exceptions inside Execute are shown as M900. PreparationFolder and
 * MakeFolder set RootModel and TargetModel, which the later steps read, so the steps must run in
 * this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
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
    /// 連携用ファイルのアップロード
    /// </summary>
    public class SendDataFile : CommandBase
    {
        /// <summary>
        /// フォルダ転送が成功したかどうかを返却する
        /// </summary>
        public bool IsSuccess { get; protected set; }
        #region コンストラクタ

        /// <summary>
        /// The argument type only selects the transfer folder name; types other than FileSend and
        /// DataSend throw NotImplementedException.
        /// </summary>
        public SendDataFile(
            int product,
            string path,
            ArgsType type)
        {
            this.TargetProduct = product;
            this.FilePath = path;

            switch (type)
            {
                case ArgsType.FileSend:
                    this.TargetFolderName = "バックアップ";
                    break;
                case ArgsType.DataSend:
                    this.TargetFolderName = "データ送信";
                    break;
                default:
                    throw new NotImplementedException();
            }
        }
        #endregion

        /// <summary>
        /// 連携先製品
        /// </summary>
        private int TargetProduct { get; set; }
        /// <summary>
        /// 送信ファイルパス
        /// </summary>
        protected string FilePath { get; set; }
        /// <summary>
        /// 転送先のフォルダ名
        /// </summary>
        protected string TargetFolderName { get; set; }

        /// <summary>
        /// Lets derived commands pass a transfer folder name directly instead of mapping an
        /// ArgsType.
        /// </summary>
        protected SendDataFile(int product, string path, string folderName)
        {
            this.TargetProduct = product;
            this.FilePath = path;
            this.TargetFolderName = folderName;
        }

        /// <summary>
        /// ターゲットとなるフォルダ（この下にファイルをアップロードする）
        /// </summary>
        protected FileInfoBaseModel TargetModel { get; set; }

        /// <summary>
        /// 転送先の事業所ルートフォルダ
        /// </summary>
        protected RootInfoBaseModel RootModel { get; set; }

        /// <summary>
        /// 共通系判定
        /// </summary>
        private bool IsCommon { get { return RootModel != null && RootModel.FileAttribute != 0; } }

        /// <summary>
        /// 実行
        /// </summary>
        public override void Execute(object parameter)
        {
            // Reset first, so every early return and caught failure leaves the command reporting
            // failure.
            IsSuccess = false;
            try
            {
                AutoLogin login = new AutoLogin();
                login.Execute(null);

                // A cancelled data send returns without showing any message.
                if (login.AutoLoginStatus.Equals(AutoLogin.Status.CancelDataSend))
                {
                    return;
                }

                if (!login.IsLoginSuccess)
                {
                    string error = login.ErrorMessage;
                    if (!string.IsNullOrEmpty(error))
                    {
                        // One specific login error text is replaced by a shorter message before
                        // display; any other non-empty text is shown as is, and an empty one falls
                        // back to M900.
                        if (string.Equals("ログイン情報の取得に失敗しました。\r\n一時的なシステムエラーの可能性があります。\r\n\r\nソラストレージのサービス稼働状況は、以下よりご確認ください。\r\n\r\n上記を確認しても解決しない場合は、お手数ですが一度アプリケーションを終了し、しばらく待ってから再度お試しください。", error, StringComparison.OrdinalIgnoreCase))
                        {
                            error = "予期しないエラーのため、ソラストレージにログインできませんでした。";
                        }
                        ObtatoMessages.Instance.ShowM902(error);
                    }
                    else
                    {
                        ObtatoMessages.Instance.ShowM900();
                    }
                    return;
                }

                // isLogin true skips the admin authority reload; with no manager and no target,
                // RefreshWork uses the application drive model and also reloads common roots, so
                // access flags are current before the customer is chosen.
                new RefreshWork(null, isLogin: true).Execute(null);

                var customerNo = SelectTargetCustomer();
                if (customerNo == null)
                {
                    ObtatoMessages.Instance.ShowM900();
                    return;
                }

                if (!PreparationFolder(customerNo))
                {
                    ObtatoMessages.Instance.ShowM900();
                    return;
                }

                // 転送先フォルダの属性チェック
                if (this.TargetModel.FileAttribute != FileAttributeType.Root)
                {
                    // A folder matched by name whose attribute is not Root is reported with its
                    // name and nothing is uploaded.
                    ObtatoMessages.Instance.ShowM901(this.TargetFolderName);
                    return;
                }

                // アップロード処理
                this.IsSuccess = UploadFileProc();
                if (this.IsSuccess == false)
                {
                    ObtatoMessages.Instance.ShowM900();
                }
            }
            catch
            {
                // Any exception, including the background upload error rethrown by UploadFileProc,
                // ends here as M900.
                ObtatoMessages.Instance.ShowM900();
            }
        }

        /// <summary>
        /// ファイルアップロード
        /// </summary>
        /// <returns>アップロード結果</returns>
        protected bool UploadFileProc()
        {
            // Blocks the caller until the background upload completes: the callback stores the
            // error and sets the event, then this thread rethrows that error or returns the
            // upload's own success flag.
            Exception exceptionThrown;
            BackgroundModelManager manager;
            using (var ev = new ManualResetEvent(false))
            {
                exceptionThrown = null;

                // アップロード処理を別スレッドで実行
                manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                // TargetModel is replaced by the manager's background copy, and the upload works
                // on that copy.
                this.TargetModel = manager.GetBackgroundModel(this.TargetModel);
                FileUpload upload = new FileUpload(
                    this.TargetModel,
                    new List<String>() { FilePath },
                    IsCommon,
                    true,
                    true);

                EventHandler<BackgroundResultEventArgs> callBack = (sender, e) =>
                {
                    // End runs in try and the signal in finally, so the waiting thread is released
                    // even if ending the background mode throws.
                    try
                    {
                        manager.End();
                    }
                    finally
                    {
                        exceptionThrown = e.Error;
                        ev.Set();
                    }
                };
                new ExecuteBackground(upload, callBack, true).Execute(null);

                // 最後まで待機する
                ev.WaitOne();

                // 処理が正常終了していない場合は、例外をスローする
                if (exceptionThrown != null)
                {
                    throw exceptionThrown;
                }
                return upload.IsSucceeded;
            }
        }

        /// <summary>
        /// アクセス権のある事業所No一覧
        /// </summary>
        /// <returns></returns>
        protected HashSet<string> GetCustomNoWithAccessAuthHash()
        {
            // Root FileName values serve as customer numbers, and only valid roots with access are
            // included, so SelectTargetCustomer returns only numbers that match such a root.
            return AppModel.Instance.ObtatoDrive.RootCollection.Where(x => x.IsValid && x.HasAccessAuth).Select(x => x.FileName).ToHashSet();
        }

        /// <summary>
        /// 送信対象の事業所を取得
        /// </summary>
        /// <returns></returns>
        private string SelectTargetCustomer()
        {
            // In each of the three passes below, a result counts only when it has a customer
            // number, succeeded and matches an accessible root. The sort is done in place on the
            // login's own list and makes the lowest customer number win within a pass.
            var dataExchangeRootFolder = GetCustomNoWithAccessAuthHash();

            // ログイン時に受け取った認証結果
            List<AuthResultModel> authList = AppModel.Instance.Login.AuthResultList;

            // 事業所No順に並び替える
            authList.Sort((authResult1, authResult2) => { return string.Compare(authResult1.CustomerNo, authResult2.CustomerNo); });

            // 製品種別9の事業所を優先
            foreach (var authResult in authList)
            {
                // Example: with C002 of the target product and C003 of product type 9, both
                // successful and accessible, this pass returns C003 even though C002 sorts first.
                if (authResult.CustomerNo != null && authResult.ProductType == 9 && authResult.IsSuccess && dataExchangeRootFolder.Contains(authResult.CustomerNo))
                {
                    return authResult.CustomerNo;
                }
            }

            // 同商品
            foreach (var authResult in authList)
            {
                // ProductType 0 is excluded, so a TargetProduct of 0 never matches here and falls
                // through to the last pass.
                if (authResult.CustomerNo != null && authResult.ProductType != 0 && authResult.ProductType == TargetProduct && authResult.IsSuccess && dataExchangeRootFolder.Contains(authResult.CustomerNo))
                {
                    return authResult.CustomerNo;
                }
            }

            // 製品に依らず最初に見つかったフォルダ
            foreach (var authResult in authList)
            {
                if (authResult.CustomerNo != null && authResult.IsSuccess && dataExchangeRootFolder.Contains(authResult.CustomerNo))
                {
                    return authResult.CustomerNo;
                }
            }

            // Null makes Execute show M900.
            return null;
        }

        /// <summary>
        /// フォルダ準備
        /// </summary>
        /// <param name="customerNo">指定事業所No</param>
        private bool PreparationFolder(string customerNo)
        {
            // 機能に該当したフォルダモデルを取得
            this.RootModel = AppModel.Instance.ObtatoDrive.FindRoot(customerNo);
            // An unknown customer number fails the preparation.
            if (this.RootModel == null)
            {
                return false;
            }

            // 機能に該当した転送フォルダモデルを取得
            this.TargetModel = RootModel.Children
                .FirstOrDefault(n => n.FileNameUpcase.Equals(this.TargetFolderName.ToUpperInvariant()));

            // 機能に該当した転送フォルダがある場合
            if (this.TargetModel != null)
            {
                // The name match above is case-insensitive, comparing each child's upper-case name
                // with the upper-invariant target name; a match is used without creating anything.
                return true;
            }

            // 機能に該当した転送フォルダがない場合、フォルダを作成する
            return MakeFolder();
        }

        /// <summary>
        /// フォルダ作成
        /// </summary>
        /// <returns></returns>
        protected bool MakeFolder()
        {
            bool result = true;
            try
            {
                // On success, the folder returned by the API becomes TargetModel.
                ApiAddFolder api = new ApiAddFolder(this.RootModel, TargetFolderName, false);
                ServerRequest request = new ServerRequest(api);
                request.Execute();
                this.TargetModel = api.NewFolder;
            }
            catch (DuplicateNameException)
            {
                // A duplicate name means the folder exists on the server but was not among the
                // loaded children, so the hierarchy is reloaded and the name is looked up again.
                // The result stays true if the reload succeeds, and TargetModel is whatever that
                // lookup finds.
                try
                {
                    // フォルダ情報取得
                    this.GetFileList();

                    // 機能に該当した転送フォルダモデルを取得
                    this.TargetModel = RootModel.Children
                        .FirstOrDefault(n => n.FileNameUpcase.Equals(this.TargetFolderName.ToUpperInvariant()));

                }
                catch
                {
                    result = false;
                }
            }
            catch
            {
                // Any other failure returns false, which Execute reports as M900.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 配下フォルダ情報取得
        /// </summary>
        private void GetFileList()
        {
            // フォルダ情報取得
            ServerRequest request =
                new ServerRequest(new ApiLoadFileList(ExecModeType.Hierarchy, RootModel.ToList(), false, false));
            // Loads the hierarchy under RootModel only, so RootModel must be set before this call.
            request.Execute();
        }
    }
}
