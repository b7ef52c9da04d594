/*
 * Builds the per-employee data for a printed 源泉徴収簿 page, one instance per employee in a
 * GensenChoshuboModelCollection. The constructor stores the employee and any data it was given,
 * resolves IKyuyoService and copies name, date, department and spouse-flag values into read-only
 * fields. Service data and the salary, bonus, year-end, attendance, prior-employer, total and
 * leave sub-models are built only when first read, then cached until ClearCache. The employee
 * sub-model is built only by UpdateGensenEmployeeModel.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

using Nencho.Obtato.Kyuyo.ServiceContract;
using M = Obtato.Kyuyo.DataContract.EmployeeBasicInfoData;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models
{
  public class GensenChoshuboModel : IModelForPrint, IEmployeeModelForPrint
  {
    #region Fields
    private EmployeeModel _employeeModel;
    private PaymentSummaryData _paymentSummaryData;
    private NenchoSummaryData _nenchoSummaryData;
    private 従業員賃金台帳 _従業員賃金台帳;
    private 勤怠情報 _勤怠情報;

    private IUnityContainer _container;
    private IKyuyoService _service;

    /// <summary>
    /// Each of these starts null and is built by its matching Set method. The employee sub-model is
    /// the only one not built by its property getter.
    /// </summary>
    private GensenChoshuboEmployeeModel _gensenChoshuboEmployeeModel;
    private GensenChoshuboSalaryModel _gensenChoshuboSalaryModel;
    private GensenChoshuboBonusModel _gensenChoshuboBonusModel;
    private GensenChoshuboNenchoModel _gensenChoshuboNenchoModel;
    private GensenChoshuboKintaiModel _gensenChoshuboKintaiModel;
    private GensenChoshuboZenshokuModel _gensenChoshuboZenshokuModel;
    private GensenChoshuboTotalModel _gensenChoshuboTotalModel;
    private GensenChoshuboYukyuModel _gensenChoshuboYukyuModel;
    #endregion

    #region Properties
    public GensenChoshuboModelCollection Parent { get; set; }

    /// <summary>
    /// Fetches data for this one employee by sending a one-element id list and keeping element [0],
    /// so the service must return at least one entry. A value passed to the constructor skips the
    /// call until ClearCache drops it.
    /// </summary>
    private PaymentSummaryData paymentSummaryData
    {
      get
      {
        if (_paymentSummaryData == null)
        {
          List<long> list = new List<long>();
          list.Add(_employeeModel.Id);
          var result = _service.GetPaymentSummaryContainerData(list);
          _paymentSummaryData = result.支給情報リスト[0];
        }
        return _paymentSummaryData;
      }
    }
    private NenchoSummaryData nenchoSummaryData
    {
      get
      {
        if (_nenchoSummaryData == null)
        {
          List<long> list = new List<long>();
          list.Add(_employeeModel.Id);
          var result = _service.GetNenchoSummaryContainerData(list);
          _nenchoSummaryData = result.年調集計情報リスト[0];
        }
        return _nenchoSummaryData;
      }
    }
    /// <summary>
    /// Same one-employee fetch as above. The salary, bonus and attendance sub-models all read their
    /// lists from this single result.
    /// </summary>
    private 従業員賃金台帳 従業員賃金台帳
    {
      get
      {
        if (_従業員賃金台帳 == null)
        {
          List<long> list = new List<long>();
          list.Add(_employeeModel.Id);
          var result = _service.GetChinginDaichoContainerData(list);
          _従業員賃金台帳 = result.従業員賃金台帳リスト[0];
        }
        return _従業員賃金台帳;
      }
    }
    /// <summary>
    /// Read by the attendance and paid-leave sub-models only.
    /// </summary>
    private 勤怠情報 勤怠情報
    {
      get
      {
        if (_勤怠情報 == null)
        {
          List<long> list = new List<long>();
          list.Add(_employeeModel.Id);
          var result = _service.GetKintaiSummaryContainerData(list);
          _勤怠情報 = result.勤怠情報リスト[0];
        }
        return _勤怠情報;
      }
    }

    /// <summary>
    /// True when the parent says to show the layer, or when the employee is not 年調対象. For example,
    /// a parent value of false and a 年調対象 employee give false. A non-target employee gives true
    /// even when the parent value is false.
    /// </summary>
    public virtual bool DoShowNenchoLayer
    {
      get
      {
        if (Parent.DoShowNenchoLayer)
          return true;
        if (!EmployeeBizLogic.Is年調対象(_employeeModel))
          return true;
        return false;
      }
    }
    #endregion

    #region Public
    /// <summary>
    /// Any of the last four arguments may be null, and each null one is fetched through the service
    /// on first use. Parent must already have Departments and a resolvable CommonMasterModel,
    /// because InitModel reads both during construction.
    /// </summary>
    public GensenChoshuboModel(GensenChoshuboModelCollection parent,
      IUnityContainer container,
      EmployeeModel employeeModel,
      PaymentSummaryData paymentSummaryData,
      NenchoSummaryData nenchoSummaryData,
      従業員賃金台帳 従業員賃金台帳,
      勤怠情報 勤怠情報)
    {
      this.Parent = parent;

      this._container = container;
      this._employeeModel = employeeModel;
      this._paymentSummaryData = paymentSummaryData;
      this._nenchoSummaryData = nenchoSummaryData;
      this._従業員賃金台帳 = 従業員賃金台帳;
      this._勤怠情報 = 勤怠情報;

      InitModel();
    }
    public virtual void InitModel()
    {
      // The service has to be resolved before any lazy data property is read, because those
      // properties call _service.
      SetService();

      Set基本系();
      Set部門系();
    }
    protected virtual void SetService()
    {
      _service = this._container.Resolve<IKyuyoService>();
    }
    /// <summary>
    /// Drops fetched data and every sub-model except the employee one, so the next property read
    /// fetches again and rebuilds. The name, department and flag fields set at construction are
    /// kept.
    /// </summary>
    public void ClearCache()
    {
      _paymentSummaryData = null;
      _nenchoSummaryData = null;
      _従業員賃金台帳 = null;
      _勤怠情報 = null;

      _gensenChoshuboSalaryModel = null;
      _gensenChoshuboBonusModel = null;
      _gensenChoshuboNenchoModel = null;
      _gensenChoshuboKintaiModel = null;
      _gensenChoshuboZenshokuModel = null;
      _gensenChoshuboTotalModel = null;
      _gensenChoshuboYukyuModel = null;
    }
    #endregion

    #region Protected
    protected virtual void Set基本系()
    {
      _id = _employeeModel.Id;
      _code = _employeeModel.Code;
      _familyName = _employeeModel.FamilyName;
      _personalName = _employeeModel.PersonalName;
      StringUtil stringUtil = new StringUtil();
      // Reads the FamilyName and PersonalName properties, so the two assignments above must come
      // first.
      _name = stringUtil.CombineName(FamilyName, PersonalName, false);
      _familyNameRuby = _employeeModel.FamilyNameRuby;
      _personalNameRuby = _employeeModel.PersonalNameRuby;
      _ruby = stringUtil.CombineName(_familyNameRuby, _personalNameRuby, false);
      _currentWorkingStatus = _employeeModel.CurrentWorkingStatus;
      _支給形態 = _employeeModel.PaymentType;

      // True only when the common master's payment rule selects 和暦 as the date display format.
      _is和暦表示する = Parent.GetCommonMasterModel().PaymentRule.日付の表示形式 == CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦;
      _締切日ソート順序 = _employeeModel.EmployeeBasicInfoData.締切日グループ並び順;
      _締切日グループ名 = _employeeModel.EmployeeBasicInfoData.締切日グループ名;

      // The retirement date is kept only when 就業状況 is not 在籍中. For a current employee it is null
      // even if a date is stored.
      if (!EmployeeBizLogic.Is在籍中(_employeeModel.EmployeeBasicInfoData.就業状況))
        _retirementDay = _employeeModel.EmployeeBasicInfoData.退職年月日;
      else
        _retirementDay = null;



      // 年調年度
      JapaneseCalendarBindHelper helper = new JapaneseCalendarBindHelper(new DateTime((int)Parent.GetCommonMasterModel().NenchoYear, 12, 31));
      // The helper is built from December 31 of NenchoYear, so the era and year are those of the
      // year's last day. The two parts are joined with no separator.
      _年度 = helper.Get年号() + helper.年.ToString();


      // 会社名
      _会社名 = Parent.GetCommonMasterModel().CompanyName;


      // All three flags start false, so they stay false when DoDependDeductConfig is off.
      _源泉控除対象配偶者_有 = false;
      _源泉控除対象配偶者_無 = false;
      _源泉控除対象配偶者_老人 = false;

      if (_employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig)
      {
        _源泉控除対象配偶者_有 = GensenChoshuhyoBizLogic.Is源泉控除対象配偶者_源泉徴収簿(_employeeModel);
        // 無 is the negation of 有 only inside this branch. With the config off, both are false.
        _源泉控除対象配偶者_無 = !(_源泉控除対象配偶者_有);
        // 老人 needs 有 to be true as well as an Elderly spouse DependType. An Elderly spouse who
        // does not qualify under the 源泉徴収簿 check leaves 老人 false.
        if (_源泉控除対象配偶者_有
          && _employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.DependType == FuyoKojoShinkokushoContainerData.DependType.Elderly)
        {
          _源泉控除対象配偶者_老人 = true;
        }
      }
    }

    protected virtual void Set部門系()
    {
      _departmentId = _employeeModel.DepartmentId;
      // An id with no department falls back to the department with id 0, so names and sort weight
      // come from that entry instead.
      Department = Parent.Departments.GetDepartment(_departmentId);
      if (Department == null)
        Department = Parent.Departments.GetDepartment(0);
      _部門名 = Department.部門名;
      _部門名フル = Department.部門名フル;

      _部門ソート重み = Department.ソート順重み;
    }

    #endregion

    #region Internal
    /// <summary>
    /// Builds the employee sub-model when it is absent, or rebuilds it when forcesCreating is true.
    /// Until one of these happens, the GensenChoshuboEmployeeModel property returns null.
    /// </summary>
    internal void UpdateGensenEmployeeModel(bool forcesCreating = false)
    {
      if (null == _gensenChoshuboEmployeeModel || forcesCreating)
        SetEmployeeModel();
    }
    #endregion

    #region Subs
    protected virtual void SetEmployeeModel()
    {
      // Uses Department, which Set部門系 assigns during construction.
      _gensenChoshuboEmployeeModel = new GensenChoshuboEmployeeModel(
        Parent.GetCommonMasterModel().NenchoYear,
        _employeeModel.EmployeeBasicInfoData,
        _employeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo,
        _employeeModel.FuyoKojoShinkokushoContainerData,
        Department,
        EmployeeBizLogic.Is年調対象(_employeeModel));
    }

    protected virtual void SetSalaryModel()
    {
      // Reading 従業員賃金台帳, paymentSummaryData and nenchoSummaryData here may trigger up to three
      // service calls if they are not yet cached.
      _gensenChoshuboSalaryModel = new GensenChoshuboSalaryModel(従業員賃金台帳.従業員ID,
        _employeeModel,
        従業員賃金台帳.給与手当等支給リスト,
        従業員賃金台帳.給与手当等支給明細リスト,
        _employeeModel.ZenshokuInfoContainerData,
        paymentSummaryData,
        nenchoSummaryData,
        _employeeModel.EmployeeNenchoStatusData,
        Parent.GetCommonMasterModel(), Parent.MeisaiKomokuManager);
    }

    protected virtual void SetBonusModel()
    {
      _gensenChoshuboBonusModel = new GensenChoshuboBonusModel(従業員賃金台帳.従業員ID,
        _employeeModel,
        従業員賃金台帳.賞与等リスト,
        従業員賃金台帳.賞与等明細リスト,
        paymentSummaryData, nenchoSummaryData, _employeeModel.EmployeeNenchoStatusData);
    }

    /// <summary>
    /// Uses no 従業員賃金台帳 data, only the payment and year-end summaries plus the employee's insurance
    /// and other declaration data.
    /// </summary>
    protected virtual void SetNenchoModel()
    {
      _gensenChoshuboNenchoModel = new GensenChoshuboNenchoModel(_employeeModel,
        paymentSummaryData,
        nenchoSummaryData,
        _employeeModel.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo,
        _employeeModel.KihaishoKojoShinkokushoContainerData.calc);
    }

    protected virtual void SetKintaiModel()
    {
      // Combines detail lines from 従業員賃金台帳 with the summary list from 勤怠情報, so both fetches may
      // run here.
      _gensenChoshuboKintaiModel = new GensenChoshuboKintaiModel(従業員賃金台帳.従業員ID,
        _employeeModel,
        従業員賃金台帳.給与手当等支給明細リスト,
        勤怠情報.勤怠集計情報リスト,
        Parent.GetCommonMasterModel(), Parent.MeisaiKomokuManager);
    }

    protected virtual void SetZenshokuModel()
    {
      _gensenChoshuboZenshokuModel = new GensenChoshuboZenshokuModel(_employeeModel,
        Parent.GetCommonMasterModel());
    }

    /// <summary>
    /// Reads the salary, bonus and prior-employer models through their properties, so any of them
    /// not yet built is built first.
    /// </summary>
    protected virtual void SetTotalModel()
    {
      _gensenChoshuboTotalModel = new GensenChoshuboTotalModel(GensenChoshuboSalaryModel,
        GensenChoshuboBonusModel, GensenChoshuboZenshokuModel);
    }

    /// <summary>
    /// Paid-leave data comes only from 勤怠情報.
    /// </summary>
    protected virtual void SetYukyuModel()
    {
      _gensenChoshuboYukyuModel = new GensenChoshuboYukyuModel(
        勤怠情報.有給休暇情報);
    }
    #endregion

    #region Managed members
    /// <summary>
    /// Has no lazy build and returns null until UpdateGensenEmployeeModel has run.
    /// </summary>
    public GensenChoshuboEmployeeModel GensenChoshuboEmployeeModel
    {
      get { return _gensenChoshuboEmployeeModel; }
    }

    /// <summary>
    /// The getters below follow one pattern: build on first read, then return the cached instance
    /// until ClearCache sets it back to null.
    /// </summary>
    public GensenChoshuboSalaryModel GensenChoshuboSalaryModel
    {
      get
      {
        if (_gensenChoshuboSalaryModel == null)
          SetSalaryModel();
        return _gensenChoshuboSalaryModel;
      }
    }

    public GensenChoshuboBonusModel GensenChoshuboBonusModel
    {
      get
      {
        if (_gensenChoshuboBonusModel == null)
          SetBonusModel();
        return _gensenChoshuboBonusModel;
      }
    }

    public GensenChoshuboNenchoModel GensenChoshuboNenchoModel
    {
      get
      {
        if (_gensenChoshuboNenchoModel == null)
          SetNenchoModel();
        return _gensenChoshuboNenchoModel;
      }
    }

    public GensenChoshuboKintaiModel GensenChoshuboKintaiModel
    {
      get
      {
        if (this._gensenChoshuboKintaiModel == null)
          SetKintaiModel();
        return _gensenChoshuboKintaiModel;
      }
    }

    public GensenChoshuboZenshokuModel GensenChoshuboZenshokuModel
    {
      get
      {
        if (_gensenChoshuboZenshokuModel == null)
          SetZenshokuModel();
        return _gensenChoshuboZenshokuModel;
      }
    }

    /// <summary>
    /// ClearCache nulls this together with its salary, bonus and prior-employer inputs. A rebuilt
    /// total therefore always wraps freshly built sub-models.
    /// </summary>
    public GensenChoshuboTotalModel GensenChoshuboTotalModel
    {
      get
      {
        if (_gensenChoshuboTotalModel == null)
          SetTotalModel();
        return _gensenChoshuboTotalModel;
      }
    }

    public GensenChoshuboYukyuModel GensenChoshuboYukyuModel
    {
      get
      {
        if (this._gensenChoshuboYukyuModel == null)
          SetYukyuModel();
        return _gensenChoshuboYukyuModel;
      }
    }
    #endregion

    #region Basic info
    private string _name;
    public string Name { get { return _name; } }

    private string _FormName;
    public string FormName { get { return _FormName; } }

    protected string _年度;
    public string 年度 { get { return _年度; } }

    private long _id;
    public long Id { get { return _id; } }

    private string _code;
    public string Code { get { return _code; } }

    private string _familyName;
    public string FamilyName { get { return _familyName; } }

    private string _personalName;
    public string PersonalName { get { return _personalName; } }

    private string _ruby;
    public string Ruby { get { return _ruby; } }

    protected string _familyNameRuby;
    public string FamilyNameRuby { get { return _familyNameRuby; } }

    protected string _personalNameRuby;
    public string PersonalNameRuby { get { return _personalNameRuby; } }
    #endregion

    #region Department info
    private M.就業状況区分 _currentWorkingStatus;
    public M.就業状況区分 CurrentWorkingStatus { get { return _currentWorkingStatus; } }
    private bool _is和暦表示する;
    public bool Is和暦表示する { get { return _is和暦表示する; } }
    private DateTime? _retirementDay;
    public DateTime? RetirementDay { get { return _retirementDay; } }
    private M.支給形態区分 _支給形態;
    public M.支給形態区分 支給形態 { get { return _支給形態; } }
    private string _締切日グループ名;
    public string 締切日グループ名 { get { return _締切日グループ名; } }
    private long _departmentId;
    public long DepartmentId { get { return _departmentId; } }
    /// <summary>
    /// Holds the fallback department 0 when the employee's own id was not found.
    /// </summary>
    private DepartmentModel Department { get; set; }
    private string _部門名;
    public string 部門名 { get { return _部門名; } }
    private string _部門名フル;
    public string 部門名フル { get { return _部門名フル; } }
    private long _締切日ソート順序;
    public long 締切日ソート順序 { get { return _締切日ソート順序; } }
    private int _部門ソート重み;
    public int 部門ソート重み { get { return _部門ソート重み; } }


    private string _提出先市区町村名;
    /// <summary>
    /// The only settable property in this class. Its value comes from outside and is not set within
    /// the class.
    /// </summary>
    public string 提出先市区町村名 { get { return _提出先市区町村名; } set { _提出先市区町村名 = value; } }
    private long _提出先市区町村名ソート順序;
    public long 提出先市区町村名ソート順序 { get { return _提出先市区町村名ソート順序; } }
    #endregion

    #region
    protected string _会社名;
    public string 会社名 { get { return _会社名; } }
    protected bool _源泉控除対象配偶者_有;
    public bool 源泉控除対象配偶者_有 { get { return _源泉控除対象配偶者_有; } }
    protected bool _源泉控除対象配偶者_無;
    public bool 源泉控除対象配偶者_無 { get { return _源泉控除対象配偶者_無; } }

    protected bool _源泉控除対象配偶者_老人;
    public bool 源泉控除対象配偶者_老人 { get { return _源泉控除対象配偶者_老人; } }
    #endregion

    #region №印(・)代替表示

    /// <summary>
    /// 「*」を返却するプロパティ。（「源泉控除対象配偶者_有」がTrueのときに「*」を返す）
    /// </summary>
    public string 源泉控除対象配偶者_有_Aster { get { return ConvertBoolToAsterisk(_源泉控除対象配偶者_有); } }

    /// <summary>
    /// 「*」を返却するプロパティ。（「源泉控除対象配偶者_無」がTrueのときに「*」を返す）
    /// </summary>
    public string 源泉控除対象配偶者_無_Aster { get { return ConvertBoolToAsterisk(_源泉控除対象配偶者_無); } }

    /// <summary>
    /// 「*」を返却するプロパティ。（「源泉控除対象配偶者_老人」がTrueのときに「*」を返す）
    /// </summary>
    public string 源泉控除対象配偶者_老人_Aster { get { return ConvertBoolToAsterisk(_源泉控除対象配偶者_老人); } }

    /// <summary>
    /// パラメータが、TrueのときにAsterisk(*)、Falseのときに空白文字列に変換する
    /// </summary>
    private string ConvertBoolToAsterisk(bool Boolean)
    {
      if (Boolean)
      {
        return "*";
      }
      else
      {
        return string.Empty;
      }
    }
    #endregion
  }
}
