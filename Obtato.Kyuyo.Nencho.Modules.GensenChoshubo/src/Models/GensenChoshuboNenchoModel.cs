/*
 * Builds the figures for one employee's year-end adjustment withholding ledger and exposes them as
 * read-only properties. The constructor stores the employee, payment summary, year-end summary and
 * insurance deduction data, then calls SetInitialProperties once. That method first fills the
 * salary and bonus amounts and taxes, which every employee gets. It then takes one of two paths
 * chosen by EmployeeBizLogic.Is年調対象. Employees in scope get the deduction, taxable income and tax
 * figures computed. Everyone else gets those figures zeroed, though the withheld tax is still
 * calculated. No member recalculates after construction, so the properties reflect the inputs as
 * they were at that moment.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models
{
    /// <summary>
    /// All figures are computed in the constructor and stored in protected fields, so a subclass
    /// can override the virtual setup methods and assign the same fields itself.
    /// </summary>
    public class GensenChoshuboNenchoModel : NotifyPropertyChangedObject
    {

        #region private フィールド
        /// <summary>
        /// Source objects kept from the constructor. The setup methods read them, and each must be
        /// non-null for the path that uses it.
        /// </summary>
        private EmployeeModel _employeeModel;

        /// <summary>
        /// Supplies the Salary, Bonus and PreviousJob breakdowns plus in-kind and
        /// defined-contribution totals. The withheld-tax calculation reads it on both paths.
        /// </summary>
        private PaymentSummaryData _paymentSummaryData;
        /// <summary>
        /// Year-end adjustment results such as deductions, annual tax and home loan credit totals.
        /// Only the in-scope path reads this field.
        /// </summary>
        private NenchoSummaryData _nenchoSummaryData;
        /// <summary>
        /// Insurance premium totals. The in-scope path copies them into the report fields; the
        /// out-of-scope path zeroes those fields instead.
        /// </summary>
        private HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData _lifeInsuranceDeductInfoData;
        /// <summary>
        /// Stored by the constructor, but the spouse total income is read through _employeeModel
        /// rather than through this field.
        /// </summary>
        private KihaishoKojoShinkokushoContainerData.CalcData _haigushaKojoData;
        #endregion

        #region 帳票設定
        // 給料・手当等
        /// <summary>
        /// 給料・手当等の金額
        /// </summary>
        protected decimal _給料手当の金額Amt;
        /// <summary>
        /// 給料・手当等の税額
        /// </summary>
        protected decimal _給料手当の税額TxA;
        // 賞与等
        /// <summary>
        /// 賞与等の金額
        /// </summary>
        protected decimal _賞与等の金額Amt;
        /// <summary>
        /// 賞与等の税額
        /// </summary>
        protected decimal _賞与等の税額TxA;
        // 給料・賞与合計
        /// <summary>
        /// 給料賞与の合計金額
        /// </summary>
        protected decimal _給料賞与の合計金額TA;
        /// <summary>
        /// 給料賞与の合計税額
        /// </summary>
        protected decimal _給料賞与の合計税額TxA;
        // 給与所得控除後の給与等
        /// <summary>
        /// 給与所得控除後の給与等の金額
        /// </summary>
        protected decimal _給与所得控除後の給与等の金額Amt;
        /// <summary>
        /// 所得金額調整控除額
        /// </summary>
        protected decimal _所得金額調整控除額Amt;
        /// <summary>
        /// 給与所得控除後の給与等（調整控除後）の金額
        /// </summary>
        protected decimal _給与所得控除後の給与等_調整控除後Amt;
        // 給与所得控除後の給与等から差し引かれる金額
        /// <summary>
        /// 給与等からの社会保険料控除分
        /// </summary>
        protected decimal _給与等からの社会保険料控除分DA;
        /// <summary>
        /// 申告した社会保険料の控除分
        /// </summary>
        protected decimal _申告した社会保険料の控除分DA;
        /// <summary>
        /// 申告した小規模企業共済掛金等の控除額
        /// </summary>
        protected decimal _申告した小規模企業共済掛金等の控除額DA;
        /// <summary>
        /// 生命保険料の控除額
        /// </summary>
        protected decimal _生命保険料の控除額DA;
        /// <summary>
        /// 地震保険料の控除額
        /// </summary>
        protected decimal _地震保険料の控除額DA;
        /// <summary>
        /// 配偶者特別控除額
        /// </summary>
        protected decimal _配偶者特別控除額DA;
        /// <summary>
        /// 配偶者・基礎等の控除額の合計
        /// </summary>
        protected decimal _配偶者基礎等の控除額の合計TDA;
        /// <summary>
        /// 合計控除額
        /// </summary>
        protected decimal _合計控除額TDA;
        /// <summary>
        /// 差引課税給与所得金額（所得税額の速算表で税額を算出するための金額）
        /// </summary>
        protected decimal _差引課税給与所得金額Amt;
        /// <summary>
        /// 【H30】配偶者特別控除額
        /// </summary>
        protected decimal _配偶者特別控除額H30DA;
        /// <summary>
        /// 【H30】扶養・基礎等の控除額の合計
        /// </summary>
        protected decimal _扶養基礎等の控除額の合計H30TDA;
        /// <summary>
        /// 【H30】合計控除額
        /// </summary>
        protected decimal _合計控除額H30TDA;
        /// <summary>
        /// 【H30】差引課税給与所得金額（所得税額の速算表で税額を算出するための金額）
        /// </summary>
        protected decimal _差引課税給与所得金額H30Amt;
        /// <summary>
        /// 【R02】扶養・障害者控除額・寡婦(夫)控除額・勤労学生控除額の合計
        /// </summary>
        protected decimal _扶養_障害者等控除額の合計R02TDA;
        /// <summary>
        /// 【R02】基礎控除額
        /// </summary>
        protected decimal _基礎控除額R02Amt;
        /// <summary>
        /// 【R02】差引課税給与所得金額（所得税額の速算表で税額を算出するための金額）
        /// </summary>
        protected decimal _差引課税給与所得金額R02Amt;
        /// <summary>
        /// 算出年税額
        /// </summary>
        protected decimal _算出年税額TxA;
        /// <summary>
        /// 配偶者の合計所得金額
        /// </summary>
        protected decimal _配偶者の合計所得金額TA;
        /// <summary>
        /// 個人年金保険料支払額
        /// </summary>
        protected decimal _個人年金保険料支払額Amt;
        /// <summary>
        /// 旧長期損害保険料支払額
        /// </summary>
        protected decimal _旧長期損害保険料支払額Amt;
        /// <summary>
        /// 小規模企業共済掛金の金額
        /// </summary>
        protected decimal _小規模企業共済掛金の金額Amt;
        /// <summary>
        /// 国民年金保険の金額
        /// </summary>
        protected decimal _国民年金保険の金額Amt;
        /// <summary>
        /// 住宅借入金等特別控除額
        /// </summary>
        protected decimal _住宅借入金等特別控除額DA;
        /// <summary>
        /// 年調所得税額
        /// </summary>
        protected decimal _年調所得税額TxA;
        /// <summary>
        /// 年税額
        /// </summary>
        protected decimal _復興税含む年調年税額TxA;
        /// <summary>
        /// 徴収税額
        /// </summary>
        protected decimal? _徴収税額;
        /// <summary>
        /// 差引超過額又は不足額
        /// </summary>
        protected decimal _差引超過額または不足額Amt;
        /// <summary>
        /// 新生命保険料
        /// </summary>
        protected decimal? _新生命保険料;
        /// <summary>
        /// 新個人年金保険料
        /// </summary>
        protected decimal? _新個人年金保険料;
        /// <summary>
        /// 旧長期損害保険料
        /// </summary>
        protected decimal? _旧長期損害保険料;
        /// <summary>
        /// 旧生命保険料
        /// </summary>
        protected decimal? _旧生命保険料;
        /// <summary>
        /// 旧個人年金保険料
        /// </summary>
        protected decimal? _旧個人年金保険料;
        /// <summary>
        /// 介護医療保険料
        /// </summary>
        protected decimal? _介護医療保険料;
		/// <summary>
		/// 所得金額調整控除額が適用されているか
		/// </summary>
        protected bool _所得金額調整控除額適用;
		/// <summary>
		/// 所得金額調整控除額が適用されていないか
		/// </summary>
		protected bool _所得金額調整控除額適用_無;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="employeeModel"></param>
        public GensenChoshuboNenchoModel(
            EmployeeModel employeeModel,
            PaymentSummaryData paymentSummaryData,
            NenchoSummaryData nenchoSummaryData,
            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData lifeInsuranceDeductInfoData,
            KihaishoKojoShinkokushoContainerData.CalcData haigushaKojoData)
        {
            // Every field must be assigned before SetInitialProperties runs, because that call
            // reads them straight away.
            _employeeModel = employeeModel;

            _paymentSummaryData = paymentSummaryData;
            _nenchoSummaryData = nenchoSummaryData;
            _lifeInsuranceDeductInfoData = lifeInsuranceDeductInfoData;
            _haigushaKojoData = haigushaKojoData;
            // This is a virtual call from the constructor, so an override in a derived class runs
            // before that class's constructor body.
            SetInitialProperties();
        }
        #endregion
        #region メソッド
        #region 初期プロパティ設定
        /// <summary>
        /// The salary and bonus block must run before the branch. The in-scope path reads no
        /// amounts from it, but both paths leave these six figures in place.
        /// </summary>
        protected virtual void SetInitialProperties()
        {
            var salary = _paymentSummaryData.Salary;
            var bonus = _paymentSummaryData.Bonus;
            var prevJob = _paymentSummaryData.PreviousJob;

            #region "年間給与等の金額 給与所得の速算表で求めた税額について（給料・手当等／賞与等）"
            // Salary taxable pay, in-kind taxable pay and the previous employer's total are
            // combined into the salary line. Previous-job pay is never counted under bonus.
            _給料手当の金額Amt = CommonBizLogic.合計(salary.課税支給額合計, _paymentSummaryData.現物課税支給額合計, _paymentSummaryData.PreviousJob.TotalPaymentAmount);
            // The previous employer's income tax likewise joins the salary tax line, so
            // 給料賞与の合計税額TxA includes it.
            _給料手当の税額TxA = CommonBizLogic.合計(salary.源泉徴収額合計, prevJob.IncomeTax);
            _賞与等の金額Amt = bonus.課税支給額合計;
            _賞与等の税額TxA = bonus.源泉徴収額合計;
            // The grand totals are built from the two line figures just set, so these lines must
            // come after the four above.
            _給料賞与の合計金額TA = CommonBizLogic.合計(_給料手当の金額Amt, _賞与等の金額Amt);
            _給料賞与の合計税額TxA = CommonBizLogic.合計(_給料手当の税額TxA, _賞与等の税額TxA);
            #endregion

            // Decides whether the deduction and tax figures are computed or zeroed. The insurance
            // premium fields follow the same choice.
            if (EmployeeBizLogic.Is年調対象(_employeeModel))
            {
                // SetNenchoInitialValues reads no premium fields, so the order of these two calls
                // doesn't affect either result.
                SetNenchoInitialValues(salary, bonus);
                SetHisagoInitialValue();
            }
            else
            {
                SetNenchoInitialValuesFor年調非対象();
                SetHisagoInitialValueFor年調非対象();
            }
        }
        #endregion

        #region private メソッド

        /// <summary>
        /// Builds the deduction, taxable income and tax figures in three variants. The plain figure
        /// compares deductions with the unadjusted amount. The H30 figure carries the spouse
        /// deduction separately. The R02 figure subtracts from the amount after the income
        /// adjustment deduction.
        /// </summary>
        private void SetNenchoInitialValues(支給情報 salary, 支給情報 bonus)
        {
            #region 年調設定
            // These two assignments must come first. The adjusted amount below reads them back
            // through the properties of the same name.
            _給与所得控除後の給与等の金額Amt = _nenchoSummaryData.給与所得控除後の金額;
            // The adjustment deduction is looked up for the year held in
            // CommonMasterModel.NenchoYear.
            _所得金額調整控除額Amt = NenchoMeisaiIchiranBizLogic.Get所得金額調整控除額(_employeeModel, _employeeModel.CommonMasterModel.NenchoYear);

			// In this path exactly one of the two flags is true. A zero or negative adjustment
			// counts as not applied, so 適用_無 is set.
			if (_所得金額調整控除額Amt > 0)
			{
				_所得金額調整控除額適用 = true;
				_所得金額調整控除額適用_無 = false;
			}
			else
			{
				_所得金額調整控除額適用 = false;
				_所得金額調整控除額適用_無 = true;
			}


            // For example, 9,500,000 after the employment income deduction minus an adjustment of
            // 150,000 gives 9,350,000. If the adjustment exceeds the amount, the result is clamped
            // to 0 below.
            var tmp調整後給与等の金額Amt = 給与所得控除後の給与等の金額Amt - 所得金額調整控除額Amt;
            if (tmp調整後給与等の金額Amt < 0)
            {
                _給与所得控除後の給与等_調整控除後Amt = 0;
            }
            else
            {
                _給与所得控除後の給与等_調整控除後Amt = tmp調整後給与等の金額Amt;
            }

            // Social insurance withheld from salary, from bonus and at the previous employer are
            // combined into one figure.
            _給与等からの社会保険料控除分DA = CommonBizLogic.合計(salary.社会保険料合計, bonus.社会保険料合計, _paymentSummaryData.PreviousJob.TotalSocialInsAmount);
            _申告した社会保険料の控除分DA = _nenchoSummaryData.社会保険料申告分合計;
            _申告した小規模企業共済掛金等の控除額DA = _nenchoSummaryData.小規模企業共済等掛金控除合計;
            _生命保険料の控除額DA = _nenchoSummaryData.生命保険料控除;
            // The earthquake premium deduction comes from the insurance deduction data, while the
            // other deductions come from the year-end summary.
            _地震保険料の控除額DA = _lifeInsuranceDeductInfoData.地震保険料控除額;
            // The range check gets the unclamped difference, so it can be negative when the
            // adjustment exceeds the amount.
            if (EmployeeBizLogic.Is所得控除後の金額が配偶者特別控除の対象範囲内(給与所得控除後の給与等の金額Amt - 所得金額調整控除額Amt))
            {
                _配偶者特別控除額DA = _nenchoSummaryData.配偶者特別控除額;
            }
            else
            {
                _配偶者特別控除額DA = 0;
            }
            // Combines spouse, dependant, basic, disability, widow/single-parent and
            // working-student deductions. The spouse special deduction stays separate because it
            // is part of the total on the next line.
            _配偶者基礎等の控除額の合計TDA = CommonBizLogic.合計(_nenchoSummaryData.配偶者控除, _nenchoSummaryData.扶養控除, _nenchoSummaryData.基礎控除, _nenchoSummaryData.障害者控除, _nenchoSummaryData.寡婦_ひとり親控除, _nenchoSummaryData.勤労学生控除);
            // Seven components make up the plain total deduction. The H30 total later reuses the
            // first five and swaps in the H30 spouse and dependant figures.
            _合計控除額TDA = CommonBizLogic.合計(_給与等からの社会保険料控除分DA, _申告した社会保険料の控除分DA, _申告した小規模企業共済掛金等の控除額DA, _生命保険料の控除額DA, _地震保険料の控除額DA, _配偶者特別控除額DA, _配偶者基礎等の控除額の合計TDA);
            // When deductions equal or exceed the amount, the taxable income is 0 rather than
            // negative.
            if (_給与所得控除後の給与等の金額Amt > _合計控除額TDA)
            {
                // The unadjusted amount is the minuend here. The result passes through
                // DecimalIntegerTruncation with 3 as its second argument.
                _差引課税給与所得金額Amt = CommonBizLogic.DecimalIntegerTruncation(給与所得控除後の給与等の金額Amt - _合計控除額TDA, 3);
            }
            else
            {
                _差引課税給与所得金額Amt = 0;
            }

            // 所得調整金額控除の適用がある場合、調整控除後の給与等が1,000万円を超えると判定が変わるので
            //サービス側で計算されていた値が正しくなくなってしまうため
            var is調整後給与等が閾値を超えているか = _給与所得控除後の給与等_調整控除後Amt > 10000000m;

            #region【H30】
            // The spouse special deduction is checked before the spouse deduction, so an employee
            // matching both gets the special amount. Either branch is skipped when the adjusted
            // amount exceeds 10,000,000; for example, 10,000,001 gives 0.
            if (GensenChoshuhyoBizLogic.Is配偶者特別控除(_employeeModel)
                &&
                !is調整後給与等が閾値を超えているか
                )
            {
                // Both spouse branches read through _employeeModel.NenchoSummaryData rather than
                // the _nenchoSummaryData field used elsewhere in this method.
                _配偶者特別控除額H30DA = _employeeModel.NenchoSummaryData.配偶者特別控除額;
            }
            else if (GensenChoshuhyoBizLogic.Is控除対象配偶者(_employeeModel)
                &&
                !is調整後給与等が閾値を超えているか)
            {
                _配偶者特別控除額H30DA = _employeeModel.NenchoSummaryData.配偶者控除;
            }
            else
            {
                _配偶者特別控除額H30DA = 0;
            }
            // Unlike 配偶者基礎等の控除額の合計TDA, this total leaves out the spouse deduction, because
            // _配偶者特別控除額H30DA carries the spouse figure.
            _扶養基礎等の控除額の合計H30TDA = CommonBizLogic.合計(_nenchoSummaryData.扶養控除, _nenchoSummaryData.基礎控除, _nenchoSummaryData.障害者控除, _nenchoSummaryData.寡婦_ひとり親控除, _nenchoSummaryData.勤労学生控除);
            #endregion

            #region【R02】本人・同一生計配偶者・扶養親族以外の扶養控除・障害者控除・寡婦(夫)控除・勤労学生控除
            // The basic deduction is left out of this total and reported alone on the next line.
            _扶養_障害者等控除額の合計R02TDA = CommonBizLogic.合計(_nenchoSummaryData.扶養控除, _nenchoSummaryData.障害者控除, _nenchoSummaryData.寡婦_ひとり親控除, _nenchoSummaryData.勤労学生控除);
            _基礎控除額R02Amt = _nenchoSummaryData.基礎控除;
            #endregion
            
            // Sums the same five insurance and social-insurance deductions as the plain total,
            // then adds the H30 spouse figure and the H30 dependant and basic total.
            _合計控除額H30TDA = CommonBizLogic.合計(_給与等からの社会保険料控除分DA, _申告した社会保険料の控除分DA, _申告した小規模企業共済掛金等の控除額DA, _生命保険料の控除額DA, _地震保険料の控除額DA, _配偶者特別控除額H30DA, _扶養基礎等の控除額の合計H30TDA);
            // The outer guard compares the deductions with the amount before the income adjustment
            // deduction. The R02 figure subtracts from the adjusted amount and is also checked
            // against that adjusted amount.
            if (_給与所得控除後の給与等の金額Amt > _合計控除額H30TDA)
            {
                _差引課税給与所得金額H30Amt = CommonBizLogic.DecimalIntegerTruncation(給与所得控除後の給与等の金額Amt - _合計控除額H30TDA, 3);

                // Example: an unadjusted amount of 9,000,000 with an adjustment of 150,000 gives
                // an adjusted amount of 8,850,000. With H30 deductions of 8,900,000 the outer
                // guard passes and H30 gets 100,000 before truncation, but 8,850,000 is not
                // greater than 8,900,000, so R02 becomes 0.
                _差引課税給与所得金額R02Amt = _給与所得控除後の給与等_調整控除後Amt > _合計控除額H30TDA
                    ? CommonBizLogic.DecimalIntegerTruncation(_給与所得控除後の給与等_調整控除後Amt - _合計控除額H30TDA, 3)
                    : 0m;
            }
            else
            {
                // Both taxable incomes are set to 0 together here.
                _差引課税給与所得金額H30Amt = 0;
                _差引課税給与所得金額R02Amt = 0;
            }
            // The computed annual tax is taken as-is from the year-end summary, not recalculated
            // from the taxable incomes above.
            _算出年税額TxA = _nenchoSummaryData.年税額;
            // Read through _employeeModel's container rather than the constructor's spouse
            // deduction argument.
            _配偶者の合計所得金額TA = _employeeModel.KihaishoKojoShinkokushoContainerData.calc.配偶者の合計所得; // 旧配偶者控除等申告書の金額をそのまま使用する
            // Old-contract and new-contract individual annuity premiums are added with plain +
            // into one paid amount.
            _個人年金保険料支払額Amt = _lifeInsuranceDeductInfoData.個人年金保険料合計_旧契約 + _lifeInsuranceDeductInfoData.個人年金保険料合計_新契約;
            _旧長期損害保険料支払額Amt = _lifeInsuranceDeductInfoData.旧長期損害保険料合計;
            // The small enterprise mutual aid field is filled from the defined-contribution
            // pension total in the payment summary.
            _小規模企業共済掛金の金額Amt = _paymentSummaryData.確定拠出年金合計;
            _国民年金保険の金額Amt = _lifeInsuranceDeductInfoData.社保合計のうち国民年金保険料等の合計;


            // The three tax figures come from TaxCalculator. The first two use only the year-end
            // summary, and the excess or shortfall also uses the payment summary.
            _年調所得税額TxA = TaxCalculator.差引年税額の計算(_nenchoSummaryData);
            _復興税含む年調年税額TxA = TaxCalculator.確定年税額の計算(_nenchoSummaryData);

            _差引超過額または不足額Amt = TaxCalculator.差引過不足税額の計算(_nenchoSummaryData, _paymentSummaryData);

            // With no home loan credit entries, the credit is 0 whatever the summed total holds.
            if (_nenchoSummaryData.住宅借入金等特別控除適用数 >= 1)
            {
                _住宅借入金等特別控除額DA = _nenchoSummaryData.住宅借入金等特別控除額_合計;
            }
            else
            {
                _住宅借入金等特別控除額DA = 0;
            }
            
            #endregion
        }

        /// <summary>
        /// 所得金額調整控除該当フラグを取得する
        /// </summary>
        private bool Get所得金額調整控除該当フラグ()
        {
            var flag所得金額調整控除該当フラグ = false;

            //給与等の収入金額（給与の支給総額）が８５０万円以下の場合は対象外であるため、ここで処理を終了。
            if (this._給料賞与の合計金額TA <= 850 * 10000)
            {
                return flag所得金額調整控除該当フラグ;
            }

            var fuyoKojoBizLogic = new FuyoKojoBizLogic();
            var kihaishoKojoManagedBiz = new KihaishoKojoManagedBiz();
            if (fuyoKojoBizLogic.Is所得金額調整控除対象by本人(_employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo) ||
                kihaishoKojoManagedBiz.同一生計配偶者が特別障害者(_employeeModel) ||
                fuyoKojoBizLogic.Is所得金額調整控除対象by扶養親族(_employeeModel.FuyoKojoShinkokushoContainerData.Dependants, _employeeModel.CommonMasterModel.NenchoYear) ||
                fuyoKojoBizLogic.Is所得金額調整控除対象by所得金額調整控除_扶養親族(_employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo, _employeeModel.CommonMasterModel.NenchoYear))
            {
                flag所得金額調整控除該当フラグ = true;
            }



            return flag所得金額調整控除該当フラグ;
        }

        /// <summary>
        /// 年調非対象者のための初期値設定
        /// </summary>
        private void SetNenchoInitialValuesFor年調非対象()
        {
            // Zeroes the same plain and H30 fields the in-scope path computes. Both adjustment
            // flags end up false, so neither the applied nor the not-applied state is shown for an
            // out-of-scope employee.
            _給与所得控除後の給与等の金額Amt = 0;
            _給与等からの社会保険料控除分DA = 0;
            _申告した社会保険料の控除分DA = 0;
            _申告した小規模企業共済掛金等の控除額DA = 0;
            _生命保険料の控除額DA = 0;
            _地震保険料の控除額DA = 0;
            _配偶者特別控除額DA = 0;
            _配偶者基礎等の控除額の合計TDA = 0;
            _合計控除額TDA = 0;
            _差引課税給与所得金額Amt = 0;
            _算出年税額TxA = 0;
            _配偶者の合計所得金額TA = 0;
            _個人年金保険料支払額Amt = 0;
            _旧長期損害保険料支払額Amt = 0;
            _小規模企業共済掛金の金額Amt = 0;
            _国民年金保険の金額Amt = 0;
            _住宅借入金等特別控除額DA = 0;
            _年調所得税額TxA = 0;
            _復興税含む年調年税額TxA = 0;
            _差引超過額または不足額Amt = 0;
			_所得金額調整控除額適用 = false;
			_所得金額調整控除額適用_無 = false;
            _配偶者特別控除額H30DA = 0;
            _扶養基礎等の控除額の合計H30TDA = 0;
            _合計控除額H30TDA = 0;
            _差引課税給与所得金額H30Amt = 0;
        }

        /// <summary>
        /// Virtual so a derived model can supply its own withheld tax and premiums. The premium
        /// fields are nullable but are assigned from the insurance data here.
        /// </summary>
        protected virtual void SetHisagoInitialValue()
        {
            // The withheld tax is computed from the payment summary on both paths, so an
            // out-of-scope employee still shows the tax actually withheld.
            _徴収税額 = TaxCalculator.徴収税額の計算(_paymentSummaryData);
            _新生命保険料 = _lifeInsuranceDeductInfoData.一般の生命保険料合計_新契約;
            _新個人年金保険料 = _lifeInsuranceDeductInfoData.個人年金保険料合計_新契約;
            _旧長期損害保険料 = _lifeInsuranceDeductInfoData.旧長期損害保険料合計;
            _旧生命保険料 = _lifeInsuranceDeductInfoData.一般の生命保険料合計_旧契約;
            _旧個人年金保険料 = _lifeInsuranceDeductInfoData.個人年金保険料合計_旧契約;
            _介護医療保険料 = _lifeInsuranceDeductInfoData.介護医療保険料合計;
        }

        private void SetHisagoInitialValueFor年調非対象()
        {
            // Only the withheld tax is calculated here. Every premium field is set to 0 rather
            // than left null.
            _徴収税額 = TaxCalculator.徴収税額の計算(_paymentSummaryData);
            _新生命保険料 = 0;
            _新個人年金保険料 = 0;
            _旧長期損害保険料 = 0;
            _旧生命保険料 = 0;
            _旧個人年金保険料 = 0;
            _介護医療保険料 = 0;
        }
        #endregion
        #endregion

        #region プロパティ
        /// <summary>
        /// 給料手当の金額Amt
        /// </summary>
        public decimal 給料手当の金額Amt
        {
            // The figures below are read-only and are fixed once the constructor returns.
            get { return _給料手当の金額Amt; }
        }
        /// <summary>
        /// 給料手当の税額TxA
        /// </summary>
        public decimal 給料手当の税額TxA
        {
            get { return _給料手当の税額TxA; }
        }
        /// <summary>
        /// 賞与等の金額Amt
        /// </summary>
        public decimal 賞与等の金額Amt
        {
            get { return _賞与等の金額Amt; }
        }
        /// <summary>
        /// 賞与等の税額TxA
        /// </summary>
        public decimal 賞与等の税額TxA
        {
            get { return _賞与等の税額TxA; }
        }
        /// <summary>
        /// 給料賞与の合計金額TA
        /// </summary>
        public decimal 給料賞与の合計金額TA
        {
            // Salary plus bonus, where the salary part already includes in-kind pay and the
            // previous employer's pay.
            get { return _給料賞与の合計金額TA; }
        }
        /// <summary>
        /// 給料賞与の合計税額TxA
        /// </summary>
        public decimal 給料賞与の合計税額TxA
        {
            get { return _給料賞与の合計税額TxA; }
        }
        /// <summary>
        /// 給与所得控除後の給与等の金額Amt
        /// </summary>
        public decimal 給与所得控除後の給与等の金額Amt
        {
            // SetNenchoInitialValues reads this property while it runs, after the backing field
            // has been set.
            get { return _給与所得控除後の給与等の金額Amt; }
        }

        // R2リプレイス改修で追加
        /// <summary>
        /// 所得金額調整控除額
        /// </summary>
        public decimal 所得金額調整控除額Amt
        {
            // 0 for an out-of-scope employee, since no path assigns a value.
            get { return _所得金額調整控除額Amt; }
        }

        // R2リプレイス改修で追加
        /// <summary>
        /// 給与所得控除後の給与等_調整控除後Amt
        /// </summary>
        public decimal 給与所得控除後の給与等_調整控除後Amt
        {
            // Clamped at 0 when the adjustment exceeds the amount, so it is never negative.
            get { return _給与所得控除後の給与等_調整控除後Amt; }
        }

        /// <summary>
        /// 給与等からの社会保険料控除分DA
        /// </summary>
        public decimal 給与等からの社会保険料控除分DA
        {
            get { return _給与等からの社会保険料控除分DA; }
        }
        /// <summary>
        /// 申告した社会保険料の控除分DA
        /// </summary>
        public decimal 申告した社会保険料の控除分DA
        {
            get { return _申告した社会保険料の控除分DA; }
        }
        /// <summary>
        /// 申告した小規模企業共済掛金等の控除額DA
        /// </summary>
        public decimal 申告した小規模企業共済掛金等の控除額DA
        {
            get { return _申告した小規模企業共済掛金等の控除額DA; }
        }
        /// <summary>
        /// 生命保険料の控除額DA
        /// </summary>
        public decimal 生命保険料の控除額DA
        {
            get { return _生命保険料の控除額DA; }
        }
        /// <summary>
        /// 地震保険料の控除額DA
        /// </summary>
        public decimal 地震保険料の控除額DA
        {
            get { return _地震保険料の控除額DA; }
        }
        /// <summary>
        /// 配偶者特別控除額DA
        /// </summary>
        public decimal 配偶者特別控除額DA
        {
            get { return _配偶者特別控除額DA; }
        }
        /// <summary>
        /// 配偶者・基礎等の控除額の合計TDA
        /// </summary>
        public decimal 配偶者基礎等の控除額の合計TDA
        {
            get { return _配偶者基礎等の控除額の合計TDA; }
        }
        /// <summary>
        /// 合計控除額TDA
        /// </summary>
        public decimal 合計控除額TDA
        {
            get { return _合計控除額TDA; }
        }
        /// <summary>
        /// 差引課税給与所得金額Amt
        /// </summary>
        public decimal 差引課税給与所得金額Amt
        {
            // Based on the unadjusted amount after the employment income deduction; it ignores the
            // adjustment deduction.
            get { return _差引課税給与所得金額Amt; }
        }

        /// <summary>
        /// 【H30】配偶者特別控除額DA
        /// </summary>
        public decimal 配偶者特別控除額H30DA
        {
            get { return _配偶者特別控除額H30DA; }
        }
        /// <summary>
        /// 【H30】扶養・基礎等の控除額の合計TDA
        /// </summary>
        public decimal 扶養基礎等の控除額の合計H30TDA
        {
            get { return _扶養基礎等の控除額の合計H30TDA; }
        }
        /// <summary>
        /// 【H30】合計控除額TDA
        /// </summary>
        public decimal 合計控除額H30TDA
        {
            get { return _合計控除額H30TDA; }
        }
        /// <summary>
        /// 【H30】差引課税給与所得金額Amt
        /// </summary>
        public decimal 差引課税給与所得金額H30Amt
        {
            // Uses the unadjusted amount, like the plain figure, but with the H30 deduction total.
            get { return _差引課税給与所得金額H30Amt; }
        }

        /// <summary>
        /// 【R02】扶養・障害者控除額・寡婦(夫)控除額・勤労学生控除額の合計R02TDA
        /// </summary>
        public decimal 扶養_障害者等控除額の合計R02TDA
        {
            get { return _扶養_障害者等控除額の合計R02TDA; }
        }
        /// <summary>
        /// 【R02】基礎控除額R02Amt
        /// </summary>
        public decimal 基礎控除額R02Amt
        {
            get { return _基礎控除額R02Amt; }
        }
        /// <summary>
        /// 【R02】差引課税給与所得金額R02Amt
        /// </summary>
        public decimal 差引課税給与所得金額R02Amt
        {
            // The only taxable income figure built from the adjusted amount. It is 0 whenever the
            // H30 figure is 0.
            get { return _差引課税給与所得金額R02Amt; }
        }

        /// <summary>
        /// 算出年税額TxA
        /// </summary>
        public decimal 算出年税額TxA
        {
            get { return _算出年税額TxA; }
        }
        /// <summary>
        /// 配偶者の合計所得金額TA
        /// </summary>
        public decimal 配偶者の合計所得金額TA
        {
            get { return _配偶者の合計所得金額TA; }
        }
        /// <summary>
        /// 個人年金保険料支払額Amt
        /// </summary>
        public decimal 個人年金保険料支払額Amt
        {
            get { return _個人年金保険料支払額Amt; }
        }
        /// <summary>
        /// 旧長期損害保険料支払額Amt
        /// </summary>
        public decimal 旧長期損害保険料支払額Amt
        {
            get { return _旧長期損害保険料支払額Amt; }
        }
        /// <summary>
        /// 小規模企業共済掛金の金額Amt
        /// </summary>
        public decimal 小規模企業共済掛金の金額Amt
        {
            get { return _小規模企業共済掛金の金額Amt; }
        }
        /// <summary>
        /// 国民年金保険の金額Amt
        /// </summary>
        public decimal 国民年金保険の金額Amt
        {
            get { return _国民年金保険の金額Amt; }
        }
        /// <summary>
        /// 住宅借入金等特別控除額DA
        /// </summary>
        public decimal 住宅借入金等特別控除額DA
        {
            get { return _住宅借入金等特別控除額DA; }
        }

        /// <summary>
        /// 年調所得税額TxA
        /// </summary>
        public decimal 年調所得税額TxA
        {
            get { return _年調所得税額TxA; }
        }

        /// <summary>
        /// 差引超過額又は不足額Amt
        /// </summary>
        public decimal 差引超過額または不足額Amt
        {
            get { return _差引超過額または不足額Amt; }
        }

        /// <summary>
        /// 所得金額調整控除額が適用されているか
        /// </summary>
        public bool 所得金額調整控除額適用
        {
            // In scope, this is true exactly when the adjustment deduction is above 0.
            get { return _所得金額調整控除額適用; }
        }

		/// <summary>
		/// 所得金額調整控除額が適用されていないか
		/// </summary>
		public bool 所得金額調整控除額適用_無
		{
			// False for out-of-scope employees as well as when the adjustment applies.
			get { return _所得金額調整控除額適用_無; }
		}

		/// <summary>
		/// 年税額
		/// </summary>
		public decimal 復興税含む年調年税額TxA
        {
            // Taken from TaxCalculator.確定年税額の計算 in scope; 0 otherwise.
            get { return _復興税含む年調年税額TxA; }
        }

        //ココからが平成２３年以降の帳票の内容
        public decimal? 徴収税額
        {
            // Assigned on both paths from TaxCalculator.徴収税額の計算.
            get { return _徴収税額; }
        }

        /// <summary>
        /// 新生命保険料
        /// </summary>
        public decimal? 新生命保険料
        {
            get { return _新生命保険料; }
        }
        /// <summary>
        /// 新個人年金保険料
        /// </summary>
        public decimal? 新個人年金保険料
        {
            get { return _新個人年金保険料; }
        }
        /// <summary>
        /// 旧長期損害保険料
        /// </summary>
        public decimal? 旧長期損害保険料
        {
            get { return _旧長期損害保険料; }
        }
        /// <summary>
        /// 配偶者の合計所得
        /// </summary>
        public decimal? 配偶者の合計所得
        {
            // Exposes the decimal field as decimal?, so it is never null.
            get { return _配偶者の合計所得金額TA; }
        }
        /// <summary>
        /// 旧生命保険料
        /// </summary>
        public decimal? 旧生命保険料
        {
            get { return _旧生命保険料; }
        }
        /// <summary>
        /// 旧個人年金保険料
        /// </summary>
        public decimal? 旧個人年金保険料
        {
            get { return _旧個人年金保険料; }
        }
        /// <summary>
        /// 介護医療保険料
        /// </summary>
        public decimal? 介護医療保険料
        {
            // 0 rather than null for out-of-scope employees, like the other premium fields.
            get { return _介護医療保険料; }
        }
        #endregion
    }
}
