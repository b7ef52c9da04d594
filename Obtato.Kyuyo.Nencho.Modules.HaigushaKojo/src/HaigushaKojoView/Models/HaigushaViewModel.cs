/*
 * View model that holds one HaigushaKojoShinkokushoModel for the employee currently loaded and
 * tracks unsaved changes. Load replaces the model, loads employee and 扶養 data, and runs the
 * model's Load with IsInLoadingLoad年調系情報 set, so the change events raised during loading do not
 * mark the view dirty. After that, each PropertyChanged on 配偶者控除 goes through SetIsDirty. Save
 * writes the employee container. Only when the model reports an update does Save also save the
 * model, drop the cached NenchoSummaryData and refresh the labels, before storing the fusen.
 */
using Microsoft.Practices.Composite.Events;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData;
using Obtato.Kyuyo.DataContract.Common;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView.Models
{
    public class HaigushaViewModel : ShinkokushoModelBase
    {
        /// <summary>
        /// コンテナ
        /// </summary>
        protected IUnityContainer _container;

        public HaigushaKojoShinkokushoModel HaigushaKojoShinkokusho { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        /// <param name="eventAggregator">イベントアグリゲータ</param>
        /// <param name="labelFilterModelCollection">ラベル情報</param>
        public HaigushaViewModel(IUnityContainer container,
                             IEventAggregator eventAggregator,
                             EmployeeModel employModel,
                             CommonMasterModel commonMasterModel,
                             LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {
            _container = container;
        }

        #region [Load / Save]
        public virtual void Save()
        {
            // The employee container is saved on every call, whether or not the form changed.
            EmployeeModel.SavePortalEmployeeContainer();

            // When nothing changed, this block is skipped, so NenchoSummaryData stays cached and
            // the labels are left as they were.
            if (HaigushaKojoShinkokusho.IsUpdated())
            {
                this.HaigushaKojoShinkokusho.Save();
                EmployeeModel.NenchoSummaryData = null;
                SetLabelSL102(AttachDestination.配偶者控除申告書);
                SetLabelSL108();
                SetLabelSL115();
                SetLabelSL116();
            }

            //付箋情報を保存
            if (fusenModel != null)
            {
                UpdateFusenModel(fusenModel, AttachDestination.配偶者控除申告書);
            }

            // IsDirty clears only after every save step has completed, so an exception from any of
            // them leaves it set.
            IsDirty = false;
        }

        /// <summary>
        /// 現在示している年調情報でロードし直す。
        /// </summary>
        public virtual void Load(EmployeeModel employeeModel)
        {
            EmployeeModel = employeeModel;

            // The new model is subscribed to PropertyChanged before its Load runs, so every later
            // change reaches SetIsDirty.
            HaigushaKojoShinkokusho = createHaigushaKojoShinkokushoModel(EmployeeModel);
            
            EmployeeModel.LoadShinkokushoEmployeeInfo();
            EmployeeModel.LoadFuyoKojoShinkokusho();

            // Set before HaigushaKojoShinkokusho.Load, so the property changes it raises do not
            // set IsDirty. The finally block clears both this flag and IsDirty even if Load
            // throws.
            this.IsInLoadingLoad年調系情報 = true;

            try
            {
                HaigushaKojoShinkokusho.Load();
            }
            finally
            {
                IsDirty = false;
                this.IsInLoadingLoad年調系情報 = false;
            }

            // The fusen show/hide setting survives a reload. It is taken from the previous
            // FusenModel, or is true on the first load when there is none.
            bool bIsShowFusen = (FusenModel == null || FusenModel.IsShowFusen);
            // 付箋情報
            FusenModel = new FusenModel();
            FillFusenModel(FusenModel, AttachDestination.配偶者控除申告書);
            FusenModel.IsShowFusen = bIsShowFusen;

        }

        protected virtual HaigushaKojoShinkokushoModel createHaigushaKojoShinkokushoModel(EmployeeModel employeeModel)
        {
            HaigushaKojoShinkokushoModel HaigushaKojoShinkokusho = new HaigushaKojoShinkokushoModel(employeeModel, CommonMasterModel);

            // Each model created here routes its 配偶者控除 changes to 配偶者控除Changed. An override of
            // this method must subscribe the same way, or edits will not mark the view dirty.
            HaigushaKojoShinkokusho.配偶者控除.PropertyChanged += (s, e) => { 配偶者控除Changed(); };

            return HaigushaKojoShinkokusho;
        }

        /// <summary>
        /// 扶養親族の情報を再ロードする
        /// </summary>
        public virtual void Reload扶養親族情報()
        {
            EmployeeModel.LoadFuyoKojoShinkokusho();
            HaigushaKojoShinkokusho.Load配偶者個人情報();
            // DoCalculate配偶者控除 is set from Is控除対象 as read after both reloads, replacing whatever
            // value it had before.
            HaigushaKojoShinkokusho.配偶者控除.DoCalculate配偶者控除 = HaigushaKojoShinkokusho.配偶者控除.Is控除対象;
        }
        #endregion

        #region [情報変更系 ]
        protected void 配偶者控除Changed()
        {
            SetIsDirty();
        }

        /// <summary>
        /// IsDirtyにセットする
        /// </summary>
        protected virtual void SetIsDirty()
        {
            // IsDirty is sticky: it turns on only when IsUpdated reports a change and stays on
            // until Save or Load clears it. Nothing is recorded while loading.
            if (!IsInLoadingLoad年調系情報)
            {
                IsDirty = IsDirty || this.HaigushaKojoShinkokusho.IsUpdated();
            }

            CircleButton circleButton = CircleButtonForValue(
                HaigushaKojoShinkokusho.あなたの所得金額,
                HaigushaKojoShinkokusho.配偶者の所得金額);
        }

        /// <summary>
        /// True only while Load is running HaigushaKojoShinkokusho.Load.
        /// </summary>
        public bool IsInLoadingLoad年調系情報 { get; set; }
        #endregion

        #region ボタン系
        public void ToggleCircleButton(string controlName)
        {
        }
        #endregion
    }
}
