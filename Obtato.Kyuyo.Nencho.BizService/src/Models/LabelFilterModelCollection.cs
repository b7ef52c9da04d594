/*
 * Keeps the in-memory list of label filter models read from IKyuyoService, keeps the employee
 * selector's FusenFilter in step with that list, and publishes FusenModelModifiedEvent when the
 * list or a member changes. Load clears the list, refreshes the label colours, builds one model
 * per stored filtering condition and then reconciles the fusen filter. Load runs once in the
 * constructor and again on every EmployeeLoadedEvent. Each model added through these methods gets
 * ChildPropertyChangedEventHandler attached, so any child edit also reconciles and notifies. A
 * suspend flag keeps Load's intermediate steps silent, so a successful reload publishes a single
 * event at its end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.DataContract.Office;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Properties;
using Obtato.Kyuyo.Util;
using Obtato.Kyuyo.Nencho.Util.Messages;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Util.WindowsFormUtility;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    public class LabelFilterModelCollection
    {
        /// <summary>
        /// While true, NotifyFusenChanged publishes nothing; only Load sets it, and Load clears it
        /// again on both of its exit paths.
        /// </summary>
        private bool _isSuspendingNotifyFusenChanged = false;

        /// <summary>
        /// Only these methods add to or remove from this list, so each member has the child handler
        /// attached exactly while it is listed.
        /// </summary>
        private List<LabelFilterModel> _labelFilterModels = new List<LabelFilterModel>();

        /// <summary>
        /// ラベルフィルタモデルを取得します。
        /// </summary>
        public ReadOnlyCollection<LabelFilterModel> LabelFilterModels
        {
            get
            {
                // The wrapper reads through to the live list, so a caller that holds it sees later
                // loads and removals.
                return _labelFilterModels.AsReadOnly();
            }
        }

        #region システムラベルの定義

        /// <summary>
        /// Codes matched against LabelFilterModel.SystemCode by GetSystemLabel.
        /// </summary>
        public const string SL101 = "SL101";
        public const string SL102 = "SL102";

        [Obsolete]
        public const string SL103 = "SL103";
        [Obsolete]
        public const string SL104 = "SL104";

        public const string SL105 = "SL105";
        public const string SL107 = "SL107";
        public const string SL108 = "SL108";
        public const string SL110 = "SL110";
        public const string SL111 = "SL111";
        public const string SL112 = "SL112";
        public const string SL113 = "SL113";
        public const string SL114 = "SL114";
        public const string SL115 = "SL115";
        public const string SL116 = "SL116";
        public const string SL117 = "SL117";
        public const string SL118 = "SL118";
        public const string SL119 = "SL119";
        public const string SL120 = "SL120";
        public const string SL901 = "SL901";
        /// <summary>
        /// Rebuilt by SetLabelColors on each Load that finds conditions and keyed by colour ID; it
        /// stays null until such a load has run.
        /// </summary>
        public Dictionary<long, LabelColorContainerData.LabelColorData> LabelColorDataDictionary { get; set; }
        #endregion

        #region ユーザーラベルの定義

        public const string ULFUSEN = "ULFUSEN";

        #endregion

        CommonMasterModel _commonMasterModel;
        IKyuyoService _service;
        IEventAggregator _eventAggregator;
        IUnityContainer _container;

        /// <summary>
        /// The fields are assigned before Load because Load calls the service and resolves the
        /// employee selector from the container. The subscription is made after the first load, so
        /// that load is not triggered by the event.
        /// </summary>
        public LabelFilterModelCollection(CommonMasterModel commonMasterModel, IKyuyoService service, IEventAggregator eventAggregator, IUnityContainer container)
        {
            _commonMasterModel = commonMasterModel;
            _service = service;
            _eventAggregator = eventAggregator;
            _container = container;

            Load();

            _eventAggregator.GetEvent<EmployeeLoadedEvent>().Subscribe(HandleEventWithReloadEmployees);
        }

        /// <summary>
        /// The event payload is ignored; every EmployeeLoadedEvent causes a full reload.
        /// </summary>
        void HandleEventWithReloadEmployees(int dummy)
        {
            Load();
        }

        /// <summary>
        /// The handler is attached before the model is listed, so later property changes reconcile
        /// the filter. Adding does not reconcile the fusen filter itself; it only publishes, unless
        /// Load is suspending notifications.
        /// </summary>
        public void AddLabelFilterModel(LabelFilterModel model)
        {
            model.PropertyChanged += ChildPropertyChangedEventHandler;
            _labelFilterModels.Add(model);
            NotifyFusenChanged(new FusenModelModifiedEventArg());
        }

        /// <summary>
        /// Removing a model that is not in the list still detaches the handler and notifies.
        /// ReloadFusenFilter runs after removal so that filter items are re-evaluated against the
        /// reduced list.
        /// </summary>
        public void RemoveLabelFilterModel(LabelFilterModel model)
        {
            _labelFilterModels.Remove(model);
            model.PropertyChanged -= ChildPropertyChangedEventHandler;
            ReloadFusenFilter();
            NotifyFusenChanged(new FusenModelModifiedEventArg());
        }

        /// <summary>
        /// Handlers are detached before the list is cleared, so the old models can no longer
        /// trigger reconciliation. The fusen filter is not reconciled here.
        /// </summary>
        public void ClearItems()
        {
            foreach (LabelFilterModel labelFilterModel in _labelFilterModels)
            {
                labelFilterModel.PropertyChanged -= ChildPropertyChangedEventHandler;
            }

            _labelFilterModels.Clear();

            NotifyFusenChanged(new FusenModelModifiedEventArg());
        }

        /// <summary>
        /// Each new model is given this collection and the service.
        /// </summary>
        void AddNewLabelFilterModel(LabelFilterContainerData.FilteringConditionData condition)
        {
            AddLabelFilterModel(new LabelFilterModel(condition, this, _service));
        }

        public virtual void Load()
        {
            // Suspending first keeps ClearItems and each AddLabelFilterModel call from publishing
            // one event per step.
            _isSuspendingNotifyFusenChanged = true;

            ClearItems();

            LabelFilterContainerData filteringConditionsData = _service.GetLabelFilterContainerData();

            // With no conditions the list is left empty and the colours are not refreshed. The
            // fusen filter is not reconciled and no event is published.
            if (filteringConditionsData.FilteringConditions == null)
            {
                _isSuspendingNotifyFusenChanged = false;
                return;
            }

            // Colours are set before any model is built.
            SetLabelColors();//色名の設定

            foreach (LabelFilterContainerData.FilteringConditionData condition in filteringConditionsData.FilteringConditions)
            {
                AddNewLabelFilterModel(condition);
            }

            // The filter is reconciled once, after every model is in the list, rather than once
            // per added model.
            ReloadFusenFilter();

            _isSuspendingNotifyFusenChanged = false;
            NotifyFusenChanged(new FusenModelModifiedEventArg());
        }

        /// <summary>
        /// 色名の設定をします。
        /// </summary>
        private void SetLabelColors()
        {
            // FusenItem.FusenColors is static, so every reload replaces the colour table for all
            // users of FusenItem. Dictionary.Add throws if the service returns two colours with
            // the same ID.
            FusenItem.FusenColors = new Dictionary<long, FusenColor>();
            LabelColorDataDictionary = new Dictionary<long, LabelColorContainerData.LabelColorData>();
            foreach (var color in _service.GetLabelColorContainerData().LabelColors)
            {
                //色名の設定
                FusenItem.FusenColors.Add(color.ID, new FusenColor
                {
                    ColorId = color.ID,
                    Name = color.Name,
                    ColorR = color.ColorR,
                    ColorG = color.ColorG,
                    ColorB = color.ColorB,
                });

                LabelColorDataDictionary.Add(color.ID, color);
            }
        }

        /// <summary>
        /// システムラベルを従業員に貼ります。
        /// </summary>
        /// <param name="employeeModels"></param>
        public virtual void AddSystemLabelsToMe(params EmployeeModel[] employeeModels)
        {
            // The seven array overloads run in this fixed order, each receiving the same employees
            // and this collection.
            FusenBizLogic.SetLabelSL108(employeeModels, this);
            FusenBizLogic.SetLabelSL110(employeeModels, this);
            FusenBizLogic.SetLabelSL111(employeeModels, this);
            FusenBizLogic.SetLabelSL115(employeeModels, this);
            FusenBizLogic.SetLabelSL116(employeeModels, this);
            FusenBizLogic.SetLabelSL119(employeeModels, this);
            FusenBizLogic.SetLabelSL120(employeeModels, this);
        }

        public virtual LabelFilterModel[] GetSystemLabelArray()
        {
            // Results come in list order, without the Id sort that GetUserLabelArray applies.
            return _labelFilterModels.Where(l => l.Kind == (LabelFilterContainerData.FilteringConditionData.ConditionKind.SystemLabel)).ToArray();
        }

        public virtual LabelFilterModel GetSystemLabel(string systemCode)
        {
            // Matches on SystemCode whatever the Kind, returns the first hit in list order, and
            // returns null when nothing matches.
            return _labelFilterModels.Where(l => l.SystemCode == systemCode).FirstOrDefault();
        }

        public virtual LabelFilterModel[] GetUserLabelArray()
        {
            return _labelFilterModels.Where(l => l.Kind == (LabelFilterContainerData.FilteringConditionData.ConditionKind.UserLabel)).OrderBy(l=>l.Id).ToArray();
        }

        public virtual LabelFilterModel GetUserLabel(long id)
        {
            try
            {
                // First throws when no user label has this id; the catch logs that and returns
                // null. For example, with user labels 1 and 2, id 5 yields null.
                return _labelFilterModels.First(l => (l.Kind == (LabelFilterContainerData.FilteringConditionData.ConditionKind.UserLabel)) && l.Id==id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }

        public virtual LabelFilterModel[] FindUserLabel(long employeeId)
        {
            try
            {
            // A user label matches when at least one of its details has Kind EmployeeID and an
            // ItemKey equal to employeeId. Results are in list order, and any exception gives null
            // rather than an empty array.
            return _labelFilterModels.Where(l => l.Kind == (LabelFilterContainerData.FilteringConditionData.ConditionKind.UserLabel) && 
                l.ConditionDetails.Count > 0 && l.ConditionDetails.Count(m => m.Kind == (LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID) && m.ItemKey == employeeId) > 0).ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }

        public virtual LabelFilterModel[] FindUserLabel(long employeeId, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            try
            {
            // Same as the overload above, but the matching detail's Destination must also equal
            // attachDestination.
            return _labelFilterModels.Where(l => l.Kind == (LabelFilterContainerData.FilteringConditionData.ConditionKind.UserLabel) && 
                l.ConditionDetails.Count > 0 && l.ConditionDetails.Count(m => m.Kind == (LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID) && m.ItemKey == employeeId && m.Destination == attachDestination) > 0).ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }

        public virtual LabelFilterModel[] FindSystemLabel(long employeeId)
        {
            try
            {
            // Matches as FindUserLabel does, but on system labels, and sorts by Id. The
            // destination overload below does not sort.
            return _labelFilterModels.Where(l => l.Kind == (LabelFilterContainerData.FilteringConditionData.ConditionKind.SystemLabel) && 
                l.ConditionDetails.Count > 0 && l.ConditionDetails.Count(m => m.Kind == (LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID) && m.ItemKey == employeeId) > 0).OrderBy(m => m.Id).ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }

        public virtual LabelFilterModel[] FindSystemLabel(long employeeId, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            try
            {
            return _labelFilterModels.Where(l => l.Kind == (LabelFilterContainerData.FilteringConditionData.ConditionKind.SystemLabel) && 
                l.ConditionDetails.Count > 0 && l.ConditionDetails.Count(m => m.Kind == (LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID) && m.ItemKey == employeeId && m.Destination == attachDestination) > 0).ToArray();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }

        /// <summary>
        /// User labels are checked first; system labels are only searched when no user label is
        /// attached.
        /// </summary>
        public bool ExistLabel(long employeeId)
        {
            return ExistUserLabel(employeeId) || ExistSystemLabel(employeeId);
        }

        public bool ExistLabel(long employeeId, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            return ExistUserLabel(employeeId, attachDestination) || ExistSystemLabel(employeeId, attachDestination);
        }

        public bool ExistUserLabel(long employeeId)
        {
            // A null result from a caught exception counts the same as no match: false.
            LabelFilterModel[] filterModels = FindUserLabel(employeeId);
            return (filterModels != null) && filterModels.Length != 0;
        }

        public bool ExistUserLabel(long employeeId, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            LabelFilterModel[] filterModels = FindUserLabel(employeeId, attachDestination);
            return (filterModels != null) && filterModels.Length != 0;
        }

        public bool ExistSystemLabel(long employeeId)
        {
            LabelFilterModel[] filterModels = FindSystemLabel( employeeId);
            return (filterModels != null) && filterModels.Length != 0;
        }

        public bool ExistSystemLabel(long employeeId, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            LabelFilterModel[] filterModels = FindSystemLabel(employeeId, attachDestination);
            return (filterModels != null) && filterModels.Length != 0;
        }

        internal void Save(LabelFilterModel labelFilterModel, ref LabelFilterContainerData.FilteringConditionData condition, out IKyuyoService service)
        {
            // Existence is decided by Id alone, so a different instance that carries an
            // already-listed Id is treated as existing and is not added.
            if (_labelFilterModels.Where(t => t.Id == labelFilterModel.Id).Count() == 0)
            {
                //条件が存在していない場合は登録
                labelFilterModel.Id = GetNewestId();
                // Every detail is stamped with the new label Id before the model is listed.
                foreach (var item in labelFilterModel.ConditionDetails)
                {
                    item.ID = labelFilterModel.Id;
                }
                // The handler is attached after Id is assigned, so that assignment does not
                // trigger reconciliation. This path does not notify or reload the filter.
                labelFilterModel.PropertyChanged += ChildPropertyChangedEventHandler;
                _labelFilterModels.Add(labelFilterModel);
            }

            // The caller's condition is persisted, then replaced through ref by the copy the
            // service returns for the model's Id. The service is handed back through out.
            _service.SetFilteringConditionData(condition);

            condition = _service.GetFilteringConditionData(labelFilterModel.Id);
            service = _service;
        }

        public long GetNewestId()
        {
            long maxId = -1;
            try
            {
                // Max over an empty list throws InvalidOperationException; the catch leaves maxId
                // at -1.
                maxId = _labelFilterModels.Max(p => p.Id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            finally
            {
                // finally runs on both paths, so an empty list yields 0 and Ids 3 and 7 yield 8.
                maxId++;
            }

            return maxId;
        }

        /// <summary>
        /// Computes one more than the largest ItemID across all models' details. With no details
        /// anywhere it returns 0.
        /// </summary>
        public long GetNewestItemID()
        {
            long maxId = -1;
            try
            {
                foreach (LabelFilterModel labelFilterModel in _labelFilterModels)
                {
                    // Models with no details are skipped because Max over an empty sequence
                    // throws. If an exception occurs mid-loop, the partial maximum so far plus one
                    // is returned.
                    if (labelFilterModel.ConditionDetails.Count > 0)
                    { maxId = Math.Max(maxId, labelFilterModel.ConditionDetails.Max(q => q.ItemID)); }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            finally
            {
                maxId++;
            }

            return maxId;
        }

        private void ReloadFusenFilter()
        {
            // The selector is resolved on every call instead of being stored.
            IEmployeeSelector employeeSelector = _container.Resolve<IEmployeeSelector>();

            var filter = employeeSelector.GetFilter<FusenFilter>(false);

            // GetFilter is called with false; a null result means there is no FusenFilter to
            // reconcile.
            if (filter == null) return;

            // Selector notifications stay suspended until every stale item is removed, and are
            // resumed once at the end.
            employeeSelector.SuspendNotification();

            // Deletable items are collected first and removed in a second pass, rather than being
            // removed while FusenFilterItems is being enumerated.
            List<FusenFilterItem> shouldRemoveItems = new List<FusenFilterItem>();
            foreach (FusenFilterItem item in filter.FusenFilterItems)
            {
                item.ReflectLabelFilterModels();
                if (item.IsDeletable())
                {
                    shouldRemoveItems.Add(item);
                }
            }
            foreach (FusenFilterItem item in shouldRemoveItems)
            {
                filter.FusenFilterItems.Remove(item);
            }
            // A filter left with no items is removed from the selector entirely.
            if (filter.FusenFilterItems.Count == 0)
            {
                employeeSelector.RemoveFilter(typeof(FusenFilter));
            }

            employeeSelector.ResumeNotification(true, true);
        }

        internal IKyuyoService GetService()
        {
            return (_service);
        }

        private void NotifyFusenChanged(FusenModelModifiedEventArg arg)
        {
            // The flag checked here is set only by Load.
            if (_isSuspendingNotifyFusenChanged) return;

            _eventAggregator.GetEvent<FusenModelModifiedEvent>().Publish(arg);
        }

        // 子要素のPropertyChangedを受け取るハンドラ
        private void ChildPropertyChangedEventHandler(object sender, PropertyChangedEventArgs args)
        {
            ReloadFusenFilter();
            NotifyFusenChanged(new FusenModelModifiedEventArg());
        }

        #region システム付箋ラベルフィルタを設定する処理

        /// <summary>
        /// 従業員にシステムラベルを貼る
        /// </summary>
        public void SetLabelSL101(EmployeeModel employeeModel, long 税額計算上の合計CountOriginal, long 税額計算上の合計Count)
        {
            // Both counts are forwarded unchanged, together with this collection.
            FusenBizLogic.SetLabelSL101(employeeModel, this, 税額計算上の合計CountOriginal, 税額計算上の合計Count);
        }

        public void SetLabelSL102(EmployeeModel employeeModel, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            FusenBizLogic.SetLabelSL102(employeeModel, this, attachDestination);
        }

        public void SetLabelSL108(EmployeeModel employeeModel)
        {
            FusenBizLogic.SetLabelSL108(employeeModel, this);
        }

        public void SetLabelSL112(EmployeeModel employeeModel)
        {
            FusenBizLogic.SetLabelSL112(employeeModel, this);
        }

        public void SetLabelSL113(EmployeeModel employeeModel)
        {
            FusenBizLogic.SetLabelSL113(employeeModel, this);
        }

        public void SetLabelSL115(EmployeeModel employeeModel)
        {
            FusenBizLogic.SetLabelSL115(employeeModel, this);
        }

        public void SetLabelSL116(EmployeeModel employeeModel)
        {
            FusenBizLogic.SetLabelSL116(employeeModel, this);
        }

        public void SetLabelSL119(FuyoKojoShinkokushoModel fuyoKojoShinkokushoModel)
        {
            // This is the one single-item setter here that takes a FuyoKojoShinkokushoModel
            // instead of an EmployeeModel.
            FusenBizLogic.SetLabelSL119(fuyoKojoShinkokushoModel, this);
        }

        public void SetLabelSL120(EmployeeModel employeeModel)
        {
            FusenBizLogic.SetLabelSL120(employeeModel, this);
        }

        #endregion
    }
}
