/*
 * Decides, per employee, whether each year-end-adjustment warning label (system codes SL101 to
 * SL120) applies, and records the outcome in a LabelFilterModelCollection. Each public
 * SetLabelSLxxx method runs a private CheckSLxxx predicate over the EmployeeModel's calculation
 * flags, housing-loan data and spouse or dependent data. It then calls SetLabel, RemoveLabel or
 * UpdateLabel, and each of these first asks IsFusenStuckOnEmployee whether the employee already
 * sits on that label at that destination. The SL101 to SL113 methods only attach. SL115, SL116,
 * SL119 and SL120 go through UpdateLabel, so they also detach when the condition no longer holds.
 * The SL116 check recalculates the spouse deduction form on the live employee model through
 * CalcKubun1FromInputData, temporarily overwriting and then restoring the employee's own income
 * input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.Dao;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// 付箋にのついているか状態を操作するビジネスロジックを提供します。
    /// </summary>
    public class FusenBizLogic
    {
        #region private


        /// <summary>
        /// 500万。
        /// </summary>
        private static readonly decimal _500万 = 5000000;

        #region 内部クラス

        #region ShotokuInputChache
        /// <summary>
        /// 入力情報を一時待避しておくための構造体。
        /// </summary>
        private struct ShotokuInputChache
        {
            /// <summary>
            /// Holds a separate copy of the employee's own income input, so the original values
            /// survive after CalcKubun1FromInputData overwrites fields on the live object.
            /// </summary>
            public KihaishoKojoShinkokushoContainerData.InputData.所得入力 Employee;

            /// <summary>
            /// Copies only these four income fields into a fresh instance, so the copy does not
            /// share the object that is mutated afterwards.
            /// </summary>
            public ShotokuInputChache(KihaishoKojoShinkokushoContainerData.InputData.所得入力 e)
            {
                this.Employee = new KihaishoKojoShinkokushoContainerData.InputData.所得入力()
                {
                    その他所得 = e.その他所得,
                    給与所得 = e.給与所得,
                    給与所得_収入 = e.給与所得_収入,
                    給与所得手入力区分 = e.給与所得手入力区分,
                };
            }
        }
        #endregion





        #endregion
        #endregion

        #region SL101 朱記 社員保険料総額 登録金額訂正
        /// <summary>
        /// SL101 朱記 社員保険料総額 登録金額訂正条件チック。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="税額計算上の合計CountOriginal"></param>
        /// <param name="税額計算上の合計Count"></param>
        /// <returns></returns>
        private static bool CheckSL101(EmployeeModel employeeModel, long 税額計算上の合計CountOriginal, long 税額計算上の合計Count)
        {
            // Employees that are not year-end adjustment targets never receive SL101, whatever the
            // counts are.
            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return false;
            }

            // 再計算した結果の差分
            if (employeeModel.HasCalculated && 税額計算上の合計CountOriginal != 税額計算上の合計Count)
            {
                // Only a recalculated employee whose count changed qualifies. For example, an
                // original of 3 and a recalculated 4 return true, while 3 and 3, or any pair
                // before calculation, return false.
                return true;
            }

            return false;
        }

        /// <summary>
        /// SL102 朱記 過不足該当なし条件チック。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <returns></returns>
        private static bool CheckSL102(EmployeeModel employeeModel)
        {
            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return false;
            }

            // For any adjustment target, SL102 applies as soon as the calculation has run; no
            // figure from the result is inspected here.
            if (!employeeModel.HasCalculated)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SL108 朱記 計算結果修正条件チック。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <returns></returns>
        private static bool CheckSL108(EmployeeModel employeeModel)
        {
            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return false;
            }

            // Both flags must hold: the employee has been calculated and HasHasAdjusted is true.
            if (employeeModel.HasCalculated && employeeModel.HasHasAdjusted)
            {
                return true;
            }

            return false;
        }
        #endregion SL101 朱記 社員保険料総額 登録金額訂正

        #region SL110 朱記 控除額入力モレ
        /// <summary>
        /// SL110 朱記 控除額入力モレ条件チック。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <returns></returns>
        private static bool CheckSL110(EmployeeModel employeeModel)
        {
            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return false;
            }

            // The housing-loan data is read without a null check, so the employee model must
            // already carry its JutakuLoanShinkokushoContainerData.
            DataContract.JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData kojoShinkokusho = employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData;

            // With no declared applications (0 or less), a zero total is not treated as a missing
            // entry.
            if (kojoShinkokusho.住宅借入金等特別控除適用数 < 1)
            {
                return false;
            }

            // Flags at least one declared application with a summed deduction of exactly 0. For
            // example, 適用数 = 2 and 合計 = 0 gives true, while 合計 = 120000 gives false.
            return kojoShinkokusho.住宅借入金等特別控除額_合計 == 0;
        }
        #endregion 朱記 控除額入力モレ


        #region SL111 朱記 一部回数の控除額入力モレ
        /// <summary>
        /// SL111 朱記 一部回数の控除額入力モレ条件チック。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <returns></returns>
        private static bool CheckSL111(EmployeeModel employeeModel)
        {
            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return false;
            }

            DataContract.JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData kojoShinkokusho = employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData;


            // Slot i records whether the (i+1)-th move-in date is empty, so slot 0 is the first
            // application and slot 5 the sixth.
            bool[] is控除額nullDateList = new bool[]
                {
                    CommonBizLogic.IsNullDate(kojoShinkokusho.居住開始年月日_1回目),
                    CommonBizLogic.IsNullDate(kojoShinkokusho.居住開始年月日_2回目),
                    CommonBizLogic.IsNullDate(kojoShinkokusho.居住開始年月日_3回目),
                    CommonBizLogic.IsNullDate(kojoShinkokusho.居住開始年月日_4回目),
                    CommonBizLogic.IsNullDate(kojoShinkokusho.居住開始年月日_5回目),
                    CommonBizLogic.IsNullDate(kojoShinkokusho.居住開始年月日_6回目),
                };

            //住宅適用数分繰り返す
            for (int j = kojoShinkokusho.住宅借入金等特別控除適用数 > is控除額nullDateList.Length ? is控除額nullDateList.Length : kojoShinkokusho.住宅借入金等特別控除適用数, i = 0; i < j; i++)
            {
                //未入力のところがあったら
                if (is控除額nullDateList[i])
                {
                    // Only the first min(適用数, 6) slots are examined. With 適用数 = 3 and the second
                    // date empty, this returns true at i = 1. With 適用数 = 8, six slots are checked.
                    // With 0, the loop never runs and the result is false.
                    return true;
                }
            }

            return false;
        }
        #endregion 朱記 一部回数の控除額入力モレ


        #region SL112 朱記 5年以内の控除適用漏れ
        /// <summary>
        /// SL112 朱記 5年以内の控除適用漏れ条件チック。
        /// </summary>
        /// <param name="居住開始年月日"></param>
        /// <returns></returns>
        private static bool CheckSL112(DateTime? 居住開始年月日)
        {
            // An empty date counts as not applicable rather than as an early date, so unfilled
            // slots never trigger SL112.
            if (CommonBizLogic.IsNullDate(居住開始年月日))
            {
                return false;
            }

            // The bound is inclusive: 1999-01-01 returns false, while 1998-12-31 falls through and
            // returns true.
            if (new DateTime(1999, 1, 1) <= 居住開始年月日)
            {
                return false;
            }

            return true;
        }
        #endregion 五年以内の控除適用漏れ


        #region SL113 朱記 居住年月日該当なし
        /// <summary>
        /// SL113 朱記 居住年月日該当なし条件チック。
        /// </summary>
        /// <param name="居住開始年月日"></param>
        /// <returns></returns>
        private static bool CheckSL113(DateTime 居住開始年月日)
        {
            // Both ranges are inclusive at each end and meet without a gap, so together they
            // accept any date from 1999-01-01 to 2013-12-31. For example, 2005-03-01 returns true,
            // while 1998-12-31, 2014-01-01 and a default DateTime (0001-01-01) return false.
            if (new DateTime(1999, 1, 1) <= 居住開始年月日 && 居住開始年月日 <= new DateTime(2001, 6, 30))
            {
                return true;
            }

            if (new DateTime(2001, 7, 1) <= 居住開始年月日 && 居住開始年月日 <= new DateTime(2013, 12, 31))
            {
                return true;
            }

            return false;
        }
        #endregion 居住年月日該当なし


        #region SL115 朱記 配偶者の配偶者控除額未入力
        /// <summary>
        /// 基礎控除額申告書を入力しているか。
        /// </summary>
        /// <returns></returns>
        public static bool Is基礎控除申告書入力(KihaishoKojoShinkokushoContainerData kihaishoKojo)
        {
            // あなたの給与収入がnot0ならば、給与計算控除後の金額が入力されている場合ならば入力されているはず。
            if (kihaishoKojo.input.あなた_所得入力.給与所得_収入 != 0)
            {
                // Any non-zero salary revenue for the employee alone is enough to return true.
                return true;
            }

            // 給与所得手入力
            if (kihaishoKojo.input.あなた_所得入力.給与所得 != 0 && kihaishoKojo.input.あなた_所得入力.給与所得手入力区分)
            {
                // A non-zero 給与所得 counts only together with the manual-entry flag; 給与所得 = 1000000
                // with the flag false does not make this return true.
                return true;
            }

            // その他所得
            if (kihaishoKojo.input.あなた_所得入力.その他所得 != 0)
            {
                return true;
            }


            // Only the employee's own income is examined here: all three fields at zero, or 給与所得
            // set without the flag, means the form is treated as not entered.
            return false;
        }

        /// <summary>
        /// 基配所控除等申告書を入力しているか。
        /// </summary>
        /// <returns></returns>
        public static bool Is基配所控除等申告書入力(KihaishoKojoShinkokushoContainerData kihaishoKojo)
        {
            // あなたの給与収入がnot0ならば、給与計算控除後の金額が入力されている場合ならば入力されているはず。
            if (kihaishoKojo.input.あなた_所得入力.給与所得_収入 != 0)
            {
                return true;
            }

            // 給与所得手入力
            if (kihaishoKojo.input.あなた_所得入力.給与所得 != 0 && kihaishoKojo.input.あなた_所得入力.給与所得手入力区分)
            {
                return true;
            }

            // その他所得
            if (kihaishoKojo.input.あなた_所得入力.その他所得 != 0)
            {
                return true;
            }

            // After the employee's own three tests, the same three are repeated on the spouse's
            // income input, so a spouse-only entry such as 配偶者 その他所得 = 400000 is enough to return
            // true.
            if (kihaishoKojo.input.配偶者_所得入力.給与所得_収入 != 0)
            {
                return true;
            }

            // 給与所得手入力
            if (kihaishoKojo.input.配偶者_所得入力.給与所得 != 0 && kihaishoKojo.input.配偶者_所得入力.給与所得手入力区分)
            {
                return true;
            }

            // その他所得
            if (kihaishoKojo.input.配偶者_所得入力.その他所得 != 0)
            {
                return true;
            }

            // False only when all six tests fail for both the employee and the spouse.
            return false;
        }

        /// <summary>
        /// SL115 朱記 配偶者の配偶者控除額未入力条件チック。
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        private static bool CheckSL115(EmployeeModel employee)
        {
            // The calculated flag is tested before target status, and both must pass before either
            // sub-check runs.
            if (!employee.HasCalculated)
            {
                return false;
            }


            if (!EmployeeBizLogic.Is年調対象(employee))
            {
                return false;
            }

            // At most one of the two sub-checks can return true for an employee, because they
            // require opposite results from Is基配所控除等申告書入力.
            if (CheckSL115_申告書入力あり(employee))
            {
                return true;
            }

            if (CheckSL115_申告書未入力(employee))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only when dependent deduction is configured for the employee and a spouse is
        /// recorded. The other SL115 helpers call this first, and CheckSL116_HaigushaKojo repeats
        /// the same two tests inline.
        /// </summary>
        private static bool CheckSL115_HasMate(EmployeeModel employee)
        {
            if (!employee.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig)
            {
                return false;
            }

            if (!employee.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires a spouse who is either a source-deduction target or shares the livelihood, with
        /// a disability type of General or Special; any other disability type returns false.
        /// </summary>
        private static bool CheckSL115_MateDisability(EmployeeModel employee)
        {
            if (!CheckSL115_HasMate(employee))
            {
                return false;
            }

            if (!employee.FuyoKojoShinkokushoContainerData.SpouseInfo.IsGensenKojoTaisho && !employee.FuyoKojoShinkokushoContainerData.SpouseInfo.IsDouitsuSeikei)
            {
                return false;
            }

            return employee.FuyoKojoShinkokushoContainerData.SpouseInfo.DisabilityType == DataContract.FuyoKojoShinkokushoContainerData.DisabilityPersonType.General ||
                employee.FuyoKojoShinkokushoContainerData.SpouseInfo.DisabilityType == DataContract.FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
        }

        /// <summary>
        /// 基脚所控除申告書を入力している場合の配偶者の扶養者＋障害ありの該当項目。
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        private static bool CheckSL115_申告書入力あり(EmployeeModel employee)
        {
            // This branch handles only employees with some income entered; the case without
            // entries is covered by CheckSL115_申告書未入力.
            if (!Is基配所控除等申告書入力(employee.KihaishoKojoShinkokushoContainerData))
            {
                return false;
            }

            if (!CheckSL115_HasMate(employee))
            {
                return false;
            }

            var fuyoKojoLogic = new FuyoKojoBizLogic();

            // Both spouse classifications are recomputed by FuyoKojoBizLogic from the dependent
            // form's spouse and personal data, so they can be compared with the flags stored in
            // the earlier calc result.
            bool is源泉控除対象配偶者 = fuyoKojoLogic.Is源泉控除対象配偶者(employee.FuyoKojoShinkokushoContainerData.SpouseInfo, employee.FuyoKojoShinkokushoContainerData.PersonalInfo);
            bool is同一生計配偶者 = fuyoKojoLogic.Is同一生計配偶者(employee.FuyoKojoShinkokushoContainerData.SpouseInfo, employee.FuyoKojoShinkokushoContainerData.PersonalInfo);

            // A mismatch in either direction on the source-deduction flag raises the label, for
            // example recomputed true but stored false, or the reverse.
            if (is源泉控除対象配偶者 != employee.KihaishoKojoShinkokushoContainerData.calc.Is源泉控除対象配偶者)
            {
                return true;
            }

            // For the same-livelihood flag, this line catches only the direction where the
            // recomputed value is true and the stored value is false.
            if (is同一生計配偶者 && !employee.KihaishoKojoShinkokushoContainerData.calc.Is同一生計配偶者)
            {
                return true;
            }

            // 別居・事実婚以外の場合適用があったらTrue
            if (!is同一生計配偶者 && employee.KihaishoKojoShinkokushoContainerData.calc.Is同一生計配偶者 && CheckSL115_MateDisability(employee))
            {
                // The reverse direction (stored true, recomputed false) raises the label only when
                // CheckSL115_MateDisability also holds.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 保険所控除申告書未入力の時のチック。
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        private static bool CheckSL115_申告書未入力(EmployeeModel employee)
        {
            //申告書入力がゼロ＝未入力＝＝計算してみないと判別できない
            if (Is基配所控除等申告書入力(employee.KihaishoKojoShinkokushoContainerData))
            {
                return false;
            }

            if (!CheckSL115_HasMate(employee))
            {
                return false;
            }

            // Target status is tested here as well as in CheckSL115, so this helper gives the same
            // answer when called directly.
            if (!EmployeeBizLogic.Is年調対象(employee))
            {
                return false;
            }

            // With no income entered, there is no stored result to compare, so the label depends
            // only on whether the recomputed spouse is a source-deduction target.
            return new FuyoKojoBizLogic().Is源泉控除対象配偶者(employee.FuyoKojoShinkokushoContainerData.SpouseInfo, employee.FuyoKojoShinkokushoContainerData.PersonalInfo);
        }
        #endregion 朱記 配偶者の配偶者控除額未入力

        #region SL116 朱記 配偶者控除適用漏れ
        /// <summary>
        /// SL116 朱記 配偶者控除適用漏れ条件チック。
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        private static bool CheckSL116(EmployeeModel employee)
        {
            // Calculation and target status gate both sub-checks below.
            if (!employee.HasCalculated)
            {
                return false;
            }
            if (!EmployeeBizLogic.Is年調対象(employee))
            {
                return false;
            }

            if (!EmployeeBizLogic.Is年調対象(employee))
            {
                return false;
            }

            // The basic-deduction check runs first and short-circuits, so CheckSL116_HaigushaKojo
            // and its own back-calculation run only when this returns false.
            if (CheckSL116_KisoKojo(employee))
            {
                return true;
            }

            if (CheckSL116_HaigushaKojo(employee))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 各控除区分に当てはまるかどうか
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        private static bool CheckSL116_KisoKojo(EmployeeModel employee)
        {
            // Without any own-income entry, this returns false before the back-calculation and its
            // two recalculations run.
            if (!Is基礎控除申告書入力(employee.KihaishoKojoShinkokushoContainerData))
            {
                return false;
            }

            KihaishoKojoShinkokushoContainerData.KUBUN1 currentKBN1 = employee.KihaishoKojoShinkokushoContainerData.calc.区分1;

            // This recalculates the spouse deduction form twice on the live employee model; see
            // CalcKubun1FromInputData.
            KihaishoKojoShinkokushoContainerData.KUBUN1 calcKbn1 = CalcKubun1FromInputData(employee);

            // The four A and D members form one group, so a move between them, for example from
            // A_本来の控除 to D_特例適用, is not flagged.
            var firstLevelKubuns = new List<KihaishoKojoShinkokushoContainerData.KUBUN1>()
            {
                KihaishoKojoShinkokushoContainerData.KUBUN1.A_本来の控除,
                KihaishoKojoShinkokushoContainerData.KUBUN1.A_特例適用,
                KihaishoKojoShinkokushoContainerData.KUBUN1.D_本来の控除,
                KihaishoKojoShinkokushoContainerData.KUBUN1.D_特例適用
            };

            //現在の区分が1次区分に属するならば、逆算した区分も1次区分に属するかを調べる。
            if (firstLevelKubuns.Find((x) => { return x == currentKBN1; }) != 0)
            {
                // List.Find returns the enum's zero value when nothing matches, so the comparisons
                // with 0 test membership. The label is raised when the current class is in the
                // group but the back-calculated one is not.
                return firstLevelKubuns.Find((x) => { return x == calcKbn1; }) == 0;
            }
            else
            {
                // Outside the group, any difference between the stored and back-calculated class
                // raises the label.
                return currentKBN1 != calcKbn1;
            }
        }

        /// <summary>
        /// 配偶者の限界いりくちのチック
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        private static bool CheckSL116_HaigushaKojo(EmployeeModel employee)
        {
            //所得者本人に配偶者がいない場合！
            if (!employee.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig)
            {
                return false;
            }

            if (!employee.FuyoKojoShinkokushoContainerData.PersonalInfo.HasHaigusha)
            {
                return false;
            }

            // An explicit opt-out from the spouse deduction suppresses the label.
            if (employee.KihaishoKojoShinkokushoContainerData.input.配偶者控除を受けない)
            {
                return false;
            }

            //基礎控除申告書が入力されていない場合
            if (!Is基配所控除等申告書入力(employee.KihaishoKojoShinkokushoContainerData))
            {
                return false;
            }

            // When 区分2 is _x, the classifications are not compared at all and no back-calculation
            // runs.
            if (employee.KihaishoKojoShinkokushoContainerData.calc.区分2 == KihaishoKojoShinkokushoContainerData.KUBUN2._x)
            {
                return false;
            }

            KihaishoKojoShinkokushoContainerData.KUBUN1 currentKBN1 = employee.KihaishoKojoShinkokushoContainerData.calc.区分1;

            KihaishoKojoShinkokushoContainerData.KUBUN1 calcKbn1 = CalcKubun1FromInputData(employee);

            // Unlike CheckSL116_KisoKojo, any difference in 区分1 is flagged here, including moves
            // within the A and D group.
            return currentKBN1 != calcKbn1;
        }

        /// <summary>
        /// 入力されたデータから、Kbn1を逆算する。
        /// 調べるのは、あなたの所得と配偶者の所得。
        /// </summary>
        /// <returns></returns>
        private static KihaishoKojoShinkokushoContainerData.KUBUN1 CalcKubun1FromInputData(EmployeeModel employee)
        {
            // Snapshots the employee's own income fields before they are overwritten below.
            var firstChache = new ShotokuInputChache(employee.KihaishoKojoShinkokushoContainerData.input.あなた_所得入力);

            //計算式をさかさまに呼べるのか逆算しているので、あなたの給与所得については、給与支払いから逆算した推定の所得をいれてあげる。（本当は、調整控除後でたす）
            employee.KihaishoKojoShinkokushoContainerData.input.あなた_所得入力.給与所得手入力区分 = true;
            // Together with the flag set just above, this makes the next calculation take 給与所得
            // from the estimate for ModuleInfo.対応年調年度 rather than from the user's entry.
            employee.KihaishoKojoShinkokushoContainerData.input.あなた_所得入力.給与所得 = NenchoMeisaiIchiranBizLogic.Get給与所得控除後の金額_調整控除後(employee, employee.NenchoSummaryData, ModuleInfo.対応年調年度);

            //結果を待避しておく。
            employee.CalcHaigushaKojoShinkokusho();

            // The back-calculated 区分1 must be read between the two calculations; reading it after
            // the second call would return the result for the original input.
            KihaishoKojoShinkokushoContainerData.KUBUN1 currentKBN1 = employee.KihaishoKojoShinkokushoContainerData.calc.区分1;

            // Puts back the copy holding the original four values; the object mutated above is no
            // longer referenced by the input.
            employee.KihaishoKojoShinkokushoContainerData.input.あなた_所得入力 = firstChache.Employee;

            //元の入力情報でふたたび計算してあげる
            employee.CalcHaigushaKojoShinkokusho();

            // Without the second calculation, calc, including 区分1, 区分2 and the spouse flags read
            // by the SL115 checks, would still reflect the estimated income instead of the user's
            // input.
            return currentKBN1;
        }
        #endregion 朱記 配偶者控除適用漏れ


        #region SL120 朱記 総所得500万以内対象者で適用漏れ可能性あり [OL]
        /// <summary>
        /// SL120 朱記 総所得500万以内対象者で適用漏れ可能性あり条件チック。
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        private static bool CheckSL120(EmployeeModel employee)
        {
            if (!EmployeeBizLogic.Is年調対象(employee))
            {
                return false;
            }
            if (!employee.HasCalculated)
            {
                return false;
            }
            if (!employee.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig)
            {
                return false;
            }

            // Only employees with a single-parent type other than None go on to the income test.
            if (employee.FuyoKojoShinkokushoContainerData.PersonalInfo.SingleParent == DataContract.FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.None)
            {
                return false;
            }

            // 総所得金額
            // その他所得＋調整控除後
            if (employee.KihaishoKojoShinkokushoContainerData.input.あなた_所得入力.その他所得 + NenchoMeisaiIchiranBizLogic.Get給与所得控除後の金額_調整控除後(employee, employee.NenchoSummaryData, ModuleInfo.対応年調年度) > _500万)
            {
                // Total income is その他所得 plus the estimated salary income after adjustment
                // deduction, compared strictly. For example, 3000000 + 2500000 = 5500000 exceeds
                // 5000000 and returns false, while exactly 5000000 returns true.
                return false;
            }

            return true;
        }
        #endregion


        #region 付箋適応
        /// <summary>
        /// 一括で付箋を貼り付ける時は、これを使う。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="systemCode"></param>
        /// <param name="labelFilterModelCollection"></param>
        private static void SetLabel(EmployeeModel[] employeeModels, string systemCode, LabelFilterModelCollection labelFilterModelCollection, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {

            // Each per-employee result is discarded, so callers cannot tell which employees were
            // newly labelled.
            foreach (var emp in employeeModels)
            {
                SetLabel(emp.Id, systemCode, labelFilterModelCollection, attachDestination);
            }
        }

        /// <summary>
        /// 一括で付箋を貼り付ける時は、これを使う。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="systemCode"></param>
        /// <param name="labelFilterModelCollection"></param>
        private static bool SetLabel(long empID, string systemCode, LabelFilterModelCollection labelFilterModelCollection, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            // Duplicate guard: if the employee already sits on this label at the same destination,
            // nothing is added and false is returned.
            if (IsFusenStuckOnEmployee(empID, labelFilterModelCollection, systemCode, attachDestination))
            {
                return false;
            }


            // Adds the employee ID under the given destination. The label for systemCode is looked
            // up again here, not reused from the check.
            labelFilterModelCollection.GetSystemLabel(systemCode).SetEmployeeIdToConditionDetails(empID, attachDestination);

            return true;
        }


        /// <summary>
        /// 付箋情報から社員を除外する関数。
        /// </summary>
        /// <param name="empID"></param>
        /// <param name="labelFilterModelCollection"></param>
        /// <param name="systemCode"></param>
        /// <returns></returns>
        private static bool RemoveLabel(long empID, string systemCode, LabelFilterModelCollection labelFilterModelCollection, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            // Only an employee currently on the label at this destination is removed; otherwise
            // nothing changes and false is returned.
            if (!IsFusenStuckOnEmployee(empID, labelFilterModelCollection, systemCode, attachDestination))
            {
                return false;
            }

            // The removal call receives only the item kind and the employee ID; the destination is
            // used solely in the preceding check.
            labelFilterModelCollection.GetSystemLabel(systemCode).RemoveFromConditionDetails(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID, empID);

            return true;
        }


        /// <summary>
        /// raiのinに入力されたbooleanにしたがって、付箋にのっけるか、付箋から外すか、を決める。
        /// 一応staticだが、privateとしておくため、bizlogic以外が使うことは考えていないため。
        /// </summary>
        /// <param name="empID"></param>
        /// <param name="labelFilterModelCollection"></param>
        /// <param name="systemCode"></param>
        /// <param name="attach"></param>
        /// <param name="attachDestination"></param>
        /// <returns></returns>
        private static bool UpdateLabel(long empID, string systemCode, LabelFilterModelCollection labelFilterModelCollection, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination, bool attach)
        {
            // The result reports whether the collection changed, not the attach flag: attaching an
            // already-labelled employee and detaching an unlabelled one both yield false.
            bool result = false;
            if (attach)
            {
                result = SetLabel(empID, systemCode, labelFilterModelCollection, attachDestination);
            }
            else
            {
                result = RemoveLabel(empID, systemCode, labelFilterModelCollection, attachDestination);
            }

            return result;
        }



        #region Set,RemoveLabelSL101 朱記 社員保険料総額 登録金額訂正
        /// <summary>
        /// SL101 朱記 社員保険料総額 登録金額訂正。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        /// <param name="税額計算上の合計CountOriginal"></param>
        /// <param name="税額計算上の合計Count"></param>
        /// <returns></returns>
        public static bool SetLabelSL101(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection, long 税額計算上の合計CountOriginal, long 税額計算上の合計Count)
        {
            // False is returned both when the condition fails and when the employee was already
            // labelled, so callers cannot tell these apart.
            if (!CheckSL101(employeeModel, 税額計算上の合計CountOriginal, 税額計算上の合計Count))
            {
                return false;
            }


            // SL101 is always attached at the calculation-result screen destination.
            return SetLabel(employeeModel.Id, "SL101", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.計算結果画面);
        }

        #endregion SL101 朱記 社員保険料総額 登録金額訂正

        #region Set,RemoveLabelSL102
        /// <summary>
        /// SL102 朱記 過不足該当なし。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        /// <param name="attachDestination"></param>
        /// <returns></returns>
        public static bool SetLabelSL102(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            if (!CheckSL102(employeeModel))
            {
                return false;
            }

            // The destination comes from the caller, and the duplicate check also matches on
            // destination, so an existing SL102 entry elsewhere does not block this attach.
            return SetLabel(employeeModel.Id, "SL102", labelFilterModelCollection, attachDestination);
        }

        #endregion

        #region Set,RemoveLabelSL108

        /// <summary>
        /// SL108 朱記 計算結果修正。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static void SetLabelSL108(EmployeeModel[] employeeModels, LabelFilterModelCollection labelFilterModelCollection)
        {
            // The per-employee results are ignored.
            foreach (var emp in employeeModels)
            {
                FusenBizLogic.SetLabelSL108(emp, labelFilterModelCollection);
            }
        }

        /// <summary>
        /// SL108 朱記 計算結果修正。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        /// <returns></returns>
        public static bool SetLabelSL108(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            if (!CheckSL108(employeeModel))
            {
                return false;
            }


            // SL108 is attached at the employee screen destination.
            return SetLabel(employeeModel.Id, "SL108", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.従業員画面);
        }
        #endregion SL108 朱記 計算結果修正
        #region Set,RemoveLabelSL110
        /// <summary>
        /// SL110 朱記 控除額入力モレ。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static void SetLabelSL110(EmployeeModel[] employeeModels, LabelFilterModelCollection labelFilterModelCollection)
        {
            // Only employees passing CheckSL110 reach the array SetLabel, which attaches each at
            // the deduction-input destination and ignores the individual results.
            FusenBizLogic.SetLabel(
                                                        employeeModels
                                                        .Where(emp => { return CheckSL110(emp); })
                                                        .ToArray(),
                                                        "SL110",
                                                        labelFilterModelCollection,
                                                        LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.控除額入力
                                                    );
        }

        /// <summary>
        /// SL110 朱記 控除額入力モレ。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static bool SetLabelSL110(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            if (!CheckSL110(employeeModel))
            {
                return false;
            }

            // Same condition and destination as the array overload, but this one returns whether
            // an attach actually happened.
            return FusenBizLogic.SetLabel(employeeModel.Id, "SL110", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.控除額入力);
        }
        #endregion SL110 朱記 控除額入力モレ


        #region Set,RemoveLabelSL111

        /// <summary>
        /// SL111 朱記 一部回数の控除額入力モレ。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static void SetLabelSL111(EmployeeModel[] employeeModels, LabelFilterModelCollection labelFilterModelCollection)
        {
            // Same shape as SL110: filter by CheckSL111, then attach every match at the
            // deduction-input destination.
            FusenBizLogic.SetLabel(
                                employeeModels
                                .Where(emp => { return CheckSL111(emp); })
                                .ToArray(),
                                "SL111",
                                labelFilterModelCollection,
                                LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.控除額入力
                            );
        }

        /// <summary>
        /// SL111 朱記 一部回数の控除額入力モレ。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static bool SetLabelSL111(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            if (!CheckSL111(employeeModel))
            {
                return false;
            }

            // Returns false both for a failed check and for an employee already labelled there.
            return FusenBizLogic.SetLabel(employeeModel.Id, "SL111", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.控除額入力);
        }
        #endregion SL111 朱記 一部回数の控除額入力モレ

        #region Set,RemoveLabelSL112

        /// <summary>
        /// SL112 朱記 5年以内の控除適用漏れ。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static bool SetLabelSL112(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            // The target check lives here because CheckSL112 judges only a single date.
            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return false;
            }

            DataContract.JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData kojoShinkokusho = employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData;


            // The loop below visits only the first min(適用数, 6) of these nullable dates.
            DateTime?[] is控除額nullDateList = new DateTime?[]
                        {
                            kojoShinkokusho.居住開始年月日_1回目,
                            kojoShinkokusho.居住開始年月日_2回目,
                            kojoShinkokusho.居住開始年月日_3回目,
                            kojoShinkokusho.居住開始年月日_4回目,
                            kojoShinkokusho.居住開始年月日_5回目,
                            kojoShinkokusho.居住開始年月日_6回目,

                        };

            //住宅適用数分繰り返す
            for (int j = kojoShinkokusho.住宅借入金等特別控除適用数 > is控除額nullDateList.Length ? is控除額nullDateList.Length : kojoShinkokusho.住宅借入金等特別控除適用数, i = 0; i < j; i++)
            {
                //日付が1999年より前だったら
                if (CheckSL112(is控除額nullDateList[i]))
                {
                    // The first qualifying date ends the loop. For example, 適用数 = 2 with dates
                    // 1998-05-01 and 2003-01-01 attaches at i = 0 and returns SetLabel's result,
                    // which is false if the employee was already labelled.
                    return SetLabel(employeeModel.Id, "SL112", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.控除額入力);
                }
            }

            // Reached when no examined date is before 1999-01-01, including when 適用数 is 0.
            return false;
        }
        #endregion SL112 朱記 5年以内の控除適用漏れ
        #region Set,RemoveLabelSL113
        /// <summary>
        /// SL113 朱記 居住年月日該当なし。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static bool SetLabelSL113(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return false;
            }

            DataContract.JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData kojoShinkokusho = employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData;


            // The dates are taken as plain DateTime values, and CheckSL113 has no empty-date test;
            // a default value simply falls outside both of its ranges.
            DateTime[] is控除額nullDateList = new DateTime[]
                            {
                                kojoShinkokusho.居住開始年月日_1回目,
                                kojoShinkokusho.居住開始年月日_2回目,
                                kojoShinkokusho.居住開始年月日_3回目,
                                kojoShinkokusho.居住開始年月日_4回目,
                                kojoShinkokusho.居住開始年月日_5回目,
                                kojoShinkokusho.居住開始年月日_6回目,

                            };

            //住宅適用数分繰り返す
            for (int j = kojoShinkokusho.住宅借入金等特別控除適用数 > is控除額nullDateList.Length ? is控除額nullDateList.Length : kojoShinkokusho.住宅借入金等特別控除適用数, i = 0; i < j; i++)
            {
                //居住開始年月日が該当期間内だったら
                if (CheckSL113(is控除額nullDateList[i]))
                {
                    // Attaches on the first examined date inside 1999-01-01 to 2013-12-31; for
                    // example, a 2010 move-in in slot 1 with 適用数 = 1 attaches.
                    return SetLabel(employeeModel.Id, "SL113", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.控除額入力);
                }
            }

            return false;
        }
        #endregion SL113 朱記 居住年月日該当なし

        #region Set,RemoveLabelSL115
        /// <summary>
        /// SL115 朱記 配偶者の配偶者控除額未入力。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static void SetLabelSL115(EmployeeModel[] employeeModels, LabelFilterModelCollection labelFilterModelCollection)
        {
            // Each employee goes through UpdateLabel, so one pass can both add and remove SL115
            // entries.
            foreach (EmployeeModel empModel in employeeModels)
            {
                FusenBizLogic.SetLabelSL115(empModel, labelFilterModelCollection);
            }
        }

        /// <summary>
        /// SL115 朱記 配偶者の配偶者控除額未入力。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static bool SetLabelSL115(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            bool result = CheckSL115(employeeModel);

            // A true check attaches at the declaration-input destination; a false one detaches any
            // SL115 entry there.
            return UpdateLabel(employeeModel.Id, "SL115", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.申告入力, result);
        }
        #endregion SL115 配偶者の配偶者控除額未入力
        #region Set,RemoveLabelSL116
        /// <summary>
        /// SL116 朱記 配偶者控除適用漏れ。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static void SetLabelSL116(EmployeeModel[] employeeModels, LabelFilterModelCollection labelFilterModelCollection)
        {
            // As with SL115, one pass may both add and remove SL116 entries.
            foreach (EmployeeModel empModel in employeeModels)
            {
                FusenBizLogic.SetLabelSL116(empModel, labelFilterModelCollection);
            }
        }

        /// <summary>
        /// SL116 朱記 配偶者控除適用漏れ。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static bool SetLabelSL116(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            // CheckSL116 may recalculate this employee's spouse deduction form up to four times
            // before returning, restoring the original input each time.
            bool result = CheckSL116(employeeModel);

            return UpdateLabel(employeeModel.Id, "SL116", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.申告入力, result);
        }
        #endregion SL116 朱記 配偶者控除適用漏れ

        #region Set,RemoveLabelSL119
        /// <summary>
        /// SL119 朱記 所得金額調整控除誤り（「申告入力」にて所得金額調整控除を入力していない）。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static void SetLabelSL119(EmployeeModel[] employeeModels, LabelFilterModelCollection labelFilterModelCollection)
        {
            foreach (EmployeeModel employeeModel in employeeModels)
            {
                // A new dependent-form model is built and loaded for each employee, then passed to
                // the model-based overload.
                FuyoKojoShinkokushoModel fuyoKojoShinkokushoModel = new FuyoKojoShinkokushoModel(employeeModel);
                fuyoKojoShinkokushoModel.Load();

                FusenBizLogic.SetLabelSL119(fuyoKojoShinkokushoModel, labelFilterModelCollection);
            }
        }

        /// <summary>
        /// SL119 朱記 所得金額調整控除誤り（「申告入力」にて所得金額調整控除を入力していない）。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static bool SetLabelSL119(FuyoKojoShinkokushoModel fuyoKojoShinkokushoModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            // The label is wanted exactly when no income amount adjustment is recorded; the
            // conditional is the negation of IsIncomeAmountAdjustment.
            bool result = fuyoKojoShinkokushoModel.IsIncomeAmountAdjustment() ? false : true;

            return UpdateLabel(fuyoKojoShinkokushoModel.EmployeeModel.Id, "SL119", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.申告入力, result);
        }
        #endregion SL119 朱記 所得金額調整控除誤り（「申告入力」にて所得金額調整控除を入力していない）

        #region Set,RemoveLabelSL120 総所得500万以内対象者で適用漏れ可能性あり
        /// <summary>
        /// SL120 朱記 総所得500万以内対象者で適用漏れ可能性あり。
        /// </summary>
        /// <param name="employeeModels"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static void SetLabelSL120(EmployeeModel[] employeeModels, LabelFilterModelCollection labelFilterModelCollection)
        {
            foreach (EmployeeModel empModel in employeeModels)
            {
                FusenBizLogic.SetLabelSL120(empModel, labelFilterModelCollection);
            }
        }

        /// <summary>
        /// SL120 朱記 総所得500万以内対象者で適用漏れ可能性あり。
        /// </summary>
        /// <param name="employeeModel"></param>
        /// <param name="labelFilterModelCollection"></param>
        public static bool SetLabelSL120(EmployeeModel employeeModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            bool result = CheckSL120(employeeModel);

            // Because UpdateLabel is used, an employee whose total now exceeds 5000000 or who is
            // no longer single-parent is removed from SL120 at the calculation-result screen.
            return UpdateLabel(employeeModel.Id, "SL120", labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.計算結果画面, result);
        }
        #endregion SL120 朱記 総所得500万以内対象者で適用漏れ可能性あり

        #endregion

        #region 付箋貼り付け確認
        /// <summary>
        /// empIDに付箋に情報が付与されているかどうか。
        /// 付与されていたらtrue、付与されていなかったらfalse
        /// </summary>
        /// <param name="systemCode"></param>
        /// <param name="empID"></param>
        /// <param name="labelFilterModelCollection"></param>
        /// <returns></returns>
        public static bool IsFusenStuckOnEmployee(long empID, LabelFilterModelCollection labelFilterModelCollection, string systemCode, DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination attachDestination)
        {
            // A missing label for systemCode, a null details list and an empty list all mean the
            // employee is not on the label.
            var labelModel = labelFilterModelCollection.GetSystemLabel(systemCode);

            if (labelModel == null)
            {
                return false;
            }

            if (labelModel.ConditionDetails == null)
            {
                return false;
            }
            else
            {
                if (labelModel.ConditionDetails.Count() == 0)
                {
                    return false;
                }

                // A match needs all three: kind EmployeeID, the same key and the same destination.
                // The same employee at another destination, or an item of another kind with an
                // equal key, does not count.
                foreach (var attachItem in labelModel.ConditionDetails)
                {
                    //社員タイプであって、IDが一致して、付着先が同じならば、
                    if (LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.EmployeeID == attachItem.Kind && empID == attachItem.ItemKey && attachDestination == attachItem.Destination)
                    {
                        return true;
                    }

                }
            }

            return false;
        }
        #endregion
    }
}
