/*
 * Releases one product from the user's product list through a server API on background work. On
 * success it shows a message, removes the product's contract from the UI drive model, the
 * background drive model and the login auth results, and then refreshes the list page. The page is
 * also refreshed when another admin edited the data at the same time. Any other error closes the
 * page. Background mode starts before the request and is ended first thing in the completion
 * handler.
 */
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Command;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.ViewModel.Managements;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// マイ製品一覧解除処理コマンド
    /// </summary>
    public class ReleaseMyProduct : CommandBase
    {
        #region Fields

        /// <summary>
        /// The full list and the product to release are sent together in the request and passed
        /// back to the page's Refresh.
        /// </summary>
        private System.Collections.Generic.List<MyProductInfoBaseModel> _myProductList;
        private MyProductInfoBaseModel _product;
        private MyProductListPageViewModel _viewModel;

        #endregion

        #region Constractor

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ReleaseMyProduct(System.Collections.Generic.List<MyProductInfoBaseModel> myProductList, MyProductInfoBaseModel product, MyProductListPageViewModel viewModel)
        {
            _myProductList = myProductList;
            _product = product;
            _viewModel = viewModel;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 実行可能か判定する
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            new Logger().Info("保有製品の解除を開始します。");
            // Built before the background work so that both the request and the page refresh use
            // the same object.
            var target = new ReleaseMyProductModel()
            {
                MyProductList = _myProductList,
                ReleaseProduct = _product
            };
            var manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
            manager.GetBackgroundModel();
            // Only the server request runs on background work. The cleanup of local models happens
            // in the completion handler.
            var backgroundTarget = new DelegateCommand(() =>
            {
                var model = new ApiReleaseMyProduct(target, isBackground: true);
                var target0 = new ServerRequest(model, isShowErrorMessageOnBusinessException: true, editOtherAdminMessageKind: EditOtherAdminMessageKind.MyProductList);
                target0.Execute(null);
            });
            System.EventHandler<BackgroundResultEventArgs> onBackgroundTargetEnded = (sender, e) =>

            {
                // Background mode ends before the cleanup below, but the same manager is still
                // passed to it to reach the background drive model.
                manager.End();

                if (e.Error == null)
                {
                    new Logger().Info("保有製品の解除が正常終了しました。");
                    ObtatoMessages.Instance.ShowM1702_02();

                    // Local models are changed only after a successful release, so a failed
                    // release leaves the contract's root and auth results in place.
                    DeleteSvcContractIdFromRootCollection(_product.SvcContractId, manager);
                    DeleteSvcContractIdFromAuthResultList(_product.SvcContractId);
                }
                // An EditOtherAdminException still refreshes the page with the current data. Any
                // other error closes it.
                if (e.Error == null || e.Error is Bussiness.Entity.Ex.Exception.EditOtherAdminException)
                {
                    // ビューの再作成を実行する
                    this._viewModel.Refresh(target);
                }
                else
                {
                    // API失敗時、画面を閉じる
                    this._viewModel.Close();
                }
            };
            (new ExecuteBackground(backgroundTarget, onBackgroundTargetEnded)).Execute(null);
        }

        /// <summary>
        /// 製品契約情報をユーザールートコレクションから削除する
        /// </summary>
        /// <param name="svcContractId">製品契約ID</param>
        /// <param name="manager">バックグラウンドモデル</param>
        private void DeleteSvcContractIdFromRootCollection(string svcContractId, BackgroundModelManager manager)
        {
            // Nothing is removed when no root matches the contract ID.
            CustomerRootModel customerRootModel = AppModel.Instance.ObtatoDrive.FindRoot(svcContractId);
            if (customerRootModel != null)
            {
                if (manager != null)
                {
                    // The background root is found by the UI root's FileId, not by the contract
                    // ID.
                    var backgroundRootModel = manager.ObtatoDrive.FindRoot(customerRootModel.FileId);
                    if (backgroundRootModel != null)
                    {
                        manager.ObtatoDrive.RootCollection.Remove(backgroundRootModel);
                    }
                }
                // The children are cleared before the root is removed from the collection.
                customerRootModel.Children.Clear();
                AppModel.Instance.ObtatoDrive.RootCollection.Remove(customerRootModel);
            }
        }

        /// <summary>
        /// 製品契約情報を認証結果から削除する
        /// </summary>
        /// <param name="svcContractId">製品契約ID</param>
        private void DeleteSvcContractIdFromAuthResultList(string svcContractId)
        {
            // Removes every auth result whose customer number equals the contract ID. No match
            // leaves the list unchanged.
            AppModel.Instance.Login.AuthResultList.RemoveAll(x => x.CustomerNo == svcContractId);
        }

        #endregion
    }
}
