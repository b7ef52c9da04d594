/*
 * Holds the top-level roots of the drive tree, which are customer roots, common roots and a
 * recycle root, in one observable collection and keeps them in step with data from the server. The
 * merge methods look roots up by customer number or file id and then update or create them; for
 * common roots they also drop the ones no longer returned. Busy state comes from the roots: every
 * added root is watched, and an IsBusy change on any of them is raised again here as IsBusy and
 * IsEnabled. When a BackgroundModelManager is passed, common-root changes are applied to its
 * ObtatoDrive collection as well.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using System.Collections.Generic;
using System;

namespace Obtato.Drive.Client.Model.Presentation
{
    public class ObtatoDriveModel : PropertyChangedBase
    {
        /// <summary>
        /// Assigned once in the constructor, so the CollectionChanged subscription stays attached
        /// to this same collection.
        /// </summary>
        public ObservableCollection<RootInfoBaseModel> RootCollection { get; private set; }

        public bool HasAccessAuthDirectories
        {
            // Only customer and common roots count; the result is true when at least one of them
            // is valid and has access auth, and false for an empty collection.
            get { return RootCollection.Where(root => (root is CustomerRootModel || root is CommonRootModel)).Any(root => root.IsValid && root.HasAccessAuth); }
        }

        public bool IsBusy
        {
            get { return RootCollection.Any(x => x.IsBusy); }
        }

        public bool IsEnabled { get { return !this.IsBusy; } }

        public ObtatoDriveModel()
        {
            RootCollection = new ObservableCollection<RootInfoBaseModel>();
            RootCollection.CollectionChanged += RootCollection_CollectionChanged;
        }

        /// <summary>
        /// Only NewItems are handled, so each root added afterwards gets its PropertyChanged
        /// watched.
        /// </summary>
        void RootCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (object o in e.NewItems)
                {
                    RootInfoBaseModel model = (RootInfoBaseModel)o;
                    model.PropertyChanged += Root_PropertyChanged;
                }
            }
        }

        private void Root_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // IsEnabled is derived from IsBusy, so both are raised together whenever a root's
            // IsBusy changes.
            if (e.PropertyName == "IsBusy")
            {
                this.NotifyPropertyChanged(() => this.IsBusy);
                this.NotifyPropertyChanged(() => this.IsEnabled);
            }
        }

        public CustomerRootModel FindRoot(string customerNo)
        {
            // Matches customer roots whose FileName equals customerNo; returns null when none
            // match, and SingleOrDefault throws InvalidOperationException when two do.
            return this.RootCollection.Where(r => r is CustomerRootModel && r.FileName == customerNo).SingleOrDefault() as CustomerRootModel;
        }

        public RootInfoBaseModel FindRoot(long fileId)
        {
            // Any root type may match; the root whose FileId is -1 is the one MergeRecycleModel
            // looks for.
            return this.RootCollection.Where(r => r.FileId == fileId).SingleOrDefault();
        }

        public RecycleModel MergeRecycleModel()
        {
            // Returns the root found under file id -1 when it is a RecycleModel; otherwise a new
            // RecycleModel is created and added.
            var model = this.FindRoot(-1L) as RecycleModel;
            if (model != null)
            {
                return model;
            }

            // 新規に生成する
            model = new RecycleModel();
            this.RootCollection.Add(model);
            return model;
        }

        public CustomerRootModel MergeCustomerRootModel(AuthResultModel authResult)
        {
            // An existing customer root is refreshed in place; a new one receives whatever
            // FindRoot(-1L) returns, which is null when no root with FileId -1 is present yet.
            var model = this.FindRoot(authResult.CustomerNo);
            if (model != null)
            {
                model.UpdateCustomerInfo(authResult);
                return model;
            }

            // 新規に生成する
            model = new CustomerRootModel(authResult, (RecycleModel)this.FindRoot(-1L));
            this.RootCollection.Add(model);
            return model;
        }

        public void MergeCommonRootModel(List<FileInfoBase> newCommonRootList, BackgroundModelManager manager = null)
        {
            // This list holds the common roots not yet matched; each match is removed from it, and
            // what is left at the end is dropped. Example: old roots 10 and 20 with new roots 20
            // and 30 create 30, keep 20 and remove 10.
            var oldCommonRootList = RootCollection.Where(r => r is CommonRootModel).ToList();
            foreach (var rootEntity in newCommonRootList)
            {
                RootInfoBaseModel model = oldCommonRootList.Where(r => r.FileId == rootEntity.FileId).SingleOrDefault();
                if (model == null)
                {
                    model = new CommonRootModel(rootEntity);
                    if (manager != null)
                    {
                        // The background collection gets its own model, made from the new one
                        // through GetBackgroundModel.
                        manager.ObtatoDrive.RootCollection.Add(manager.GetBackgroundModel(model));
                    }
                    this.RootCollection.Add(model);
                }
                else
                {
                    if (manager != null)
                    {
                        var bgModel = (CommonRootModel)manager.GetBackgroundModel(model);
                        // Only the background model merges the new entity; when manager is null, a
                        // matched root is left as it is.
                        bgModel.MergeEntity(rootEntity);
                    }

                    // 今回も共有ルートのまま
                    oldCommonRootList.Remove(model);
                }
            }

            // 共有ルートを外れたあるいは共有アクセス権限がなくなったオブジェクトを画面から削除する
            foreach (var model in oldCommonRootList)
            {
                if (manager != null)
                {
                    if (manager.ObtatoDrive.FindRoot(model.FileId) != null)
                    {
                        // The background copy is found by file id in the manager's collection,
                        // since it is not the same object as the model here.
                        manager.ObtatoDrive.RootCollection.Remove(manager.ObtatoDrive.FindRoot(model.FileId));
                    }
                }
                this.RootCollection.Remove(model);
            }
        }

        public void MergeCustomerRootFileOperationPermissions(FileInfoBase newRoot, bool hadAdminAccessBeforeMerge = false)
        {
            var oldModel = this.RootCollection
                .Where(r => r is CustomerRootModel && r.FileId == newRoot.FileId)
                .SingleOrDefault();

            if (oldModel != null)
            {
                // Read before Clear, because the permissions are replaced next and the comparison
                // needs the value from before; hadAdminAccessBeforeMerge forces it to true.
                bool oldHasAccessAuth = hadAdminAccessBeforeMerge || oldModel.HasAccessAuth;
                oldModel.FileOperationPermissions.Clear();

                bool accessNotification = false;

                foreach (var permission in newRoot.FileOperationPermissions)
                {
                    oldModel.FileOperationPermissions.Add(new FileOperationPermissionsModel(permission));
                }

                if (oldHasAccessAuth != oldModel.HasAccessAuth)
                {
                    accessNotification = true;
                }

                if (oldModel.HasAccessAuth == false && oldModel.Children.Any())
                {
                    // The loop runs over a ToList copy rather than Children itself, so any changes
                    // DeleteEntity makes to Children do not break the enumeration.
                    var childrenList = oldModel.Children.Select(child => child).ToList();
                    foreach (var child in childrenList)
                    {
                        oldModel.DeleteEntity(child.Entity);
                    }

                    accessNotification = true;
                }

                // Notifies once when access auth changed or children were removed, and not at all
                // otherwise.
                if (accessNotification)
                {
                    oldModel.NotifyOnAccessAuthUpdate();
                }
            }
        }

        /// <summary>
        /// アクセス権限がない顧客ルートの子ノードを削除する
        /// </summary>
        public void ClearChildrenOfInaccessibleCustomerRoots()
        {
            var customerRoots = RootCollection.OfType<CustomerRootModel>();
            
            foreach (var root in customerRoots)
            {
                // Only valid roots that lack access auth and still have children are cleared and
                // notified; the rest are left untouched.
                if (root.IsValid && !root.HasAccessAuth && root.Children.Any())
                {
                    var childrenList = root.Children.Select(child => child).ToList();
                    foreach (var child in childrenList)
                    {
                        root.DeleteEntity(child.Entity);
                    }
                    root.NotifyOnAccessAuthUpdate();
                }
            }
        }

        /// <summary>
        /// バックグラウンドモード中（自動更新処理である間）はコレクション変更を抑制する
        /// </summary>
        public BackgroundModelManager BeginBackgroundMode()
        {
            if (this.IsBusy)
            {
                // Refused while any root is busy; otherwise a new manager is returned and nothing
                // in this model changes.
                throw new InvalidOperationException();
            }
            return new BackgroundModelManager();
        }
    }
}
