using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using SlipLogic = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.BizLogics.GensenChoshuhyoBizLogic;
using SlipInfoLogic = Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.GensenChoshuhyoBizLogic;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models
{
    /// <summary>
    /// One employee's withholding slip (源泉徴収票 / 給与支払報告書): every box of the form, worked out
    /// from the employee's year-end data. The slip print forms, the electronic filing record
    /// (EDataFile) and the PCdesk export read it. The constructor sets the names and department the
    /// print screen's employee list shows; UpdateProperties fills the rest. The Set steps are
    /// virtual, so the test-print slip (GensenChoshuhyoModelForTestPrint) fills them with samples.
    /// The common master and the departments are the program's single instances in the container;
    /// the collection (Parent) adds the print screen, which says whether numbers are printed.
    /// </summary>
    public class GensenChoshuhyoModel : IEmployeeModelForPrint
    {
        private readonly IUnityContainer _container;

        public GensenChoshuhyoModel(IUnityContainer container, EmployeeModel employeeModel, GensenChoshuhyoModelCollection parent, GensenChoshuhyoInfoData gensenChoshuhyoInfo)
        {
            _container = container;
            EmployeeModel = employeeModel;
            Parent = parent;
            GensenChoshuhyoInfo = gensenChoshuhyoInfo;

            // The test-print slip has no employee and fills its own values.
            if (employeeModel != null)
            {
                Set基本系();
                Set部門系();
            }
        }

        public EmployeeModel EmployeeModel { get; private set; }

        public GensenChoshuhyoModelCollection Parent { get; private set; }

        /// <summary>
        /// The slip's stored settings: submission flag, kind of pay, the four remark lines and the
        /// notes of further personal numbers. UpdateProperties reads them anew.
        /// </summary>
        public GensenChoshuhyoInfoData GensenChoshuhyoInfo { get; private set; }

        /// <summary>
        /// 帳票名（印刷する書式が設定する）
        /// </summary>
        public string FormName { get; set; }

        private CommonMasterModel CommonMaster
        {
            get { return _container.Resolve<CommonMasterModel>(); }
        }

        private long 年調年度
        {
            get { return CommonMaster.NenchoYear; }
        }

        private bool Is年調対象
        {
            get { return EmployeeBizLogic.Is年調対象(EmployeeModel); }
        }

        private SlipLogic BizLogic
        {
            get { return _container.Resolve<SlipLogic>(); }
        }

        /// <summary>
        /// Works every box out again from the employee's current data. The stored slip settings
        /// are read (and regenerated unless entered by hand) first, because the remark lines and
        /// the kind of pay come from them. With reloadsEmployee the employee's cached records are
        /// dropped first, so that they are read from the payroll program again.
        /// </summary>
        public void UpdateProperties(bool reloadsEmployee)
        {
            if (reloadsEmployee)
            {
                EmployeeModel.ClearCache();
            }
            Update提出有無And摘要();
            SetInitialProperties();
        }

        /// <summary>
        /// Shows the personal numbers on the printed form (the test print shows its masked
        /// samples).
        /// </summary>
        public void SetPersonalNumberVisible()
        {
            _個人番号表示 = true;
        }

        protected virtual void SetInitialProperties()
        {
            Set基本系();
            Set部門系();
            Set年調対象者か否かで値が変わる変数();
            Set年月日系();
            Set本人区分And扶養親族系();
            Set事業所系();
            Set個人番号系();
        }

        /// <summary>
        /// Reads the slip settings through the year-end business logic, which regenerates the
        /// submission flag and the remarks unless they were entered by hand, and saves them.
        /// </summary>
        protected virtual void Update提出有無And摘要()
        {
            GensenChoshuhyoInfo = SlipInfoLogic.GetGensenChoshuhyoContainerData(_container.Resolve<IKyuyoService>(), EmployeeModel, 年調年度);
        }

        protected virtual void Set基本系()
        {
            EmployeeBasicInfoData basic = EmployeeModel.EmployeeBasicInfoData;
            StringUtil stringUtil = new StringUtil();

            _id = EmployeeModel.Id;
            _code = EmployeeModel.Code;
            _familyName = EmployeeModel.FamilyName;
            _personalName = EmployeeModel.PersonalName;
            _name = stringUtil.CombineName(_familyName, _personalName, false);
            _familyNameRuby = EmployeeModel.FamilyNameRuby;
            _personalNameRuby = EmployeeModel.PersonalNameRuby;
            _ruby = stringUtil.CombineName(_familyNameRuby, _personalNameRuby, false);
            _currentWorkingStatus = EmployeeModel.CurrentWorkingStatus;
            _支給形態 = EmployeeModel.PaymentType;
            _締切日グループ名 = basic.締切日グループ名;
            _締切日ソート順序 = basic.締切日グループ並び順;
            _is和暦表示する = CommonMaster.PaymentRule.日付の表示形式 == CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦;
            _retirementDay = EmployeeBizLogic.Is在籍中(basic.就業状況) ? (DateTime?)null : basic.退職年月日;

            ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData shinkokushoInfo = EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo;
            _address = shinkokushoInfo.Address;
            _postName = basic.役職名;
            ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData destination = CommonMaster.FindLocalGovInfo(shinkokushoInfo.PaymentReportDestinationId);
            _提出先市区町村名 = destination == null ? null : destination.Name;
            _提出先市区町村名ソート順序 = destination == null ? 0 : destination.DispOrder;

            // The slip settings are read by UpdateProperties; until then the remark lines are empty.
            _paymentKind = GensenChoshuhyoInfo.給与等支給種別;
            _摘要1行目 = GensenChoshuhyoInfo.摘要List.ElementAtOrDefault(0);
            _摘要2行目 = GensenChoshuhyoInfo.摘要List.ElementAtOrDefault(1);
            _摘要3行目 = GensenChoshuhyoInfo.摘要List.ElementAtOrDefault(2);
            _摘要4行目 = GensenChoshuhyoInfo.摘要List.ElementAtOrDefault(3);

            PaymentSummaryData payment = EmployeeModel.PaymentSummaryData;
            _支払金額 = BizLogic.支払金額の計算(payment);
            Split3(_支払金額, out _支払金額_7桁以降, out _支払金額_4_6桁, out _支払金額_3桁まで);

            _Is中途就職 = BizLogic.Is中途就職(basic, 年調年度);
            _Is中途退職 = BizLogic.Is中途退職(basic, 年調年度);
            _徴収税額 = TaxCalculator.徴収税額の計算(payment);
            if (Is年調対象)
            {
                NenchoSummaryData nencho = EmployeeModel.NenchoSummaryData;
                _差引過不足税額 = TaxCalculator.差引過不足税額の計算(nencho, payment);
                _給与所得控除後の金額_調整控除後 = NenchoMeisaiIchiranBizLogic.Get給与所得控除後の金額_調整控除後(EmployeeModel, nencho, 年調年度);
            }
            else
            {
                _差引過不足税額 = null;
                _給与所得控除後の金額_調整控除後 = null;
            }
        }

        protected virtual void Set部門系()
        {
            _departmentId = EmployeeModel.DepartmentId;
            // An unknown department falls back to the whole company (department 0).
            IDepartmentModelManager departments = _container.Resolve<IDepartmentModelManager>();
            DepartmentModel department = departments.GetDepartment(_departmentId) ?? departments.GetDepartment(0);
            if (department == null)
            {
                return;
            }
            _部門名 = department.部門名;
            _部門名フル = department.部門名フル;
            _部門ソート重み = department.ソート順重み;
        }

        /// <summary>
        /// The boxes the year-end adjustment fills. For an employee who is not adjusted the slip
        /// shows the tax withheld and the social insurance deducted from pay, and the adjustment's
        /// own boxes stay blank.
        /// </summary>
        protected virtual void Set年調対象者か否かで値が変わる変数()
        {
            PaymentSummaryData payment = EmployeeModel.PaymentSummaryData;
            bool target = Is年調対象;
            // An employee who is not adjusted has no year-end figures.
            NenchoSummaryData nencho = target ? EmployeeModel.NenchoSummaryData : new NenchoSummaryData();
            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData insurance = target ? EmployeeModel.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo : null;
            JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData loan = target ? EmployeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData : null;

            _源泉徴収税額 = target ? TaxCalculator.確定年税額の計算(nencho) : TaxCalculator.源泉徴収税額の計算(payment);
            Split3(_源泉徴収税額, out _源泉徴収税額_7桁以降, out _源泉徴収税額_4_6桁, out _源泉徴収税額_3桁まで);

            _社会保険料等の金額 = BizLogic.社会保険料等の金額の計算(payment, nencho);
            SplitThousands(_社会保険料等の金額, out _社会保険料等の金額_4桁以降, out _社会保険料等の金額_3桁まで);

            _所得金額調整控除額 = target ? NenchoMeisaiIchiranBizLogic.Get所得金額調整控除額(EmployeeModel, 年調年度) : (decimal?)null;
            _給与所得控除後の金額 = target ? nencho.給与所得控除後の金額 : (decimal?)null;
            _所得控除の額の合計 = target ? BizLogic.所得控除の額の合計の計算(payment, nencho, _所得金額調整控除額) : (decimal?)null;
            _小規模企業掛金控除の金額 = target ? nencho.小規模企業共済等掛金控除合計 : (decimal?)null;
            _生命保険料の控除額 = target ? nencho.生命保険料控除 : (decimal?)null;
            _地震保険料の控除額 = target ? nencho.損害保険料控除 : (decimal?)null;
            _基礎控除額 = target ? nencho.基礎控除 : (decimal?)null;
            _個人年金保険料の金額 = target ? BizLogic.個人年金保険料の金額の計算(nencho) : (decimal?)null;
            _旧長期損害保険料の金額 = target ? nencho.旧長期損害保険料 : (decimal?)null;

            _新生命保険料の金額 = target ? insurance.一般の生命保険料合計_新契約 : (decimal?)null;
            _旧生命保険料の金額 = target ? insurance.一般の生命保険料合計_旧契約 : (decimal?)null;
            _介護医療保険料の金額 = target ? insurance.介護医療保険料合計 : (decimal?)null;
            _新個人年金保険料の金額 = target ? insurance.個人年金保険料合計_新契約 : (decimal?)null;
            _旧個人年金保険料の金額 = target ? insurance.個人年金保険料合計_旧契約 : (decimal?)null;
            _国民年金保険料等の金額 = target ? SlipInfoLogic.国民年金保険料等の金額の計算(insurance) : (decimal?)null;

            // The spouse's income is shown when the spouse deduction or the special one applies.
            KihaishoKojoShinkokushoContainerData.CalcData kihaisho = target ? EmployeeModel.KihaishoKojoShinkokushoContainerData.calc : null;
            _配偶者の合計所得 = target && kihaisho != null && (kihaisho.Is配偶者控除 || kihaisho.Is配偶者特別控除) ? kihaisho.配偶者の合計所得 : (decimal?)null;

            if (target)
            {
                _住宅取得等特別控除額 = SlipInfoLogic.住宅取得等特別控除額の計算(nencho);
                _住宅借入金等特別控除適用数 = loan.住宅借入金等特別控除適用数;
                _住宅借入金等特別控除可能額 = SlipInfoLogic.住宅借入金等特別控除可能額の計算(nencho, loan, 年調年度);
                SlipInfoLogic.Get住宅借入金等特別控除情報_1回目(loan, 年調年度, out _居住開始年月日_1回目, out _居住開始年月日_1回目_年, out _居住開始年月日_1回目_月, out _居住開始年月日_1回目_日, out _住宅借入金等特別控除区分_1回目, out _住宅借入金等年末残高_1回目);
                SlipInfoLogic.Get住宅借入金等特別控除情報_2回目(loan, 年調年度, out _居住開始年月日_2回目, out _居住開始年月日_2回目_年, out _居住開始年月日_2回目_月, out _居住開始年月日_2回目_日, out _住宅借入金等特別控除区分_2回目, out _住宅借入金等年末残高_2回目);
            }
            else
            {
                _住宅取得等特別控除額 = null;
                _住宅借入金等特別控除適用数 = null;
                _住宅借入金等特別控除可能額 = null;
                _居住開始年月日_1回目 = _居住開始年月日_2回目 = null;
                _居住開始年月日_1回目_年 = _居住開始年月日_1回目_月 = _居住開始年月日_1回目_日 = null;
                _居住開始年月日_2回目_年 = _居住開始年月日_2回目_月 = _居住開始年月日_2回目_日 = null;
                _住宅借入金等特別控除区分_1回目 = _住宅借入金等特別控除区分_2回目 = null;
                _住宅借入金等年末残高_1回目 = _住宅借入金等年末残高_2回目 = null;
            }
        }

        protected virtual void Set年月日系()
        {
            EmployeeBasicInfoData basic = EmployeeModel.EmployeeBasicInfoData;
            _中途就職OR退職年 = BizLogic.中途就職OR退職年(basic, 年調年度);
            _中途就職OR退職月 = BizLogic.中途就職OR退職月(basic, 年調年度);
            _中途就職OR退職日 = BizLogic.中途就職OR退職日(basic, 年調年度);

            _生年月日 = EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Birthday;
            if (CommonBizLogic.IsNullDate(_生年月日))
            {
                _生年月日の年 = _生年月日の月 = _生年月日の日 = null;
                _元号 = null;
            }
            else
            {
                JapaneseCalendarBindHelper birthday = new JapaneseCalendarBindHelper(_生年月日);
                _生年月日の年 = birthday.年;
                _生年月日の月 = birthday.月;
                _生年月日の日 = birthday.日;
                _元号 = birthday.Get年号();
            }

            // The slip's year in the era of its first day, and in the era in force at its end (the
            // year box, 年分), as the collection works them out.
            _現在年調年度 = new JapaneseCalendarBindHelper(new DateTime((int)年調年度, 1, 1)).年;
            JapaneseCalendarBindHelper yearEnd = new JapaneseCalendarBindHelper(new DateTime((int)年調年度, 12, 31));
            _現在年調年度2 = yearEnd.年;
            _現在年調年度2_年号 = yearEnd.Get年号();
            _年調番号 = _現在年調年度2;
            _元号年度 = _現在年調年度2.ToString("00");
        }

        protected virtual void Set本人区分And扶養親族系()
        {
            FuyoKojoShinkokushoContainerData fuyo = EmployeeModel.FuyoKojoShinkokushoContainerData;
            FuyoKojoShinkokushoContainerData.PersonalInfoData personal = fuyo.PersonalInfo;
            ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData shinkokushoInfo = EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo;
            EmployeeBasicInfoData basic = EmployeeModel.EmployeeBasicInfoData;
            FuyoKojoBizLogic fuyoLogic = new FuyoKojoBizLogic();
            bool target = Is年調対象;

            _Is乙欄である = BizLogic.Is乙欄である(basic);
            _Is未成年である = !CommonBizLogic.IsNullDate(shinkokushoInfo.Birthday) && BizLogic.Is未成年である(shinkokushoInfo.Birthday, 年調年度);
            _Is死亡退職である = BizLogic.Is死亡退職である(basic);
            _Is災害者である = EmployeeBizLogic.Is災害者である(fuyo);
            _Is外国人である = EmployeeBizLogic.Is外国人である(fuyo);
            _Is本人が特別障害者である = fuyoLogic.Is特別障害者(personal);
            _Is本人が一般障害者である = fuyoLogic.Is一般の障害者(personal);
            _Is本人が一般寡婦である = fuyoLogic.Is寡婦(personal, shinkokushoInfo);
            _Is本人が特別寡婦である = fuyoLogic.Is特別の寡婦(personal, shinkokushoInfo);
            _Is本人が寡夫である = fuyoLogic.Is寡夫(personal, shinkokushoInfo);
            _Is本人がひとり親である = fuyoLogic.Isひとり親(personal);
            _Is勤労学生 = fuyoLogic.Is勤労学生(personal);

            // (源泉・特別)控除対象配偶者: the year-end spouse deduction decides for an adjusted
            // employee, the dependant declaration for the others.
            if (target)
            {
                KihaishoKojoShinkokushoContainerData kihaisho = EmployeeModel.KihaishoKojoShinkokushoContainerData;
                _Has控除対象配偶者 = kihaisho.calc.Is配偶者控除;
                _Is控除対象配偶者が老人 = _Has控除対象配偶者 && kihaisho.input.Is配偶者老人;
                NenchoSummaryData nencho = EmployeeModel.NenchoSummaryData;
                _配偶者特別控除の額 = BizLogic.Get配偶者特別控除(nencho, NenchoMeisaiIchiranBizLogic.Get所得金額調整控除額(EmployeeModel, 年調年度));
                // The employee's own income above 10 million yen leaves the spouse undeducted.
                _非居住者である親族の数 = SlipInfoLogic.Get非居住者である親族の数(EmployeeModel, kihaisho.calc.あなたの合計所得 > 10000000m);
            }
            else
            {
                _Has控除対象配偶者 = personal.DoDependDeductConfig && fuyoLogic.Is源泉控除対象配偶者(fuyo.SpouseInfo, personal);
                _Is控除対象配偶者が老人 = _Has控除対象配偶者 && fuyoLogic.Is配偶者老人(fuyo.SpouseInfo, personal);
                _配偶者特別控除の額 = null;
                _非居住者である親族の数 = SlipInfoLogic.Get非居住者である親族の数(EmployeeModel, false);
            }

            SlipInfoLogic.GensenChoshuhyoFuyoInfo fuyoInfo = SlipInfoLogic.GetGensenChoshuhyoFuyoInfo(EmployeeModel);
            _控除対象配偶者氏名 = fuyoInfo.控除対象配偶者.氏名;
            _控除対象配偶者フリガナ = fuyoInfo.控除対象配偶者.フリガナ;
            _控除対象配偶者区分 = fuyoInfo.控除対象配偶者.非居住者;
            _控除対象扶養親族氏名1 = fuyoInfo.控除対象扶養親族Array[0].氏名;
            _控除対象扶養親族氏名2 = fuyoInfo.控除対象扶養親族Array[1].氏名;
            _控除対象扶養親族氏名3 = fuyoInfo.控除対象扶養親族Array[2].氏名;
            _控除対象扶養親族氏名4 = fuyoInfo.控除対象扶養親族Array[3].氏名;
            _控除対象扶養親族フリガナ1 = fuyoInfo.控除対象扶養親族Array[0].フリガナ;
            _控除対象扶養親族フリガナ2 = fuyoInfo.控除対象扶養親族Array[1].フリガナ;
            _控除対象扶養親族フリガナ3 = fuyoInfo.控除対象扶養親族Array[2].フリガナ;
            _控除対象扶養親族フリガナ4 = fuyoInfo.控除対象扶養親族Array[3].フリガナ;
            _控除対象扶養親族区分1 = fuyoInfo.控除対象扶養親族Array[0].非居住者;
            _控除対象扶養親族区分2 = fuyoInfo.控除対象扶養親族Array[1].非居住者;
            _控除対象扶養親族区分3 = fuyoInfo.控除対象扶養親族Array[2].非居住者;
            _控除対象扶養親族区分4 = fuyoInfo.控除対象扶養親族Array[3].非居住者;
            _年少扶養親族氏名1 = fuyoInfo.年少扶養親族Array[0].氏名;
            _年少扶養親族氏名2 = fuyoInfo.年少扶養親族Array[1].氏名;
            _年少扶養親族氏名3 = fuyoInfo.年少扶養親族Array[2].氏名;
            _年少扶養親族氏名4 = fuyoInfo.年少扶養親族Array[3].氏名;
            _年少扶養親族フリガナ1 = fuyoInfo.年少扶養親族Array[0].フリガナ;
            _年少扶養親族フリガナ2 = fuyoInfo.年少扶養親族Array[1].フリガナ;
            _年少扶養親族フリガナ3 = fuyoInfo.年少扶養親族Array[2].フリガナ;
            _年少扶養親族フリガナ4 = fuyoInfo.年少扶養親族Array[3].フリガナ;
            _年少扶養親族区分1 = fuyoInfo.年少扶養親族Array[0].非居住者;
            _年少扶養親族区分2 = fuyoInfo.年少扶養親族Array[1].非居住者;
            _年少扶養親族区分3 = fuyoInfo.年少扶養親族Array[2].非居住者;
            _年少扶養親族区分4 = fuyoInfo.年少扶養親族Array[3].非居住者;
            _控除対象扶養親族IDs = fuyoInfo.控除対象扶養親族Array.Select(d => d.Id).ToArray();
            _年少扶養親族IDs = fuyoInfo.年少扶養親族Array.Select(d => d.Id).ToArray();

            // Without a dependant declaration the dependant boxes stay blank.
            if (!personal.DoDependDeductConfig)
            {
                _特定扶養親族数 = _老人扶養親族数 = _同居老親等扶養親族数 = _一般扶養親族数 = _年少扶養親族の数 = null;
                _特別障害者数 = _同居特別障害者数 = _一般障害者数 = null;
                return;
            }

            FuyoShinzokuSummaryData summary = GetFuyoShinzokuSummary(fuyoLogic, fuyo);
            _特定扶養親族数 = summary.特定扶養人数;
            // The elderly box counts every elderly dependant; the cohabiting parents are its inner
            // count (内).
            _老人扶養親族数 = summary.老人扶養人数;
            _同居老親等扶養親族数 = summary.同居老親等扶養人数;
            _一般扶養親族数 = summary.一般扶養人数;
            _年少扶養親族の数 = summary.年少扶養人数;
            _特別障害者数 = BizLogic.特別障害者数の計算(summary, personal);
            _同居特別障害者数 = summary.同居特別障害者人数;
            _一般障害者数 = BizLogic.一般障害者数の計算(summary, personal);
        }

        /// <summary>
        /// The dependant head counts of the declaration, as the payroll engine sums them for the
        /// slip: the disability counts include the employee.
        /// </summary>
        private static FuyoShinzokuSummaryData GetFuyoShinzokuSummary(FuyoKojoBizLogic fuyoLogic, FuyoKojoShinkokushoContainerData fuyo)
        {
            List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants = fuyo.Dependants ?? new List<FuyoKojoShinkokushoContainerData.DependantInfoData>();
            return new FuyoShinzokuSummaryData
            {
                年少扶養人数 = fuyoLogic.Count年少扶養親族(dependants),
                一般扶養人数 = fuyoLogic.Count一般扶養親族(dependants),
                特定扶養人数 = fuyoLogic.Count特定扶養親族(dependants),
                老人扶養人数 = fuyoLogic.Count老人扶養親族(dependants) + fuyoLogic.Count同居老親等(dependants),
                同居老親等扶養人数 = fuyoLogic.Count同居老親等(dependants),
                一般障害者人数 = fuyoLogic.Count一般の障害者(fuyo.PersonalInfo, fuyo.SpouseInfo, dependants),
                特別障害者人数 = fuyoLogic.Count特別障害者_本人除く(fuyo.PersonalInfo, fuyo.SpouseInfo, dependants) + (fuyoLogic.Is特別障害者(fuyo.PersonalInfo) ? 1 : 0),
                同居特別障害者人数 = fuyoLogic.Count同居特別障害者(fuyo.PersonalInfo, fuyo.SpouseInfo, dependants),
            };
        }

        protected virtual void Set事業所系()
        {
            CommonMasterContainerData.CompanyInfoData company = CommonMaster.CompanyInfo;
            _支払者の住所 = company.所在地;
            _支払者の電話番号 = company.電話番号;
            _支払者の名称 = company.社名;

            _署番号 = company.税務署番号;
            _署番号1 = CharAt(_署番号, 0);
            _署番号2 = CharAt(_署番号, 1);
            _署番号3 = CharAt(_署番号, 2);
            _署番号4 = CharAt(_署番号, 3);
            _署番号5 = CharAt(_署番号, 4);

            _整理番号 = company.整理番号;
            _整理番号1 = CharAt(_整理番号, 0);
            _整理番号2 = CharAt(_整理番号, 1);
            _整理番号3 = CharAt(_整理番号, 2);
            _整理番号4 = CharAt(_整理番号, 3);
            _整理番号5 = CharAt(_整理番号, 4);
            _整理番号6 = CharAt(_整理番号, 5);
            _整理番号7 = CharAt(_整理番号, 6);
            _整理番号8 = CharAt(_整理番号, 7);
        }

        /// <summary>
        /// The personal numbers of the employee, the spouse and the first four of each kind of
        /// dependant, and the payer's numbers. Whether the form shows them follows the print
        /// screen's choice.
        /// </summary>
        protected virtual void Set個人番号系()
        {
            // Only the print screen's collection has a print view model; the filing exports do not
            // print.
            _個人番号表示 = Parent != null && Parent.ParentModel != null && Parent.ParentModel.IsPrintMynumber;

            MynumberIchiranContainerModel numbers = new MynumberIchiranContainerModel(_container, _id);
            numbers.Load();
            _個人番号_本人 = numbers.GetEmployeeMynumber(_id);
            _個人番号_控除対象配偶者 = _控除対象配偶者氏名 == null ? string.Empty : numbers.GetMateMynumber(_id);
            _個人番号_控除対象扶養親族1人目 = DependantNumber(numbers, _控除対象扶養親族IDs, 0);
            _個人番号_控除対象扶養親族2人目 = DependantNumber(numbers, _控除対象扶養親族IDs, 1);
            _個人番号_控除対象扶養親族3人目 = DependantNumber(numbers, _控除対象扶養親族IDs, 2);
            _個人番号_控除対象扶養親族4人目 = DependantNumber(numbers, _控除対象扶養親族IDs, 3);
            _個人番号_16歳未満の扶養親族1人目 = DependantNumber(numbers, _年少扶養親族IDs, 0);
            _個人番号_16歳未満の扶養親族2人目 = DependantNumber(numbers, _年少扶養親族IDs, 1);
            _個人番号_16歳未満の扶養親族3人目 = DependantNumber(numbers, _年少扶養親族IDs, 2);
            _個人番号_16歳未満の扶養親族4人目 = DependantNumber(numbers, _年少扶養親族IDs, 3);

            _法人番号 = CommonMaster.MynumberInfo == null ? null : CommonMaster.MynumberInfo.法人番号;
            _給与支払者の個人番号 = numbers.GetSalaryPayerMynumber();

            _備考欄5人目以降の控除対象扶養親族の個人番号 = GensenChoshuhyoInfo.備考欄5人目以降の控除対象扶養親族の個人番号;
            _備考欄5人目以降の16歳未満の扶養親族等の個人番号 = GensenChoshuhyoInfo.備考欄5人目以降の16歳未満の扶養親族等の個人番号;
            _備考欄退職手当等を有する配偶者扶養親族の個人番号 = GensenChoshuhyoInfo.備考欄退職手当等を有する配偶者扶養親族の個人番号;
        }

        private string DependantNumber(MynumberIchiranContainerModel numbers, long[] dependantIds, int index)
        {
            return dependantIds == null || dependantIds[index] == 0 ? string.Empty : numbers.GetDepentantMynumber(_id, dependantIds[index]);
        }

        /// <summary>
        /// Splits an amount into the slip's boxes: millions and above, thousands, and the last
        /// three digits. 4,012,000 gives "4", "012" and "000"; 512,000 gives "", "512" and "000".
        /// </summary>
        private static void Split3(decimal? amount, out string 七桁以降, out string 四から六桁, out string 三桁まで)
        {
            string digits = amount.HasValue ? decimal.Truncate(amount.Value).ToString() : string.Empty;
            三桁まで = digits.Length > 3 ? digits.Substring(digits.Length - 3) : digits;
            四から六桁 = digits.Length > 6 ? digits.Substring(digits.Length - 6, 3) : (digits.Length > 3 ? digits.Substring(0, digits.Length - 3) : string.Empty);
            七桁以降 = digits.Length > 6 ? digits.Substring(0, digits.Length - 6) : string.Empty;
        }

        /// <summary>
        /// Splits an amount into thousands and above and the last three digits: 900,000 gives
        /// "900" and "000".
        /// </summary>
        private static void SplitThousands(decimal? amount, out string 四桁以降, out string 三桁まで)
        {
            string digits = amount.HasValue ? decimal.Truncate(amount.Value).ToString() : string.Empty;
            三桁まで = digits.Length > 3 ? digits.Substring(digits.Length - 3) : digits;
            四桁以降 = digits.Length > 3 ? digits.Substring(0, digits.Length - 3) : string.Empty;
        }

        private static string CharAt(string value, int index)
        {
            return value != null && value.Length > index ? value.Substring(index, 1) : string.Empty;
        }

        #region 給与支払者

        protected string _給与支払者の個人番号;
        /// <summary>
        /// 給与支払者（個人事業主）の個人番号
        /// </summary>
        public string 給与支払者の個人番号 { get { return _給与支払者の個人番号; } }

        /// <summary>
        /// A corporation files its corporate number, a sole proprietor the payer's personal number.
        /// </summary>
        public string 給与支払者の個人番号又は法人番号
        {
            get { return string.IsNullOrEmpty(_法人番号) ? _給与支払者の個人番号 : _法人番号; }
        }

        #endregion

        #region IEmployeeModelForPrint

        private long[] _控除対象扶養親族IDs;
        private long[] _年少扶養親族IDs;
        private bool _is和暦表示する;
        private DateTime? _retirementDay;
        private string _提出先市区町村名;
        private long _提出先市区町村名ソート順序;

        public bool Is和暦表示する { get { return _is和暦表示する; } }
        public DateTime? RetirementDay { get { return _retirementDay; } }
        public string 提出先市区町村名 { get { return _提出先市区町村名; } }
        public long 提出先市区町村名ソート順序 { get { return _提出先市区町村名ソート順序; } }

        #endregion

        #region 帳票の各欄

        protected bool _Has控除対象配偶者;
        public bool Has控除対象配偶者 { get { return _Has控除対象配偶者; } }

        protected bool _Is中途就職;
        public bool Is中途就職 { get { return _Is中途就職; } }

        protected bool _Is中途退職;
        public bool Is中途退職 { get { return _Is中途退職; } }

        protected bool _Is乙欄である;
        public bool Is乙欄である { get { return _Is乙欄である; } }

        protected bool _Is勤労学生;
        public bool Is勤労学生 { get { return _Is勤労学生; } }

        protected bool _Is外国人である;
        public bool Is外国人である { get { return _Is外国人である; } }

        protected bool _Is控除対象配偶者が老人;
        public bool Is控除対象配偶者が老人 { get { return _Is控除対象配偶者が老人; } }

        protected bool _Is未成年である;
        public bool Is未成年である { get { return _Is未成年である; } }

        protected bool _Is本人がひとり親である;
        public bool Is本人がひとり親である { get { return _Is本人がひとり親である; } }

        protected bool _Is本人が一般寡婦である;
        public bool Is本人が一般寡婦である { get { return _Is本人が一般寡婦である; } }

        protected bool _Is本人が一般障害者である;
        public bool Is本人が一般障害者である { get { return _Is本人が一般障害者である; } }

        protected bool _Is本人が寡夫である;
        public bool Is本人が寡夫である { get { return _Is本人が寡夫である; } }

        protected bool _Is本人が特別寡婦である;
        public bool Is本人が特別寡婦である { get { return _Is本人が特別寡婦である; } }

        protected bool _Is本人が特別障害者である;
        public bool Is本人が特別障害者である { get { return _Is本人が特別障害者である; } }

        protected bool _Is死亡退職である;
        public bool Is死亡退職である { get { return _Is死亡退職である; } }

        protected bool _Is災害者である;
        public bool Is災害者である { get { return _Is災害者である; } }

        protected string _address;
        public string Address { get { return _address; } }

        protected string _code;
        public string Code { get { return _code; } }

        protected EmployeeBasicInfoData.就業状況区分 _currentWorkingStatus;
        public EmployeeBasicInfoData.就業状況区分 CurrentWorkingStatus { get { return _currentWorkingStatus; } }

        protected long _departmentId;
        public long DepartmentId { get { return _departmentId; } }

        protected string _familyName;
        public string FamilyName { get { return _familyName; } }

        protected string _familyNameRuby;
        public string FamilyNameRuby { get { return _familyNameRuby; } }

        protected long _id;
        public long Id { get { return _id; } }

        protected string _name;
        public string Name { get { return _name; } }

        protected string _paymentKind;
        public string PaymentKind { get { return _paymentKind; } }

        protected string _personalName;
        public string PersonalName { get { return _personalName; } }

        protected string _personalNameRuby;
        public string PersonalNameRuby { get { return _personalNameRuby; } }

        protected string _postName;
        public string PostName { get { return _postName; } }

        protected string _ruby;
        public string Ruby { get { return _ruby; } }

        protected decimal? _一般扶養親族数;
        public decimal? 一般扶養親族数 { get { return _一般扶養親族数; } }

        protected decimal? _一般障害者数;
        public decimal? 一般障害者数 { get { return _一般障害者数; } }

        protected long? _中途就職OR退職年;
        public long? 中途就職OR退職年 { get { return _中途就職OR退職年; } }

        protected long? _中途就職OR退職日;
        public long? 中途就職OR退職日 { get { return _中途就職OR退職日; } }

        protected long? _中途就職OR退職月;
        public long? 中途就職OR退職月 { get { return _中途就職OR退職月; } }

        protected decimal? _介護医療保険料の金額;
        public decimal? 介護医療保険料の金額 { get { return _介護医療保険料の金額; } }

        protected decimal? _住宅借入金等年末残高_1回目;
        public decimal? 住宅借入金等年末残高_1回目 { get { return _住宅借入金等年末残高_1回目; } }

        protected decimal? _住宅借入金等年末残高_2回目;
        public decimal? 住宅借入金等年末残高_2回目 { get { return _住宅借入金等年末残高_2回目; } }

        protected string _住宅借入金等特別控除区分_1回目;
        public string 住宅借入金等特別控除区分_1回目 { get { return _住宅借入金等特別控除区分_1回目; } }

        protected string _住宅借入金等特別控除区分_2回目;
        public string 住宅借入金等特別控除区分_2回目 { get { return _住宅借入金等特別控除区分_2回目; } }

        protected decimal? _住宅借入金等特別控除可能額;
        public decimal? 住宅借入金等特別控除可能額 { get { return _住宅借入金等特別控除可能額; } }

        protected decimal? _住宅借入金等特別控除適用数;
        public decimal? 住宅借入金等特別控除適用数 { get { return _住宅借入金等特別控除適用数; } }

        protected decimal? _住宅取得等特別控除額;
        public decimal? 住宅取得等特別控除額 { get { return _住宅取得等特別控除額; } }

        protected decimal? _個人年金保険料の金額;
        public decimal? 個人年金保険料の金額 { get { return _個人年金保険料の金額; } }

        protected string _個人番号_16歳未満の扶養親族1人目;
        public string 個人番号_16歳未満の扶養親族1人目 { get { return _個人番号_16歳未満の扶養親族1人目; } }

        protected string _個人番号_16歳未満の扶養親族2人目;
        public string 個人番号_16歳未満の扶養親族2人目 { get { return _個人番号_16歳未満の扶養親族2人目; } }

        protected string _個人番号_16歳未満の扶養親族3人目;
        public string 個人番号_16歳未満の扶養親族3人目 { get { return _個人番号_16歳未満の扶養親族3人目; } }

        protected string _個人番号_16歳未満の扶養親族4人目;
        public string 個人番号_16歳未満の扶養親族4人目 { get { return _個人番号_16歳未満の扶養親族4人目; } }

        protected string _個人番号_控除対象扶養親族1人目;
        public string 個人番号_控除対象扶養親族1人目 { get { return _個人番号_控除対象扶養親族1人目; } }

        protected string _個人番号_控除対象扶養親族2人目;
        public string 個人番号_控除対象扶養親族2人目 { get { return _個人番号_控除対象扶養親族2人目; } }

        protected string _個人番号_控除対象扶養親族3人目;
        public string 個人番号_控除対象扶養親族3人目 { get { return _個人番号_控除対象扶養親族3人目; } }

        protected string _個人番号_控除対象扶養親族4人目;
        public string 個人番号_控除対象扶養親族4人目 { get { return _個人番号_控除対象扶養親族4人目; } }

        protected string _個人番号_控除対象配偶者;
        public string 個人番号_控除対象配偶者 { get { return _個人番号_控除対象配偶者; } }

        protected string _個人番号_本人;
        public string 個人番号_本人 { get { return _個人番号_本人; } }

        protected bool _個人番号表示;
        public bool 個人番号表示 { get { return _個人番号表示; } }

        protected string _備考欄5人目以降の16歳未満の扶養親族等の個人番号;
        public string 備考欄5人目以降の16歳未満の扶養親族等の個人番号 { get { return _備考欄5人目以降の16歳未満の扶養親族等の個人番号; } }

        protected string _備考欄5人目以降の控除対象扶養親族の個人番号;
        public string 備考欄5人目以降の控除対象扶養親族の個人番号 { get { return _備考欄5人目以降の控除対象扶養親族の個人番号; } }

        protected string _備考欄退職手当等を有する配偶者扶養親族の個人番号;
        public string 備考欄退職手当等を有する配偶者扶養親族の個人番号 { get { return _備考欄退職手当等を有する配偶者扶養親族の個人番号; } }

        protected string _元号;
        public string 元号 { get { return _元号; } }

        protected string _元号年度;
        public string 元号年度 { get { return _元号年度; } }

        protected decimal? _同居特別障害者数;
        public decimal? 同居特別障害者数 { get { return _同居特別障害者数; } }

        protected decimal? _同居老親等扶養親族数;
        public decimal? 同居老親等扶養親族数 { get { return _同居老親等扶養親族数; } }

        protected decimal? _国民年金保険料等の金額;
        public decimal? 国民年金保険料等の金額 { get { return _国民年金保険料等の金額; } }

        protected decimal? _地震保険料の控除額;
        public decimal? 地震保険料の控除額 { get { return _地震保険料の控除額; } }

        protected decimal? _基礎控除額;
        public decimal? 基礎控除額 { get { return _基礎控除額; } }

        protected decimal? _小規模企業掛金控除の金額;
        public decimal? 小規模企業掛金控除の金額 { get { return _小規模企業掛金控除の金額; } }

        protected string _居住開始年月日_1回目;
        public string 居住開始年月日_1回目 { get { return _居住開始年月日_1回目; } }

        protected decimal? _居住開始年月日_1回目_年;
        public decimal? 居住開始年月日_1回目_年 { get { return _居住開始年月日_1回目_年; } }

        protected decimal? _居住開始年月日_1回目_日;
        public decimal? 居住開始年月日_1回目_日 { get { return _居住開始年月日_1回目_日; } }

        protected decimal? _居住開始年月日_1回目_月;
        public decimal? 居住開始年月日_1回目_月 { get { return _居住開始年月日_1回目_月; } }

        protected string _居住開始年月日_2回目;
        public string 居住開始年月日_2回目 { get { return _居住開始年月日_2回目; } }

        protected decimal? _居住開始年月日_2回目_年;
        public decimal? 居住開始年月日_2回目_年 { get { return _居住開始年月日_2回目_年; } }

        protected decimal? _居住開始年月日_2回目_日;
        public decimal? 居住開始年月日_2回目_日 { get { return _居住開始年月日_2回目_日; } }

        protected decimal? _居住開始年月日_2回目_月;
        public decimal? 居住開始年月日_2回目_月 { get { return _居住開始年月日_2回目_月; } }

        protected decimal? _差引過不足税額;
        public decimal? 差引過不足税額 { get { return _差引過不足税額; } }

        protected decimal? _年少扶養親族の数;
        public decimal? 年少扶養親族の数 { get { return _年少扶養親族の数; } }

        protected string _年少扶養親族フリガナ1;
        public string 年少扶養親族フリガナ1 { get { return _年少扶養親族フリガナ1; } }

        protected string _年少扶養親族フリガナ2;
        public string 年少扶養親族フリガナ2 { get { return _年少扶養親族フリガナ2; } }

        protected string _年少扶養親族フリガナ3;
        public string 年少扶養親族フリガナ3 { get { return _年少扶養親族フリガナ3; } }

        protected string _年少扶養親族フリガナ4;
        public string 年少扶養親族フリガナ4 { get { return _年少扶養親族フリガナ4; } }

        protected string _年少扶養親族区分1;
        public string 年少扶養親族区分1 { get { return _年少扶養親族区分1; } }

        protected string _年少扶養親族区分2;
        public string 年少扶養親族区分2 { get { return _年少扶養親族区分2; } }

        protected string _年少扶養親族区分3;
        public string 年少扶養親族区分3 { get { return _年少扶養親族区分3; } }

        protected string _年少扶養親族区分4;
        public string 年少扶養親族区分4 { get { return _年少扶養親族区分4; } }

        protected string _年少扶養親族氏名1;
        public string 年少扶養親族氏名1 { get { return _年少扶養親族氏名1; } }

        protected string _年少扶養親族氏名2;
        public string 年少扶養親族氏名2 { get { return _年少扶養親族氏名2; } }

        protected string _年少扶養親族氏名3;
        public string 年少扶養親族氏名3 { get { return _年少扶養親族氏名3; } }

        protected string _年少扶養親族氏名4;
        public string 年少扶養親族氏名4 { get { return _年少扶養親族氏名4; } }

        protected int _年調番号;
        public int 年調番号 { get { return _年調番号; } }

        protected decimal? _徴収税額;
        public decimal? 徴収税額 { get { return _徴収税額; } }

        protected decimal? _所得控除の額の合計;
        public decimal? 所得控除の額の合計 { get { return _所得控除の額の合計; } }

        protected decimal? _所得金額調整控除額;
        public decimal? 所得金額調整控除額 { get { return _所得金額調整控除額; } }

        protected string _控除対象扶養親族フリガナ1;
        public string 控除対象扶養親族フリガナ1 { get { return _控除対象扶養親族フリガナ1; } }

        protected string _控除対象扶養親族フリガナ2;
        public string 控除対象扶養親族フリガナ2 { get { return _控除対象扶養親族フリガナ2; } }

        protected string _控除対象扶養親族フリガナ3;
        public string 控除対象扶養親族フリガナ3 { get { return _控除対象扶養親族フリガナ3; } }

        protected string _控除対象扶養親族フリガナ4;
        public string 控除対象扶養親族フリガナ4 { get { return _控除対象扶養親族フリガナ4; } }

        protected string _控除対象扶養親族区分1;
        public string 控除対象扶養親族区分1 { get { return _控除対象扶養親族区分1; } }

        protected string _控除対象扶養親族区分2;
        public string 控除対象扶養親族区分2 { get { return _控除対象扶養親族区分2; } }

        protected string _控除対象扶養親族区分3;
        public string 控除対象扶養親族区分3 { get { return _控除対象扶養親族区分3; } }

        protected string _控除対象扶養親族区分4;
        public string 控除対象扶養親族区分4 { get { return _控除対象扶養親族区分4; } }

        protected string _控除対象扶養親族氏名1;
        public string 控除対象扶養親族氏名1 { get { return _控除対象扶養親族氏名1; } }

        protected string _控除対象扶養親族氏名2;
        public string 控除対象扶養親族氏名2 { get { return _控除対象扶養親族氏名2; } }

        protected string _控除対象扶養親族氏名3;
        public string 控除対象扶養親族氏名3 { get { return _控除対象扶養親族氏名3; } }

        protected string _控除対象扶養親族氏名4;
        public string 控除対象扶養親族氏名4 { get { return _控除対象扶養親族氏名4; } }

        protected string _控除対象配偶者フリガナ;
        public string 控除対象配偶者フリガナ { get { return _控除対象配偶者フリガナ; } }

        protected string _控除対象配偶者区分;
        public string 控除対象配偶者区分 { get { return _控除対象配偶者区分; } }

        protected string _控除対象配偶者氏名;
        public string 控除対象配偶者氏名 { get { return _控除対象配偶者氏名; } }

        protected string _摘要1行目;
        public string 摘要1行目 { get { return _摘要1行目; } }

        protected string _摘要2行目;
        public string 摘要2行目 { get { return _摘要2行目; } }

        protected string _摘要3行目;
        public string 摘要3行目 { get { return _摘要3行目; } }

        protected string _摘要4行目;
        public string 摘要4行目 { get { return _摘要4行目; } }

        protected string _支払者の住所;
        public string 支払者の住所 { get { return _支払者の住所; } }

        protected string _支払者の名称;
        public string 支払者の名称 { get { return _支払者の名称; } }

        protected string _支払者の電話番号;
        public string 支払者の電話番号 { get { return _支払者の電話番号; } }

        protected decimal? _支払金額;
        public decimal? 支払金額 { get { return _支払金額; } }

        protected string _支払金額_3桁まで;
        public string 支払金額_3桁まで { get { return _支払金額_3桁まで; } }

        protected string _支払金額_4_6桁;
        public string 支払金額_4_6桁 { get { return _支払金額_4_6桁; } }

        protected string _支払金額_7桁以降;
        public string 支払金額_7桁以降 { get { return _支払金額_7桁以降; } }

        protected EmployeeBasicInfoData.支給形態区分 _支給形態;
        public EmployeeBasicInfoData.支給形態区分 支給形態 { get { return _支給形態; } }

        protected string _整理番号;
        public string 整理番号 { get { return _整理番号; } }

        protected string _整理番号1;
        public string 整理番号1 { get { return _整理番号1; } }

        protected string _整理番号2;
        public string 整理番号2 { get { return _整理番号2; } }

        protected string _整理番号3;
        public string 整理番号3 { get { return _整理番号3; } }

        protected string _整理番号4;
        public string 整理番号4 { get { return _整理番号4; } }

        protected string _整理番号5;
        public string 整理番号5 { get { return _整理番号5; } }

        protected string _整理番号6;
        public string 整理番号6 { get { return _整理番号6; } }

        protected string _整理番号7;
        public string 整理番号7 { get { return _整理番号7; } }

        protected string _整理番号8;
        public string 整理番号8 { get { return _整理番号8; } }

        protected decimal? _新個人年金保険料の金額;
        public decimal? 新個人年金保険料の金額 { get { return _新個人年金保険料の金額; } }

        protected decimal? _新生命保険料の金額;
        public decimal? 新生命保険料の金額 { get { return _新生命保険料の金額; } }

        protected decimal? _旧個人年金保険料の金額;
        public decimal? 旧個人年金保険料の金額 { get { return _旧個人年金保険料の金額; } }

        protected decimal? _旧生命保険料の金額;
        public decimal? 旧生命保険料の金額 { get { return _旧生命保険料の金額; } }

        protected decimal? _旧長期損害保険料の金額;
        public decimal? 旧長期損害保険料の金額 { get { return _旧長期損害保険料の金額; } }

        protected string _法人番号;
        public string 法人番号 { get { return _法人番号; } }

        protected decimal? _源泉徴収税額;
        public decimal? 源泉徴収税額 { get { return _源泉徴収税額; } }

        protected string _源泉徴収税額_3桁まで;
        public string 源泉徴収税額_3桁まで { get { return _源泉徴収税額_3桁まで; } }

        protected string _源泉徴収税額_4_6桁;
        public string 源泉徴収税額_4_6桁 { get { return _源泉徴収税額_4_6桁; } }

        protected string _源泉徴収税額_7桁以降;
        public string 源泉徴収税額_7桁以降 { get { return _源泉徴収税額_7桁以降; } }

        protected decimal? _特別障害者数;
        public decimal? 特別障害者数 { get { return _特別障害者数; } }

        protected decimal? _特定扶養親族数;
        public decimal? 特定扶養親族数 { get { return _特定扶養親族数; } }

        protected int _現在年調年度;
        public int 現在年調年度 { get { return _現在年調年度; } }

        protected int _現在年調年度2;
        public int 現在年調年度2 { get { return _現在年調年度2; } }

        protected string _現在年調年度2_年号;
        public string 現在年調年度2_年号 { get { return _現在年調年度2_年号; } }

        protected decimal? _生命保険料の控除額;
        public decimal? 生命保険料の控除額 { get { return _生命保険料の控除額; } }

        protected DateTime _生年月日;
        public DateTime 生年月日 { get { return _生年月日; } }

        protected long? _生年月日の年;
        public long? 生年月日の年 { get { return _生年月日の年; } }

        protected long? _生年月日の日;
        public long? 生年月日の日 { get { return _生年月日の日; } }

        protected long? _生年月日の月;
        public long? 生年月日の月 { get { return _生年月日の月; } }

        protected decimal? _社会保険料等の金額;
        public decimal? 社会保険料等の金額 { get { return _社会保険料等の金額; } }

        protected string _社会保険料等の金額_3桁まで;
        public string 社会保険料等の金額_3桁まで { get { return _社会保険料等の金額_3桁まで; } }

        protected string _社会保険料等の金額_4桁以降;
        public string 社会保険料等の金額_4桁以降 { get { return _社会保険料等の金額_4桁以降; } }

        protected decimal? _給与所得控除後の金額;
        public decimal? 給与所得控除後の金額 { get { return _給与所得控除後の金額; } }

        protected decimal? _給与所得控除後の金額_調整控除後;
        public decimal? 給与所得控除後の金額_調整控除後 { get { return _給与所得控除後の金額_調整控除後; } }

        protected string _締切日グループ名;
        public string 締切日グループ名 { get { return _締切日グループ名; } }

        protected long _締切日ソート順序;
        public long 締切日ソート順序 { get { return _締切日ソート順序; } }

        protected string _署番号;
        public string 署番号 { get { return _署番号; } }

        protected string _署番号1;
        public string 署番号1 { get { return _署番号1; } }

        protected string _署番号2;
        public string 署番号2 { get { return _署番号2; } }

        protected string _署番号3;
        public string 署番号3 { get { return _署番号3; } }

        protected string _署番号4;
        public string 署番号4 { get { return _署番号4; } }

        protected string _署番号5;
        public string 署番号5 { get { return _署番号5; } }

        protected decimal? _老人扶養親族数;
        public decimal? 老人扶養親族数 { get { return _老人扶養親族数; } }

        protected int _部門ソート重み;
        public int 部門ソート重み { get { return _部門ソート重み; } }

        protected string _部門名;
        public string 部門名 { get { return _部門名; } }

        protected string _部門名フル;
        public string 部門名フル { get { return _部門名フル; } }

        protected decimal? _配偶者の合計所得;
        public decimal? 配偶者の合計所得 { get { return _配偶者の合計所得; } }

        protected decimal? _配偶者特別控除の額;
        public decimal? 配偶者特別控除の額 { get { return _配偶者特別控除の額; } }

        protected decimal? _非居住者である親族の数;
        public decimal? 非居住者である親族の数 { get { return _非居住者である親族の数; } }

        #endregion
    }
}
