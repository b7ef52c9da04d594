/*
 * Root model for one customer, built from a login result. Its CustomerInfo follows that result,
 * and IsValid follows the result's success flag. Only the constructor that takes a RecycleModel
 * watches Children, adding a Recycle child to the shared recycle model and removing it when it
 * leaves. The copy constructor has no recycle model and attaches no watcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;

using Obtato.Drive.Client.Common;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.Client.Model.Presentation {
    /// <summary>
    /// ビューモデルおよびモジュール間データ交換用要素クラス。
    /// Presenterベースクラス、及び、Presenter内部での利用を目的とする。
    /// </summary>
    [Serializable]
    public class CustomerRootModel : RootInfoBaseModel {

        /// <summary>
        /// Kept so the copy constructor can give the same login result to the new root.
        /// </summary>
        private AuthResultModel _authResult;

        private RecycleModel _recycleModel;

        /// <summary>顧客情報。</summary>
        public CustomerInfoModel CustomerInfo {get; private set;}

        /// <summary>
        /// Validな状態であるかを示す値を取得します。
        /// </summary>
        public override bool IsValid {
            // Valid exactly when the login result reports success.
            get { return this.CustomerInfo.IsSuccess; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="root"></param>
        /// <summary>
        /// ログイン結果(サポート先)からお客様ルートを作る。ごみ箱の子はごみ箱モデルに登録する。
        /// </summary>
        public CustomerRootModel(AuthResultModel authResult, RecycleModel recycleModel)
            : base(new RootFileInfo { FileId = authResult.FileId, FileName = authResult.CustomerNo, FileAttribute = FileAttributeType.Root }) {
            // The handler is attached after CustomerInfo is set, and only in this constructor.
            _recycleModel = recycleModel;
            this.CustomerInfo = new CustomerInfoModel();
            this.UpdateCustomerInfo(authResult);
            this.Children.CollectionChanged += Children_CollectionChanged;
        }

        public CustomerRootModel(CustomerRootModel root)
            : base(root.Entity.Copy(), root) {
            // The copy has no recycle model and no handler, so its Children changes never reach
            // the recycle model.
            _recycleModel = null;
            this.CustomerInfo = new CustomerInfoModel();
            this.UpdateCustomerInfo(root._authResult);
        }

        /// <summary>
        /// コレクションの変更通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // Replace runs both branches, removing the old items first and then adding the new
            // ones.
            if ((e.Action == NotifyCollectionChangedAction.Remove) || (e.Action == NotifyCollectionChangedAction.Replace)) {
                foreach (FileInfoBaseModel item in e.OldItems) {
                    if (item.FileAttribute == FileAttributeType.Recycle) {
                        _recycleModel.UnregistRecycle(item);
                    }
                }
            }
            if ((e.Action == NotifyCollectionChangedAction.Add) || (e.Action == NotifyCollectionChangedAction.Replace)) {
                foreach (FileInfoBaseModel item in e.NewItems) {
                    if (item.FileAttribute == FileAttributeType.Recycle) {
                        _recycleModel.RegistRecycle(item);
                    }
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Reset) {
                // Reset carries no list of old items, so the entry whose Root is this root is
                // found and removed, then any Recycle child now present is added. SingleOrDefault
                // throws if more than one entry matches.
                var item = Enumerable.Where(_recycleModel.RecycleList, r => r.Root == this).SingleOrDefault();
                if (item != null) {
                    _recycleModel.UnregistRecycle(item);
                }
                var recItem = Enumerable.Where(this.Children, r => r.FileAttribute == FileAttributeType.Recycle).SingleOrDefault();
                if (recItem != null) {
                    _recycleModel.RegistRecycle(recItem);
                }
            }
        }

        /// <summary>
        /// カスタマ情報の更新。
        /// </summary>
        /// <param name="authResultCustomer"></param>
        public void UpdateCustomerInfo(AuthResultModel authResultCustomer) {
            // CustomerInfo and _authResult are set together, so a later copy reuses this same
            // result.
            this.CustomerInfo.SetAuthResult(authResultCustomer);
            this._authResult = authResultCustomer;
        }
    }
}
