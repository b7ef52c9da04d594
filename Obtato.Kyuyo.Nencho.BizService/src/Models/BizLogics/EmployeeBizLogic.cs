/*
 * Provides the employee-level rules that decide year-end adjustment eligibility and build list
 * labels. IsIncomeOver20MillionYen sums taxable pay from salary, bonus, in-kind payments and any
 * previous job. Is年調対象, Is年調対象状態を変更できる and 年調対象ToString each combine that sum with the 乙 tax type.
 * Other helpers map settlement and payment types to text, or read flags from employee and
 * dependant data.
 */
using System;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// 複数の画面から利用する処理を定義する静的クラスです。
    /// </summary>
    public class EmployeeBizLogic
    {
        /// <summary>
        /// These marks are the labels returned by 年調対象ToString.
        /// </summary>
        public const string OtuMark = "(乙欄)";
        public const string IncomeOver20MillionYenMark = "(2000万超)";
        public const string IncomeOver20MillionYenAndOtuMark = "(乙欄, 2000万超)";
        public const string TrueMark = "○";
        public const string FalseMark = "×";

        /// <summary>
        /// 引数の就業状況が在籍中か判定します。
        /// </summary>
        public static bool Is在籍中(EmployeeBasicInfoData.就業状況区分 workingStatus)
        {
            // Only these three working statuses count as enrolled; every other status returns
            // false.
            if (workingStatus == EmployeeBasicInfoData.就業状況区分.在職) return true;
            if (workingStatus == EmployeeBasicInfoData.就業状況区分.休職_給与有り) return true;
            if (workingStatus == EmployeeBasicInfoData.就業状況区分.在籍中_途中稼動開始) return true;
            return false;
        }

        /// <summary>
        /// 本年度に中途入社しているかどうか
        /// </summary>
        /// <param name="zenshoku">全従業員の前職情報</param>
        /// <param name="NenchoYear">年末調整の対象年</param>
        /// <returns></returns>
        public static bool Is本年度に中途入社した(ZenshokuInfoContainerData zenshoku, long NenchoYear)
        {
            //前職なしのためNO
            if (zenshoku.EmployeeEntranceInfo.IsTaxedOnPreviousJob == false)
            {
                return false;
            }
            //入社日が存在し、かつ入社した年が年末調整の年と異なるならば本年度の中途入社ではないためNO
            if (!CommonBizLogic.IsNullDate(zenshoku.EmployeeEntranceInfo.EntranceDate))
            {
                // Only the calendar year of the entrance date is compared. When that date is the
                // empty sentinel this check is skipped, so a taxed previous job with no entrance
                // date still returns true.
                if (zenshoku.EmployeeEntranceInfo.EntranceDate.Year != NenchoYear)
                {
                    return false;
                }
            }
            //本年度に中途入社しているためYES
            return true;
        }

        /// <summary>
        /// 対象従業員が家族から見て未成年であるかどうか
        /// </summary>
        /// <param name="birthDay">対象従業員の生年月日</param>
        /// <returns></returns>
        public static bool Is従業員本人は未成年である(DateTime birthDay, long nenchoYear)
        {
            // An empty birth date is never treated as a minor.
            if (ShinkokushoModelBase.IsNullDate(birthDay)) return false;

            // The age comes from ResidenceTaxAgeCalculator set to the given year. An age of 17
            // gives true, while 18 gives false.
            return new ResidenceTaxAgeCalculator() { NenchoYear = nenchoYear }
                    .CalcAge(birthDay) < CommonBizDefinitions.成年年齢下限;
        }

        /// <summary>
        /// 引数の員データが死亡退職者かを判断します。
        /// </summary>
        /// <param name="empData">従業員</param>
        /// <returns>死亡退職である場合は true。そうでなければ false</returns>
        public static bool Is死亡退職である(EmployeeBasicInfoData empData)
        {
            // Only the death-retirement status counts; other retirement statuses return false.
            return empData.就業状況 == EmployeeBasicInfoData.就業状況区分.退職_死亡;
        }

        /// <summary>
        /// 引数のモデルが災害者対象であるかを判定します。
        /// </summary>
        public static bool Is災害者である(FuyoKojoShinkokushoContainerData fuyoData)
        {
            if (fuyoData.PersonalInfo.IsSaigaisha)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 引数のモデルが外国人対象であるかを判定します。
        /// </summary>
        public static bool Is外国人である(FuyoKojoShinkokushoContainerData fuyoData)
        {
            if (fuyoData.PersonalInfo.IsGaikokujin)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 年調対象のチェック
        /// </summary>
        public static bool Is年調対象(EmployeeModel employeeModel)
        {
            // All three conditions must pass: the calculation flag is on, income is not above 20
            // million, and the tax type is not 乙.
            if (employeeModel.DoNenchoCalculation == false)
            {
                return false;
            }
            if (IsIncomeOver20MillionYen(employeeModel))
            {
                return false;
            }
            if (employeeModel.TaxType == EmployeeBasicInfoData.従業員税区分.乙)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// These are the same rules as Is年調対象 without the flag check. The flag can be changed only
        /// when neither the income limit nor the 乙 tax type excludes the employee.
        /// </summary>
        public static bool Is年調対象状態を変更できる(EmployeeModel employeeModel)
        {
            if (IsIncomeOver20MillionYen(employeeModel))
            {
                return false;
            }
            if (employeeModel.TaxType == EmployeeBasicInfoData.従業員税区分.乙)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 値が、配偶者特別控除の対象範囲内かどうかのチェック
        /// </summary>
        public static bool Is所得控除後の金額が配偶者特別控除の対象範囲内(decimal 給与所得控除後の金額)
        {
            // The limit is inclusive, so exactly 10,000,000 is still in range.
            return 給与所得控除後の金額 <= 10000000m;
        }

        public static bool IsIncomeOver20MillionYen(EmployeeModel employeeModel)
        {
            decimal incomeOver = new decimal(20000000);
            // Salary, bonus, in-kind and previous-job payments are summed. A total of exactly
            // 20,000,000 is not over the limit, while 20,000,001 is.
            decimal totalCashGifts = CommonBizLogic.合計(new decimal[] {
                    employeeModel.PaymentSummaryData.Salary.課税支給額合計,
                    employeeModel.PaymentSummaryData.Bonus.課税支給額合計,
                    employeeModel.PaymentSummaryData.現物課税支給額合計,
                    employeeModel.PaymentSummaryData.PreviousJob.TotalPaymentAmount
                });
            return totalCashGifts > incomeOver;
        }

        /// <summary>
        /// 精算形態を文字列で表現します。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <returns></returns>
        public static string 精算形態ToString(EmployeeModel employeeModel)
        {
            string adjustmentTypeText = "";
            // Settlement types not listed keep the initial empty string.
            switch (employeeModel.EmployeeNenchoStatusData.精算形態)
            {
                case AdjustmentType.なし:
                    adjustmentTypeText = "";
                    break;

                case AdjustmentType.現金精算:
                    adjustmentTypeText = "（現金）";
                    break;

                case AdjustmentType.給与精算:
                    adjustmentTypeText = "（給与）";
                    break;

                case AdjustmentType.賞与精算:
                    adjustmentTypeText = "（賞与）";
                    break;
            }

            return adjustmentTypeText;
        }

        /// <summary>
        /// 精算形態を文字列で表現します（一覧扱い）。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <returns></returns>
        public static string 精算形態ToFormalString(EmployeeModel employeeModel)
        {
            string adjustmentTypeText = "";
            switch (employeeModel.EmployeeNenchoStatusData.精算形態)
            {
                case AdjustmentType.なし:
                    // In this list form, no settlement reads as 未精算 instead of blank; unlisted
                    // types still give an empty string.
                    adjustmentTypeText = "未精算";
                    break;

                case AdjustmentType.現金精算:
                    adjustmentTypeText = "現金精算";
                    break;

                case AdjustmentType.給与精算:
                    adjustmentTypeText = "給与精算";
                    break;

                case AdjustmentType.賞与精算:
                    adjustmentTypeText = "賞与精算";
                    break;
            }

            return adjustmentTypeText;
        }

        /// <summary>
        /// 支給形態を文字列で表現します。
        /// </summary>
        /// <param name="支給形態"></param>
        /// <returns></returns>
        public static string 支給形態ToFormalString(EmployeeBasicInfoData.支給形態区分 支給形態)
        {
            switch (支給形態)
            {
                case EmployeeBasicInfoData.支給形態区分.日給制:
                    return "日給制";
                case EmployeeBasicInfoData.支給形態区分.日給月給制:
                    return "日給月給制";
                case EmployeeBasicInfoData.支給形態区分.時給制:
                    // The hourly type is shown with the longer label 時間給制; unknown types give an
                    // empty string.
                    return "時間給制";
                case EmployeeBasicInfoData.支給形態区分.月給制:
                    return "月給制";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 年調対象を文字列で表現します
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <returns></returns>
        public static string 年調対象ToString(EmployeeModel employeeModel)
        {
            // The combined case must be checked first, or the 乙 branch alone would hide the income
            // mark. For example, 乙 with 25 million yields (乙欄, 2000万超).
            if (employeeModel.TaxType == EmployeeBasicInfoData.従業員税区分.乙 && IsIncomeOver20MillionYen(employeeModel))
            {
                return IncomeOver20MillionYenAndOtuMark;
            }

            if (employeeModel.TaxType == EmployeeBasicInfoData.従業員税区分.乙)
            {
                return OtuMark;
            }

            if (IsIncomeOver20MillionYen(employeeModel))
            {
                return IncomeOver20MillionYenMark;
            }

            // Only employees not excluded above show the flag as ○ or ×.
            return employeeModel.DoNenchoCalculation ? TrueMark : FalseMark;
        }

        /// <summary>
        /// 引数の従業員が役員または兼務役員であるかを判定します
        /// 役員または兼務役員であれば true
        /// 役員および兼務役員であるなど判定によっては分類は不要であることを考慮します。
        /// そうでなければ false
        /// </summary>
        /// <param name="employeeModel">判定対象の従業員</param>
        /// <returns>判定結果</returns>
        public static bool Is役員_兼務役員含む(EmployeeModel employeeModel)
        {
            // The officer class and both concurrent-officer classes return true; all other classes
            // return false.
            switch (employeeModel.EmployeeBasicInfoData.従業員区分)
            {
                case EmployeeBasicInfoData.従業員区分Type.従業員兼務役員_販管部門:
                case EmployeeBasicInfoData.従業員区分Type.役員:
                case EmployeeBasicInfoData.従業員区分Type.従業員兼務役員_製造部門:
                    return true;
                default:
                    return false;
            }
        }
    }
}
