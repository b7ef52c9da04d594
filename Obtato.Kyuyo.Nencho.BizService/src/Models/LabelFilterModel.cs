/*
 * Wraps one category-label filter condition record as a change-notifying model whose property
 * setters write into the record and raise a notification only when the value actually changes.
 * Attached items, such as employee IDs, are first written or deleted through IKyuyoService and
 * then mirrored in the record's FilteringItems list, with a ConditionDetails notification after
 * each change. The parent LabelFilterModelCollection hands out new item IDs, supplies the service
 * for newly created conditions, and performs saving and removal of the whole model. The
 * parameterless constructor builds a placeholder with an empty item list and IsConditionNothing
 * set, but with no parent or service.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

using Nencho.Obtato.Kyuyo.ServiceContract;

using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// カテゴリラベルのフィルタリング条件のモデルとなるクラスです。
    /// </summary>
    public class LabelFilterModel
        : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Every property reads and writes this record directly; Save passes it by ref to the
        /// parent, which may replace it.
        /// </summary>
        protected LabelFilterContainerData.FilteringConditionData _condition;
        /// <summary>
        /// Reassigned through Save's out parameter, so after a save the model uses whichever
        /// service the parent returns.
        /// </summary>
        private IKyuyoService _service;
        private LabelFilterModelCollection _parent;
        /// <summary>
        /// Set only by the parameterless constructor; the other constructors leave it false.
        /// </summary>
        protected bool _isConditionNothing;

        /// <summary>
        /// アクセス先となるモデルクラスを取得します。
        /// </summary>
        public virtual LabelFilterModelCollection Parent
        {
            get { return _parent; }
        }

        /// <summary>
        /// フィルタリングのID情報を取得または設定します。
        /// </summary>
        public virtual long Id
        {
            get { return _condition.ID; }
            // The setter is internal, so code outside this assembly can read the Id but cannot
            // change it.
            internal set
            {
                if (_condition.ID != value)
                {

                    _condition.ID = value;
                    NotifyPropertyChanged(() => Id);
                }
            }
        }

        /// <summary>
        /// フィルタリングのシステムコード情報を取得または設定します。
        /// </summary>
        public virtual string SystemCode
        {
            get { return _condition.SystemCode; }
            set
            {
                if (_condition.SystemCode != value)
                {

                    _condition.SystemCode = value;
                    NotifyPropertyChanged(() => SystemCode);
                }
            }
        }

        /// <summary>
        /// フィルタリングの名前情報を取得または設定します。
        /// </summary>
        public virtual string Name
        {
            get { return _condition.Name; }
            set
            {
                if (_condition.Name != value)
                {

                    _condition.Name = value;
                    NotifyPropertyChanged(() => Name);
                }
            }
        }

        /// <summary>
        /// フィルタリング条件の種類情報を取得または設定します。
        /// </summary>
        public virtual LabelFilterContainerData.FilteringConditionData.ConditionKind Kind
        {
            get { return _condition.Kind; }
            set
            {
                if (_condition.Kind != value)
                {

                    _condition.Kind = value;
                    NotifyPropertyChanged(() => Kind);
                }
            }
        }

        /// <summary>
        /// フィルタリング条件に付属した情報のリストを取得します。
        /// </summary>
        public virtual ReadOnlyCollection<LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData> ConditionDetails
        {
            // A read-only wrapper over the record's own list, so later changes to FilteringItems
            // show through it, but callers cannot add or remove entries with it.
            get { return _condition.FilteringItems.AsReadOnly(); }
        }

        /// <summary>
        /// 従業員未追加フィルタ情報であるかどうかを表す、読み取り専用プロパティです。
        /// </summary>
        public virtual bool IsConditionNothing
        {
            get { return _isConditionNothing; }
        }

        /// <summary>
        /// Keeps the given record, parent and service as they are, without copying the record's
        /// item list.
        /// </summary>
        public LabelFilterModel(LabelFilterContainerData.FilteringConditionData condition, LabelFilterModelCollection parent, IKyuyoService service)
        {
            _condition = condition;
            _parent = parent;
            _service = service;
        }

        public LabelFilterModel()
        {
            _isConditionNothing = true;

            _condition = new LabelFilterContainerData.FilteringConditionData()
            {
                FilteringItems = new System.Collections.Generic.List<LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData>()
            };
        }

        /// <summary>
        /// 利用者側からの値を利用してフィルタリングの条件情報を作成し初期化をおこないます。
        /// </summary>
        /// <param name="kind">カテゴリラベルフィルタの種類</param>
        /// <param name="parent">リストを管理する上位クラスのポインタ</param>
        public LabelFilterModel(LabelFilterContainerData.FilteringConditionData.ConditionKind kind, LabelFilterModelCollection parent)
        {
            // A new condition gets the fixed system code shown and an empty item list, so adding
            // details works before any save.
            _condition = new LabelFilterContainerData.FilteringConditionData()
            {
                Kind = kind,
                SystemCode = "ULFUSEN",
                FilteringItems = new System.Collections.Generic.List<LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData>()
            };
            // Takes the service from the parent, so parent must be non-null here.
            _service = parent.GetService();
            _parent = parent;
        }

        /// <summary>
        /// 新たな従業員情報を追加します。
        /// </summary>
        public virtual void SetEmployeeIdToConditionDetails(long employeeId, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination dest)
        {
            // Uses zero for both position coordinates and for the color ID.
            SetEmployeeIdToConditionDetails(employeeId, dest, 0, 0, 0);
        }

        public virtual void SetEmployeeIdToConditionDetails(long employeeId, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination dest, double positionX, double positionY, long colorId
            )
        {
            long itemId = 0;
            LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData item;

            if (ConditionDetails == null)
            {
                _condition.FilteringItems = new System.Collections.Generic.List<LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData>();
            }
            else
            {
                // Reuses the ItemID of an entry that has the same kind, destination and employee
                // key. For example, if item 7 holds employee 100 at destination A, calling with
                // 100 and A gives itemId 7, while destination B gets a fresh ID.
                var array = ConditionDetails.Where(dt => dt.Kind == LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID &&
                    dt.Destination == dest && dt.ItemKey == employeeId).ToArray();
                if (array.Length != 0)
                {
                    itemId = array[0].ItemID;
                }
                else
                {
                    // No matching entry exists, so the parent hands out a new item ID.
                    itemId = Parent.GetNewestItemID();
                }
            }

            // The new item points back to this condition through ID, which links it to the
            // condition's Id.
            item = new LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData()
            {
                ItemID = itemId,
                ID = Id,
                Destination = dest,
                Kind = LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID,
                ItemKey = employeeId,
                PositionX = positionX,
                PositionY = positionY,
                ColorId = colorId
            };
           // The item is saved before the local list is touched, so the list only changes after
           // the service call has returned.
           _service.SetFilteringConditionAttachedItemData(item);

            // The item is read back from the service after saving, and that stored copy is the one
            // added to the list. When an existing ItemID was reused, the old entry is taken out of
            // FilteringItems first, so the stored copy replaces it.
            item = _service.GetFilteringConditionAttachedItemData(item.ItemID);
            _condition.FilteringItems.RemoveAll(c => c.ItemID == itemId);

            AddConditionDetail(item);
        }

        /// <summary>
        /// 作成済みの条件情報を保存します。
        /// </summary>        
        public virtual void Save()
        {
            Parent.Save(this, ref _condition, out _service);
        }

        /// <summary>
        /// 条件情報を削除します。
        /// </summary>
        public virtual void Remove()
        {
            // A NotCategorized condition is never deleted; only its attached items are cleared,
            // and the model stays in the parent's list.
            if (Kind == LabelFilterContainerData.FilteringConditionData.ConditionKind.NotCategorized)
            {
                ClearConditionDetails();
            }
            else
            {
                // The record is deleted in the service first, and only then is the model taken out
                // of the parent's collection.
                _service.RemoveFilteringConditionData(Id);
                Parent.RemoveLabelFilterModel(this);
            }
        }

        /// <summary>
        /// 条件の追加情報を追加します。
        /// </summary>
        /// <param name="item">条件の追加情報を表す追加情報モデル</param>
        public virtual void AddConditionDetail(Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData item)
        {
            _condition.FilteringItems.Add(item);
            NotifyPropertyChanged(() => ConditionDetails);
        }

        /// <summary>
        /// リスト上から所定の要素を削除します。
        /// </summary>
        /// <param name="itemId">削除対象のアイテムID</param>
        public virtual void RemoveConditionDetail(long itemId)
        {
            _service.RemoveFilteringConditionAttachedItemData(itemId);
            // The service delete runs before the local lookup; if no local entry has this ID,
            // First throws after the delete has already been sent.
            _condition.FilteringItems.Remove(ConditionDetails.Where(c => c.ItemID == itemId).First());
            NotifyPropertyChanged(() => ConditionDetails);
        }

        /// <summary>
        /// 条件の詳細情報をクリアします。
        /// </summary>
        public virtual void ClearConditionDetails()
        {
            //追加情報を削除
            foreach (var item in ConditionDetails)
            {
                // Each attached item is deleted in the service during the loop. The local list is
                // cleared only after the loop, because changing it while the loop reads it through
                // ConditionDetails would throw.
                _service.RemoveFilteringConditionAttachedItemData(item.ItemID);
            }
            _condition.FilteringItems.Clear();
            NotifyPropertyChanged(() => ConditionDetails);
        }

        /// <summary>
        /// カテゴリラベルの条件詳細情報の特定アイテムを削除します。
        /// </summary>
        /// <param name="kind">削除対象のアイテムの種類</param>
        /// <param name="itemKey">削除対象のアイテムの条件キー</param>
        public virtual void RemoveFromConditionDetails(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind kind, long itemKey)
        {
            // ToArray takes a copy of the matches before deleting. RemoveConditionDetail removes
            // entries from the same list, and doing that while the query is still reading it would
            // throw.
            var targets = ConditionDetails.Where(c => c.Kind == kind && c.ItemKey == itemKey).ToArray();

            foreach (var item in targets)
            {
                // Every match is removed, so duplicate entries with the same kind and key all go.
                // For example, two entries with key 100 are both deleted in the service and in the
                // list.
                RemoveConditionDetail(item.ItemID);
            }
        }
    }
}
