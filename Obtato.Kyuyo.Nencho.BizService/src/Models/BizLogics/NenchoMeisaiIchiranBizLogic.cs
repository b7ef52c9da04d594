/*
 * Static helpers behind the year-end adjustment detail list and its preview. They turn an
 * EmployeeModel and its PaymentSummaryData and NenchoSummaryData into the tax, deduction and
 * income figures shown on screen, and they map clicks on the insurance category radio buttons to
 * stored category values. The deduction getters and three of the four tax methods first check
 * EmployeeBizLogic.Is年調対象 and return 0 for an employee outside year-end adjustment; the tax
 * figures themselves come from TaxCalculator. The figures build on each other: Get差引課税給与所得 takes
 * the salary income after deduction, minus the income adjustment deduction, and subtracts
 * Calc所得控除額の合計額. That total in turn adds social insurance, the insurance deductions, the spouse
 * special deduction and Calc配偶者基礎扶養障害者等の合計. The class keeps no state, so its methods can be called
 * in any order.
 */
using System;

using System.Collections.Generic;
using System.Linq;

using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// 年調明細一覧用ビジネスロジック。
    ///
    /// ※自分のプロジェクトだけで使用する特殊なビジネスロジック、ロジック群をこのクラスにまとめる
    /// </summary>
    public class NenchoMeisaiIchiranBizLogic
    {
        #region 税額計算

        /// <summary>
        /// 差引年税額の計算
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Calc差引年税額(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            // Only employees under year-end adjustment reach TaxCalculator; for anyone else the
            // list shows 0 whatever the summary data holds.
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // TaxCalculator subtracts the housing loan credit from 年税額 when at least one
                // application exists and floors the result at 0, so this value is never negative.
                return TaxCalculator.差引年税額の計算(nenchoSummaryData);
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// 確定年税額の計算
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Calc確定年税額(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            // The gate is the same as in Calc差引年税額, so a non-target employee shows 0 both before
            // and after the 1.021 multiplier.
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // TaxCalculator multiplies the floored 差引年税額 and truncates the product, so the
                // value returned here is 0 or more.
                return TaxCalculator.確定年税額の計算(nenchoSummaryData);
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// 差引過不足_税額の計算
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="paymentSummaryData"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Calc差引過不足_税額(EmployeeModel employeeModel, PaymentSummaryData paymentSummaryData, NenchoSummaryData nenchoSummaryData)
        {
            // For a target employee the result is 確定年税額 minus the withheld salary, bonus and
            // previous-job tax, so it may be negative; non-target employees get 0.
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // TaxCalculator takes its arguments in the reverse order (nencho first, payment
                // second) from this method's parameters.
                return TaxCalculator.差引過不足税額の計算(nenchoSummaryData, paymentSummaryData);
            }
            return 0;
        }

        /// <summary>
        /// 源泉徴収税額・徴収税額の計算
        /// </summary>
        /// <param name="paymentData"></param>
        /// <returns></returns>
        public static decimal Calc源泉徴収税額_徴収税額(PaymentSummaryData paymentData)
        {
            // This method does not check Is年調対象, so every employee gets the summed salary, bonus
            // and previous-job withholding, even when the other tax columns show 0.
            return TaxCalculator.徴収税額の計算(paymentData);
        }


        #endregion

        #region 所得控除額

        /// <summary>
        /// 所得控除額の合計
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <returns></returns>
        public static decimal Calc所得控除額の合計額(EmployeeModel employeeModel, PaymentSummaryData paymentSummaryData, NenchoSummaryData nenchoSummaryData, decimal 地震保険料控除額)
        {
            // A non-target employee gets 0 as a whole. The nested spouse, dependant and other
            // getters are gated the same way, so the check is repeated inside them.
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // 所得金額調整控除を含まぬ控除額
                List<decimal> kojoGakus = new List<decimal>();
                // Social insurance is counted four times over: salary, bonus and previous job (the
                // same three that Calc社会保険料給与控除分_合計 adds), plus the amounts declared in
                // nenchoSummaryData.
                kojoGakus.Add(paymentSummaryData.Salary.社会保険料合計);
                kojoGakus.Add(paymentSummaryData.Bonus.社会保険料合計);
                kojoGakus.Add(paymentSummaryData.PreviousJob.TotalSocialInsAmount);
                kojoGakus.Add(nenchoSummaryData.社会保険料申告分合計);
                kojoGakus.Add(nenchoSummaryData.小規模企業共済等掛金控除合計);
                kojoGakus.Add(nenchoSummaryData.生命保険料控除);
                // The earthquake insurance deduction is not read from nenchoSummaryData. It
                // arrives as a parameter, so the caller's value goes into the total unchanged.
                kojoGakus.Add(地震保険料控除額);
                // The spouse special deduction counts only within the adjusted income range
                // checked in Get配偶者特別控除額. The next entry brings in the six personal deductions as
                // a single sum.
                kojoGakus.Add(Get配偶者特別控除額(employeeModel, nenchoSummaryData)); 
                kojoGakus.Add(Calc配偶者基礎扶養障害者等の合計(employeeModel, nenchoSummaryData));

                // The income adjustment deduction is not among the summed items; Get差引課税給与所得
                // instead subtracts it from the income side.
                return CommonBizLogic.合計(kojoGakus.ToArray());
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// Returns nenchoSummaryData.寡婦_ひとり親控除 for a target employee and 0 otherwise; it is one of
        /// the six terms summed by Calc配偶者基礎扶養障害者等の合計.
        /// </summary>
        public static decimal Get寡婦ひとり親控除(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return nenchoSummaryData.寡婦_ひとり親控除;
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// 基礎控除額
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Get基礎控除額(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // Taken as stored in nenchoSummaryData, without recalculation here.
                return nenchoSummaryData.基礎控除;
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// 勤労学生控除額
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Get勤労学生控除額(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return nenchoSummaryData.勤労学生控除;
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// 障害者控除の合計額
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Get障害者控除額(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return nenchoSummaryData.障害者控除;
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// 配偶者控除額
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <returns></returns>
        public static decimal Get配偶者の控除額(EmployeeModel employeeModel)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // Unlike the neighbouring getters, this one reads the spouse amount from the calc
                // part of KihaishoKojoShinkokushoContainerData instead of from nenchoSummaryData,
                // which is why it takes no summary parameter.
                return employeeModel.KihaishoKojoShinkokushoContainerData.calc.配偶者控除額;
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// 扶養控除の合計額
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Get扶養控除額(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // Returns the summed dependant deduction held in nenchoSummaryData; per-dependant
                // amounts are not visible here.
                return nenchoSummaryData.扶養控除;
            }
            else
            {
                return 0m;
            }
        }
        /// <summary>
        /// 社会保険料控除		国民年金該当		0..不該当(false)
        /// 							1..該当(true)
        /// </summary>
        /// <param name="区分"></param>
        /// <returns></returns>
        public static bool Is社会保険料控除国民年金該当(Obtato.Kyuyo.DataContract.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType 区分)
        {
            // Only UcODRateApply yields true; UcODRateNoneApply and any other SocialInsuranceType
            // value yield false.
            return (区分 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType.UcODRateApply);
        }

        /// <summary>
        /// 社会保険料控除		国民年金該当
        /// </summary>
        /// <param name="is国民年金該当"></param>
        /// <returns></returns>
        public static HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType Convert社会保険料控除国民年金該当(bool is国民年金該当)
        {
            // The inverse of Is社会保険料控除国民年金該当 for the two values it produces: true maps to
            // UcODRateApply and back to true, and false maps to UcODRateNoneApply and back to
            // false.
            HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType result = is国民年金該当
                                    ? HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType.UcODRateApply
                                    : HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType.UcODRateNoneApply;

            return result;
        }

        #region 特定修正項目ロジック

        /// <summary>
        /// ふせんが１つでも貼られているかどうか
        /// </summary>
        /// <param name="employeeID"></param>
        /// <param name="labelFilterModelCollection"></param>
        /// <returns></returns>
        public static bool Isふせんが１つ以上貼られている(long employeeID, LabelFilterModelCollection labelFilterModelCollection)
        {
            // Only system labels attached to this employee ID are looked up; a null array and an
            // empty array both mean that no label is attached.
            LabelFilterModel[] labels = labelFilterModelCollection.FindSystemLabel(employeeID);
            if (labels == null || labels.Length == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion
        #endregion

        #region プレビュー用

        /// <summary>
        /// 課税支給額_合計
        /// </summary>
        /// <param name="paymentSummaryData"></param>
        /// <returns></returns>
        public static decimal Calc課税支給額_合計(PaymentSummaryData paymentSummaryData)
        {
            // The taxable total covers salary, bonus, in-kind taxable payments and previous-job
            // payments. Calc所得金額調整控除額 compares this total against its 8,500,000 and 10,000,000
            // thresholds.
            return CommonBizLogic.合計(paymentSummaryData.Salary.課税支給額合計, paymentSummaryData.Bonus.課税支給額合計, paymentSummaryData.現物課税支給額合計,
                paymentSummaryData.PreviousJob.TotalPaymentAmount);
        }

        /// <summary>
        /// 非課税支給額_合計
        /// </summary>
        /// <param name="paymentSummaryData"></param>
        /// <returns></returns>
        public static decimal Calc非課税支給額_合計(PaymentSummaryData paymentSummaryData)
        {
            // Only salary and bonus carry non-taxable amounts here; no in-kind or previous-job
            // amount is added.
            return CommonBizLogic.合計(paymentSummaryData.Salary.非課税支給額合計, paymentSummaryData.Bonus.非課税支給額合計);
        }

        /// <summary>
        /// 支給額総計
        /// </summary>
        /// <param name="paymentSummaryData"></param>
        /// <returns></returns>
        public static decimal Calc支給額総計(PaymentSummaryData paymentSummaryData)
        {
            // The grand total is the taxable total plus the non-taxable total, so it includes
            // in-kind and previous-job payments through the taxable part.
            return CommonBizLogic.合計(Calc課税支給額_合計(paymentSummaryData), Calc非課税支給額_合計(paymentSummaryData));
        }

        /// <summary>
        /// 社会保険料給与控除分_合計
        /// </summary>
        /// <param name="paymentSummaryData"></param>
        /// <returns></returns>
        public static decimal Calc社会保険料給与控除分_合計(PaymentSummaryData paymentSummaryData)
        {
            // Covers only social insurance deducted from pay (salary, bonus, previous job); the
            // declared amounts that Calc所得控除額の合計額 also counts are not included.
            return CommonBizLogic.合計((paymentSummaryData.Salary.社会保険料合計), (paymentSummaryData.Bonus.社会保険料合計), (paymentSummaryData.PreviousJob.TotalSocialInsAmount));
        }
        
        /// <summary>
        /// 配偶者・扶養・基礎・障害者等の合計
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Calc配偶者基礎扶養障害者等の合計(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            // Each of the six getters returns 0 for a non-target employee, so this sum is 0 for
            // them as well.
            return CommonBizLogic.合計(Get配偶者の控除額(employeeModel), Get扶養控除額(employeeModel, nenchoSummaryData), 
                Get基礎控除額(employeeModel, nenchoSummaryData), Get障害者控除額(employeeModel, nenchoSummaryData), 
                Get寡婦ひとり親控除(employeeModel, nenchoSummaryData), Get勤労学生控除額(employeeModel, nenchoSummaryData));
        }

        /// <summary>
        /// 差引課税給与所得
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="paymentSummaryData"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <param name="地震保険料控除額"></param>
        /// <returns></returns>
        public static decimal Get差引課税給与所得(EmployeeModel employeeModel, PaymentSummaryData paymentSummaryData, NenchoSummaryData nenchoSummaryData, decimal 地震保険料控除額)
        {
            // The year used for the income adjustment check comes from ModuleInfo.対応年調年度 here, not
            // from the employee model.
            decimal kojogago給与所得控除後の金額 = Get給与所得控除後の金額_調整控除後(employeeModel, nenchoSummaryData, Obtato.Kyuyo.Nencho.BizService.PresentationCommon.ModuleInfo.対応年調年度);
            // This total includes the spouse special deduction and the earthquake amount passed in
            // by the caller.
            decimal 所得控除額の合計額 = NenchoMeisaiIchiranBizLogic.Calc所得控除額の合計額(employeeModel, paymentSummaryData, nenchoSummaryData, 地震保険料控除額);

            // 黄色本p.162　計算を行う
            //計算ログ差引課税給与所得1
            //【給与所得控除後の金額】-【所得控除額の合計額】＝【差引課税給与所得（端数調整前）】
            //↓
            //計算ログ差引課税給与所得2
            //【差引課税給与所得（端数調整前）】⇒【端数切り捨て】
            if (kojogago給与所得控除後の金額 > 所得控除額の合計額)
            {
                // Truncation is applied only to the difference, never to either operand on its
                // own.
                return CommonBizLogic.DecimalIntegerTruncation(kojogago給与所得控除後の金額 - 所得控除額の合計額, 3);
            }
            else
            {
                // Deductions equal to or above the income, e.g. 3,000,000 of deductions against
                // 2,800,000 of income, give 0 rather than a negative taxable income.
                return 0;
            }
        }

        #region 所得金額調整控除
        /// <summary>
        /// 給与所得控除後の金額
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Get給与所得控除後の金額(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // The stored amount before the income adjustment deduction; Get給与所得控除後の金額_調整控除後
                // subtracts that deduction from it.
                return nenchoSummaryData.給与所得控除後の金額;
            }
            else
            {
                return 0m;
            }
        }

        /// <summary>
        /// 所得金額調整控除額取得 メソッド
        /// 計算書で表示するための結果を取得する
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="NenchoYear"></param>
        public static decimal Get所得金額調整控除額(EmployeeModel employeeModel, long NenchoYear)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // Two gates apply: the employee must be a year-end target, and one of the
                // eligibility conditions for NenchoYear must hold. Only then is the amount
                // computed from taxable payments.
                if (Is所得金額調整控除の対象(employeeModel, NenchoYear))
                {
                    // Calc所得金額調整控除額 repeats the Is年調対象 check itself, so it can also be called
                    // directly without this eligibility test.
                    return Calc所得金額調整控除額(employeeModel);
                }
                else
                {
                    return 0m;
                }
            }
            else
            {
                return 0m;
            }
        }


        /// <summary>
        /// 所得金額調整控除額計算 メソッド
        /// </summary>
        /// <param name="employeeModel"></param>
        public static decimal Calc所得金額調整控除額(EmployeeModel employeeModel)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // Amounts are in yen of taxable payments: up to 8,500,000 gives 0, and anything
                // above 10,000,000 gives the 150,000 cap.
                decimal 給与収入850万円Amt = new decimal(8500000);
                decimal 給与収入1000万円Amt = new decimal(10000000);
                decimal 調整控除額上限_150000 = new decimal(150000);

                // The taxable total is read from employeeModel.PaymentSummaryData rather than from
                // a summary passed in by the caller.
                decimal 課税支給額Amt = NenchoMeisaiIchiranBizLogic.Calc課税支給額_合計(employeeModel.PaymentSummaryData);

                // Worked example: 9,000,005 lies between the thresholds, so (9,000,005 -
                // 8,500,000) / 10 = 50,000.5, which Math.Ceiling raises to 50,001. Exactly
                // 10,000,000 gives 150,000 by the same formula, matching the cap.
                if (課税支給額Amt <= 給与収入850万円Amt)
                {
                    return 0m;
                }
                else if (課税支給額Amt <= 給与収入1000万円Amt)
                {
                    //(課税支給額Amt(課税支給合計) - 8500000) ÷ 10
                    return Math.Ceiling(((課税支給額Amt - 給与収入850万円Amt) / 10));
                }
                else
                {
                    return 調整控除額上限_150000;
                }
            }
            else
            {
                return 0m;
            }

        }

        /// <summary>
        /// 所得金額調整控除額計算のチェック関数
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="NenchoYear"></param>
        /// <returns></returns>
        public static bool Is所得金額調整控除の対象(EmployeeModel employeeModel, long NenchoYear)
        {
            // The conditions are tried in order, and the first one that holds returns true.
            FuyoKojoBizLogic fuyoKojoBizLogic = new FuyoKojoBizLogic();
            KihaishoKojoManagedBiz kihaishoKojoManagedBiz = new KihaishoKojoManagedBiz();

            //判定条件①
            if (fuyoKojoBizLogic.Is所得金額調整控除対象by所得金額調整控除_扶養親族(employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo, NenchoYear))
            {
                return true;
            }
            else
            {
                // The remaining conditions are consulted only when DoDependDeductConfig is set on
                // the employee's personal info; otherwise condition ① alone decides.
                if (employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig)
                {
                    //判定条件②
                    if (fuyoKojoBizLogic.Is所得金額調整控除対象by本人(employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo))
                    {
                        return true;
                    }

                    //判定条件③
                    if (kihaishoKojoManagedBiz.同一生計配偶者が特別障害者(employeeModel))
                    {
                        return true;
                    }

                    //判定条件④
                    if (fuyoKojoBizLogic.Is所得金額調整控除対象by扶養親族(employeeModel.FuyoKojoShinkokushoContainerData.Dependants, NenchoYear))
                    {
                        return true;
                    }

                    //判定条件⑤
                    if (fuyoKojoBizLogic.Is所得金額調整控除対象by所得金額調整控除_扶養親族(employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo, NenchoYear))
                    {
                        return true;
                    }
                }
            }
            // No condition held, so no income adjustment deduction applies to this employee.
            return false;

        }

        /// <summary>
        /// 所得金額調整控除後の給与所得控除後の金額
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <param name="NenchoYear"></param>
        /// <returns></returns>
        public static decimal Get給与所得控除後の金額_調整控除後(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData, long NenchoYear)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                // Example: 7,000,000 after salary deduction with an adjustment of 50,001 gives
                // 6,949,999. When the employee is not eligible, 0 is subtracted and the stored
                // amount is returned as is.
                return Get給与所得控除後の金額(employeeModel, nenchoSummaryData) - Get所得金額調整控除額(employeeModel, NenchoYear);
            }
            else
            {
                return 0m;
            }
        }


        #endregion

        #region 配偶者特別控除

        /// <summary>
        /// 配偶者特別控除額
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="nenchoSummaryData"></param>
        /// <returns></returns>
        public static decimal Get配偶者特別控除額(EmployeeModel employeeModel, NenchoSummaryData nenchoSummaryData)
        {
            // The range check uses the same adjusted amount as Get給与所得控除後の金額_調整控除後, but with the
            // year from employeeModel.CommonMasterModel. For a non-target employee both getters
            // return 0, so the check receives 0.
            if (EmployeeBizLogic.Is所得控除後の金額が配偶者特別控除の対象範囲内(NenchoMeisaiIchiranBizLogic.Get給与所得控除後の金額(employeeModel, nenchoSummaryData) - NenchoMeisaiIchiranBizLogic.Get所得金額調整控除額(employeeModel, employeeModel.CommonMasterModel.NenchoYear)))
            {
                // The stored amount is returned unchanged; the income range decides only whether
                // it is counted at all.
                return nenchoSummaryData.配偶者特別控除額;
            }
            else
            {
                return 0m;
            }
        }

        #endregion
        #region 区分金額変換ロジック
        /// <summary>
        /// 一般生命保険料区分の表示用の値を優先順序に応じて返す
        /// 1.2012年旧保険料が0円となった状態にて新保険料が0より大きい金額で入っていた場合
        /// →2012年新保険料を自動でチェックをつける
        /// 
        /// 2.2012年旧保険料が何かの金額入っており新保険料も何かの値が入っている
        /// →2012年新保険料を自動でチェックをつける
        /// 
        /// 3.上記のケースに当てはまらない場合、もともとの区分を使用する
        /// </summary>
        /// <param name="新旧区分"></param>
        /// <param name="金額Amt"></param>
        /// <returns></returns>
        public static HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 GetDefault一般生命保険料区分(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 新旧区分, decimal? 金額Amt)
        {
            // The `&` operator evaluates both sides. A null 金額Amt makes the comparison false, so
            // the stored category is kept.
            if (
                    (新旧区分 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.None) &
                    (金額Amt > 0)
                )
            {
                // Example: None with an amount of 12,000 becomes New, while Old with the same
                // amount stays Old.
                return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New;
            }

            return 新旧区分;
        }

        /// <summary>
        /// ラジオボタンの制御で使用
        /// 押下した時に元々の値がどちらかによって変わる動作をすること
        /// ・以下Null＝初期値
        /// ・元々Ｎｕｌｌ（初期値）で押下した区分の場合Null（初期値）にする
        /// ・元々Ｎｕｌｌ（初期値）で違う区分を押下した場合、押下した区分に変更
        /// ・元々「旧」で「旧」を押下した場合「Null（初期値）」にする
        /// ・元々「旧」で「新」を押下した場合「新」にする
        /// ・元々「新」で「新」を押下した場合「旧」にする
        /// ・元々「新」で「旧」を押下した場合「旧」に変更
        /// </summary>
        /// <param name="old新旧区分"></param>
        /// <param name="new新旧区分"></param>
        /// <param name="金額Amt"></param>
        /// <returns></returns>
        public static HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 Toggle一般生命保険料区分(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 old新旧区分, HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 new新旧区分, decimal? 金額Amt)
        {
            // A null 金額Amt does not equal 0, so a null amount falls through to the later branches
            // as though an amount were present.
            if (金額Amt == 0)
            {
                //元々「Null（初期値）」で「旧」を押下した場合「Null（初期値）」
                //元々「Null（初期値）」で「新」を押下した場合「新」
                if (old新旧区分 == new新旧区分)
                {
                    // With a zero amount, clicking the category that is already selected clears it
                    // to None.
                    return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.None;
                }
                else
                {
                    // With a zero amount, clicking a different category simply selects that
                    // category.
                    return new新旧区分;
                }
            }
            else if (old新旧区分 == new新旧区分)
            {
                //金額Amtに何らかの値が存在し、
                //押下時の値と保存されていた値が等しい場合
                //元々「旧」で「旧」を押下した場合「新」
                //元々「新」で「新」を押下した場合「旧」
                
                //ラジオボタンの動作
                //「旧」⇒「新」へ押下した場合
                //「新」⇒「旧」へ押下した場合
                if (new新旧区分 != HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New)
                {
                    // With an amount present, clicking the selected category again flips it:
                    // anything other than New (that is, Old or None) becomes New.
                    return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New;
                }
                else
                {
                    // New clicked again while an amount is present becomes Old, so repeated clicks
                    // alternate between New and Old and never return to None.
                    return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old;
                }
            }
            else
            {
                //金額Amtに何らかの値が存在し、
                //押下時の値と保存されていた値が違う場合
                //元々「旧」で「新」を押下した場合「新」
                //元々「新」で「旧」を押下した場合「旧」
                return new新旧区分;
            }
        }

        /// <summary>
        /// 個人年金保険料区分の表示用の値を優先順序に応じて返す
        /// 1.2012年旧保険料が0円となった状態にて新保険料が0より大きい金額で入っていた場合
        /// →2012年新保険料を自動でチェックをつける
        /// 
        /// 2.2012年旧保険料が何かの金額入っており新保険料も何かの値が入っている
        /// →2012年新保険料を自動でチェックをつける
        /// 
        /// 3.上記のケースに当てはまらない場合、もともとの区分を使用する
        /// </summary>
        /// <param name="新旧区分"></param>
        /// <param name="金額Amt"></param>
        /// <returns></returns>
        public static HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 GetDefault個人年金保険料区分(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 新旧区分, decimal? 金額Amt)
        {
            // Same rule as GetDefault一般生命保険料区分 applied to the personal pension category: None with
            // a positive amount becomes New, and a null amount keeps the stored value.
            if (
                    (新旧区分 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.None) &
                    (金額Amt > 0)
                )
            {
                return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New;
            }

            return 新旧区分;

        }

        /// <summary>
        /// ラジオボタンの制御で使用
        /// 押下した時に元々の値がどちらかによって変わる動作をすること
        /// ・以下Null＝初期値
        /// ・元々Ｎｕｌｌ（初期値）で押下した区分の場合Null（初期値）にする
        /// ・元々Ｎｕｌｌ（初期値）で違う区分を押下した場合、押下した区分に変更
        /// ・元々「旧」で「旧」を押下した場合「Null（初期値）」にする
        /// ・元々「旧」で「新」を押下した場合「新」にする
        /// ・元々「新」で「新」を押下した場合「旧」にする
        /// ・元々「新」で「旧」を押下した場合「旧」に変更
        /// </summary>
        /// <param name="old新旧区分"></param>
        /// <param name="new新旧区分"></param>
        /// <param name="金額Amt"></param>
        /// <returns></returns>
        public static HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 Toggle個人年金保険料区分(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 old新旧区分, HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 new新旧区分, decimal? 金額Amt)
        {
            // Same branching as Toggle一般生命保険料区分: a zero amount clears or selects, and a null
            // amount falls through to the later branches.
            if (金額Amt == 0)
            {
                //元々「Null（初期値）」で「旧」を押下した場合「Null（初期値）」
                //元々「Null（初期値）」で「新」を押下した場合「新」
                if (old新旧区分 == new新旧区分)
                {
                    return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.None;
                }
                else
                {
                    return new新旧区分;
                }
            }
            else if (old新旧区分 == new新旧区分)
            {
                //金額Amtに何らかの値が存在し、
                //押下時の値と保存されていた値が等しい場合
                //元々「旧」で「旧」を押下した場合「新」
                //元々「新」で「新」を押下した場合「旧」

                //ラジオボタンの動作
                //「旧」⇒「新」へ押下した場合
                //「新」⇒「旧」へ押下した場合
                if (new新旧区分 != HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New)
                {
                    // An amount is present and the selected category was clicked again, so Old or
                    // None becomes New.
                    return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.New;
                }
                else
                {
                    // New clicked again becomes Old, in the same way as for the general life
                    // insurance category.
                    return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old;
                }
            }
            else
            {
                //金額Amtに何らかの値が存在し、
                //押下時の値と保存されていた値が違う場合
                //元々「旧」で「新」を押下した場合「新」
                //元々「新」で「旧」を押下した場合「旧」
                return new新旧区分;
            }
        }
        /// <summary>
        /// 地震保険料区分の表示用の値を優先順序に応じて返す
        /// 1.2012年旧地震保険料が0円となった状態にて長期損害保険料が0より大きい金額で入っていた場合
        /// →2012年長期損害保険料を自動でチェックをつける
        /// 
        /// 2.2012年旧地震保険料が何かの金額入っており長期損害保険料も何かの値が入っている
        /// →2012年長期損害保険料を自動でチェックをつける
        /// 
        /// 3.上記のケースに当てはまらない場合、もともとの区分を使用する
        /// </summary>
        /// <param name="区分"></param>
        /// <param name="金額Amt"></param>
        /// <returns></returns>
        public static HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType GetDefault地震保険料区分(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType 区分, decimal? 金額Amt)
        {
            // Same defaulting rule, this time for the long-term accident insurance type: None with
            // a positive amount becomes New.
            if (
                    (区分 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.None) &
                    (金額Amt > 0)
                )
            {
                return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New;
            }

            return 区分;
        }

        /// <summary>
        /// ラジオボタンの制御で使用
        /// 押下した時に元々の値がどちらかによって変わる動作をすること
        /// ・以下Null＝初期値
        /// ・元々Ｎｕｌｌ（初期値）で押下した区分の場合Null（初期値）にする
        /// ・元々Ｎｕｌｌ（初期値）で違う区分を押下した場合、押下した区分に変更
        /// ・元々「旧」で「旧」を押下した場合「Null（初期値）」にする
        /// ・元々「旧」で「新」を押下した場合「新」にする
        /// ・元々「新」で「新」を押下した場合「旧」にする
        /// ・元々「新」で「旧」を押下した場合「旧」に変更
        /// </summary>
        /// <param name="old区分"></param>
        /// <param name="new区分"></param>
        /// <param name="金額Amt"></param>
        /// <returns></returns>
        public static HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType Toggle地震保険料_旧長期損害保険料の区分(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType old区分, HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType new区分, decimal? 金額Amt)
        {
            // A zero amount clears the type to None when the selected type is clicked again, or
            // selects the clicked type otherwise; a null amount falls through.
            if (金額Amt == 0)
            {
                //元々「Null（初期値）」で「旧」を押下した場合「Null（初期値）」
                //元々「Null（初期値）」で「新」を押下した場合「新」
                if (old区分 == new区分)
                {
                    return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.None;
                }
                else
                {
                    return new区分;
                }
            }
            else if (old区分 == new区分)
            {
                //金額Amtに何らかの値が存在し、
                //押下時の値と保存されていた値が等しい場合
                //元々「旧」で「旧」を押下した場合「新」
                //元々「新」で「新」を押下した場合「旧」

                //ラジオボタンの動作
                //「旧」⇒「新」へ押下した場合
                //「新」⇒「旧」へ押下した場合
                if (new区分 != HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New)
                {
                    // An amount is present and the same type was clicked again, so Old or None
                    // becomes New.
                    return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New;
                }
                else
                {
                    // New clicked again becomes Old.
                    return HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.Old;
                }
            }
            else
            {
                //金額Amtに何らかの値が存在し、
                //押下時の値と保存されていた値が違う場合
                //元々「旧」で「新」を押下した場合「新」
                //元々「新」で「旧」を押下した場合「旧」
                return new区分;
            }
        }
        #endregion
        #endregion
    }
}
