/*
 * Builds the per-employee model for the company and employee information print form of the
 * dependant deduction declaration. The constructor assigns Parent first and then runs Set基本系 and
 * Set部門系. Both of those read from Parent (the common master and the department list), so the order
 * matters. Those two methods copy identity, names, readings, working status, payment type, closing
 * group and retirement date from the EmployeeModel, and resolve the department. Load fetches the
 * employee's my number once, only when the parent is printing my numbers, and then copies the
 * parent's print flags into BindData. Show控除対象扶養親族 splits the dependants into two groups for
 * display.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using static Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;
using Obtato.Kyuyo.DataContract.MynumberContainerData;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models.SubModels;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.CustomControls;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models
{
    /// <summary>
    /// Implements IEmployeeModelForPrint so the print forms can take it from the container as the
    /// selected or printing model and bind it to a page.
    /// </summary>
    public class FuyokojoCompanyEmployeeInfoModel : FuyokojoModel, IEmployeeModelForPrint
    {
        #region フィールド

        protected long _id;
        protected string _code;
        protected string _familyName;
        protected string _personalName;
        protected string _ruby;
        protected string _部門名;
        protected string _部門名フル;
        protected EmployeeBasicInfoData.就業状況区分 _currentWorkingStatus;
        protected bool _is和暦表示する;
        protected DateTime? _retirementDay; // 退職年月日
        protected EmployeeBasicInfoData.支給形態区分 _支給形態; // 2012/11/21の仕様追加に対応

        protected string _締切日グループ名;
        protected long _departmentId; // フル部門名とソート数値取得時に必要
        protected long _締切日ソート順序;
        protected int _部門ソート重み;
        
// PrintPageModelCollection ソート用
        protected string _name;                  // 漢字氏名
        protected string _familyNameRuby;        // 姓ヨミ
        protected string _personalNameRuby;      // 名ヨミ

        private string _提出先市区町村名;
        private long _提出先市区町村名ソート順序;
        #endregion

        #region プロパティ

        public long Id
        {
            get { return _id; }
        }
        public string Code
        {
            get { return _code; }
        }

        public string FamilyName
        {
            get { return _familyName; }
        }

        public string PersonalName
        {
            get { return _personalName; }
        }

        public string Ruby
        {
            get { return _ruby; }
        }

        public string 部門名
        {
            get { return _部門名; }
        }

        public string 部門名フル
        {
            get { return _部門名フル; }
        }

        public EmployeeBasicInfoData.就業状況区分 CurrentWorkingStatus
        {
            get { return _currentWorkingStatus; }
        }

        public bool Is和暦表示する
        {
            get { return _is和暦表示する; }
        }

        public DateTime? RetirementDay
        {
            get { return _retirementDay; }
        }

        public EmployeeBasicInfoData.支給形態区分 支給形態
        {
            get { return _支給形態; }
        }

        public string 締切日グループ名
        {
            get { return _締切日グループ名; }
        }

        public long DepartmentId
        {
            get { return _departmentId; }
        }

        public long 締切日ソート順序
        {
            get { return _締切日ソート順序; }
        }

        public int 部門ソート重み
        {
            get { return _部門ソート重み; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string FamilyNameRuby
        {
            get { return _familyNameRuby; }
        }

        public string PersonalNameRuby
        {
            get { return _personalNameRuby; }
        }

        public string 提出先市区町村名
        {
            get { return _提出先市区町村名; }
        }

        public long 提出先市区町村名ソート順序
        {
            get { return _提出先市区町村名ソート順序; }
        }
        #endregion

        #region 印刷用プロパティ

        private string _FormName;
        public string FormName
        { get { return _FormName; } }

        #endregion


        #region 親モデルコレクション( set時にモデルデータ初期化 )

        public FuyokojoCompanyEmployeeInfoModelCollection Parent { get;set; }

        #endregion

        #region その他 モデルプロパティー

        #region 所属部門

        /// <summary>
        /// 所属する部門名を取得
        /// </summary>
        public DepartmentModel Department { get; set; }

        #endregion 

        #endregion 

        #region コンストラクタ
        public FuyokojoCompanyEmployeeInfoModel(IUnityContainer container
            , IEventAggregator eventAggregator
            , EmployeeModel employModel
            , CommonMasterModel commonMasterModel
            , LabelFilterModelCollection labelFilterModelCollection
            , FuyokojoCompanyEmployeeInfoModelCollection parentModel
            ) : base(container, eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        { Parent = parentModel;
            Set基本系();
            Set部門系();
        }
        #endregion


        #region Set***系

        // 基本系プロパティ
        protected virtual void Set基本系()
        {
            // These values are copied once at construction, so the getters return a snapshot of
            // EmployeeModel rather than reading it live.
            _id = EmployeeModel.Id;
            _code = EmployeeModel.Code;
            _familyName = EmployeeModel.FamilyName;
            _personalName = EmployeeModel.PersonalName;


            var s = new StringUtil();
            // _name is built from the FamilyName and PersonalName getters, so the two fields above
            // must be assigned first; the reading is combined the same way from the two ruby
            // parts.
            _name = s.CombineName(FamilyName, PersonalName);


            _familyNameRuby = EmployeeModel.FamilyNameRuby;
            _personalNameRuby = EmployeeModel.PersonalNameRuby;
            _ruby = s.CombineName(_familyNameRuby, _personalNameRuby);
            _currentWorkingStatus = EmployeeModel.CurrentWorkingStatus;
            _支給形態 = EmployeeModel.PaymentType;

            // 和暦表示するかどうか
            _is和暦表示する =
                this.Parent.CommonMaster.PaymentRule.日付の表示形式
                == SalaryPaymentRule.日付の表示形式区分.和暦;

            _締切日ソート順序 = EmployeeModel.EmployeeBasicInfoData.締切日グループ並び順;
            _締切日グループ名 = EmployeeModel.EmployeeBasicInfoData.締切日グループ名;
            // While Is在籍中 reports the employee as enrolled, the retirement date is left null even
            // if the basic data holds one; otherwise the stored 退職年月日 is used as is.
            if (EmployeeBizLogic.Is在籍中(EmployeeModel.EmployeeBasicInfoData.就業状況))
            {
                _retirementDay = null;
            }
            else
            {
                _retirementDay = EmployeeModel.EmployeeBasicInfoData.退職年月日;
            }
        }

        // 部門系プロパティ
        protected virtual void Set部門系()
        {
            _departmentId = EmployeeModel.EmployeeBasicInfoData.部門ID;

            // 選択した部門コードで取得をして、無ければ 全社で処理継続
            Department = Parent.Departments.GetDepartment(_departmentId);
            // If the lookup returns null, department 0 is used instead. For example, an employee
            // whose department id is 7, with 7 absent from Departments, shows the name, full name
            // and sort weight of department 0. That fallback must resolve, because the lines below
            // read Department without a check.
            if (this.Department == null)
            {
                this.Department = this.Parent.Departments.GetDepartment(0);
            }
            this._部門名 = this.Department.部門名;
            this._部門名フル = this.Department.部門名フル;
            this._部門ソート重み = this.Department.ソート順重み;
        }

        #endregion

        #region Createメソッド

        /// <summary>
        /// 帳票出力用社員モデルを読み込みます
        /// </summary>
        /// <param name="employeeModel"></param>
        public override void Load(EmployeeModel employeeModel)
        {
            // マイナンバー印刷の場合は、マイナンバー取得を実施
            if (this.Parent.ParentModel.IsPrintMynumber
                && mynumberContainer == null)
            {
                // The container is created only when my numbers are printed and none exists yet,
                // so repeated Load calls on the same model fetch this employee's my number, keyed
                // by _id, just once.
                mynumberContainer =
                    new MynumberIchiranContainerModel(
                        this.container
                        , this._id);
                mynumberContainer.Load();
            }
            base.Load(employeeModel);

            // The parent's flags are copied after base.Load on every call, so the bind data follow
            // the current IsPrintMynumber and IgnoreMynumber settings.
            BindData.IsVisibleMynumber = this.Parent.ParentModel.IsPrintMynumber;
            BindData.IgnoreMynumber = this.Parent.ParentModel.IgnoreMynumber;
        }

        public override void Show控除対象扶養親族()
        {
            var FuyoBiz = new FuyoKojoBizLogic();
            // Dependants are judged against the year after NenchoYear; a NenchoYear of N passes
            // N+1 to the predicate.
            long nextYear = this.CommonMasterModel.NenchoYear+1;
            
            // The same predicate is used for both lists, so each dependant lands in exactly one of
            // them. Entries for which Is年少扶養親族By生年月日 is false go to the 16-and-over display, and
            // those for which it is true go to the under-16 display.
            this.Show控除対象扶養親族_16歳以上(FuyoKojoShinkokushoModel.Dependants
                .FindAll(m =>FuyoBiz.Is年少扶養親族By生年月日(m as DependantInfoData, nextYear)==false)
                );
            this.Show16歳未満の控除対象扶養親族(FuyoKojoShinkokushoModel.Dependants
                .FindAll(m => FuyoBiz.Is年少扶養親族By生年月日(m as DependantInfoData, nextYear) == true))
                ;
        }
        
        #endregion
    }

}
