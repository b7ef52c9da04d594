/*
 * Fills a bindable 扶養控除申告書 object from one employee's records so that the dependant-deduction
 * declaration form can be shown and saved. Load is the entry point. It stores the employee, loads
 * FuyoKojoShinkokushoModel and the employee's declaration info, and loads the My Number container.
 * It then creates a fresh BindData and calls the Show methods, and each Show method copies one
 * section of the form from the loaded models into BindData. Eligibility checks and flags come from
 * FuyoKojoBizLogic, and era-based date parts come from JapaneseCalendarBindHelper, so the Show
 * methods rely on Load having set up FuyoKojoShinkokushoModel, EmployeeModel and BindData first.
 * Save persists the employee container and the FusenModel, then clears the dirty flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using BizLogics = Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models
{
    /// <summary>
    /// Derives from ShinkokushoModelBase, which supplies the members used here but not declared in
    /// this class: EmployeeModel, CommonMasterModel, FusenModel and fusenModel, FillFusenModel,
    /// UpdateFusenModel, IsDirty and NotifyPropertyChanged.
    /// </summary>
    public class FuyokojoModel : ShinkokushoModelBase
    {
        /// <summary>
        /// Used to resolve FuyoKojoBizLogic in most Show methods, and passed to
        /// MynumberIchiranContainerModel in LoadMynumber.
        /// </summary>
        protected IUnityContainer container;
        /// <summary>
        /// Backing field for BindData. Load replaces it with a new instance on each load, so values
        /// bound for a previous employee do not carry over.
        /// </summary>
        protected 扶養控除申告書 bindData;

        /// <summary>
        /// Set only by LoadMynumber. Every My Number lookup below checks it for null, so when
        /// numbers were never loaded the number fields keep their defaults.
        /// </summary>
        protected MynumberIchiranContainerModel mynumberContainer;

        /// <summary>
        /// Created and loaded by Load扶養親族情報. It supplies PersonalInfo, SpouseInfo, Dependants and
        /// DepRetirements to the Show methods, which read it without checking for null.
        /// </summary>
        public FuyoKojoShinkokushoModel FuyoKojoShinkokushoModel { set; get; }

        /// <summary>
        /// Replaces any earlier container with a new one for the given employee and loads it at
        /// once, so the later Get...Mynumber calls read that employee's numbers.
        /// </summary>
        public void LoadMynumber(long employeeId)
        {
            this.mynumberContainer = new MynumberIchiranContainerModel(this.container, employeeId);
            this.mynumberContainer.Load();
        }

        /// <summary>
        /// Keeps only the Unity container itself; the event aggregator, employee, master and
        /// label-filter models are handed to the base constructor.
        /// </summary>
        public FuyokojoModel(IUnityContainer container,
            IEventAggregator eventAggregator,
            EmployeeModel employModel,
            CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {

            this.container = container;


        }

        public 扶養控除申告書 BindData
        {
            get
            {
                return this.bindData;
            }
            set
            {
                // Notification is raised only when the assigned value compares unequal to the
                // current one, so assigning the same instance again does not refresh the view.
                if (this.bindData != value)
                {
                    this.bindData = value;
                    this.NotifyPropertyChanged("BindData");
                }
            }
        }

        public virtual void Load(EmployeeModel employeeModel)
        {
            // EmployeeModel must be set before Load扶養親族情報 because that method reads it. With a
            // null employee that method does nothing, and this method then returns before BindData
            // or the My Number container are touched.
            this.EmployeeModel = employeeModel;
            Load扶養親族情報();

            if (this.EmployeeModel == null)
            {
                return;
            }
            this.LoadMynumber(employeeModel.Id);

            // A fresh BindData means any field a Show method skips keeps the new object's default
            // rather than an old value. Skipped fields include a missing birthday, rows beyond the
            // list length and a spouse who does not qualify.
            this.BindData = new 扶養控除申告書();

            // Label visibility survives the reload. With no previous FusenModel it starts visible;
            // otherwise the old IsShowFusen value is copied onto the new model, which is filled
            // for the FuyoKojo destination.
            bool isShowFusen = (FusenModel==null || FusenModel.IsShowFusen);
            this.FusenModel = new FusenModel();
            this.FillFusenModel(this.FusenModel, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.FuyoKojo);
            this.FusenModel.IsShowFusen = isShowFusen;

            // These three sections are filled regardless of the dependant-deduction setting
            // checked below.
            Show扶養親族情報ヘッダー部();
            Show退職手当等を有する配偶者扶養親族();
            Show寡婦またはひとり親_住民税();

            // When DoDependDeductConfig is false, the spouse-presence, dependant, spouse and
            // disability sections keep the defaults of the new BindData and the method returns
            // here.
            if (this.FuyoKojoShinkokushoModel.PersonalInfo.DoDependDeductConfig == false)
                return;

            this.Show配偶者の有無();
            this.Show控除対象扶養親族();
            this.Show控除対象配偶者();
            this.Show障害者_寡婦_寡夫又は勤労学生情報表示();

            // Loading is not a user edit, so the dirty flag is cleared once all sections are
            // filled.
            this.IsDirty = false;
        }

        /// <summary>
        /// Returns without creating FuyoKojoShinkokushoModel when EmployeeModel is null, so in that
        /// case the property keeps whatever value it had before.
        /// </summary>
        public virtual void Load扶養親族情報()
        {
            if (this.EmployeeModel == null)
            {
                return;
            }
            // A new model is built for the current employee on every call, so data loaded for a
            // previous employee is dropped.
            this.FuyoKojoShinkokushoModel = new Obtato.Kyuyo.Nencho.BizService.Models.FuyoKojoShinkokushoModel(this.EmployeeModel);
            this.FuyoKojoShinkokushoModel.Load();

            // Loads ShinkokushoEmployeeInfoContainerData, which the header, the retirement-section
            // address and the widow check in the disability section read later.
            this.EmployeeModel.LoadShinkokushoEmployeeInfo();
        }
        
        public virtual void Show扶養親族情報ヘッダー部()
        {
            var stringUtil = new StringUtil();
            var fuyoKojoBizLogic = this.container.Resolve<FuyoKojoBizLogic>();

            // The form year comes from 1 January of ModuleInfo.対応年調年度, and only its 年 part is
            // used. The same helper variable is reused below for the birthday.
            BizLogics.JapaneseCalendarBindHelper bindHelper = new BizLogics.JapaneseCalendarBindHelper(new DateTime((int)ModuleInfo.対応年調年度, 1, 1));
            this.BindData.年度 = bindHelper.年;

            // 給与支払者の名称
            this.BindData.扶養控除申告書画面.給与支払者の名称_氏名.Value = this.CommonMasterModel.CompanyInfo.社名;

            // 法人番号
            this.BindData.扶養控除申告書画面.法人番号 = this.CommonMasterModel.MynumberInfo.法人番号;

            // 給与支払者の所在地
            this.BindData.扶養控除申告書画面.給与支払者の所在地_住所.Value = this.CommonMasterModel.CompanyInfo.所在地;

            // 「あなたの氏名のフリガナ」「あなたの氏名」
            this.BindData.扶養控除申告書画面.あなたの氏名のフリガナ.Value = stringUtil.CombineName(this.EmployeeModel.FamilyNameRuby, this.EmployeeModel.PersonalNameRuby, false);
            // Both the reading and the written name are built by CombineName from the family and
            // personal parts, with the same false flag.
            this.BindData.扶養控除申告書画面.あなたの氏名.Value = stringUtil.CombineName(this.EmployeeModel.FamilyName, this.EmployeeModel.PersonalName, false);

            // 「個人番号」
            if (this.mynumberContainer != null)
            {
                this.BindData.扶養控除申告書画面.あなたの個人番号 = this.mynumberContainer.GetEmployeeMynumber(this.EmployeeModel.Id);
            }

            // 「あなたの生年月日」
            if (ShinkokushoModelBase.IsNullDate(this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Birthday) == false)
            {
                // When IsNullDate reports the birthday as empty, the era, year, month and day
                // fields keep their defaults.
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Birthday);

                this.BindData.扶養控除申告書画面.年号 = bindHelper.Get年号();
                this.BindData.扶養控除申告書画面.年 = bindHelper.年;
                this.BindData.扶養控除申告書画面.月 = bindHelper.月;
                this.BindData.扶養控除申告書画面.日 = bindHelper.日;
            }

            // 「郵便番号」
            string[] zipArray = fuyoKojoBizLogic.郵便番号分割(this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.ZipCode);
            // 郵便番号分割 must return at least two parts: index 0 fills the leading field and index 1
            // the trailing field. An array shorter than two would throw IndexOutOfRangeException
            // here.
            this.BindData.扶養控除申告書画面.郵便番号の先頭 = zipArray[0];
            this.BindData.扶養控除申告書画面.郵便番号の末尾 = zipArray[1];

            // 「あなたの住所又は居所」
            this.BindData.扶養控除申告書画面.あなたの住所又は居所.Value = BizLogics.StringUtil.RemoveCarriageReturn(this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Address);

            // 「税務署」
            this.BindData.扶養控除申告書画面.税務署.Value = this.CommonMasterModel.CompanyInfo.税務署名;

            // 「所轄市区町村」
            ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData info = this.CommonMasterModel.FindLocalGovInfo(this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.PaymentReportDestinationId);
            // FindLocalGovInfo looks up the employee's PaymentReportDestinationId. When it returns
            // null the municipality field is set to null instead of dereferencing it.
            this.BindData.扶養控除申告書画面.所轄市区町村.Value = info == null ? null : info.Name;
        }

        /// <summary>
        /// Exactly one of the two boxes ends up true. HasHaigusha equal to true marks 有, and any
        /// other value marks 無.
        /// </summary>
        public virtual void Show配偶者の有無()
        {
            // 「配偶者の有無」
            if (this.FuyoKojoShinkokushoModel.PersonalInfo.HasHaigusha == true)
            {
                this.BindData.扶養控除申告書画面.配偶者の有 = true;
                this.BindData.扶養控除申告書画面.配偶者の無 = false;
            }
            else
            {
                this.BindData.扶養控除申告書画面.配偶者の有 = false;
                this.BindData.扶養控除申告書画面.配偶者の無 = true;
            }
        }

        /// <summary>
        /// Splits Dependants with the single predicate Is年少扶養親族By生年月日 for the target year, so each
        /// dependant lands in exactly one of the two lists, and FindAll keeps their original order.
        /// For example, with three dependants where only the second matches, the 16-and-over rows
        /// get the first and third and the under-16 rows get the second.
        /// </summary>
        public virtual void Show控除対象扶養親族()
        {
            var fuyoKojoBizLogic = new FuyoKojoBizLogic();

            Show控除対象扶養親族_16歳以上(this.FuyoKojoShinkokushoModel.Dependants.FindAll(m => !fuyoKojoBizLogic.Is年少扶養親族By生年月日(m, ModuleInfo.対応年調年度)));
            Show16歳未満の控除対象扶養親族(this.FuyoKojoShinkokushoModel.Dependants.FindAll(m => fuyoKojoBizLogic.Is年少扶養親族By生年月日(m, ModuleInfo.対応年調年度)));
        }

        /// <summary>
        /// Fills at most five form rows in list order. Each block writes row N from dependants[N-1]
        /// and returns as soon as Count is below the next row number. With three dependants, rows
        /// one to three are filled and rows four and five keep their defaults; entries after the
        /// fifth are not shown. A null or empty list leaves every row untouched.
        /// </summary>
        public virtual void Show控除対象扶養親族_16歳以上(List<DependantInfoData> dependants)
        {
            var fuyoKojoBizLogic = this.container.Resolve<FuyoKojoBizLogic>();

            DependantInfoData info = null;

            if (dependants == null)
                return;
            if (dependants.Count < 1)
                return;

            info = dependants[0];
            //「氏名」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の一行目.Value = info.Name;

            //「フリガナ」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_フリガナの一行目.Value = info.Kana;

            //「個人番号」
            if (this.mynumberContainer != null)
            {
                // The dependant's number is looked up by the employee Id together with the
                // DependantId.
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_個人番号の一行目 = this.mynumberContainer.GetDepentantMynumber(this.EmployeeModel.Id, info.DependantId);
            }

            // 「続柄」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_あなたとの続柄の一行目.Value = info.Relationship;

            //「生年月日」
            BizLogics.JapaneseCalendarBindHelper bindHelper = null;
            // An empty birthday skips only the date fields; the rest of the row is still filled.
            if (ShinkokushoModelBase.IsNullDate(info.Birthday) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(info.Birthday);

                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年号の一行目 = bindHelper.Get年号();
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年の一行目 = bindHelper.年;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_月の一行目 = bindHelper.月;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_日の一行目 = bindHelper.日;
            }

            //（「老人扶養親族」「同居老親等」、「同居老親等以外」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の一行目 = fuyoKojoBizLogic.Is同居老親等(info);
            // Is同居老親等 and Isその他 are evaluated separately on the same dependant, and each sets its
            // own box.
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_その他の一行目 = fuyoKojoBizLogic.Isその他(info);

            //（「特定扶養親族」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_特定扶養親族の一行目 = fuyoKojoBizLogic.Is特定扶養親族(info);

            // 「外国人等」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_01の一行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(1, info.IsNonResident, (int)info.NonResidentKubun);
            // Each of the four 非居住印字区分 boxes calls Is非居住者_扶養親族 with its own column number from 1
            // to 4, plus the dependant's IsNonResident and NonResidentKubun cast to int. Each box
            // is therefore decided on its own.
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_02の一行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(2, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_03の一行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(3, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_04の一行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(4, info.IsNonResident, (int)info.NonResidentKubun);

            // Row two is reached only with at least two dependants. Rows three to five follow the
            // same pattern, with guards at Count below 3, 4 and 5.
            if (dependants.Count < 2)
                return;

            info = dependants[1];
            //「氏名」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の二行目.Value = info.Name;
            //「フリガナ」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_フリガナの二行目.Value = info.Kana;

            //「個人番号」
            if (this.mynumberContainer != null)
            {
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_個人番号の二行目 = this.mynumberContainer.GetDepentantMynumber(this.EmployeeModel.Id, info.DependantId);
            }

            // 「続柄」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_あなたとの続柄の二行目.Value = info.Relationship;

            //「生年月日」
            if (ShinkokushoModelBase.IsNullDate(info.Birthday) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(info.Birthday);

                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年号の二行目 = bindHelper.Get年号();
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年の二行目 = bindHelper.年;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_月の二行目 = bindHelper.月;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_日の二行目 = bindHelper.日;
            }

            //（「老人扶養親族」「同居老親等」、「同居老親等以外」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の二行目 = fuyoKojoBizLogic.Is同居老親等(info);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_その他の二行目 = fuyoKojoBizLogic.Isその他(info);

            //（「特定扶養親族」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_特定扶養親族の二行目 = fuyoKojoBizLogic.Is特定扶養親族(info);

            // 「外国人等」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_01の二行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(1, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_02の二行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(2, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_03の二行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(3, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_04の二行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(4, info.IsNonResident, (int)info.NonResidentKubun);

            if (dependants.Count < 3)
                return;

            info = dependants[2];

            //「氏名」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の三行目.Value = info.Name;
            //「フリガナ」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_フリガナの三行目.Value = info.Kana;

            //「個人番号」
            if (this.mynumberContainer != null)
            {
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_個人番号の三行目 = this.mynumberContainer.GetDepentantMynumber(this.EmployeeModel.Id, info.DependantId);
            }

            // 「続柄」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_あなたとの続柄の三行目.Value = info.Relationship;

            //「生年月日」
            if (ShinkokushoModelBase.IsNullDate(info.Birthday) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(info.Birthday);

                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年号の三行目 = bindHelper.Get年号();
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年の三行目 = bindHelper.年;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_月の三行目 = bindHelper.月;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_日の三行目 = bindHelper.日;
            }

            //（「老人扶養親族」「同居老親等」、「同居老親等以外」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の三行目 = fuyoKojoBizLogic.Is同居老親等(info);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_その他の三行目 = fuyoKojoBizLogic.Isその他(info);

            //（「特定扶養親族」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_特定扶養親族の三行目 = fuyoKojoBizLogic.Is特定扶養親族(info);

            // 「外国人等」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_01の三行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(1, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_02の三行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(2, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_03の三行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(3, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_04の三行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(4, info.IsNonResident, (int)info.NonResidentKubun);

            if (dependants.Count < 4)
                return;

            info = dependants[3];

            //「氏名」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の四行目.Value = info.Name;
            //「フリガナ」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_フリガナの四行目.Value = info.Kana;

            //「個人番号」
            if (this.mynumberContainer != null)
            {
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_個人番号の四行目 = this.mynumberContainer.GetDepentantMynumber(this.EmployeeModel.Id, info.DependantId);
            }

            // 「続柄」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_あなたとの続柄の四行目.Value = info.Relationship;

            //「生年月日」
            if (ShinkokushoModelBase.IsNullDate(info.Birthday) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(info.Birthday);

                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年号の四行目 = bindHelper.Get年号();
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年の四行目 = bindHelper.年;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_月の四行目 = bindHelper.月;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_日の四行目 = bindHelper.日;
            }

            //（「老人扶養親族」「同居老親等」、「同居老親等以外」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の四行目 = fuyoKojoBizLogic.Is同居老親等(info);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_その他の四行目 = fuyoKojoBizLogic.Isその他(info);

            //（「特定扶養親族」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_特定扶養親族の四行目 = fuyoKojoBizLogic.Is特定扶養親族(info);

            // 「外国人等」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_01の四行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(1, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_02の四行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(2, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_03の四行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(3, info.IsNonResident, (int)info.NonResidentKubun);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_非居住印字区分_04の四行目 = fuyoKojoBizLogic.Is非居住者_扶養親族(4, info.IsNonResident, (int)info.NonResidentKubun);

            if (dependants.Count < 5)
                return;

            info = dependants[4];

            //「氏名」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の五行目.Value = info.Name;
            //「フリガナ」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_フリガナの五行目.Value = info.Kana;

            //「個人番号」
            if (this.mynumberContainer != null)
            {
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_個人番号の五行目 = this.mynumberContainer.GetDepentantMynumber(this.EmployeeModel.Id, info.DependantId);
            }

            // 「続柄」
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_あなたとの続柄の五行目.Value = info.Relationship;

            //「生年月日」
            if (ShinkokushoModelBase.IsNullDate(info.Birthday) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(info.Birthday);

                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年号の五行目 = bindHelper.Get年号();
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_年の五行目 = bindHelper.年;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_月の五行目 = bindHelper.月;
                this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_日の五行目 = bindHelper.日;
            }

            //（「老人扶養親族」「同居老親等」、「同居老親等以外」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の五行目 = fuyoKojoBizLogic.Is同居老親等(info);
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_老人扶養親族_その他の五行目 = fuyoKojoBizLogic.Isその他(info);

            //（「特定扶養親族」）
            this.BindData.扶養親族画面.控除対象扶養親族_16歳以上_特定扶養親族の五行目 = fuyoKojoBizLogic.Is特定扶養親族(info);
        }

        /// <summary>
        /// Uses the same row-by-row pattern as the 16-and-over method, but with at most three rows
        /// and no eligibility flags; entries after the third are not shown. The 控除対象外国外居住扶養親族 box
        /// copies IsNonResident directly, with no FuyoKojoBizLogic call.
        /// </summary>
        public virtual void Show16歳未満の控除対象扶養親族(List<DependantInfoData> dependants)
        {
            DependantInfoData info = null;

            if (dependants == null)
                return;
            if (dependants.Count < 1)
                return;

            info = dependants[0];

            //「氏名」
            this.BindData.扶養親族画面.扶養親族_16歳未満_氏名の一行目.Value = info.Name;

            //「フリガナ」
            this.BindData.扶養親族画面.扶養親族_16歳未満_フリガナの一行目.Value = info.Kana;

            //「個人番号」
            if (this.mynumberContainer != null)
            {
                this.BindData.扶養親族画面.扶養親族_16歳未満_個人番号の一行目 = this.mynumberContainer.GetDepentantMynumber(this.EmployeeModel.Id, info.DependantId);
            }

            // 「続柄」
            this.BindData.扶養親族画面.扶養親族_16歳未満_あなたとの続柄の一行目.Value = info.Relationship;

            //（「生年月日」
            BizLogics.JapaneseCalendarBindHelper bindHelper;
            if (ShinkokushoModelBase.IsNullDate(info.Birthday) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(info.Birthday);

                this.BindData.扶養親族画面.扶養親族_16歳未満_年号の一行目 = bindHelper.Get年号();
                this.BindData.扶養親族画面.扶養親族_16歳未満_年の一行目 = bindHelper.年;
                this.BindData.扶養親族画面.扶養親族_16歳未満_月の一行目 = bindHelper.月;
                this.BindData.扶養親族画面.扶養親族_16歳未満_日の一行目 = bindHelper.日;
            }

            // 「控除対象外国外居住扶養親族との別」
            this.BindData.扶養親族画面.扶養親族_16歳未満_控除対象外国外居住扶養親族の一行目 = info.IsNonResident;

            if (dependants.Count < 2)
                return;

            info = dependants[1];

            //「氏名」
            this.BindData.扶養親族画面.扶養親族_16歳未満_氏名の二行目.Value = info.Name;

            //「フリガナ」
            this.BindData.扶養親族画面.扶養親族_16歳未満_フリガナの二行目.Value = info.Kana;

            //「個人番号」
            if (this.mynumberContainer != null)
            {
                this.BindData.扶養親族画面.扶養親族_16歳未満_個人番号の二行目 = this.mynumberContainer.GetDepentantMynumber(this.EmployeeModel.Id, info.DependantId);
            }

            // 「続柄」
            this.BindData.扶養親族画面.扶養親族_16歳未満_あなたとの続柄の二行目.Value = info.Relationship;

            //「生年月日」
            if (ShinkokushoModelBase.IsNullDate(info.Birthday) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(info.Birthday);

                this.BindData.扶養親族画面.扶養親族_16歳未満_年号の二行目 = bindHelper.Get年号();
                this.BindData.扶養親族画面.扶養親族_16歳未満_年の二行目 = bindHelper.年;
                this.BindData.扶養親族画面.扶養親族_16歳未満_月の二行目 = bindHelper.月;
                this.BindData.扶養親族画面.扶養親族_16歳未満_日の二行目 = bindHelper.日;
            }

            // 「控除対象外国外居住扶養親族との別」
            this.BindData.扶養親族画面.扶養親族_16歳未満_控除対象外国外居住扶養親族の二行目 = info.IsNonResident;

            if (dependants.Count < 3)
                return;

            info = dependants[2];

            //「氏名」
            this.BindData.扶養親族画面.扶養親族_16歳未満_氏名の三行目.Value = info.Name;

            //「フリガナ」
            this.BindData.扶養親族画面.扶養親族_16歳未満_フリガナの三行目.Value = info.Kana;

            //「個人番号」
            if (this.mynumberContainer != null)
            {
                this.BindData.扶養親族画面.扶養親族_16歳未満_個人番号の三行目 = this.mynumberContainer.GetDepentantMynumber(this.EmployeeModel.Id, info.DependantId);
            }

            // 「続柄」
            this.BindData.扶養親族画面.扶養親族_16歳未満_あなたとの続柄の三行目.Value = info.Relationship;

            //「生年月日」
            if (ShinkokushoModelBase.IsNullDate(info.Birthday) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(info.Birthday);

                this.BindData.扶養親族画面.扶養親族_16歳未満_年号の三行目 = bindHelper.Get年号();
                this.BindData.扶養親族画面.扶養親族_16歳未満_年の三行目 = bindHelper.年;
                this.BindData.扶養親族画面.扶養親族_16歳未満_月の三行目 = bindHelper.月;
                this.BindData.扶養親族画面.扶養親族_16歳未満_日の三行目 = bindHelper.日;
            }

            // 「控除対象外国外居住扶養親族との別」
            this.BindData.扶養親族画面.扶養親族_16歳未満_控除対象外国外居住扶養親族の三行目 = info.IsNonResident;
        }

        public virtual void Show控除対象配偶者()
        {
            FuyoKojoBizLogic fuyoKojoBizLogic = this.container.Resolve<FuyoKojoBizLogic>();
            SpouseInfoData spouseInfo = this.FuyoKojoShinkokushoModel.SpouseInfo;
            PersonalInfoData personalInfo = this.FuyoKojoShinkokushoModel.PersonalInfo;

            // Which qualification test applies depends on IsLawOf2018Applied: when it is true,
            // Is源泉控除対象配偶者 decides; otherwise Is控除対象配偶者 decides. A spouse who fails the chosen test
            // returns here, so every spouse field keeps its default. After a pass, the 老人 field
            // becomes the string "○" when Is老人控除対象配偶者 holds and an empty string otherwise.
            if (spouseInfo.IsLawOf2018Applied == true)
            {
                if (!fuyoKojoBizLogic.Is源泉控除対象配偶者(spouseInfo, personalInfo))
                {
                    return;
                }
            }
            else
            {
                if (!fuyoKojoBizLogic.Is控除対象配偶者(spouseInfo, personalInfo))
                {
                    return;
                }
            }

            //「氏名」
            this.BindData.扶養親族画面.控除対象配偶者の氏名.Value = spouseInfo.Name;

            //「フリガナ」
            this.BindData.扶養親族画面.控除対象配偶者のフリガナ.Value = spouseInfo.Kana;

            //「個人番号」
            if (this.mynumberContainer != null)
            {
                // The spouse's number is fetched by the employee Id alone, with no spouse
                // identifier.
                this.BindData.扶養親族画面.控除対象配偶者の個人番号 = this.mynumberContainer.GetMateMynumber(this.EmployeeModel.Id);
            }

            //（「生年月日」
            BizLogics.JapaneseCalendarBindHelper bindHelper;
            if (ShinkokushoModelBase.IsNullDate(spouseInfo.BirthDay) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(spouseInfo.BirthDay);

                this.BindData.扶養親族画面.控除対象配偶者の年号 = bindHelper.Get年号();
                this.BindData.扶養親族画面.控除対象配偶者の年 = bindHelper.年;
                this.BindData.扶養親族画面.控除対象配偶者の月 = bindHelper.月;
                this.BindData.扶養親族画面.控除対象配偶者の日 = bindHelper.日;
            }

            // 「老人控除相性配偶者(同居／非同居)」

            this.BindData.扶養親族画面.控除対象配偶者の老人控除相性配偶者又は老人扶養親族 = fuyoKojoBizLogic.Is老人控除対象配偶者(spouseInfo, personalInfo) ? "○" : "";

            //（「外国人等」）
            this.BindData.扶養親族画面.控除対象配偶者の非居住者区分 = fuyoKojoBizLogic.Is非居住者_配偶者(spouseInfo.IsNonResident);
        }

        /// <summary>
        /// Fills the disability, widow, single-parent and working-student boxes for the employee,
        /// the spouse and the dependants. Unlike the sections above, it takes no early return for
        /// missing data.
        /// </summary>
        public virtual void Show障害者_寡婦_寡夫又は勤労学生情報表示()
        {
            FuyoKojoBizLogic fuyoKojoBizLogic = this.container.Resolve<FuyoKojoBizLogic>();

            PersonalInfoData personalInfo = this.FuyoKojoShinkokushoModel.PersonalInfo;
            SpouseInfoData spouseInfo = this.FuyoKojoShinkokushoModel.SpouseInfo;
            List<DependantInfoData> dependants = this.FuyoKojoShinkokushoModel.Dependants;
            var employeeData = this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo;

            this.BindData.扶養親族画面.一般の障害者_本人 = fuyoKojoBizLogic.Is一般の障害者(personalInfo);
            this.BindData.扶養親族画面.一般の障害者_扶養親族のカッコ内 = fuyoKojoBizLogic.Count一般の障害者(dependants);
            // Each カッコ外 box is derived from the count stored just before it. For example, a
            // Count一般の障害者 result of 2 puts 2 in the parentheses and ticks the outer box, while 0
            // leaves the box unticked. The two pairs below follow the same rule.
            this.BindData.扶養親族画面.一般の障害者_扶養親族カッコ外 = (this.BindData.扶養親族画面.一般の障害者_扶養親族のカッコ内 > 0);
            this.BindData.扶養親族画面.特別障害者_本人 = fuyoKojoBizLogic.Is特別障害者(personalInfo);
            // Non-cohabiting and cohabiting special disability are counted by separate calls,
            // Count非同居特別障害者 and Count同居特別障害者, and feed separate pairs of fields.
            this.BindData.扶養親族画面.特別障害者_扶養親族のカッコ内 = fuyoKojoBizLogic.Count非同居特別障害者(dependants);
            this.BindData.扶養親族画面.特別障害者_扶養親族カッコ外 = (this.BindData.扶養親族画面.特別障害者_扶養親族のカッコ内 > 0);
            this.BindData.扶養親族画面.同居特別障害者_扶養親族のカッコ内 = fuyoKojoBizLogic.Count同居特別障害者(dependants);
            this.BindData.扶養親族画面.同居特別障害者_扶養親族カッコ外 = (this.BindData.扶養親族画面.同居特別障害者_扶養親族のカッコ内 > 0);
            // スキルの寡婦寡夫の判定処理がおかしいため画面で上書き
            this.BindData.扶養親族画面.障害者_寡婦 = fuyoKojoBizLogic.Is寡婦(personalInfo, employeeData);
            // 特別の寡婦 is always set false here, whatever the personal data holds.
            this.BindData.扶養親族画面.障害者_特別の寡婦 = false;
            this.BindData.扶養親族画面.障害者_寡夫 = false; // 寡夫は、プロパティレベルで除外されている　旧形式 / 本則形式とも
            this.BindData.扶養親族画面.障害者_ひとり親 = fuyoKojoBizLogic.Isひとり親(personalInfo);
            this.BindData.扶養親族画面.障害者_勤労学生 = fuyoKojoBizLogic.Is勤労学生(personalInfo);
            // The spouse's three disability boxes are decided from both spouseInfo and
            // personalInfo, whereas the employee's own boxes above take only personalInfo.
            this.BindData.扶養親族画面.一般の障害者_控除対象配偶者 = fuyoKojoBizLogic.Is一般の障害者(spouseInfo, personalInfo);
            this.BindData.扶養親族画面.特別障害者_控除対象配偶者 = fuyoKojoBizLogic.Is非同居特別障害者(spouseInfo, personalInfo);
            this.BindData.扶養親族画面.同居特別障害者_控除対象配偶者 = fuyoKojoBizLogic.Is同居特別障害者(spouseInfo, personalInfo);
        }

        /// <summary>
        /// Only the first DepRetirements entry is bound. An empty list returns before
        /// FuyoKojoBizLogic is resolved and leaves the whole section at its defaults. The address
        /// field is chosen by Get退職手当等を有する配偶者扶養親族_住所 from the entry's own address and the
        /// employee's address.
        /// </summary>
        public virtual void Show退職手当等を有する配偶者扶養親族()
        {

            List<DepRetirementData> dependants = this.FuyoKojoShinkokushoModel.DepRetirements;

            if (dependants.Count < 1)
                return;

            FuyoKojoBizLogic fuyoKojoBizLogic = this.container.Resolve<FuyoKojoBizLogic>();

            DepRetirementData info = dependants[0];

            // 「氏名」
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_氏名.Value = info.Name;
            // 「フリガナ」
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_フリガナ.Value = info.Kana;
            // 「続柄」
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_あなたとの続柄.Value = info.Relation;

            // 「生年月日」
            BizLogics.JapaneseCalendarBindHelper bindHelper;
            if (ShinkokushoModelBase.IsNullDate(info.BirthDay) == false)
            {
                bindHelper = new BizLogics.JapaneseCalendarBindHelper(info.BirthDay);

                this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_年号 = bindHelper.Get年号();
                this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_年 = bindHelper.年;
                this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_月 = bindHelper.月;
                this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_日 = bindHelper.日;
            }

            // 「住所又は居所」
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_住所.Value = fuyoKojoBizLogic.Get退職手当等を有する配偶者扶養親族_住所(info.Address, this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Address);
            // 「外国人等」
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_非居住印字区分_配偶者 = fuyoKojoBizLogic.Is非居住者_退職手当等を有する配偶者(info.Relation, info.NonResidentType);
            // The spouse box above depends only on Relation and NonResidentType. The four numbered
            // boxes also take a column number from 1 to 4 and NonResidentKubunType cast to int, so
            // each box is decided on its own.
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_非居住印字区分_01 = fuyoKojoBizLogic.Is非居住者_退職手当等を有する扶養親族(info.Relation, 1, info.NonResidentType, (int)info.NonResidentKubunType);
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_非居住印字区分_02 = fuyoKojoBizLogic.Is非居住者_退職手当等を有する扶養親族(info.Relation, 2, info.NonResidentType, (int)info.NonResidentKubunType);
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_非居住印字区分_03 = fuyoKojoBizLogic.Is非居住者_退職手当等を有する扶養親族(info.Relation, 3, info.NonResidentType, (int)info.NonResidentKubunType);
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_非居住印字区分_04 = fuyoKojoBizLogic.Is非居住者_退職手当等を有する扶養親族(info.Relation, 4, info.NonResidentType, (int)info.NonResidentKubunType);
            // 「所得の見積額」
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_所得の見積額 = fuyoKojoBizLogic.Convert所得の見積額_退職手当等を有する配偶者扶養親族(info.AmountWithoutRetirement);

            // 「障害者区分」
            //   「一般」「特別」を囲い文字にし、右寄せにしている
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_障害者区分_一般 = fuyoKojoBizLogic.Is一般の障害者(info);
            // 一般 and 特別 come from two separate checks on the same entry, so each box is set from
            // its own check.
            this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_障害者区分_特別 = fuyoKojoBizLogic.Is特別障害者(info);

            // 「個人番号」
            if (this.mynumberContainer != null)
            {
                // Looked up by the employee Id and the entry's DependantId, using the
                // retirement-specific lookup rather than the dependant one.
                this.BindData.扶養親族画面.退職手当等を有する配偶者扶養親族_個人番号 = this.mynumberContainer.GetDepRetirementMynumber(this.EmployeeModel.Id, info.DependantId);
            }
        }


        /// <summary>
        /// Both resident-tax boxes depend on DepRetirements having at least one entry. With none,
        /// both are set false and FuyoKojoBizLogic is not resolved. Otherwise both are computed
        /// from PersonalInfo.UnmarriedSingleParentTypeForLocalGovernment.
        /// </summary>
        public virtual void Show寡婦またはひとり親_住民税()
        {
            if (this.FuyoKojoShinkokushoModel.DepRetirements.Count < 1)
            {
                this.BindData.扶養親族画面.寡婦_住民税 = false;
                this.BindData.扶養親族画面.ひとり親_住民税 = false;

                return;
            }

            FuyoKojoBizLogic fuyoKojoBizLogic = this.container.Resolve<FuyoKojoBizLogic>();

            this.BindData.扶養親族画面.寡婦_住民税 = fuyoKojoBizLogic.Is寡婦_住民税(this.FuyoKojoShinkokushoModel.PersonalInfo.UnmarriedSingleParentTypeForLocalGovernment);
            this.BindData.扶養親族画面.ひとり親_住民税 = fuyoKojoBizLogic.Isひとり親_住民税(this.FuyoKojoShinkokushoModel.PersonalInfo.UnmarriedSingleParentTypeForLocalGovernment);
        }

        /// <summary>
        /// Saves the employee container first, then writes the FusenModel back for the FuyoKojo
        /// destination when one exists, and then clears IsDirty. Every path that reaches the end
        /// returns true. An exception from either call propagates before IsDirty is cleared, so the
        /// model stays dirty.
        /// </summary>
        public virtual bool Save()
        {
            this.EmployeeModel.SavePortalEmployeeContainer();
            if (this.fusenModel != null)
            {
                this.UpdateFusenModel(this.fusenModel, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.FuyoKojo);
            }

            this.IsDirty = false;
            return true;
        }
    }
}
