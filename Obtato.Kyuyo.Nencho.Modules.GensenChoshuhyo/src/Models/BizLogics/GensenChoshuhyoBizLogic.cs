/*
 * Computes the figures printed on a withholding slip from summary data: the payment total, the
 * deduction total and the social-insurance total, the spouse special deduction within its income
 * range, disability counts excluding the employee, and the date of a mid-year hire or retirement.
 * Most methods are virtual, so a year-specific subclass can replace one calculation.
 * GensenChoshuhyoBizLogic_BEFORE2011 does this for the private-pension amount. The only instance
 * state is a FuyoKojoBizLogic helper used by the disability counts. The static My Number check
 * reads only the given model.
 */
using System;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.GensenChoshuhyoView;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.BizLogics
{
    /// <summary>
    /// 源泉徴収票に関する計算ロジックを格納したクラス
    /// </summary>
    public class GensenChoshuhyoBizLogic
    {
        #region　補助計算ロジッククラス
        /// <summary>
        /// This helper is used only by the two disability-count methods, to test the employee's own
        /// disability status.
        /// </summary>
        FuyoKojoBizLogic FuyoBizLogic = new FuyoKojoBizLogic();
        #endregion


        /// <summary>
        /// 控除対象扶養控除申告書の老人区分が老人であるかどうかのチェック
        /// </summary>
        /// <param name="dependType"></param>
        /// <returns></returns>
        public virtual bool Is老人区分である(FuyoKojoShinkokushoContainerData.DependType dependType)
        {
            // Two dependant types count as elderly, Elderly and ElderlyParentEtc. Every other
            // value returns false.
            if (FuyoKojoShinkokushoContainerData.DependType.Elderly
                == dependType)
            {
                return true;
            }
            if (FuyoKojoShinkokushoContainerData.DependType.ElderlyParentEtc
                == dependType)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 支払金額の計算
        /// </summary>
        /// <returns></returns>
        public virtual decimal 支払金額の計算(PaymentSummaryData paymentData)
        {
            // The payment amount is the sum of four parts: taxable salary, taxable bonus, the
            // previous employer's payments, and taxable benefits in kind.
            return
                paymentData.Salary.課税支給額合計
                +
                paymentData.Bonus.課税支給額合計
                +
                paymentData.PreviousJob.TotalPaymentAmount
                +
                paymentData.現物課税支給額合計;
        }

        /// <summary>
        /// 配偶者特別の計算
        /// </summary>
        /// <param name="nenchoData"></param>
        /// <param name="所得金額調整控除額"></param>
        /// <returns></returns>
        public virtual decimal Get配偶者特別控除(NenchoSummaryData nenchoData, decimal? 所得金額調整控除額)
        {
            // A null adjustment counts as zero. For example, 8,900,000 after the employment-income
            // deduction with a 150,000 adjustment tests 8,750,000 against the range, and if that
            // falls outside it, the result is 0 whatever 配偶者特別控除額 holds.
            decimal 最終的な控除後の金額 = nenchoData.給与所得控除後の金額 - (所得金額調整控除額 ?? 0M);
            if (EmployeeBizLogic.Is所得控除後の金額が配偶者特別控除の対象範囲内(最終的な控除後の金額))
            {
                return nenchoData.配偶者特別控除額;
            }

            return 0;
        }


        /// <summary>
        /// 所得控除の額の合計の足し算
        /// </summary>
        /// <returns></returns>
        public virtual decimal 所得控除の額の合計の計算(
            PaymentSummaryData paymentData,
            NenchoSummaryData nenchoData,
            decimal? 所得金額調整控除額)
        {
            // The first five terms equal 社会保険料等の金額の計算. The spouse special deduction goes through
            // Get配偶者特別控除, so the total drops it when income is out of range.
            return
                paymentData.Salary.社会保険料合計
                +
                paymentData.Bonus.社会保険料合計
                +
                paymentData.PreviousJob.TotalSocialInsAmount
                +
                nenchoData.社会保険料申告分合計
                +
                nenchoData.小規模企業共済等掛金控除合計
                +
                nenchoData.生命保険料控除
                +
                nenchoData.損害保険料控除
                +
                nenchoData.配偶者控除
                +
                Get配偶者特別控除(nenchoData, 所得金額調整控除額)                
                +
                nenchoData.基礎控除
                +
                nenchoData.扶養控除
                +
                nenchoData.障害者控除
                +
                nenchoData.寡婦_ひとり親控除
                +
                nenchoData.勤労学生控除;
        }

        /// <summary>
        /// 特別障害者の計算
        /// </summary>
        /// <returns></returns>
        public virtual long 特別障害者数の計算(FuyoShinzokuSummaryData fuyoData, FuyoKojoShinkokushoContainerData.PersonalInfoData personalData)
        {
            // The employee's own special disability is subtracted from the summary count. For
            // example, a count of 3 with the employee qualifying gives 2.
            long 本人特障の人数 = FuyoBizLogic.Is特別障害者(personalData) ? 1 : 0;

            return (fuyoData.特別障害者人数 - 本人特障の人数);
        }

        /// <summary>
        /// 一般障害者の計算
        /// </summary>
        /// <returns></returns>
        public virtual long 一般障害者数の計算(FuyoShinzokuSummaryData fuyoData, FuyoKojoShinkokushoContainerData.PersonalInfoData personalData)
        {
            // This works the same way as the special-disability count. A count of 2 with the
            // employee generally disabled gives 1.
            long 本人一障の人数 = FuyoBizLogic.Is一般の障害者(personalData) ? 1 : 0;

            return (fuyoData.一般障害者人数 - 本人一障の人数);
        }

        /// <summary>
        /// 社会保険料等の金額の計算
        /// ※個人年金保険料は含まれていない。
        /// マイナンバー対応後は小規模企業共済掛金も含まれている。
        /// </summary>
        /// <returns></returns>
        public virtual decimal 社会保険料等の金額の計算(
            PaymentSummaryData paymentData,
            NenchoSummaryData nenchoData)
        {
            // The individual pension premium is not part of this sum. It is computed separately by
            // 個人年金保険料の金額の計算.
            return
                paymentData.Salary.社会保険料合計
                + paymentData.Bonus.社会保険料合計
                + paymentData.PreviousJob.TotalSocialInsAmount
                + nenchoData.社会保険料申告分合計
                + nenchoData.小規模企業共済等掛金控除合計;
        }

        /// <summary>
        /// 個人年金保険料の金額の計算
        /// ※個人年金保険料の欄に印字するのは、新旧どちらか一方であることに注意。
        /// </summary>
        /// <returns></returns>
        public virtual decimal 個人年金保険料の金額の計算(
            NenchoSummaryData nenchoData)
        {
            // The old and new contract amounts are added together. The pre-2011 subclass overrides
            // this to return the old contract amount alone.
            return nenchoData.個人年金保険料_旧契約 + nenchoData.個人年金保険料_新契約;
        }


        public virtual bool Is未成年である(DateTime birthDay, long nenchoYear)
        {
            return EmployeeBizLogic.Is従業員本人は未成年である(birthDay, nenchoYear);
        }

        /// <summary>
        /// 死亡退職であるかどうかのチェック
        /// </summary>
        /// <returns></returns>
        public virtual bool Is死亡退職である(EmployeeBasicInfoData empData)
        {
            return EmployeeBizLogic.Is死亡退職である(empData);
        }

        /// <summary>
        /// 従業員が乙欄か
        /// </summary>
        /// <returns></returns>
        public virtual bool Is乙欄である(EmployeeBasicInfoData empData)
        {
            // Only tax class 乙 returns true.
            return empData.税区分 == EmployeeBasicInfoData.従業員税区分.乙;
        }

        /// <summary>
        /// 中途就職であるかどうかのチェック
        /// </summary>
        /// <returns></returns>
        public virtual bool Is中途就職(EmployeeBasicInfoData empData, long nenchoYear)
        {
            // Retirement is checked first. An employee who joined and left in the same year counts
            // as a mid-year retiree, not a mid-year hire.
            if (Is中途退職(empData, nenchoYear))
            {
                return false;
            }

            return empData.入社年月日.Year == nenchoYear;
        }

        /// <summary>
        /// 中途退職であるかどうかのチェック
        /// </summary>
        /// <returns></returns>
        public virtual bool Is中途退職(EmployeeBasicInfoData empData, long nenchoYear)
        {
            // An employee still on the payroll is never a mid-year retiree, whatever their
            // retirement date holds.
            if (EmployeeBizLogic.Is在籍中(empData.就業状況))
            {
                return false;
            }

            // The comparison is <=, so a retirement in any earlier year also counts. For example,
            // leaving in 2019 gives true for a year-end adjustment year of 2020.
            return empData.退職年月日.Year <= nenchoYear;
        }


        /// <summary>
        /// 年を求める
        /// </summary>
        /// <returns></returns>
        public virtual Nullable<long> 中途就職OR退職年(EmployeeBasicInfoData empData, long nenchoYear)
        {
            // Retirement takes priority over hiring, as in Is中途就職. A null-date placeholder gives
            // null instead of a year.
            if (this.Is中途退職(empData, nenchoYear))
            {
                //中途退職の場合
                if (ShinkokushoModelBase.IsNullDate(empData.退職年月日))
                {
                    return null;
                }

                // The returned year is the 年 of JapaneseCalendarBindHelper for the retirement
                // date.
                return new JapaneseCalendarBindHelper(empData.退職年月日).年;
            }

            if (this.Is中途就職(empData, nenchoYear))
            {
                //中途就職の場合
                if (ShinkokushoModelBase.IsNullDate(empData.入社年月日))
                {
                    return null;
                }
                return new JapaneseCalendarBindHelper(empData.入社年月日).年;
            }

            return null;
        }

        /// <summary>
        /// 月を求める
        /// </summary>
        /// <returns></returns>
        public virtual Nullable<long> 中途就職OR退職月(EmployeeBasicInfoData empData, long nenchoYear)
        {
            // This follows the same retirement-then-hire order as the year method, so the year,
            // month and day always describe the same date.
            if (this.Is中途退職(empData, nenchoYear))
            {
                //中途退職の場合
                if (ShinkokushoModelBase.IsNullDate(empData.退職年月日))
                {
                    return null;
                }
                return new JapaneseCalendarBindHelper(empData.退職年月日).月;
            }

            if (this.Is中途就職(empData, nenchoYear))
            {
                //中途就職の場合
                if (ShinkokushoModelBase.IsNullDate(empData.入社年月日))
                {
                    return null;
                }
                return new JapaneseCalendarBindHelper(empData.入社年月日).月;
            }

            return null;
        }

        /// <summary>
        /// 日を求める
        /// </summary>
        /// <returns></returns>
        public virtual Nullable<long> 中途就職OR退職日(EmployeeBasicInfoData empData, long nenchoYear)
        {
            // This uses the same branch order and null-date handling as the year and month
            // methods, returning the 日 part.
            if (this.Is中途退職(empData, nenchoYear))
            {
                //中途退職の場合
                if (ShinkokushoModelBase.IsNullDate(empData.退職年月日))
                {
                    return null;
                }
                return new JapaneseCalendarBindHelper(empData.退職年月日).日;
            }

            if (this.Is中途就職(empData, nenchoYear))
            {
                //中途就職の場合
                if (ShinkokushoModelBase.IsNullDate(empData.入社年月日))
                {
                    return null;
                }
                return new JapaneseCalendarBindHelper(empData.入社年月日).日;
            }

            return null;
        }

        /// <summary>
        /// 従業員または従業員配偶・扶養親族が マイナンバーを保持しているかどうか
        /// </summary>
        /// <returns></returns>
        static public bool IsEntriedEmployeeDependantMynumber(GensenChoshuhyoModel model)
        {
            // Returns true as soon as any of the fourteen My Number fields is non-empty. These
            // cover the employee, the spouse, four dependants of each kind, three remark-column
            // fields and the payer.
            return
                !string.IsNullOrEmpty(model.個人番号_本人)
                || !string.IsNullOrEmpty(model.個人番号_控除対象配偶者)
                || !string.IsNullOrEmpty(model.個人番号_控除対象扶養親族1人目)
                || !string.IsNullOrEmpty(model.個人番号_控除対象扶養親族2人目)
                || !string.IsNullOrEmpty(model.個人番号_控除対象扶養親族3人目)
                || !string.IsNullOrEmpty(model.個人番号_控除対象扶養親族4人目)
                || !string.IsNullOrEmpty(model.個人番号_16歳未満の扶養親族1人目)
                || !string.IsNullOrEmpty(model.個人番号_16歳未満の扶養親族2人目)
                || !string.IsNullOrEmpty(model.個人番号_16歳未満の扶養親族3人目)
                || !string.IsNullOrEmpty(model.個人番号_16歳未満の扶養親族4人目)
                || !string.IsNullOrEmpty(model.備考欄5人目以降の控除対象扶養親族の個人番号)
                || !string.IsNullOrEmpty(model.備考欄5人目以降の16歳未満の扶養親族等の個人番号)
                || !string.IsNullOrEmpty(model.備考欄退職手当等を有する配偶者扶養親族の個人番号)
                || !string.IsNullOrEmpty(model.給与支払者の個人番号);
        }
    }

    /// <summary>
    /// 2010年以前の源泉徴収票に関する計算ロジックを格納したクラス
    /// </summary>
    public class GensenChoshuhyoBizLogic_BEFORE2011 : GensenChoshuhyoBizLogic
    {
        /// <summary>
        /// 個人年金保険料の金額の計算(2010年以前)
        /// 
        /// 2010年以前のバージョンでは、旧契約のみということになるので、
        /// オーバーライドして変更しておく。
        /// </summary>
        /// <returns></returns>
        public override decimal 個人年金保険料の金額の計算(
            NenchoSummaryData nenchoData)
        {
            // Only the old-contract premium is returned, so a new-contract amount in the data does
            // not reach the slip.
            return nenchoData.個人年金保険料_旧契約;
        }
    }


}
