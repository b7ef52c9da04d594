/*
 * Builds the data printed on a withholding slip (源泉徴収票) for one employee or for a batch: whether
 * the slip goes to the tax office, the four 摘要 lines, and the 備考 strings of personal numbers. Both
 * public entry points fetch stored slip data from IKyuyoService, refill through
 * UpdateSubmitAndRemarks every field not marked as hand-entered, and write the container back only
 * when something was refilled. Generate摘要 fans out to private builders, one per remark source, and
 * packs their text into 128-wide lines through StringUtil. The other public helpers give
 * housing-loan, spouse, dependant-table and non-resident figures, reading the same EmployeeModel
 * containers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.DataContract.Util;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Holders;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// Stateless apart from the shared FuyoBizLogic instance, so every method can be called in any
    /// order on any employee.
    /// </summary>
    public static class GensenChoshuhyoBizLogic
    {
        /// <summary>
        /// Taxable-pay thresholds used by Get源泉徴収票提出有無. The comparison is strictly greater-than, so
        /// a total equal to a threshold does not trigger submission.
        /// </summary>
        private const decimal _150万 = 1500000;
        private const decimal _500万 = 5000000;
        private const decimal _250万 = 2500000;
        private const decimal _2000万 = 20000000;
        private const decimal _50万 = 500000;

        /// <summary>
        /// A single instance shared by all static helpers that need dependant and spouse rules.
        /// Is源泉控除対象配偶者 creates its own instance instead.
        /// </summary>
        private static FuyoKojoBizLogic FuyoBizLogic = new FuyoKojoBizLogic();

        /// <summary>
        /// Width limit for each 摘要 line, checked with StringUtil.CheckIsByteOfString and passed to
        /// StringUtil.SplitMulitLineString for each of the four lines.
        /// </summary>
        private const int RemarksMaxLength = 128;
        /// <summary>
        /// Length cap for the joined personal-number strings of the 5th and later dependants.
        /// Join備考欄5人目以降の個人番号 trims at the last comma that fits.
        /// </summary>
        private const int 備考欄MaxLength = 72;
        /// <summary>
        /// Separate, wider cap for the personal numbers of spouses and dependants who have
        /// retirement allowances.
        /// </summary>
        private const int 備考欄退職手当等を有する配偶者扶養親族の個人番号MaxLength = 80;

        /// <summary>
        /// Fetches one employee's slip data, refreshes its automatically derived fields, and saves
        /// them only if a refresh happened. The returned object carries the refreshed values
        /// whether or not a save took place.
        /// </summary>
        public static GensenChoshuhyoInfoData GetGensenChoshuhyoContainerData(IKyuyoService kyuyoService, EmployeeModel employeeModel, long 年調年度)
        {
            // Sets NenchoSummaryData to null before any field is derived, so nothing computed in
            // this call reads a value left over from an earlier pass.
            employeeModel.NenchoSummaryData = null;
            var gensenChoshuhyoInfoData = kyuyoService.GetGensenChoshuhyoInfoData(employeeModel.Id);

            // The service stores slips as a container, so the single refreshed record is wrapped
            // in a one-element list before SetGensenChoshuhyoContainerData is called.
            if (UpdateSubmitAndRemarks(gensenChoshuhyoInfoData, employeeModel, 年調年度, kyuyoService) == true)
            {
                var gensenChoshuhyoContainerData = new GensenChoshuhyoContainerData()
                {
                    源泉徴収票情報List = new List<GensenChoshuhyoInfoData>()
                    {
                        gensenChoshuhyoInfoData
                    }
                };

                kyuyoService.SetGensenChoshuhyoContainerData(gensenChoshuhyoContainerData);
            }

            return gensenChoshuhyoInfoData;
        }

        /// <summary>
        /// Batch form of the overload above. One service read covers all employee IDs, each slip is
        /// refreshed in memory, and at most one write saves the whole container.
        /// </summary>
        public static GensenChoshuhyoContainerData GetGensenChoshuhyoContainerData(IKyuyoService kyuyoService, IEnumerable<EmployeeModel> employees, long 年調年度)
        {
            foreach (var employee in employees)
            {
                employee.NenchoSummaryData = null;
            }
            // The IDs are gathered into one list so the service is queried once for the whole
            // batch, not once per employee.
            var 従業員IDList = employees.Select(employee => employee.Id).ToList();

            var gensenChoshuhyoContainerData = kyuyoService.GetGensenChoshuhyoContainerData(従業員IDList);

            bool bQueried = false;
            foreach (var employee in employees)
            {
                // Matches the fetched slip to the employee by 従業員ID. The list order returned by
                // the service does not matter.
                var gensenChoshuhyoInfoData = gensenChoshuhyoContainerData.源泉徴収票情報List.Find(info => info.従業員ID == employee.Id);
                if (UpdateSubmitAndRemarks(gensenChoshuhyoInfoData, employee, 年調年度, kyuyoService) == true)
                {
                    bQueried = true;
                }
            }

            // A single write covers the whole container as soon as at least one employee had a
            // field refreshed. Slips that were not changed are written back as they were fetched.
            if (bQueried == true)
            {
                kyuyoService.SetGensenChoshuhyoContainerData(gensenChoshuhyoContainerData);
            }

            return gensenChoshuhyoContainerData;
        }

        /// <summary>
        /// Returns true when either the submission flag or the remarks were regenerated.
        /// Hand-entered values are protected by their flags: 税務署提出有無 is kept when its flag is set,
        /// and all 摘要 lines are kept if any one of them is flagged. The remarks are therefore
        /// replaced all together or not at all.
        /// </summary>
        private static bool UpdateSubmitAndRemarks(GensenChoshuhyoInfoData infoData, EmployeeModel employeeModel, long 年調年度, IKyuyoService kyuyoService)
        {
            bool retSave = false;

            // 税務署提出有無
            if (infoData.税務署提出有無手入力フラグ == false)
            {
                infoData.税務署提出有無 = Get源泉徴収票提出有無(employeeModel, 年調年度);
                retSave = true;
            }

            // 摘要欄
            if (infoData.摘要欄手入力フラグList.Exists(flag => flag == true) == false)
            {
                var remarksInfo = Generate摘要(employeeModel, 年調年度, kyuyoService);

                // Copies the four generated lines by index. 摘要List must already hold at least as
                // many entries as 摘要欄, which Generate摘要 makes exactly 4.
                for (int i = 0; i < remarksInfo.摘要欄.Length; i++)
                {
                    infoData.摘要List[i] = remarksInfo.摘要欄[i];
                }

                // The three 備考 strings are replaced together with the 摘要 lines, so the personal
                // numbers stay consistent with the dependants listed in the remarks.
                infoData.備考欄5人目以降の控除対象扶養親族の個人番号 = remarksInfo.備考欄5人目以降の控除対象扶養親族の個人番号;
                infoData.備考欄5人目以降の16歳未満の扶養親族等の個人番号 = remarksInfo.備考欄5人目以降の16歳未満の扶養親族等の個人番号;
                infoData.備考欄退職手当等を有する配偶者扶養親族の個人番号 = remarksInfo.備考欄退職手当等を有する配偶者扶養親族の個人番号;
                retSave = true;
            }

            return retSave;
        }

        /// <summary>
        /// Decides from tax table, role and taxable-pay total whether the slip is submitted.
        /// Year-end-adjusted officers on 甲 need more than 1,500,000 and other adjusted employees on
        /// 甲 need more than 5,000,000. Non-adjusted employees on 甲 who retired in the year need
        /// more than 2,500,000, those on 乙 need more than 500,000, and everyone else needs more
        /// than 20,000,000. Example: an adjusted officer on 甲 with 1,600,000 gets true, while
        /// 1,500,000 exactly gets false.
        /// </summary>
        public static bool Get源泉徴収票提出有無(EmployeeModel employeeModel, long 年調年度)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                if (EmployeeBizLogic.Is役員_兼務役員含む(employeeModel))
                {
                    if (Is税額表_甲(employeeModel) &&
                        Is課税支給額の合計GreaterThan(employeeModel.PaymentSummaryData, _150万))
                    {
                        return true;
                    }
                }
                else
                {
                    if (Is税額表_甲(employeeModel) &&
                        Is課税支給額の合計GreaterThan(employeeModel.PaymentSummaryData, _500万))
                    {
                        return true;
                    }
                }
            }
            else
            {
                // A non-adjusted employee on 甲 who did not retire this year fails this test and
                // the 乙 test, so the 20,000,000 branch below decides.
                if (Is税額表_甲(employeeModel) &&
                    Is年調年度に退職(employeeModel, 年調年度))
                {
                    if (Is課税支給額の合計GreaterThan(employeeModel.PaymentSummaryData, _250万))
                    {
                        return true;
                    }
                }
                else if (Is税額表_乙(employeeModel))
                {
                    if (Is課税支給額の合計GreaterThan(employeeModel.PaymentSummaryData, _50万))
                    {
                        return true;
                    }
                }
                else
                {
                    if (Is課税支給額の合計GreaterThan(employeeModel.PaymentSummaryData, _2000万))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True only when the working status is one of the two retirement kinds and the 退職年月日 falls
        /// in the adjustment year. A retirement recorded in an earlier year gives false.
        /// </summary>
        public static bool Is年調年度に退職(EmployeeModel employeeModel, long 年調年度)
        {
            var 就業状況 = employeeModel.CurrentWorkingStatus;
            if (就業状況 == EmployeeBasicInfoData.就業状況区分.退職_普通 ||
                就業状況 == EmployeeBasicInfoData.就業状況区分.退職_死亡)
            {
                DateTime 退職年月日 = employeeModel.EmployeeBasicInfoData.退職年月日;
                if (退職年月日.Year == 年調年度)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool Is税額表_甲(EmployeeModel employeeModel)
        {
            return employeeModel.TaxType == EmployeeBasicInfoData.従業員税区分.甲;
        }

        public static bool Is税額表_乙(EmployeeModel employeeModel)
        {
            return employeeModel.TaxType == EmployeeBasicInfoData.従業員税区分.乙;
        }

        /// <summary>
        /// Compares the total from NenchoMeisaiIchiranBizLogic.Calc課税支給額_合計 strictly, so a total
        /// equal to value returns false.
        /// </summary>
        public static bool Is課税支給額の合計GreaterThan(PaymentSummaryData paymentSummaryData, decimal value)
        {
            return NenchoMeisaiIchiranBizLogic.Calc課税支給額_合計(paymentSummaryData) > value;
        }

        /// <summary>
        /// The three spouse checks below read precomputed flags from the 基配所 form's calc object
        /// rather than recomputing them.
        /// </summary>
        public static bool Is同一生計配偶者(EmployeeModel employeeModel)
        {
            return employeeModel.KihaishoKojoShinkokushoContainerData.calc.Is同一生計配偶者;
        }

        public static bool Is控除対象配偶者(EmployeeModel employeeModel)
        {
            return employeeModel.KihaishoKojoShinkokushoContainerData.calc.Is配偶者控除;
        }

        public static bool Is配偶者特別控除(EmployeeModel employeeModel)
        {
            return employeeModel.KihaishoKojoShinkokushoContainerData.calc.Is配偶者特別控除;
        }

        /// <summary>
        /// Derives the answer from the 扶養控除 form's spouse and personal data, using a fresh
        /// FuyoKojoBizLogic.
        /// </summary>
        public static bool Is源泉控除対象配偶者(EmployeeModel employeeModel)
        {
            var fuyoKojoManagedBizLogic = new FuyoKojoBizLogic();
            return fuyoKojoManagedBizLogic.Is源泉控除対象配偶者(employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo, employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo);
        }

        /// <summary>
        /// 摘要欄の源泉控除対象配偶者を取得する
        /// </summary>
        public static bool Is源泉控除対象配偶者_源泉徴収簿(EmployeeModel employeeModel)
        {
            // Adjusted employees take the flag computed on the 基配所 form. Non-adjusted employees
            // fall back to the 扶養控除 form, because only that form's data is used for them here.
            if (EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return employeeModel.KihaishoKojoShinkokushoContainerData.calc.Is源泉控除対象配偶者;
            }
            else
            {
                return FuyoBizLogic.Is源泉控除対象配偶者(
                    employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo,
                    employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo);
            }
        }

        public static bool Is配偶者あり(EmployeeModel employeeModel)
        {
            return employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha;
        }

        /// <summary>
        /// Lets callers lay out or check lines with the same width this class packs to.
        /// </summary>
        public static int GetRemarksMaxLengthPerLine()
        {
            return RemarksMaxLength;
        }

        /// <summary>
        /// Assembles the 摘要 text in a fixed order: overflow dependants, the income-adjustment name
        /// and old widow labels, housing-loan and previous-job details, retirement-allowance
        /// relatives with the local-tax widow or single-parent label, and finally 年調未済. Each group
        /// is split into 128-wide lines on its own, so a group starts on a fresh line. Empty lines
        /// are then removed and the result is cut or padded to exactly four lines.
        /// </summary>
        public static RemarksInfo Generate摘要(EmployeeModel employeeModel, long 年調年度, IKyuyoService kyuyoService)
        {
            RemarksInfo retRemarksInfo = new RemarksInfo();
            List<string> remarksList = new List<string>();

            List<string> remarks1st = new List<string>();
            List<string> remarks2nd = new List<string>();

            // １行目～４行ごと
            int availableNumOfFuyoFirstLine = 4 - remarksList.Count;
            var generate摘要_扶養親族情報Result = Generate摘要_扶養親族情報(employeeModel, 年調年度, availableNumOfFuyoFirstLine);
            remarks1st.AddRange(generate摘要_扶養親族情報Result.摘要欄扶養親族List);
            // The personal-number strings include only the dependants whose entries actually made
            // it into the 摘要 lines.
            retRemarksInfo.備考欄5人目以降の控除対象扶養親族の個人番号 = Join備考欄5人目以降の個人番号(generate摘要_扶養親族情報Result.備考欄控除対象扶養親族個人番号List, 備考欄MaxLength);
            retRemarksInfo.備考欄5人目以降の16歳未満の扶養親族等の個人番号 = Join備考欄5人目以降の個人番号(generate摘要_扶養親族情報Result.備考欄16歳未満扶養親族個人番号List, 備考欄MaxLength);

            // 備考欄
            var generate備考_退職手当等を有する配偶者扶養親族の個人番号 = Generate備考_退職手当等を有する配偶者扶養親族の個人番号(employeeModel);
            // Retirement personal numbers use the wider 80 cap, although they go through the same
            // join and trim helper.
            retRemarksInfo.備考欄退職手当等を有する配偶者扶養親族の個人番号 = Join備考欄5人目以降の個人番号(generate備考_退職手当等を有する配偶者扶養親族の個人番号, 備考欄退職手当等を有する配偶者扶養親族の個人番号MaxLength);

            //年少扶養親族
            List<string> 年少扶養親族List = new List<string>();
            // The dependant lines were cut mid-item at line boundaries, so joining them with no
            // separator puts the text back together before it is re-split with the following
            // items.
            年少扶養親族List.Add(string.Join("", remarks1st.ToArray()));
            // The line count of the dependant text is passed as 扶養親族人数. Any non-zero count makes
            // the adjustment entry start with a space.
            年少扶養親族List.AddRange(Generate摘要_所得金額調整控除(employeeModel, 年調年度, remarks1st.Count()));
            年少扶養親族List.AddRange(Generate摘要_改正前の寡婦控除(employeeModel, 年調年度, kyuyoService.GetAdjustTaxInfoContainerData()));

            // 空行を除く
            年少扶養親族List.RemoveAll(x => x.Length == 0);
            remarks2nd.AddRange(
                StringUtil.SplitMulitLineString(
                    string.Join(" ", 年少扶養親族List.ToArray()),
                    RemarksMaxLength,
                    RemarksMaxLength,
                    RemarksMaxLength,
                    RemarksMaxLength));

            // The list is reused for the next group. Splitting each group separately keeps it from
            // sharing a line with the previous group.
            年少扶養親族List.Clear();
            年少扶養親族List.AddRange(Generate摘要_住宅借入金等特別控除(employeeModel, 年調年度));
            年少扶養親族List.AddRange(Generate摘要_前職情報(employeeModel, 年調年度));

            remarks2nd.AddRange(
                StringUtil.SplitMulitLineString(
                    string.Join(" ", 年少扶養親族List.ToArray()),
                    RemarksMaxLength,
                    RemarksMaxLength,
                    RemarksMaxLength,
                    RemarksMaxLength));

            年少扶養親族List.Clear();
            年少扶養親族List.AddRange(Generate摘要_退職手当等を有する配偶者扶養親族(employeeModel));

            // The local-tax widow or single-parent label is added only when at least one
            // retirement-allowance relative exists, and it follows their entries on the same run
            // of lines.
            if (employeeModel.FuyoKojoShinkokushoContainerData.DepRetirements.Count > 0)
            {
                年少扶養親族List.AddRange(Generate摘要_寡婦またはひとり親_住民税(employeeModel));
            }

            remarks2nd.AddRange(
                StringUtil.SplitMulitLineString(
                    string.Join(" ", 年少扶養親族List.ToArray()),
                    RemarksMaxLength,
                    RemarksMaxLength,
                    RemarksMaxLength,
                    RemarksMaxLength));

            // 2行目以降はRemarks2ndエリアに入れこむ
            remarks2nd.AddRange(Generate摘要_年調非対象(employeeModel));

            // Removes empty lines before padding, so blank results from any group take up none of
            // the four slots.
            remarks2nd.RemoveAll(l => l.Length == 0);

            // リストの要素数を4に調整する
            while (remarks2nd.Count < 4)
            {
                remarks2nd.Add(string.Empty);
            }

            retRemarksInfo.摘要欄 = remarks2nd.GetRange(0, 4).ToArray();

            return retRemarksInfo;
        }

        /// <summary>
        /// Gives the single marker line for employees outside year-end adjustment, and nothing
        /// otherwise.
        /// </summary>
        private static IEnumerable<string> Generate摘要_年調非対象(EmployeeModel employeeModel)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel) == false)
            {
                return new string[] { "年調未済" };
            }
            return new string[] { };
        }

        /// <summary>
        /// Covers only the 3rd to 6th loans. The 1st and 2nd appear in their own slip columns
        /// through Get住宅借入金等特別控除情報_1回目 and _2回目. Each call adds three items only when
        /// Is住宅借入金等特別控除情報印字する passes for that loan number.
        /// </summary>
        private static IEnumerable<string> Generate摘要_住宅借入金等特別控除(EmployeeModel employeeModel, long 年調年度)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel) == false)
            {
                return new string[] { };
            }

            var retRemarksList = new List<string>();

            retRemarksList.AddRange(
                Generate摘要_住宅借入金等特別控除_N回目(
                    3,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除適用数,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.居住開始年月日_3回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等年末残高_3回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除区分_3回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除額_合計,
                    年調年度));

            retRemarksList.AddRange(
                Generate摘要_住宅借入金等特別控除_N回目(
                    4,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除適用数,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.居住開始年月日_4回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等年末残高_4回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除区分_4回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除額_合計,
                    年調年度));

            retRemarksList.AddRange(
                Generate摘要_住宅借入金等特別控除_N回目(
                    5,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除適用数,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.居住開始年月日_5回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等年末残高_5回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除区分_5回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除額_合計,
                    年調年度));

            retRemarksList.AddRange(
                Generate摘要_住宅借入金等特別控除_N回目(
                    6,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除適用数,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.居住開始年月日_6回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等年末残高_6回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除区分_6回目,
                    employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除額_合計,
                    年調年度));

            return retRemarksList.ToArray();
        }

        /// <summary>
        /// Sums the two social-insurance entries through HokenryoBizLogic and gives one formatted
        /// line when the sum is positive. For example, 123456 prints as "国民年金保険料等の金額 123,456円".
        /// </summary>
        private static IEnumerable<string> Generate摘要_国民年金保険料(EmployeeModel employeeModel)
        {
            if (EmployeeBizLogic.Is年調対象(employeeModel) == false)
            {
                return new string[] { };
            }

            decimal うち国民年金保険料等の合計 = HokenryoBizLogic.うち国民年金保険料等の合計(
                new HokenryoKojoShinkokushoModel.社会保険料控除Model.社会保険料[]
                {
                    new HokenryoKojoShinkokushoModel.社会保険料控除Model.社会保険料()
                    {
                        金額 = employeeModel.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo.社会保険料の金額1,
                        区分 = employeeModel.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo.社会保険料控除の区分1
                    },
                    new HokenryoKojoShinkokushoModel.社会保険料控除Model.社会保険料()
                    {
                        金額 = employeeModel.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo.社会保険料の金額2,
                        区分 = employeeModel.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo.社会保険料控除の区分2
                    }
                });

            if (うち国民年金保険料等の合計 > 0)
            {
                return new string[]
                {
                    string.Format("国民年金保険料等の金額 {0:#,0}円", うち国民年金保険料等の合計)
                };
            }
            return new string[] { };
        }

        /// <summary>
        /// When any of the three previous-job amounts is positive, all three are printed, zeros
        /// included. For example, a payment of 1,000,000 with no tax still prints "徴収税額 0円". The
        /// items are then packed into 128-wide lines.
        /// </summary>
        private static IEnumerable<string> Generate摘要_前職情報(EmployeeModel employeeModel, long 年調年度)
        {
            var retRemarksList = new List<string>();

            // 前職の支払金額、徴収税額、合計社会保険料金額
            var 前職情報 = employeeModel.PaymentSummaryData.PreviousJob;
            if (前職情報.TotalPaymentAmount > 0 ||
                前職情報.IncomeTax > 0 ||
                前職情報.TotalSocialInsAmount > 0)
            {
                retRemarksList.Add(string.Format("支払金額 {0:#,0}円", 前職情報.TotalPaymentAmount));
                retRemarksList.Add(string.Format("徴収税額 {0:#,0}円", 前職情報.IncomeTax));
                retRemarksList.Add(string.Format("社会保険料 {0:#,0}円", 前職情報.TotalSocialInsAmount));
            }

            return JoinRemarks前職情報Items(retRemarksList);
        }

        /// <summary>
        /// Every value other than General maps to 特別障害者.
        /// </summary>
        private static string Get障害者区分Str(FuyoKojoShinkokushoContainerData.DisabilityPersonType 障害者区分)
        {
            switch (障害者区分)
            {
                case FuyoKojoShinkokushoContainerData.DisabilityPersonType.General:
                    return "障害者";
                default:
                    return "特別障害者";
            }
        }

        /// <summary>
        /// Spouse relations always get the plain label. Other relations get the converted code in
        /// parentheses when the code is non-zero, for example 2 gives "非居住者(02)".
        /// </summary>
        private static string Get非居住区分Str(int 非居住者印字区分, string relation)
        {
            var desc_非居住者 = "非居住者";

            if (!CommonBizLogic.IsHaigushaFromRelation(relation))
            {
                if (非居住者印字区分 != 0)
                {
                    desc_非居住者 = desc_非居住者 + string.Format("({0})", ConvertNonResidentKubun(非居住者印字区分));
                }
            }

            return desc_非居住者;
        }

        /// <summary>
        /// The double is formatted with thousands separators and no decimals, for example 480000
        /// gives "所得の見積額：480,000円".
        /// </summary>
        private static string Get退職所得を除いた合計所得金額の見積額Str(double 退職所得を除いた合計所得金額の見積額)
        {
            return
                string.Format("所得の見積額：{0:#,0}円",
                    退職所得を除いた合計所得金額の見積額);
        }

        /// <summary>
        /// 摘要欄 退職手当等を有する配偶者・扶養親族
        /// </summary>
        private static IEnumerable<string> Generate摘要_退職手当等を有する配偶者扶養親族(EmployeeModel employeeModel)
        {
            // One run of items is built per retirement-allowance relative, each run starting with
            // "(退n)". n counts from 1 in list order, the same numbering that
            // Generate備考_退職手当等を有する配偶者扶養親族の個人番号 uses, so a remark and its personal number share a
            // label.
            var retRemarksList = new List<string>();

            int retirementIndex = 1;
            foreach (var item in employeeModel.FuyoKojoShinkokushoContainerData.DepRetirements)
            {
                retRemarksList.Add(string.Format("(退{0})", retirementIndex));
                if (!string.IsNullOrEmpty(item.Name))
                {
                    retRemarksList.Add(string.Format(item.Name));
                }

                if (CommonBizLogic.IsHaigushaFromRelation(item.Relation))
                {
                    retRemarksList.Add("配偶者");
                }
                else
                {
                    retRemarksList.Add("扶養親族");
                }

                if (!CommonBizLogic.IsNullDate(item.BirthDay))
                {
                    var jp = new JapaneseCalendarBindHelper(item.BirthDay);

                    retRemarksList.Add(jp.Get和暦FullString() + "生");
                }

                // 退職手当等を有する配偶者扶養親族の住所が入力されているか確認
                var address = string.Empty;
                // Uses the relative's own address if one is given, and the employee's form address
                // otherwise. Line breaks are removed so the address stays on one remark line.
                if (!string.IsNullOrEmpty(item.Address))
                {
                    address = string.Format(item.Address);
                }
                else if (!string.IsNullOrEmpty(employeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Address))
                {
                    address = string.Format(employeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Address);
                }
                address = StringUtil.RemoveCarriageReturn(address);
                if (!string.IsNullOrEmpty(address))
                {
                    retRemarksList.Add(address);
                }

                // 退職手当等を有する配偶者扶養親族の障害者が普通障害者か特別障害者
                if (item.DisabledPersonType !=
                    FuyoKojoShinkokushoContainerData.DisabilityPersonType.General)
                {
                    retRemarksList.Add(Get障害者区分Str(item.DisabledPersonType));
                }

                // 退職手当等を有する配偶者扶養親族の非居住者の場合
                if (item.NonResidentType == true)
                {
                    retRemarksList.Add(Get非居住区分Str(item.NonResidentKubunType, item.Relation));
                }

                // 退職手当等を有する配偶者・扶養親族の所得の見積額
                if (item.AmountWithoutRetirement > 0)
                {
                    retRemarksList.Add(Get退職所得を除いた合計所得金額の見積額Str(item.AmountWithoutRetirement));
                }

                retirementIndex++;
            }

            return retRemarksList;
        }

        /// <summary>
        /// Reads the local-tax type and gives at most one label. Any value other than Widow or
        /// SingleParent gives an empty list.
        /// </summary>
        private static IEnumerable<string> Generate摘要_寡婦またはひとり親_住民税(EmployeeModel employeeModel)
        {
            var retRemarksList = new List<string>();

            // 寡婦またはひとり親(住民税)
            if (employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.UnmarriedSingleParentTypeForLocalGovernment.Equals(FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.Widow))
            {
                retRemarksList.Add("寡婦");
            }
            else if (employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.UnmarriedSingleParentTypeForLocalGovernment.Equals(FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.SingleParent))
            {
                retRemarksList.Add("ひとり親");
            }

            return retRemarksList;
        }

        /// <summary>
        /// Carries the three outputs of Generate摘要_扶養親族情報: the packed 摘要 lines and the two
        /// personal-number lists that match the entries printed in them.
        /// </summary>
        public struct Generate摘要_扶養親族情報Result
        {
            public IEnumerable<string> 摘要欄扶養親族List { get; set; }
            public IEnumerable<string> 備考欄控除対象扶養親族個人番号List { get; set; }
            public IEnumerable<string> 備考欄16歳未満扶養親族個人番号List { get; set; }
        }

        /// <summary>
        /// The slip's table columns take the first four deduction and first four young dependants,
        /// so only the 5th and later of each kind, plus a disabled same-livelihood spouse (同配), are
        /// written here as numbered entries. Personal numbers are gathered in parallel lists, then
        /// cut down to the entries that fit within remainingLineCount lines.
        /// </summary>
        private static Generate摘要_扶養親族情報Result Generate摘要_扶養親族情報(EmployeeModel employeeModel, long 年調年度, int remainingLineCount)
        {
            var fuyoLine = new Generate摘要_扶養親族情報Result();

            // With dependant deduction turned off, all three lists are returned empty rather than
            // null, so callers can enumerate them directly.
            if (employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig == false)
            {
                fuyoLine.摘要欄扶養親族List = new List<string>();
                fuyoLine.備考欄16歳未満扶養親族個人番号List = new List<string>();
                fuyoLine.備考欄控除対象扶養親族個人番号List = new List<string>();
                return fuyoLine;
            }

            List<string> kojoFuyoList = new List<string>();
            List<string> remark1stList = new List<string>();
            List<string> remark3rdList = new List<string>();

            int kojoIndex = 0;
            List<string> BikokoKojoList = new List<string>();
            List<string> BikoRemark2ndList = new List<string>();

            // Personal numbers are loaded once for both dependant loops below.
            MynumberIchiranContainerModel mynumberIchiranContainerModel = new MynumberIchiranContainerModel(employeeModel.Container, employeeModel.Id);
            mynumberIchiranContainerModel.Load();

            int kojoFuyoCnt = 0;

            // Numbering starts at the 5th non-young dependant: with six, the 5th becomes (1) and
            // the 6th (2). The first four are counted but not listed.
            foreach (var item in
                employeeModel.FuyoKojoShinkokushoContainerData.Dependants.FindAll(
                    d => d.DependType != FuyoKojoShinkokushoContainerData.DependType.Younger))
            {
                kojoFuyoCnt++;
                if (kojoFuyoCnt >= (5))
                {
                    kojoIndex++;
                    var remarks = new List<string>();

                    remarks.Add("(" + kojoIndex.ToString() + ")");

                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        remarks.Add(item.Name);
                    }

                    if (item.IsNonResident == true)
                    {
                        if (item.NonResidentKubun == 0)
                        {
                            remarks.Add("非居住者");
                        }
                        else
                        {
                            remarks.Add("非居住者(" + ConvertNonResidentKubun(item.NonResidentKubun) + ")");
                        }
                    }

                    kojoFuyoList.Add(string.Join(" ", remarks.ToArray()));
                    // A null is added when no personal number exists, so remark1stList stays
                    // aligned by index with kojoFuyoList. That alignment lets GetRange by printed
                    // count pick the right numbers.
                    string mynumber = mynumberIchiranContainerModel.GetDepentantMynumber(employeeModel.Id, item.DependantId);

                    if (mynumber != null)
                    {
                        var bikoUnit = new List<string>();
                        bikoUnit.Add("(" + kojoIndex.ToString() + ")");
                        bikoUnit.Add(mynumber);
                        remark1stList.Add(string.Join("", bikoUnit.ToArray()));
                    }
                    else
                    {
                        remark1stList.Add(null);
                    }
                }
            }

            int nenshoFuyoCnt = 0;

            // Young dependants continue the same counter. For example, with 5 deduction dependants
            // and 6 young ones, the 5th deduction dependant is (1) and the 5th and 6th young ones
            // are (2) and (3).
            foreach (var item in
                employeeModel.FuyoKojoShinkokushoContainerData.Dependants.FindAll(
                    d => d.DependType == FuyoKojoShinkokushoContainerData.DependType.Younger))
            {
                nenshoFuyoCnt++;
                if (nenshoFuyoCnt >= (5))
                {
                    kojoIndex++;
                    var remarks = new List<string>();

                    remarks.Add("(" + kojoIndex.ToString() + ")");

                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        remarks.Add(item.Name);
                    }

                    remarks.Add("(年少)");

                    if (item.IsNonResident == true)
                    {
                        remarks.Add("(非居住者)");
                    }

                    remark3rdList.Add(string.Join(" ", remarks.ToArray()));

                    // BikoRemark2ndList is aligned with remark3rdList in the same way, with nulls
                    // as placeholders.
                    string mynumber = mynumberIchiranContainerModel.GetDepentantMynumber(employeeModel.Id, item.DependantId);
                    if (mynumber != null)
                    {
                        var bikoUnit = new List<string>();
                        bikoUnit.Add("(" + kojoIndex.ToString() + ")");
                        bikoUnit.Add(mynumber);
                        BikoRemark2ndList.Add(string.Join("", bikoUnit.ToArray()));
                    }
                    else
                    {
                        BikoRemark2ndList.Add(null);
                    }
                }
            }

            // A 同配 entry is added for a disabled same-livelihood spouse. When the 基配所 form was
            // filled in, its calc flags decide and the spouse must not also get the spouse
            // deduction. Otherwise the 扶養控除 data decides, and taxable pay must exceed 12,200,000.
            // The entry carries no number and has no personal-number counterpart.
            if (FusenBizLogic.Is基配所控除等申告書入力(employeeModel.KihaishoKojoShinkokushoContainerData))
            {
                // 基配所控除等申告書入力時
                if (employeeModel.KihaishoKojoShinkokushoContainerData.calc.Is同一生計配偶者 &&
                    !employeeModel.KihaishoKojoShinkokushoContainerData.calc.Is配偶者控除 &&
                    IsSpouseDisabilityPerson(employeeModel))
                {
                    var remarks = new List<string>();

                    var spouseInfo = employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo;

                    if (!string.IsNullOrEmpty(spouseInfo.Name))
                    {
                        remarks.Add(spouseInfo.Name);
                    }
                    remarks.Add("(同配)");

                    BikokoKojoList.Add(string.Join(" ", remarks.ToArray()));
                }
            }
            else if (FuyoBizLogic.Is同一生計配偶者(employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo, employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo) &&
                NenchoMeisaiIchiranBizLogic.Calc課税支給額_合計(employeeModel.PaymentSummaryData) > 12200000m &&
                FuyoBizLogic.Is配偶者障害者(employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo, employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo))
            {
                var remarks = new List<string>();

                var spouseInfo = employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo;

                if (!string.IsNullOrEmpty(spouseInfo.Name))
                {
                    remarks.Add(spouseInfo.Name);
                }

                remarks.Add("(同配)");
                BikokoKojoList.Add(string.Join(" ", remarks.ToArray()));
            }

            // Order matters: entries are printed deduction dependants first, then young
            // dependants, then 同配, and the printed count is mapped back onto the lists in that
            // order.
            var sumList = new List<string>();
            sumList.AddRange(kojoFuyoList);
            sumList.AddRange(remark3rdList);
            sumList.AddRange(BikokoKojoList);

            var result = new Generate摘要_扶養親族情報Result();
            // kojoIndex is reused to receive the number of entries that were at least partly
            // printed.
            result.摘要欄扶養親族List = JoinRemarks扶養親族Items(sumList, remainingLineCount, out kojoIndex);

            // The first kojoIndex numbers, capped at the list length, with the null placeholders
            // dropped. For example, 3 deduction entries with only 2 printed yields the numbers for
            // (1) and (2).
            result.備考欄控除対象扶養親族個人番号List =
                remark1stList.GetRange(
                    0,
                    kojoIndex < remark1stList.Count ? kojoIndex : remark1stList.Count)
                .Where(l => l != null);

            // Entries printed beyond the deduction ones are young or 同配. Example: 2 deduction, 2
            // young and 1 同配 entries, all printed, give 3, which the range below caps at the 2
            // young numbers.
            int youngPrintedCount = kojoIndex - kojoFuyoList.Count;

            if (youngPrintedCount > 0)
            {
                result.備考欄16歳未満扶養親族個人番号List =
                    BikoRemark2ndList.GetRange(0,
                        youngPrintedCount < BikoRemark2ndList.Count ? youngPrintedCount : BikoRemark2ndList.Count)
                    .Where(l => l != null);
            }
            else
            {
                result.備考欄16歳未満扶養親族個人番号List = new List<string>();
            }

            return result;
        }

        /// <summary>
        /// Gives "(退n)" plus the personal number for each retirement relative that has one. n
        /// advances even when the number is empty, so the labels match the 摘要 entries. A list
        /// holding only null is returned when none are found, and the join helper filters that out
        /// to "".
        /// </summary>
        private static IEnumerable<string> Generate備考_退職手当等を有する配偶者扶養親族の個人番号(EmployeeModel employeeModel)
        {
            List<string> retList = new List<string>();

            if (employeeModel.FuyoKojoShinkokushoContainerData.DepRetirements.Count > 0)
            {
                var mynumberIchiranContainerModel = new MynumberIchiranContainerModel(employeeModel.Container, employeeModel.Id);
                mynumberIchiranContainerModel.Load();
                int retirementIndex = 1;
                foreach (var item in employeeModel.FuyoKojoShinkokushoContainerData.DepRetirements)
                {
                    var mynumber = mynumberIchiranContainerModel.GetDepRetirementMynumber(employeeModel.Id, item.DependantId);
                    if (!mynumber.Equals(string.Empty))
                    {
                        retList.Add(string.Format("(退{0}){1}", retirementIndex, mynumber));
                    }
                    retirementIndex++;
                }
            }

            if (retList.Count == 0)
            {
                retList.Add(null);
            }

            return retList;
        }

        /// <summary>
        /// True only when dependant deduction is on, the employee has a spouse, and the spouse is
        /// same-livelihood or a withholding-deduction spouse. FuyoBizLogic then decides disability.
        /// </summary>
        private static bool IsSpouseDisabilityPerson(EmployeeModel employeeModel)
        {
            var personalInfo = employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo;
            var spouseInfo = employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo;

            if (!personalInfo.DoDependDeductConfig)
            {
                return false;
            }
            if (!personalInfo.HasHaigusha)
            {
                return false;
            }
            if (!spouseInfo.IsDouitsuSeikei &&
                !spouseInfo.IsGensenKojoTaisho)
            {
                return false;
            }
            else
            {
                return FuyoBizLogic.Is配偶者障害者(spouseInfo, personalInfo);
            }
        }

        /// <summary>
        /// Pay here is salary plus bonus plus previous job plus in-kind taxable pay. Above
        /// 8,500,000, and when any of the four eligibility checks holds, the first dependant under
        /// 23 or specially disabled who has IncomeAmountAdjustment set is chosen. If there is none,
        /// the separate adjustment dependant is chosen. Their name is printed with "(調整)" unless it
        /// already appears among the first four young or first four non-young dependants, which the
        /// slip's tables show.
        /// </summary>
        private static IEnumerable<string> Generate摘要_所得金額調整控除(EmployeeModel employeeModel, long 年調年度, int 扶養親族人数)
        {
            // 源泉徴収票
            // 摘要欄－所得金額調整控除該当証明
            // 所得金額調整控除項目に該当する場合
            var 給与支払報告書合計 = employeeModel.PaymentSummaryData.Salary.課税支給額合計
                + employeeModel.PaymentSummaryData.Bonus.課税支給額合計
                + employeeModel.PaymentSummaryData.PreviousJob.TotalPaymentAmount
                + employeeModel.PaymentSummaryData.現物課税支給額合計;

            var kihaishoKojoManagedBiz = new KihaishoKojoManagedBiz();

            if (給与支払報告書合計 > 8500000
                &&
                (FuyoBizLogic.Is所得金額調整控除対象by本人(employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo) ||
                kihaishoKojoManagedBiz.同一生計配偶者が特別障害者(employeeModel) ||
                FuyoBizLogic.Is所得金額調整控除対象by扶養親族(employeeModel.FuyoKojoShinkokushoContainerData.Dependants, 年調年度) ||
                FuyoBizLogic.Is所得金額調整控除対象by所得金額調整控除_扶養親族(employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo, 年調年度))
                )
            {
                string fuyoName = string.Empty;
                foreach (var d in employeeModel.FuyoKojoShinkokushoContainerData.Dependants)
                {
                    if (FuyoBizLogic.Is23歳未満扶養親族By生年月日(d, 年調年度) && d.IncomeAmountAdjustment)
                    {
                        fuyoName = d.Name;
                        break;
                    }
                    else if (d.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special && d.IncomeAmountAdjustment)
                    {
                        fuyoName = d.Name;
                        break;
                    }
                }

                if (string.IsNullOrEmpty(fuyoName) && employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo != null && employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo.IncomeAmountAdjustment)
                {
                    fuyoName = employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo.Name;
                }

                // Both name collections run only when a name was found, and each collects at most
                // four names. This mirrors the four table slots filled in
                // GetGensenChoshuhyoFuyoInfo.
                int cnt = 0;
                var Remark2nd = new List<string>();
                if (!string.IsNullOrEmpty(fuyoName))
                {
                    foreach (var item2 in employeeModel.FuyoKojoShinkokushoContainerData.Dependants.FindAll(
                        d => d.DependType == FuyoKojoShinkokushoContainerData.DependType.Younger))
                    {
                        if (cnt >= 4)
                        {
                            break;
                        }
                        Remark2nd.Add(item2.Name);
                        cnt++;
                    }
                }

                //所得金額調整控除者を年少扶養親族から扶養親族へ移動したため扶養親族リストを探索して分岐
                cnt = 0;
                if (!string.IsNullOrEmpty(fuyoName))
                {
                    foreach (var item2 in employeeModel.FuyoKojoShinkokushoContainerData.Dependants.FindAll(
                        d => d.DependType != FuyoKojoShinkokushoContainerData.DependType.Younger))
                    {
                        if (cnt >= 4)
                        {
                            break;
                        }
                        Remark2nd.Add(item2.Name);
                        cnt++;
                    }
                }

                // The match is by name text, so any listed dependant with the same name suppresses
                // the entry.
                if (Remark2nd.Any(x => string.Equals(x, fuyoName)))
                {
                    return new string[] { };
                }

                if (!string.IsNullOrEmpty(fuyoName))
                {
                    var remarks = new List<string>();
                    // A leading space separates this entry from dependant text that comes before
                    // it in the same joined string.
                    if (扶養親族人数 > 0)
                    {
                        remarks.Add(" " + fuyoName + " (調整)");
                    }
                    else
                    {
                        remarks.Add(fuyoName + " (調整)");
                    }
                    return remarks;
                }
            }

            return new string[] { };
        }

        /// <summary>
        /// Gives no label for the cutoff year in the code and later years, or when dependant
        /// deduction is off. Otherwise only employees outside year-end adjustment get a label.
        /// Women get 旧寡婦 for the General type and 旧特別の寡婦 for Special, and anyone else gets 旧寡夫 for
        /// General only.
        /// </summary>
        private static IEnumerable<string> Generate摘要_改正前の寡婦控除(
            EmployeeModel employeeModel,
            long 年調年度,
            AdjustTaxInfoContainerData adjustTaxinfo)
        {
            if (年調年度 >= 2021L) return new string[] { };

            string desc_旧寡婦 = "旧寡婦";
            string desc_旧特別の寡婦 = "旧特別の寡婦";
            string desc_旧寡夫 = "旧寡夫";
            // 改正前の寡夫
            if (!employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig)
            {
                return new string[] { };
            }

            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                if (employeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Gender == ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData.GenderType.Female)
                {
                    if (employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.IsKafu &&
                        employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.KafuType ==
                        FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.General)
                    {
                        return new string[] { desc_旧寡婦 };
                    }
                    if (employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.IsKafu &&
                        employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.KafuType ==
                        FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.Special)
                    {
                        return new string[] { desc_旧特別の寡婦 };
                    }
                }
                else
                {
                    if (employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.IsKafu &&
                        employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.KafuType ==
                        FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.General)
                    {
                        return new string[] { desc_旧寡夫 };
                    }
                }
            }

            return new string[] { };
        }

        /// <summary>
        /// Packs items greedily into 128-wide lines separated by single spaces, without breaking an
        /// item. The fit test always includes the separating space, even for the first item of a
        /// line, so it is one character stricter than the text actually appended. An item that does
        /// not fit starts a new line.
        /// </summary>
        private static IEnumerable<string> JoinRemarks前職情報Items(IEnumerable<string> remarksItems)
        {
            var retStrList = new List<string>();
            var remarksBuilder = new System.Text.StringBuilder();

            foreach (var item in remarksItems)
            {
                if (StringUtil.CheckIsByteOfString(
                    string.Format(
                        "{0}{1}{2}",
                        remarksBuilder,
                        " ",
                        item), 0, RemarksMaxLength))
                {
                    if (remarksBuilder.Length > 0)
                    {
                        remarksBuilder.Append(" ");
                    }
                    remarksBuilder.Append(item);
                }
                else
                {
                    retStrList.Add(remarksBuilder.ToString().Trim());
                    remarksBuilder.Length = 0;
                    remarksBuilder.Append(item);
                }
            }

            if (remarksBuilder.Length > 0)
            {
                retStrList.Add(remarksBuilder.ToString().Trim());
            }

            return retStrList;
        }

        /// <summary>
        /// Items after the first are prefixed with two spaces and appended while they fit. An item
        /// that does not fit is split: its longest fitting prefix ends the current line and the
        /// rest begins the next, unless the current line would be the last of maxLineCount. In that
        /// case packing stops and the item is left out. outputItemCount counts the items that were
        /// fully or partly written.
        /// </summary>
        private static IEnumerable<string> JoinRemarks扶養親族Items(IEnumerable<string> remarksItems, int maxLineCount, out int outputItemCount)
        {
            List<string> retList = new List<string>();
            List<string> remarksItemsTmp = new List<string>();
            var remarksBuilder = new System.Text.StringBuilder();
            int cnt = 0;

            outputItemCount = 0;

            foreach (var item in remarksItems)
            {
                remarksItemsTmp.Add((cnt > 0 ? "  " : "") + item);
                cnt++;
            }

            foreach (var item in remarksItemsTmp)
            {
                if (StringUtil.CheckIsByteOfString(
                    string.Format(
                        "{0}{1}",
                        remarksBuilder,
                        item), 0, RemarksMaxLength))
                {
                    remarksBuilder.Append(item);
                    outputItemCount++;
                }
                else
                {
                    // When the line being filled is the last allowed one (for maxLineCount 4, when
                    // three lines are already out), the loop stops. The trailing flush below still
                    // emits that fourth line.
                    if (retList.Count + 1 == maxLineCount)
                    {
                        break;
                    }

                    int carriageNum;
                    // The loop stops at the first prefix length that fails the check, and the
                    // decrement below turns it into the longest prefix that passed, which can be
                    // 0. For example, if 7 characters fit and 8 do not, 7 characters end this
                    // line.
                    for (carriageNum = 1; carriageNum <= item.Length + 1; carriageNum++)
                    {
                        if (!StringUtil.CheckIsByteOfString(string.Format("{0}{1}", remarksBuilder, item.Substring(0, carriageNum)), 0, RemarksMaxLength))
                        {
                            break;
                        }
                    }

                    carriageNum--;
                    remarksBuilder.Append(item.Substring(0, carriageNum));

                    retList.Add(remarksBuilder.ToString());
                    remarksBuilder.Length = 0;

                    remarksBuilder.Append(item.Substring(carriageNum));
                    outputItemCount++;
                }
            }

            if (remarksBuilder.Length > 0)
            {
                retList.Add(remarksBuilder.ToString());
            }

            return retList;
        }

        /// <summary>
        /// Joins the non-empty numbers with ", ". If the result exceeds maxLength, it is cut to
        /// maxLength with StringUtil.GetSubstring and then back to the last comma, so no partial
        /// number is left. A null list gives "".
        /// </summary>
        private static string Join備考欄5人目以降の個人番号(IEnumerable<string> 個人番号List, int maxLength)
        {
            if (個人番号List == null)
            {
                return "";
            }

            var str = string.Join(", ", 個人番号List.Where(p => !string.IsNullOrEmpty(p)).ToArray());

            if (StringUtil.CheckIsByteOfString(str, 0, maxLength))
            {
                return str;
            }
            else
            {
                var subStr = StringUtil.GetSubstring(str, 0, maxLength);
                return subStr.Substring(0, subStr.LastIndexOf(","));
            }
        }

        /// <summary>
        /// Fills the slip's table columns. Both arrays always have four slots, unused slots keep
        /// default values, and with dependant deduction off all fields stay empty. Deduction
        /// dependants show their non-resident code (○ or 01 to 04), while young dependants and the
        /// spouse show only ○.
        /// </summary>
        public static GensenChoshuhyoFuyoInfo GetGensenChoshuhyoFuyoInfo(EmployeeModel employeeModel)
        {
            GensenChoshuhyoFuyoInfo ret = new GensenChoshuhyoFuyoInfo();
            ret.控除対象扶養親族Array = new GensenChoshuhyoFuyoInfo.FuyoInfo[4];
            ret.年少扶養親族Array = new GensenChoshuhyoFuyoInfo.FuyoInfo[4];

            if (!employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig)
            {
                return ret;
            }

            // 控除対象配偶者
            if (FuyoBizLogic.Is控除対象配偶者(employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo, employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo))
            {
                ret.控除対象配偶者 = new GensenChoshuhyoFuyoInfo.FuyoInfo()
                {
                    氏名 = employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.Name,
                    フリガナ = employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.Kana,
                    非居住者 = employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo.IsNonResident ? "○" : null,
                };
            }

            var 控除対象扶養親族TargetList = employeeModel.FuyoKojoShinkokushoContainerData.Dependants.FindAll(p => !FuyoBizLogic.Is年少扶養親族(p));
            var 年少扶養親族TargetList =
                employeeModel.FuyoKojoShinkokushoContainerData.Dependants.FindAll(
                    p => FuyoBizLogic.Is年少扶養親族(p));

            // 控除対象扶養親族(1～4)
            for (int i = 0; i < 4 && i < 控除対象扶養親族TargetList.Count; i++)
            {
                // Array elements are structs, so setting them through the indexer writes into the
                // array itself.
                ret.控除対象扶養親族Array[i].Id = 控除対象扶養親族TargetList[i].DependantId;
                ret.控除対象扶養親族Array[i].氏名 = 控除対象扶養親族TargetList[i].Name;
                ret.控除対象扶養親族Array[i].フリガナ = 控除対象扶養親族TargetList[i].Kana;
                if (控除対象扶養親族TargetList[i].IsNonResident)
                {
                    ret.控除対象扶養親族Array[i].非居住者 = ConvertNonResidentKubun(控除対象扶養親族TargetList[i].NonResidentKubun);
                }
            }

            // 年少扶養親族(1～4)
            for (int i = 0; i < 4 && i < 年少扶養親族TargetList.Count; i++)
            {
                ret.年少扶養親族Array[i].Id = 年少扶養親族TargetList[i].DependantId;
                ret.年少扶養親族Array[i].氏名 = 年少扶養親族TargetList[i].Name;
                ret.年少扶養親族Array[i].フリガナ = 年少扶養親族TargetList[i].Kana;
                ret.年少扶養親族Array[i].非居住者 = 年少扶養親族TargetList[i].IsNonResident ? "○" : null;
            }

            return ret;
        }

        /// <summary>
        /// Code 0 and unknown codes both give ○. Codes 1 to 4 become two-digit strings.
        /// </summary>
        private static string ConvertNonResidentKubun(int kubun)
        {
            switch (kubun)
            {
                case 0:
                    return "○";
                case 1:
                    return "01";
                case 2:
                    return "02";
                case 3:
                    return "03";
                case 4:
                    return "04";
                default:
                    return "○";
            }
        }

        /// <summary>
        /// Maps loan-type codes to slip labels. 0 and any code not listed give 未設定.
        /// </summary>
        private static string Convert住宅借入金等特別控除区分(int 区分)
        {
            switch (区分)
            {
                case 0:
                    return "未設定";
                case 1:
                    return "住";
                case 2:
                    return "認";
                case 3:
                    return "増";
                case 4:
                    return "震";
                case 11:
                    return "住(特)";
                case 12:
                    return "認(特)";
                case 13:
                    return "増(特)";
                case 15:
                    return "住(特特)";
                case 16:
                    return "認(特特)";
                case 18:
                    return "震(特特)";
                case 21:
                    return "住(特特特)";
                case 22:
                    return "認(特特特)";
                case 23:
                    return "震(特特特)";
                case 24:
                    return "住(特家)";
                case 25:
                    return "認(特家)";
                case 26:
                    return "震(特家)";
                default:
                    return "未設定";
            }
        }

        /// <summary>
        /// All six out values are null unless loan 1 is printable. The 和暦 string and its year,
        /// month and day parts come from JapaneseCalendarBindHelper.
        /// </summary>
        public static void Get住宅借入金等特別控除情報_1回目(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData jutakuLoanSpecialDeductInfoData, long 年調年度, out string _居住開始年月日, out decimal? _居住開始年月日_年, out decimal? _居住開始年月日_月, out decimal? _居住開始年月日_日, out string _住宅借入金等特別控除区分, out decimal? _住宅借入金等年末残高)
        {
            if (Is住宅借入金等特別控除情報印字する(1, jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除適用数, jutakuLoanSpecialDeductInfoData.居住開始年月日_1回目, jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除額_合計, 年調年度))
            {
                var jp = new JapaneseCalendarBindHelper(jutakuLoanSpecialDeductInfoData.居住開始年月日_1回目);
                _居住開始年月日 = jp.Get和暦FullString();
                _居住開始年月日_年 = (decimal)jp.年;
                _居住開始年月日_月 = (decimal)jp.月;
                _居住開始年月日_日 = (decimal)jp.日;
                _住宅借入金等特別控除区分 = Convert住宅借入金等特別控除区分(jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除区分_1回目);
                _住宅借入金等年末残高 = jutakuLoanSpecialDeductInfoData.住宅借入金等年末残高_1回目;
            }
            else
            {
                _居住開始年月日 = null;
                _居住開始年月日_年 = null;
                _居住開始年月日_月 = null;
                _居住開始年月日_日 = null;
                _住宅借入金等特別控除区分 = null;
                _住宅借入金等年末残高 = null;
            }
        }

        /// <summary>
        /// Same as the loan-1 version but reads the 2nd loan's fields and requires an applied count
        /// of at least 2.
        /// </summary>
        public static void Get住宅借入金等特別控除情報_2回目(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData jutakuLoanSpecialDeductInfoData, long 年調年度, out string _居住開始年月日, out decimal? _居住開始年月日_年, out decimal? _居住開始年月日_月, out decimal? _居住開始年月日_日, out string _住宅借入金等特別控除区分, out decimal? _住宅借入金等年末残高)
        {
            if (Is住宅借入金等特別控除情報印字する(2, jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除適用数, jutakuLoanSpecialDeductInfoData.居住開始年月日_2回目, jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除額_合計, 年調年度))
            {
                var jp = new JapaneseCalendarBindHelper(jutakuLoanSpecialDeductInfoData.居住開始年月日_2回目);
                _居住開始年月日 = jp.Get和暦FullString();
                _居住開始年月日_年 = (decimal)jp.年;
                _居住開始年月日_月 = (decimal)jp.月;
                _居住開始年月日_日 = (decimal)jp.日;
                _住宅借入金等特別控除区分 = Convert住宅借入金等特別控除区分(jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除区分_2回目);
                _住宅借入金等年末残高 = jutakuLoanSpecialDeductInfoData.住宅借入金等年末残高_2回目;
            }
            else
            {
                _居住開始年月日 = null;
                _居住開始年月日_年 = null;
                _居住開始年月日_月 = null;
                _居住開始年月日_日 = null;
                _住宅借入金等特別控除区分 = null;
                _住宅借入金等年末残高 = null;
            }
        }

        /// <summary>
        /// A loan number is printed when at least that many loans apply, its move-in date is in
        /// range, and the total deduction amount, not a per-loan amount, is positive.
        /// </summary>
        private static bool Is住宅借入金等特別控除情報印字する(int X回目, int 住宅借入金等特別控除適用数, DateTime 居住開始年月日, decimal 住宅借入金等特別控除額, long 年調年度)
        {
            return 住宅借入金等特別控除適用数 >= X回目 &&
                Is居住開始年月日が範囲内(居住開始年月日, 年調年度) &&
                住宅借入金等特別控除額 > 0;
        }

        /// <summary>
        /// The range runs from a fixed lower bound in the code through 31 December of the year
        /// before 年調年度. A move-in date within the adjustment year itself gives false.
        /// </summary>
        private static bool Is居住開始年月日が範囲内(DateTime 居住開始年月日, long 年調年度)
        {
            return new DateTime(1999, 1, 1) <= 居住開始年月日 &&
                居住開始年月日 <= new DateTime((int)年調年度 - 1, 12, 31);
        }

        /// <summary>
        /// Gives three items for a printable loan number: the heading with the 和暦 move-in date, the
        /// type label, and the year-end balance with thousands separators.
        /// </summary>
        private static IEnumerable<string> Generate摘要_住宅借入金等特別控除_N回目(
            int N回目,
            int 住宅借入金等特別控除適用数,
            DateTime 居住開始年月日,
            decimal 住宅借入金等年末残高,
            int 住宅借入金等特別控除区分,
            decimal 住宅借入金等特別控除額,
            long 年調年度)
        {
            var retRemarksList = new List<string>();

            if (Is住宅借入金等特別控除情報印字する(N回目,
                住宅借入金等特別控除適用数,
                居住開始年月日,
                住宅借入金等特別控除額,
                年調年度))
            {
                var jp = new JapaneseCalendarBindHelper(居住開始年月日);

                retRemarksList.Add(
                    string.Format("住宅借入金等特別控除({0}回目) 居住開始年月日 {1}",
                        N回目,
                        jp.Get和暦FullString()));

                retRemarksList.Add(
                    string.Format("区分 {0}",
                        Convert住宅借入金等特別控除区分(住宅借入金等特別控除区分)));
                retRemarksList.Add(
                    string.Format("年末残高 {0:#,0}円",
                    住宅借入金等年末残高));
            }

            return retRemarksList;
        }

        /// <summary>
        /// Returns the total deduction only when every applied loan's move-in date is in range and
        /// the total exceeds the annual tax. It returns 0 otherwise. Example: total 300,000 against
        /// annual tax 200,000 with valid dates gives 300,000, while annual tax 350,000 gives 0.
        /// </summary>
        public static decimal? 住宅借入金等特別控除可能額の計算(NenchoSummaryData nenchoData, JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData jutakuLoanSpecialDeductInfoData, long 年調年度)
        {
            var 住宅借入金等特別控除可能額 = jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除適用数 < 1
                    ? 0m
                    : jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除額_合計;

            bool 住宅借入金等特別控除可能額の計算が必要か = true;

            // Counts 1 to 5 dispatch through this table. Counts below 1 and from 6 up are handled
            // before the lookup, so the indexer never meets a missing key.
            var switchData = new Dictionary<int, System.Func<JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData, long, bool>>
                {
                    {1, 居住開始年月日範囲内_適用数1},
                    {2, 居住開始年月日範囲内_適用数2},
                    {3, 居住開始年月日範囲内_適用数3},
                    {4, 居住開始年月日範囲内_適用数4},
                    {5, 居住開始年月日範囲内_適用数5}
                };

            if (jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除適用数 < 1)
            {
                住宅借入金等特別控除可能額の計算が必要か = false;
            }
            else if (jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除適用数 >= 6)
            {
                // Six or more applied loans check only the first six move-in dates.
                住宅借入金等特別控除可能額の計算が必要か = 居住開始年月日範囲内_適用数6以上(jutakuLoanSpecialDeductInfoData, 年調年度);
            }
            else
            {
                住宅借入金等特別控除可能額の計算が必要か = switchData[jutakuLoanSpecialDeductInfoData.住宅借入金等特別控除適用数]
                    (jutakuLoanSpecialDeductInfoData, 年調年度);
            }

            // An amount that does not exceed the annual tax gives 0, even when the dates are
            // valid.
            if (住宅借入金等特別控除可能額 <= nenchoData.年税額)
            {
                return 0;
            }

            if (住宅借入金等特別控除可能額の計算が必要か == false)
            {
                return 0;
            }

            return 住宅借入金等特別控除可能額;
        }

        /// <summary>
        /// The numbered range checks each require every move-in date up to that count to lie in
        /// range. A single date out of range makes the whole check false.
        /// </summary>
        private static bool 居住開始年月日範囲内_適用数1(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData jutakuLoanSpecialDeductInfoData, long 年調年度)
        {
            var 住宅借入金等特別控除可能額の計算が必要か = Is居住開始年月日が範囲内(
         jutakuLoanSpecialDeductInfoData.居住開始年月日_1回目, 年調年度);
            return 住宅借入金等特別控除可能額の計算が必要か;
        }

        private static bool 居住開始年月日範囲内_適用数2(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData jutakuLoanSpecialDeductInfoData, long 年調年度)
        {
            var 住宅借入金等特別控除可能額の計算が必要か = Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_1回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_2回目, 年調年度);
            return 住宅借入金等特別控除可能額の計算が必要か;
        }

        private static bool 居住開始年月日範囲内_適用数3(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData jutakuLoanSpecialDeductInfoData, long 年調年度)
        {
            var 住宅借入金等特別控除可能額の計算が必要か = Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_1回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_2回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_3回目, 年調年度);
            return 住宅借入金等特別控除可能額の計算が必要か;
        }

        private static bool 居住開始年月日範囲内_適用数4(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData jutakuLoanSpecialDeductInfoData, long 年調年度)
        {
            var 住宅借入金等特別控除可能額の計算が必要か = Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_1回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_2回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_3回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_4回目, 年調年度);
            return 住宅借入金等特別控除可能額の計算が必要か;
        }

        private static bool 居住開始年月日範囲内_適用数5(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData jutakuLoanSpecialDeductInfoData, long 年調年度)
        {
            var 住宅借入金等特別控除可能額の計算が必要か = Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_1回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_2回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_3回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_4回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_5回目, 年調年度);
            return 住宅借入金等特別控除可能額の計算が必要か;
        }

        private static bool 居住開始年月日範囲内_適用数6以上(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData jutakuLoanSpecialDeductInfoData, long 年調年度)
        {
            var 住宅借入金等特別控除可能額の計算が必要か = Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_1回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_2回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_3回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_4回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_5回目, 年調年度) &&
                        Is居住開始年月日が範囲内(jutakuLoanSpecialDeductInfoData.居住開始年月日_6回目, 年調年度);
            return 住宅借入金等特別控除可能額の計算が必要か;
        }

        /// <summary>
        /// Returns the smaller of the annual tax and the total deduction, which counts only when at
        /// least one loan applies. Example: total 300,000 with annual tax 200,000 gives 200,000.
        /// </summary>
        public static decimal 住宅取得等特別控除額の計算(NenchoSummaryData nenchoData)
        {
            decimal 住宅取得等特別控除可能額 = 0;

            住宅取得等特別控除可能額 += nenchoData.住宅借入金等特別控除適用数 >= 1
                    ? nenchoData.住宅借入金等特別控除額_合計
                    : 0;
            return
                nenchoData.年税額 < 住宅取得等特別控除可能額 ?
                    nenchoData.年税額 : 住宅取得等特別控除可能額;
        }

        /// <summary>
        /// Adds each of the two social-insurance amounts only when its type is UcODRateApply.
        /// Otherwise that entry contributes 0.
        /// </summary>
        public static decimal? 国民年金保険料等の金額の計算(HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData lifeInsuranceDeductInfoData)
        {
            return (lifeInsuranceDeductInfoData.社会保険料控除の区分1 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType.UcODRateApply ?
                        lifeInsuranceDeductInfoData.社会保険料の金額1 : 0)
                    + (lifeInsuranceDeductInfoData.社会保険料控除の区分2 == HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.SocialInsuranceType.UcODRateApply ?
                            lifeInsuranceDeductInfoData.社会保険料の金額2 : 0);
        }

        /// <summary>
        /// 非居住者である親族の数 計算
        /// </summary>
        public static decimal? Get非居住者である親族の数(EmployeeModel employee, bool isOver10milion)
        {
            decimal kakunin = 0;
            if (!employee.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig)
            {
                return kakunin;
            }

            if (employee.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha)
            {
                if (Is控除対象配偶者(employee) ||
                    Is配偶者特別控除(employee))
                {
                    if (!isOver10milion)
                    {
                        if (employee.FuyoKojoShinkokushoContainerData.SpouseInfo.IsNonResident)
                        {
                            kakunin = kakunin + 1;
                        }
                    }
                }
            }

            kakunin = kakunin + employee.FuyoKojoShinkokushoContainerData.Dependants.Count(d => d.IsNonResident);

            return kakunin;
        }

        /// <summary>
        /// Table data for the slip: one spouse and up to four of each dependant kind, filled by
        /// GetGensenChoshuhyoFuyoInfo.
        /// </summary>
        public struct GensenChoshuhyoFuyoInfo
        {
            public FuyoInfo 控除対象配偶者 { get; set; }
            public FuyoInfo[] 控除対象扶養親族Array { get; set; }
            public FuyoInfo[] 年少扶養親族Array { get; set; }

            /// <summary>
            /// 非居住者 holds the display mark or code, and null when the person is resident.
            /// </summary>
            public struct FuyoInfo
            {
                public long Id { get; set; }
                public string 氏名 { get; set; }
                public string フリガナ { get; set; }
                public string 非居住者 { get; set; }
            }

        }


        /// <summary>
        /// 摘要欄の取得結果
        /// </summary>
        public struct RemarksInfo
        {
            /// <summary>
            /// 摘要欄
            /// </summary>
            public string[] 摘要欄 { get; set; } // String型[4]

            /// <summary>
            /// 備考欄5人目以降の控除対象扶養親族の個人番号
            /// </summary>
            public string 備考欄5人目以降の控除対象扶養親族の個人番号 { get; set; } // String型[72]

            /// <summary>
            /// 備考欄5人目以降の16歳未満の扶養親族等の個人番号
            /// </summary>
            public string 備考欄5人目以降の16歳未満の扶養親族等の個人番号 { get; set; } // String型[72]

            /// <summary>
            /// 備考欄退職手当等を有する配偶者扶養親族の個人番号
            /// </summary>
            public string 備考欄退職手当等を有する配偶者扶養親族の個人番号 { get; set; } // String型[80]
        }

    }

}
