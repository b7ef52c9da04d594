/*
 * Print model for one employee's year-end adjustment statement. The main constructor first stores
 * the parent collection, then copies the employee's basic fields and resolves the employee's
 * department chain. The properties then turn stored and base-class values into text for the form:
 * the fiscal-year label, the optional company name, the department split across two lines, the
 * payment date, summed amounts and the tax-difference label. Set基本系 and Set部門系 read the parent
 * collection, so KojinParent must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView.Model;
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm.Model
{
    /// <summary>
    /// 年調明細個人印刷モデル
    /// </summary>
    public class NenchoMeisaiKojinPrintModel : NenchoMeisaiKojinModel, IModelForPrint, IEmployeeModelForPrint
    {
        /// <summary>
        /// Chain of departments for the employee, with index 0 read as the first level. It is
        /// filled in Set部門系 and stays null when the parameterless constructor is used.
        /// </summary>
        private List<DepartmentModel> _fullDepartments;        // この従業員が属している部門構造

        /// <summary>
        /// 親の年調明細個人印刷モデルコレクション
        /// </summary>
        public NenchoMeisaiKojinPrintModelCollection KojinParent { get; private set; }

        /// <summary>
        /// 部門モデル
        /// </summary>
        public DepartmentModel Department { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// 基底オブジェクトの実装で呼ばれるので派生クラス側で実装しない
        /// </remarks>
        public NenchoMeisaiKojinPrintModel()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="kojinParent">親の年調明細個人印刷モデルコレクション</param>
        /// <param name="employeeModel">従業員モデル</param>
        /// <param name="container">IUnityContainerのインスタンス</param>
        /// <param name="eventAggregator">IEventAggregatorのインスタンス</param>
        /// <param name="commonMasterModel">共通マスタ(全体)モデル</param>
        /// <param name="labelFilterModelCollection">ラベルキー抽出条件モデルコレクション</param>
        public NenchoMeisaiKojinPrintModel(NenchoMeisaiKojinPrintModelCollection kojinParent,
            EmployeeModel employeeModel, Microsoft.Practices.Unity.IUnityContainer container, Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator,
            CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(employeeModel, container, eventAggregator, commonMasterModel, labelFilterModelCollection)
        {
            // This must come before InitModel, because both setters read the parent's common
            // master model and department collection.
            this.KojinParent = kojinParent;
            this.InitModel();
        }

        /// <summary>
        /// 各プロパティの初期化を行う
        /// </summary>
        protected virtual void InitModel()
        {
            // Basic values are set first, then department values. InitModel is virtual and called
            // from the constructor, so an override runs before the deriving class's own
            // constructor body.
            this.Set基本系();
            this.Set部門系();
        }

        /// <summary>
        /// 基本系の値を設定する
        /// </summary>
        protected virtual void Set基本系()
        {
            this._id = this.EmployeeModel.Id;
            this._code = this.EmployeeModel.Code;
            this._familyName = this.EmployeeModel.FamilyName;
            this._personalName = this.EmployeeModel.PersonalName;
            StringUtil stringUtil = new StringUtil();
            this._name = stringUtil.CombineName(this.FamilyName, this.PersonalName, false);
            this._familyNameRuby = this.EmployeeModel.FamilyNameRuby;
            this._personalNameRuby = this.EmployeeModel.PersonalNameRuby;
            // The full ruby is combined from the copied parts with the same StringUtil call used
            // for the name.
            this._ruby = stringUtil.CombineName(this._familyNameRuby, this._personalNameRuby, false);
            this._currentWorkingStatus = this.EmployeeModel.CurrentWorkingStatus;
            this._支給形態 = this.EmployeeModel.PaymentType;
            // The Japanese-era flag is read from the parent's common master model, not from the
            // base _CommonMasterModel that 出力年度 uses.
            this._is和暦表示する = this.KojinParent.GetCommonMasterModel().PaymentRule.日付の表示形式 == SalaryPaymentRule.日付の表示形式区分.和暦 ? true : false;

            this._締切日ソート順序 = this.EmployeeModel.EmployeeBasicInfoData.締切日グループ並び順;
            this._締切日グループ名 = this.EmployeeModel.EmployeeBasicInfoData.締切日グループ名;

            // A retirement date is kept only when the employee is not currently employed. An
            // employee still employed gets null even if a date is stored.
            if (EmployeeBizLogic.Is在籍中(this.EmployeeModel.EmployeeBasicInfoData.就業状況))
            {
                this._retirementDay = null;
            }
            else
            {
                this._retirementDay = this.EmployeeModel.EmployeeBasicInfoData.退職年月日;
            }
        }

        /// <summary>
        /// 部門系の値を設定する
        /// </summary>
        protected virtual void Set部門系()
        {
            // 部門系
            this._departmentId = this.EmployeeModel.DepartmentId;
            // If no department matches the employee's id, the department with id 0 is used. That
            // lookup must not return null, or GetFullDepartments below throws.
            this.Department = this.KojinParent.Departments.GetDepartment(this._departmentId);
            if (this.Department == null)
            {
                this.Department = this.KojinParent.Departments.GetDepartment(0);
            }
            this._fullDepartments = new List<DepartmentModel>();
            // The chain is filled through the ref list. 所属1 and 所属2 read it by level.
            this.Department.GetFullDepartments(this.Department, ref this._fullDepartments);

            this._部門名 = this.Department.部門名;
            this._部門名フル = this.Department.部門名フル;
            this._部門ソート重み = this.Department.ソート順重み;
        }

        #region プロパティ(Property)
        /// <summary>
        /// 出力年度を取得する
        /// </summary>
        /// <remarks>西暦の年度はやめて和暦でも「年度」と入れる。和暦の場合は「令和２年度」など</remarks>
        public string 出力年度
        {
            get
            {
                string value = "{0}";
                switch (this._CommonMasterModel.PaymentRule.日付の表示形式)
                {
                    case SalaryPaymentRule.日付の表示形式区分.和暦:
                        // The year end, 31 December of NenchoYear, is passed so the era in force
                        // at year end is used. The label is the era name, then the era year, then
                        // 年度. In Western format, a NenchoYear of 2020 gives "2020年度".
                        value = new JapaneseCalendarBindHelper(new DateTime((int)this._CommonMasterModel.NenchoYear, 12, 31)).Get年号()
                            + new JapaneseCalendarBindHelper(new DateTime((int)this._CommonMasterModel.NenchoYear, 12, 31)).年.ToString() + "年度";
                        break;
                    default:
                        value = this._CommonMasterModel.NenchoYear.ToString() + "年度";
                        break;
                }
                return value;
            }
        }

        /// <summary>
        /// 会社名を表示するかどうか
        /// </summary>
        public bool Is会社名表示する
        {
            get
            {
                return this._Is会社名表示する;
            }
            set
            {
                this._Is会社名表示する = value;
                // Only 会社名 is notified, because its value depends on this flag. No change
                // notification is raised for the flag itself.
                this.NotifyPropertyChanged(() => this.会社名);
            }
        }
        private bool _Is会社名表示する = true;

        /// <summary>
        /// 会社名
        /// </summary>
        public string 会社名
        {
            get
            {
                if (this.Is会社名表示する == false)
                {
                    return "";
                }
                return this._CommonMasterModel.CompanyName;
            }
        }

        /// <summary>
        /// 所属１
        /// </summary>
        /// <remarks>1レベル目から2レベル目までの部門名</remarks>
        public string 所属1
        {
            get
            {
                string value = "";
                // This reads index 0, so the chain must hold at least one entry. If the first
                // level is the null department, the result is empty. Otherwise up to two level
                // names are joined with no separator. For example, a chain of 本社, 営業部, 第一課 gives
                // "本社営業部" here and "第一課" in 所属2.
                if (this._fullDepartments[0].IsNullDepartment())
                {
                    return value;
                }
                int maxLevel = Math.Min(2, this._fullDepartments.Count);
                for (int lv = 0; lv < maxLevel; lv++)
                {
                    value += this._fullDepartments[lv].部門名;
                }
                return value;
            }
        }

        /// <summary>
        /// 所属２
        /// </summary>
        /// <remarks>3レベル目以降の部門名</remarks>
        public string 所属2
        {
            get
            {
                string value = "";
                // Reading this property also sets 所属2TextVisible and raises its notification. The
                // visibility is only correct once 所属2 has been read. With two or fewer levels, the
                // text is collapsed and the result is empty.
                if (this._fullDepartments.Count > 2)
                {
                    this.所属2TextVisible = System.Windows.Visibility.Visible;
                    for (int lv = 2; lv < this._fullDepartments.Count; lv++)
                    {
                        value += this._fullDepartments[lv].部門名;
                    }
                }
                else
                {
                    this.所属2TextVisible = System.Windows.Visibility.Collapsed;
                }
                return value;
            }
        }
        private System.Windows.Visibility _所属2TextVisible;

        /// <summary>
        /// 所属２表示／非表示
        /// </summary>
        public System.Windows.Visibility 所属2TextVisible
        {
            get
            {
                return this._所属2TextVisible;
            }
            set
            {
                this._所属2TextVisible = value;
                this.NotifyPropertyChanged(() => this.所属2TextVisible);
            }
        }

        /// <summary>
        /// コード
        /// </summary>
        public string コード
        {
            // This reads the employee model's current code, unlike Code, which returns the copy
            // made at construction.
            get { return this.EmployeeModel.Code; }
        }

        /// <summary>
        /// 支給日
        /// </summary>
        public string 支給日
        {
            get
            {
                // A date, prefixed with "支給日：" and formatted by the date display setting, is shown
                // only for cash settlement. Any other settlement type gives an empty string.
                if (this.EmployeeModel.EmployeeNenchoStatusData.精算形態 == AdjustmentType.現金精算)
                {
                    return "支給日：" + CommonBizLogic.日付を文字列で表現する(this.EmployeeModel.EmployeeNenchoStatusData.現金精算日,
                        this._CommonMasterModel.PaymentRule.日付の表示形式, true, true);
                }
                return "";
            }
        }

        /// <summary>
        /// 課税支給額_給与手当等
        /// </summary>
        public decimal 課税支給額_給与手当等
        {
            // The salary, previous-employer and in-kind taxable amounts are added together with
            // CommonBizLogic.合計.
            get { return CommonBizLogic.合計(this.課税支給額_給与TA.Value, this.課税支給額_前職分Amt.Value, this.課税支給額_現物TA.Value); }
        }

        /// <summary>
        /// その他控除
        /// </summary>
        public decimal その他控除
        {
            get
            {
                // The widow/widower, working-student and basic deductions are added together and
                // printed as one "other deductions" figure.
                return CommonBizLogic.合計(this.寡婦夫控除額DA, this.勤労学生控除額DA, this.基礎控除額DA);
            }
        }

        /// <summary>
        /// 徴収額／還付額のラベルテキスト
        /// </summary>
        public string 徴収額_還付額LabelText
        {
            get
            {
                // The checks run in this order: not subject to adjustment, then not yet settled,
                // then the sign of 差引過不足_税額TxA. A value of -5000 gives 還付額, 3000 gives 徴収額, and 0
                // gives 差引過不足税額.
                if (EmployeeBizLogic.Is年調対象(this.EmployeeModel) == false)
                {
                    return "(年調未済)";
                }
                if (this.EmployeeModel.HasHasAdjusted == false)
                {
                    return "(精算未済)";
                }
                if (this.差引過不足_税額TxA < 0)
                {
                    return "還付額";
                }
                if (this.差引過不足_税額TxA > 0)
                {
                    return "徴収額";
                }
                return "差引過不足税額";
            }
        }

        /// <summary>
        /// Most of these read-only properties return fields copied at construction by Set基本系 and
        /// Set部門系. The two ruby fields are protected, so deriving classes can assign them.
        /// </summary>
        private string _name;
        public string Name { get { return this._name; } }
        private string _FormName;
        public string FormName { get { return this._FormName; } }
        private long _id;
        public long Id { get { return this._id; } }
        private string _code;
        public string Code { get { return this._code; } }
        private string _familyName;
        public string FamilyName { get { return this._familyName; } }
        private string _personalName;
        public string PersonalName { get { return this._personalName; } }
        private string _ruby;
        public string Ruby { get { return this._ruby; } }
        protected string _familyNameRuby;
        public string FamilyNameRuby { get { return this._familyNameRuby; } }
        protected string _personalNameRuby;
        public string PersonalNameRuby { get { return this._personalNameRuby; } }
        private string _部門名;
        public string 部門名 { get { return this._部門名; } }
        private string _部門名フル;
        public string 部門名フル { get { return this._部門名フル; } }
        private Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分 _currentWorkingStatus;
        public Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分 CurrentWorkingStatus { get { return this._currentWorkingStatus; } }
        private bool _is和暦表示する;
        public bool Is和暦表示する { get { return this._is和暦表示する; } }
        private DateTime? _retirementDay;
        public DateTime? RetirementDay { get { return this._retirementDay; } }
        private Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.支給形態区分 _支給形態;
        public Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.支給形態区分 支給形態 { get { return this._支給形態; } }
        private string _締切日グループ名;
        public string 締切日グループ名 { get { return this._締切日グループ名; } }
        private long _departmentId;
        public long DepartmentId { get { return this._departmentId; } }
        private long _締切日ソート順序;
        public long 締切日ソート順序 { get { return this._締切日ソート順序; } }
        private int _部門ソート重み;
        public int 部門ソート重み { get { return this._部門ソート重み; } }
        private string _提出先市区町村名;
        public string 提出先市区町村名 { get { return this._提出先市区町村名; } }
        private long _提出先市区町村名ソート順序;
        public long 提出先市区町村名ソート順序 { get { return this._提出先市区町村名ソート順序; } }
        #endregion プロパティ(Property)
    }
}
