/*
 * Base for each declaration-form model. It holds the event aggregator, employee model, common
 * master and label collection given at construction, and raises change notifications for its
 * bindable state. It maps user labels to sticky-note items: FillFusenModel reads this employee's
 * labels for one attach destination into a FusenModel. UpdateFusenModel writes edited items back,
 * creating, renaming, repositioning or removing labels. The SetLabelSL methods forward to the
 * label collection with the current employee, and Is保存可能 gates calculation here and saving in
 * subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// 各申告書データモデルの基本クラスです。
    /// </summary>
    public class ShinkokushoModelBase : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Null日付です
        /// </summary>
        public static readonly DateTime NullDate = new DateTime(1871, 01, 01);

        /// <summary>
        /// 変更フラグ
        /// </summary>
        protected bool isDirty;

        /// <summary>
        /// Backing field for EmployeeModel; its setter also raises the notification and the change
        /// hook.
        /// </summary>
        private EmployeeModel employeeModel;

        protected FusenModel fusenModel;

        /// <summary>
        /// 申告書モデルを初期化します。
        /// </summary>
        /// <param name="eventAggregator">イベント通知インターフェース</param>
        /// <param name="employModel">社員情報</param>
        public ShinkokushoModelBase(IEventAggregator eventAggregator, EmployeeModel employModel, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            // EmployeeModel is set before CommonMasterModel and LabelFilterModelCollection, so an
            // override of OnEmployeeModelChanged run from this constructor still sees those two as
            // null.
            this.EventAggregator = eventAggregator;
            EmployeeModel = employModel;
            CommonMasterModel = commonMasterModel;
            LabelFilterModelCollection = labelFilterModelCollection;
        }

        /// <summary>
        /// Push Eventを取得します。
        /// </summary>
        public IEventAggregator EventAggregator
        {
            get;
            set;
        }

        /// <summary>
        /// 変更の有無を取得または設定します。
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return this.isDirty;
            }
            set
            {
                // Notification fires on every assignment, even when the value is unchanged.
                this.isDirty = value;
                NotifyPropertyChanged(() => this.IsDirty);
            }
        }

        /// <summary>
        /// 社員情報を取得または設定します。
        /// </summary>
        public EmployeeModel EmployeeModel
        {
            get
            {
                return this.employeeModel;
            }

            set
            {
                this.employeeModel = value;
                NotifyPropertyChanged(() => this.EmployeeModel);
                // The hook runs on every assignment, including null and the same instance, and
                // only after the notification.
                this.OnEmployeeModelChanged(value);
            }
        }

        /// <summary>
        /// Does nothing here; subclasses override it to react to a new employee.
        /// </summary>
        protected virtual void OnEmployeeModelChanged(EmployeeModel newValue)
        { }

        /// <summary>
        /// 共通マスターを取得または設定します。
        /// </summary>
        public CommonMasterModel CommonMasterModel
        {
            get;
            set;
        }

        public LabelFilterModelCollection LabelFilterModelCollection
        {
            get;
            set;
        }

        /// <summary>
        /// Any date on or before NullDate counts as null, so DateTime.MinValue is treated as null
        /// too.
        /// </summary>
        public static bool IsNullDate(DateTime date)
        {
            return date.CompareTo(NullDate) <= 0;
        }

        /// <summary>
        /// 日付書式
        /// </summary>
        public string 日付書式
        {
            get
            {
                // The Western calendar setting gives "YMD"; the Japanese era setting and any other
                // value give "ERA_YMD". PaymentRule must already be loaded.
                switch (CommonMasterModel.PaymentRule.日付の表示形式)
                {
                    case Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.西暦:
                        return "YMD";
                    case Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦:
                    default:
                        return "ERA_YMD";
                }
            }
        }

        /// <summary>
        /// 年末調整計算状況
        /// </summary>
        public virtual bool HasCalculated
        {
            get
            {
                // No value is kept here; both the getter and the setter go straight to the
                // employee model.
                return EmployeeModel.HasCalculated;
            }
            protected set
            {
                EmployeeModel.HasCalculated = value;
            }
        }

        /// <summary>
        /// True when the system label with this code has a condition detail of kind EmployeeID
        /// whose ItemKey equals this employee's Id.
        /// </summary>
        private bool IsFusenStuckOnEmployee(string systemCode)
        {
            LabelFilterModel fuyo = LabelFilterModelCollection.GetSystemLabel(systemCode);
            // A label with no condition details never matches.
            if (fuyo.ConditionDetails == null || fuyo.ConditionDetails.Count() == 0)
                return false;

            foreach (var ft in fuyo.ConditionDetails)
            {
                if (ft.Kind == DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID
                    && ft.ItemKey == EmployeeModel.Id)
                {
                    return true;
                }
            }
            return false;
        }

        public FusenModel FusenModel
        {
            get
            {
                return fusenModel;
            }
            set
            {
                // Notification is raised only when the reference actually changes.
                if (fusenModel != value)
                {
                    fusenModel = value;
                    NotifyPropertyChanged(() => FusenModel);
                }
            }
        }

        /// <summary>
        /// Appends one item per user label found for this employee and destination, and never
        /// clears the items, so callers pass a fresh FusenModel. The label's Id and Name become the
        /// item's Id and Comment, and the position and color come from the label's first condition
        /// detail.
        /// </summary>
        public virtual void FillFusenModel(FusenModel fusenModel, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            foreach (var label in LabelFilterModelCollection.FindUserLabel(EmployeeModel.Id, attachDestination))
            {
                foreach (var ft in label.ConditionDetails)
                {
                    // ColorId is used as an index into FusenItem.FusenColors.
                    fusenModel.FusenItems.Add(new FusenItem { Id = label.Id, Comment = label.Name, Top = ft.PositionY, Left = ft.PositionX, Color = FusenItem.FusenColors[ft.ColorId].Color });
                    // The break keeps only the first condition detail of each label.
                    break;
                }
            }
            CreateFusenComboBoxItems();
            CreateAllFusenItems();
        }

        private void CreateAllFusenItems()
        {
            // AllFusenItems is static and shared; it is replaced wholesale from every label
            // GetUserLabelArray returns, not only this employee's.
            FusenItem.AllFusenItems = new List<FusenItem>();
            foreach (var label in LabelFilterModelCollection.GetUserLabelArray())
            {
                foreach (var ft in label.ConditionDetails)
                {
                    FusenItem.AllFusenItems.Add(new FusenItem { Id = label.Id, Comment = label.Name, Top = ft.PositionY, Left = ft.PositionX, Color = FusenItem.FusenColors[ft.ColorId].Color });
                    break;
                }
            }
        }

        /// <summary>
        /// Empty; calling it has no effect.
        /// </summary>
        protected void CreateFusenComboBoxItems()
        {
        }

        public virtual void UpdateFusenModel(FusenModel fusenModel, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            foreach (var fusen in fusenModel.FusenItems)
            {
                // A label is removed only when every item carrying its Id is marked deleted.
                // Example: with two items of Id 5, one deleted gives counts 2 and 1, so remove is
                // false; both deleted gives 2 == 2, so it is true.
                bool remove = fusenModel.FusenItems.Count(item => item.Id == fusen.Id) == fusenModel.FusenItems.Count(item => item.Id == fusen.Id && item.IsDeleted == true);
                UpdateFusenItem(fusen, attachDestination, remove);
            }
        }

        /// <summary>
        /// Returns 0 for a deleted item, otherwise the item's label Id, which is newly assigned
        /// when the label had to be created.
        /// </summary>
        private long UpdateFusenItem(FusenItem fusenItem, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination, bool remove)
        {
            LabelFilterModel label = LabelFilterModelCollection.GetUserLabel(fusenItem.Id);
            // A deleted item is never saved, and its label is removed only when the remove flag
            // allows it.
            if (fusenItem.IsDeleted)
            {
                if (label != null && remove)
                {
                    label.Remove();
                }
                return 0;
            }

            // An item whose Id matches no user label gets a new label. The item takes the label's
            // Id after the first Save, so the later position update refers to that label.
            if (label == null)
            {
                label = new LabelFilterModel(DataContract.LabelFilterContainerData.FilteringConditionData.ConditionKind.UserLabel,LabelFilterModelCollection);
                label.Name = fusenItem.Comment;
                label.Save();
                fusenItem.Id = label.Id;
            }
            else
            {
                label.Name = fusenItem.Comment;
            }

            // Records this employee, the destination, the position and the color ID (the reverse
            // of the FusenColors lookup), then saves the label again.
            label.SetEmployeeIdToConditionDetails(EmployeeModel.Id, attachDestination, fusenItem.Left, fusenItem.Top, FusenItem.GetColorId(fusenItem.Color));
            label.Save();
            return fusenItem.Id;
        }

        public virtual CalcResult CalculateAnnualIncome()
        {
            // When saving is not allowed, the employee model is never asked to calculate.
            if (!this.Is保存可能)
            {
                return CalcResult.CantSave;
            }

            DataContract.CalculateAnnualIncomeResult result = this.EmployeeModel.CalculateAnnualIncome();
            switch (result)
            {
                // On success, the basic info and year-end status are reloaded, this employee's
                // system labels are added, and the labels are reloaded. Every other result maps to
                // CantCalculate.
                case DataContract.CalculateAnnualIncomeResult.Succeed:
                    this.EmployeeModel.LoadEmployeeBasicInfo();
                    this.EmployeeModel.LoadEmployeeNenchoStatus();
                    this.LabelFilterModelCollection.AddSystemLabelsToMe(new[]{this.EmployeeModel});
                    this.LabelFilterModelCollection.Load();
                    break;
                default:
                    return CalcResult.CantCalculate;
            }

            return CalcResult.Succeed;
        }

        /// <summary>年末保存可能を取得または設定します</summary>
        public bool Is保存可能
        {
            get { return _Is保存可能; }
            set
            {
                // Like IsDirty, this notifies on every assignment.
                _Is保存可能 = value;
                NotifyPropertyChanged(() => Is保存可能);
            }
        }
        private bool _Is保存可能;

        /// <summary>
        /// 計算処理が終ってから社員情報を更新します。<br />
        /// 独自に作成した申告書のためには、本メソッドを修正する必要があります。
        /// </summary>
        public virtual void UpdateCurrentEmployee()
        {
            // With no current employee there is nothing to refresh.
            if (this.EmployeeModel == null)
            {
                return;
            }

            long id = this.EmployeeModel.Id;

            IEmployeeModelManager employeeModelManager = this.EmployeeModel.Parent;

            // Swaps in the instance the parent manager finds for the same Id, going through the
            // setter so the notification and OnEmployeeModelChanged both fire.
            this.EmployeeModel = employeeModelManager.Find(id);
        }

        /// <summary>
        /// This and the following SetLabel methods pass the current EmployeeModel to the label
        /// collection, except SetLabelSL119, which passes the given FuyoKojoShinkokushoModel
        /// instead.
        /// </summary>
        public void SetLabelSL101(long 税額計算上の合計CountOriginal, long 税額計算上の合計Count)
        {
            this.LabelFilterModelCollection.SetLabelSL101(EmployeeModel, 税額計算上の合計CountOriginal, 税額計算上の合計Count);
        }

        public void SetLabelSL102(DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            this.LabelFilterModelCollection.SetLabelSL102(EmployeeModel, attachDestination);
        }

        public void SetLabelSL108()
        {
            this.LabelFilterModelCollection.SetLabelSL108(EmployeeModel);
        }

        public void SetLabelSL112()
        {
            this.LabelFilterModelCollection.SetLabelSL112(EmployeeModel);
        }

        public void SetLabelSL113()
        {
            this.LabelFilterModelCollection.SetLabelSL113(EmployeeModel);
        }

        public void SetLabelSL115()
        {
            this.LabelFilterModelCollection.SetLabelSL115(EmployeeModel);
        }

        public void SetLabelSL116()
        {
            this.LabelFilterModelCollection.SetLabelSL116(EmployeeModel);
        }

        public void SetLabelSL119(FuyoKojoShinkokushoModel fuyoModel)
        {
            this.LabelFilterModelCollection.SetLabelSL119(fuyoModel);
        }

        public void SetLabelSL120()
        {
            this.LabelFilterModelCollection.SetLabelSL120(EmployeeModel);
        }

        /// <summary>
        /// 会社情報.法人番号
        /// </summary>
        public string 法人番号
        {
            // Requires MynumberInfo to be loaded in the common master.
            get { return this.CommonMasterModel.MynumberInfo.法人番号; }
        }

        /// <summary>表示クラスの計算結果を表現する列挙型です</summary>
        public enum CalcResult
        {
            /// <summary>
            /// The numeric values are explicit, so reordering the members does not change them.
            /// </summary>
            CantSave = 0,
            CantCalculate = 1,
            Succeed = 2,
        }
    }
}
