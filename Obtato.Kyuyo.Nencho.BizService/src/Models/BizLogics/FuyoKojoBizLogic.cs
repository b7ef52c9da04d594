/*
 * Sorts the employee, the spouse and the dependants on a dependant-deduction declaration into
 * deduction and disability categories, and counts them for withholding and year-end totals. Most
 * predicates test the enum fields DependType, DisabilityType and SingleParent together with flags
 * such as IsLivingTogether, HasHaigusha and IsLawOf2018Applied. Spouse predicates first check
 * HasHaigusha, and several of them switch between the 同一生計 test and the 控除対象 test depending on
 * IsLawOf2018Applied. Count methods run LINQ Count with these predicates over a dependant list and
 * add the self and spouse terms as 0 or 1. Composite totals such as Count障害者等_計 are built from the
 * smaller counts, so changing one predicate changes every total above it. The class keeps no
 * state, and because most members are virtual, an override of one rule is picked up by the totals
 * that call it.
 */
using System.Collections.Generic;
using System.Linq;
using Shotgun.Common;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// 扶養控除等申告書ビジネスロジック
    /// </summary>
    public class FuyoKojoBizLogic
    {
        /// <summary>
        /// 郵便番号分割
        /// </summary>
        /// <param name="郵便番号"></param>
        /// <returns></returns>
        public virtual string[] 郵便番号分割(string 郵便番号)
        {
            // Hyphens are removed first, so "123-4567" and "1234567" split the same way. 郵便番号 must
            // not be null, because Replace is called on it directly.
            string value = 郵便番号.Replace("-", string.Empty);
            // This is the length after the hyphens are removed, and it bounds both Substring calls
            // below.
            int length = value.Length;

            // Takes the first three characters, or the whole string if it is shorter; for example
            // "12" gives "12" and "" gives "".
            string 前3桁 = value.Substring(0, 3 <= length ? 3 : length);

            // Takes at most four characters starting at index 3. For example "1234567" gives
            // "4567", "12345678" also gives "4567" because the extra digit is dropped, "1234"
            // gives "4", and any value of three characters or fewer gives "".
            string 以降 = length >= 4 ? value.Substring(3, 4 <= length - 3 ? 4 : length - 3) : "";

            // The result always has exactly two elements, even when one or both of them are empty.
            return new string[] { 前3桁, 以降 };
        }

        /// <summary>
        /// 被扶養者が同居老親等であるか？
        /// </summary>
        /// <param name="dependant"></param>
        /// <returns></returns>
        public virtual bool Is同居老親等(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // Both conditions are needed. An ElderlyParentEtc dependant who does not live with the
            // employee is left out here and is counted by Isその他 and Is老人扶養親族 instead.
            return dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.ElderlyParentEtc &&
                   dependant.IsLivingTogether;
        }

        /// <summary>
        /// 被扶養者のうち同居老親等の人数
        /// </summary>
        /// <param name="dependants"></param>
        /// <returns></returns>
        public virtual int Count同居老親等(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // LINQ Count applies the predicate to each element, so an empty list gives 0. The list
            // itself must not be null.
            return dependants.Count(p => Is同居老親等(p));
        }

        /// <summary>
        /// 被扶養者がその他であるか？
        /// </summary>
        /// <param name="dependant"></param>
        /// <returns></returns>
        public virtual bool Isその他(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // This condition picks out exactly the same dependants as Is老人扶養親族: Elderly of any
            // living status, plus ElderlyParentEtc dependants who live apart.
            return (dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.ElderlyParentEtc &&
                    !dependant.IsLivingTogether)
                   || (dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.Elderly);
        }

        /// <summary>
        /// 被扶養者が特定扶養親族であるか？
        /// </summary>
        /// <param name="dependant"></param>
        /// <returns></returns>
        public virtual bool Is特定扶養親族(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // Only the Specific value matches. Age is not checked; the stored DependType is
            // trusted.
            return dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.Specific;
        }

        /// <summary>
        /// 被扶養者のうち特定扶養親族の人数
        /// </summary>
        /// <param name="dependants"></param>
        /// <returns></returns>
        public virtual int Count特定扶養親族(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Counts dependants whose DependType is Specific; an empty list gives 0.
            return dependants.Count(p => Is特定扶養親族(p));
        }


        /// <summary>
        /// 被扶養者が一般扶養親族であるか？
        /// </summary>
        /// <param name="dependant"></param>
        /// <returns></returns>
        public virtual bool Is一般扶養親族(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // Only General matches, so Specific, Elderly, ElderlyParentEtc and Younger dependants
            // are all excluded.
            return dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.General;
        }

        /// <summary>
        /// 被扶養者のうち一般扶養親族の人数
        /// </summary>
        /// <param name="dependants"></param>
        /// <returns></returns>
        public virtual int Count一般扶養親族(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Counts General dependants using the predicate above.
            return dependants.Count(p => Is一般扶養親族(p));
        }

        /// <summary>
        /// 被扶養者が年少扶養親族であるか？
        /// </summary>
        /// <param name="dependant"></param>
        /// <returns></returns>
        public virtual bool Is年少扶養親族(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // Reads the stored DependType only; Is年少扶養親族By生年月日 decides from the birth date
            // instead.
            return dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.Younger;
        }

        /// <summary>
        /// 被扶養者が年少扶養親族であるかを年齢から判断する
        /// </summary>
        /// <param name="dependant"></param>
        /// <param name="baseYear">年調資料作成年月日</param>
        /// <returns></returns>
        public virtual bool Is年少扶養親族By生年月日(FuyoKojoShinkokushoContainerData.DependantInfoData dependant, long baseYear)
        {
            // The calculator is created on each call and bound to baseYear before the null-date
            // check, so every age computed below is measured against that base.
            AgeCalculator ageCalculator = new AgeCalculator() { NenchoYear = baseYear };
            // A missing birthday cannot be aged, so the stored DependType decides instead of the
            // date.
            if (CommonBizLogic.IsNullDate(dependant.Birthday))
            {
                return Is年少扶養親族(dependant);
            }

            // The limit is strict: an age of 15 gives true and an age of 16 gives false.
            return ageCalculator.CalcAge(dependant.Birthday) < 16;
        }

        /// <summary>
        /// 被扶養者のうち年少扶養親族の人数
        /// </summary>
        /// <param name="dependants"></param>
        /// <returns></returns>
        public virtual int Count年少扶養親族(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // This count uses the stored-type predicate, not the birth-date version, so a
            // dependant whose Younger type disagrees with the birth date is counted by type.
            return dependants.Count(p => Is年少扶養親族(p));
        }


        /// <summary>
        /// 被扶養者が老人扶養親族であるか？
        /// </summary>
        /// <remarks>
        /// 年齢が70歳を超えている人の扱い
        /// 人数カウントはここに入れず、画面特有の処理で実装することとした。
        /// </remarks>
        /// <param name="dependant"></param>
        /// <returns></returns>
        public virtual bool Is老人扶養親族(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // Elderly dependants count whatever their living status. ElderlyParentEtc dependants
            // count only when they live apart, because those who live with the employee fall under
            // Is同居老親等.
            return dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.Elderly ||
                   (dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.ElderlyParentEtc &&
                    !dependant.IsLivingTogether);
        }

        /// <summary>
        /// 被扶養者のうち老人扶養親族の人数
        /// </summary>
        /// <param name="dependants"></param>
        /// <returns></returns>
        public virtual int Count老人扶養親族(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Counts with the predicate above; cohabiting ElderlyParentEtc dependants are not
            // included.
            return dependants.Count(p => Is老人扶養親族(p));
        }

        /// <summary>
        /// 被扶養者が23歳未満扶養親族であるかを年齢から判断する
        /// </summary>
        /// <param name="dependant"></param>
        /// <param name="baseYear">年調資料作成年月日</param>
        /// <returns></returns>
        public virtual bool Is23歳未満扶養親族By生年月日(FuyoKojoShinkokushoContainerData.DependantInfoData dependant, long baseYear)
        {
            // A new calculator is made for each call with baseYear as its reference year.
            AgeCalculator ageCalculator = new AgeCalculator() { NenchoYear = baseYear };
            // A missing birthday always gives false here, unlike the under-16 check, which falls
            // back to DependType.
            if (CommonBizLogic.IsNullDate(dependant.Birthday))
            {
                // No birth date means no age-based eligibility.
                return false;
            }
            else
            {
                // The age comes from AgeCalculator.CalcAge relative to NenchoYear.
                int age = ageCalculator.CalcAge(dependant.Birthday);
                // Negative ages are rejected and the upper limit is strict: an age of 22 gives
                // true, 23 gives false, and -1 gives false.
                return (age >= 0 && age < 23);
            }
        }

        /// <summary>
        /// 配偶者が配偶者であるか？
        /// </summary>
        /// <param name="personalInfo"></param>
        /// <returns></returns>
        public virtual bool Is配偶者(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // 配偶者がいる場合に限り配偶者情報を有効にする
            return personalInfo.HasHaigusha;
        }

        /// <summary>
        /// 配偶者が老人配偶者であるか？
        /// </summary>
        /// <remarks>
        /// 複数勤務者の年調情報で、扶養親族の老人控除を共有情報で制御する対応
        /// </remarks>
        /// <param name="spouseInfo"></param>
        /// <param name="personalInfo"></param>
        /// <returns></returns>
        public virtual bool Is配偶者老人(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // 配偶者がいない場合はfalse
            return personalInfo.HasHaigusha
                // 配偶者の種別を確認
                && spouseInfo.DependType == FuyoKojoShinkokushoContainerData.DependType.Elderly;
        }
        /// <summary>
        /// 配偶者が障害者であるか？
        /// </summary>
        /// <remarks>
        /// 複数勤務者の年調情報で、扶養親族等の障害者の扱いを共有情報で制御する対応
        /// </remarks>
        /// <param name="spouseInfo"></param>
        /// <param name="personalInfo"></param>
        /// <returns></returns>
        public virtual bool Is配偶者障害者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            //配偶者がいない場合はfalse
            bool result = false;
            // With no spouse the result stays false, whatever spouseInfo contains.
            if (personalInfo.HasHaigusha)
            {
                // Both the General and the Special disability types count. None, and any other
                // value, leaves the result false.
                if (spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.General
                    || spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special)
                {
                    //配偶者の種別を確認
                    result = true;
                }
            }
            // The result is true only when there is a spouse and the spouse has a General or
            // Special disability.
            return result;
        }

        /// <summary>
        /// 控除対象配偶者であるか？
        /// </summary>
        /// <remarks>
        /// 源泉は原則2018年法令基準を適用するので、Is源泉控除対象配偶者を使うこと。
        /// </remarks>
        /// <param name="spouseInfo"></param>
        /// <param name="personalInfo"></param>
        /// <returns></returns>
        public virtual bool Is控除対象配偶者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // The IsDeductible flag counts only when HasHaigusha is set, so a leftover flag on
            // spouseInfo is ignored when there is no spouse.
            return personalInfo.HasHaigusha
                   && spouseInfo.IsDeductible;
        }

        /// <summary>
        /// 源泉徴収控除対象配偶者であるか
        /// </summary>
        /// <param name="spouseInfo"></param>
        /// <param name="personalInfo"></param>
        /// <returns></returns>
        public virtual bool Is源泉控除対象配偶者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Unlike Is源泉徴収対象配偶者, this does not check IsLawOf2018Applied; it reads
            // IsGensenKojoTaisho whenever there is a spouse.
            return personalInfo.HasHaigusha
                   && spouseInfo.IsGensenKojoTaisho;
        }

        /// <summary>
        /// 同一生計配偶者であるか？
        /// </summary>
        /// <param name="spouseInfo"></param>
        /// <param name="personalInfo"></param>
        /// <returns></returns>
        public virtual bool Is同一生計配偶者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Requires both a spouse and the IsDouitsuSeikei flag. The 2018-law branches of the
            // spouse disability predicates use this test.
            return personalInfo.HasHaigusha && spouseInfo.IsDouitsuSeikei;
        }

        /// <summary>
        /// 一般控除対象配偶者であるか
        /// </summary>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is一般控除対象配偶者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // A deduction-eligible spouse whose DependType is General; an Elderly spouse goes to
            // Is老人控除対象配偶者 instead.
            return Is控除対象配偶者(spouseInfo, personalInfo)
                && spouseInfo.DependType == FuyoKojoShinkokushoContainerData.DependType.General;
        }

        /// <summary>
        /// 老人控除対象配偶者であるか
        /// </summary>
        /// <remarks>
        /// 複数勤務者の年調情報で、扶養親族の老人控除を共有情報で制御する対応
        /// </remarks>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is老人控除対象配偶者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Same gate as the general version, but it requires the Elderly DependType, so a
            // spouse matches at most one of the two.
            return Is控除対象配偶者(spouseInfo, personalInfo)
                && spouseInfo.DependType == FuyoKojoShinkokushoContainerData.DependType.Elderly;
        }

        /// <summary>
        /// 本人が一般の障害者であるか
        /// </summary>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is一般の障害者(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Both the IsShogaisha flag and a General ShogaishaType are required; the type alone
            // is not enough.
            return personalInfo.IsShogaisha
                && personalInfo.ShogaishaType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.General;
        }

        /// <summary>
        /// 配偶者が一般の障害者であるか
        /// </summary>
        /// <param name="spouseInfo"></param>
        /// <param name="personalInfo"></param>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is一般の障害者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Under the 2018 law the spouse qualifies through the 同一生計 test (IsDouitsuSeikei).
            // Otherwise the spouse must be deduction-eligible (IsDeductible). Both branches also
            // require HasHaigusha.
            if (spouseInfo.IsLawOf2018Applied)
            {
                // 2018-law branch: a same-household spouse with a General disability.
                return Is同一生計配偶者(spouseInfo, personalInfo)
                    && spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.General;
            }
            else
            {
                // Older-law branch: a deduction-eligible spouse with a General disability.
                return Is控除対象配偶者(spouseInfo, personalInfo)
                    && spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.General;
            }
        }

        /// <summary>
        /// 扶養親族が一般の障害者であるか
        /// </summary>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is一般の障害者(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // Only DisabilityType is checked, so a dependant of any DependType, Younger included,
            // counts.
            return dependant.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.General;
        }

        /// <summary>
        /// 退職手当等を有する配偶者扶養親族が一般の障害者であるか
        /// </summary>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is一般の障害者(FuyoKojoShinkokushoContainerData.DepRetirementData depRetirement)
        {
            // Reads DisabledPersonType from the retirement-allowance record; nothing else is
            // checked.
            return depRetirement.DisabledPersonType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.General;
        }

        /// <summary>
        /// 被扶養者のうち一般の障害者の人数
        /// </summary>
        /// <returns></returns>
        public virtual int Count一般の障害者(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Counts dependants with a General disability; an empty list gives 0.
            return dependants.Count(p => Is一般の障害者(p));
        }

        /// <summary>
        /// 本人、配偶者、被扶養者を合わせた一般の障害者の人数
        /// </summary>
        /// <returns></returns>
        public virtual int Count一般の障害者(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Adds 1 for the employee to the spouse-and-dependant count. For example, a
            // General-disabled employee, a qualifying General-disabled spouse and two
            // General-disabled dependants give 1 + 1 + 2 = 4.
            return Count一般の障害者_本人除く(personalInfo, spouseInfo, dependants)
                + (Is一般の障害者(personalInfo) ? 1 : 0);
        }

        /// <summary>
        /// 配偶者、被扶養者を合わせた一般の障害者の人数
        /// </summary>
        /// <returns></returns>
        public virtual int Count一般の障害者_本人除く(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // The spouse term follows the law-dependent spouse rule above; the dependant term
            // counts every dependant with a General disability.
            return (Is一般の障害者(spouseInfo, personalInfo) ? 1 : 0)
                + dependants.Count(p => Is一般の障害者(p));
        }

        /// <summary>
        /// 本人が特別の障害者であるか
        /// </summary>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is特別障害者(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Needs IsShogaisha as well as the Special type, mirroring the General check for the
            // employee.
            return personalInfo.IsShogaisha
                   && personalInfo.ShogaishaType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
        }

        /// <summary>
        /// 配偶者が特別の障害者であるか
        /// </summary>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is特別障害者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo)
        {
            // This spouse overload checks only DisabilityType. It does not check HasHaigusha, the
            // law flag or the living status.
            return spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
        }

        /// <summary>
        /// 退職手当等を有する配偶者扶養親族が特別障害者であるか
        /// </summary>
        /// <returns></returns>
        public virtual bool Is特別障害者(FuyoKojoShinkokushoContainerData.DepRetirementData depRetirement)
        {
            // Reads DisabledPersonType from the retirement-allowance record only.
            return depRetirement.DisabledPersonType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
        }

        /// <summary>
        /// 配偶者が非同居の特別障害者であるか
        /// </summary>
        /// <param name="spouseInfo"></param>
        /// <param name="personalInfo"></param>
        /// <returns></returns>
        public virtual bool Is非同居特別障害者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Uses the same law switch as the spouse General-disability check, but also requires
            // the spouse to live apart.
            if (spouseInfo.IsLawOf2018Applied)
            {
                // 2018 law: a same-household spouse who lives apart and is Special-disabled.
                return Is同一生計配偶者(spouseInfo, personalInfo)
                    && spouseInfo.IsLivingTogether == false
                    && spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
            }
            else
            {
                // Older law: a deduction-eligible spouse who lives apart and is Special-disabled.
                return Is控除対象配偶者(spouseInfo, personalInfo)
                    && spouseInfo.IsLivingTogether == false
                    && spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
            }
        }

        /// <summary>
        /// 被扶養者が非同居の特別障害者であるか
        /// </summary>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is非同居特別障害者(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // This is the complement of Is同居特別障害者 on IsLivingTogether, so each Special-disabled
            // dependant matches exactly one of the two.
            return dependant.IsLivingTogether == false
                   && dependant.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
        }

        /// <summary>
        /// 被扶養者のうち非同居の特別障害者の人数
        /// </summary>
        /// <returns></returns>
        public virtual int Count非同居特別障害者(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Counts Special-disabled dependants who live apart from the employee.
            return dependants.Count(p => Is非同居特別障害者(p));
        }

        /// <summary>
        /// 本人、被扶養者、配偶者を合わせた非同居の特別障害者の人数
        /// </summary>
        /// <param name="personalInfo"></param>
        /// <param name="spouseInfo"></param>
        /// <param name="dependants"></param>
        /// <returns></returns>
        public virtual int Count非同居特別障害者(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Besides the spouse and the dependants who live apart, the employee adds 1 whenever
            // they are Special-disabled, with no living test. For example, a Special employee and
            // one dependant who lives apart give 0 + 1 + 1 = 2.
            return (Is非同居特別障害者(spouseInfo, personalInfo) ? 1 : 0)
                + Count非同居特別障害者(dependants)
                + (Is特別障害者(personalInfo) ? 1 : 0);
        }

        /// <summary>
        /// 配偶者、被扶養者を合わせた特別障害者の人数
        /// </summary>
        /// <returns></returns>
        public virtual int Count特別障害者_本人除く(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // The living-apart and living-together terms are mutually exclusive, so this totals
            // every Special-disabled dependant once. The spouse is counted at most once, because
            // both spouse predicates share the same gate and differ only on IsLivingTogether.
            return (Is非同居特別障害者(spouseInfo, personalInfo) ? 1 : 0)
                + (Is同居特別障害者(spouseInfo, personalInfo) ? 1 : 0)
                + dependants.Count(p => Is非同居特別障害者(p))
                + dependants.Count(p => Is同居特別障害者(p));
        }

        /// <summary>
        /// 被扶養者のうち特別障害者の人数
        /// </summary>
        /// <returns></returns>
        public virtual int Count特別障害者_本人配偶者除く(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Adding both living states counts each dependant whose DisabilityType is Special
            // exactly once.
            return dependants.Count(p => Is非同居特別障害者(p))
                   + dependants.Count(p => Is同居特別障害者(p));
        }

        /// <summary>
        /// 配偶者が同居の特別障害者であるか
        /// StepB3_税額控除の特別障害者の人数に表示の時は、Count同居特別障害者を使うこと
        /// 　他の特別障害者人数チェックの時はthis.Is特別障害者(spouseInfo);を使うこと
        /// </summary>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is同居特別障害者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // The law switch matches the living-apart version; only the IsLivingTogether condition
            // differs.
            if (spouseInfo.IsLawOf2018Applied)
            {
                // 2018 law: a same-household spouse who lives with the employee and is
                // Special-disabled.
                return Is同一生計配偶者(spouseInfo, personalInfo)
                    && spouseInfo.IsLivingTogether == true
                    && spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
            }
            else
            {
                // Older law: a deduction-eligible spouse who lives with the employee and is
                // Special-disabled.
                return Is控除対象配偶者(spouseInfo, personalInfo)
                    && spouseInfo.IsLivingTogether == true
                    && spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
            }
        }

        /// <summary>
        /// 被扶養者が同居の特別障害者であるか
        /// </summary>
        /// <returns>true:yes false:no</returns>
        public virtual bool Is同居特別障害者(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // Living together and a Special disability; DependType is not considered.
            return dependant.IsLivingTogether
                   && dependant.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
        }

        /// <summary>
        /// 被扶養者のうち同居の特別障害者の人数
        /// </summary>
        /// <returns></returns>
        public virtual int Count同居特別障害者(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Counts dependants who live with the employee and are Special-disabled.
            return dependants.Count(p => Is同居特別障害者(p));
        }

        /// <summary>
        /// 配偶者、被扶養者を合わせた同居の特別障害者の人数
        /// </summary>
        /// <param name="personalInfo"></param>
        /// <param name="spouseInfo"></param>
        /// <param name="dependants"></param>
        /// <returns></returns>
        public virtual int Count同居特別障害者(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Unlike the three-argument Count非同居特別障害者, this has no employee term. In the 障害者等
            // totals a Special-disabled employee is counted only through the living-apart total.
            return (Is同居特別障害者(spouseInfo, personalInfo) ? 1 : 0)
                + Count同居特別障害者(dependants);
        }

        /// <summary>
        /// 従業員が寡婦であるか
        /// </summary>
        /// <returns></returns>
        public virtual bool Is寡婦(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData employeeInfo)
        {
            // Uses the newer SingleParent field (Widow) and requires the Female gender. It does
            // not read IsKafu.
            return personalInfo.SingleParent == FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.Widow
                   && employeeInfo.Gender == ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData.GenderType.Female;
        }

        /// <summary>
        /// 従業員が旧の寡婦であるか
        /// </summary>
        /// <returns></returns>
        public virtual bool Is旧寡婦(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData employeeInfo)
        {
            // Uses the older IsKafu and KafuType fields: General type and Female gender.
            return personalInfo.IsKafu
                   && personalInfo.KafuType == FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.General
                   && employeeInfo.Gender == ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData.GenderType.Female;
        }

        /// <summary>
        /// 従業員が特別の寡婦であるか
        /// </summary>
        /// <returns></returns>
        public virtual bool Is特別の寡婦(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData employeeInfo)
        {
            // Same older fields as Is旧寡婦, but with the Special KafuType; an employee matches at
            // most one of the two.
            return personalInfo.IsKafu
                   && personalInfo.KafuType == FuyoKojoShinkokushoContainerData.PersonalInfoData.WidowAndWidowerType.Special
                   && employeeInfo.Gender == ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData.GenderType.Female;
        }

        /// <summary>
        /// 従業員が寡夫であるか
        /// </summary>
        /// <returns></returns>
        public virtual bool Is寡夫(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData employeeInfo)
        {
            // Needs only IsKafu and the Male gender; KafuType is not checked.
            return personalInfo.IsKafu
                   && employeeInfo.Gender == ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData.GenderType.Male;
        }

        /// <summary>
        /// 従業員が勤労学生であるか
        /// </summary>
        /// <returns></returns>
        public virtual bool Is勤労学生(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Passes the IsKinroGakusei flag through unchanged.
            return personalInfo.IsKinroGakusei;
        }

        /// <summary>
        /// 従業員がひとり親であるか
        /// </summary>
        /// <returns></returns>
        public virtual bool Isひとり親(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Only the SingleParent value gives true; Widow and None both give false.
            if (personalInfo.SingleParent != FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.SingleParent)
            {
                // Any other SingleParent value, Widow included, is not ひとり親 here.
                return false;
            }
            else
            {
                // SingleParent matched exactly.
                return true;
            }
        }

        /// <summary>
        /// 被扶養者が扶養親族かどうか判定する(配偶者を除く)
        /// </summary>
        /// <returns></returns>
        public virtual bool Is扶養親族(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // Four DependType values count as dependants. Younger, and any value not listed, is
            // excluded, so dependants under 16 do not count toward Count税額計算上の合計.
            return dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.General
                || dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.Specific
                || dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.Elderly
                || dependant.DependType == FuyoKojoShinkokushoContainerData.DependType.ElderlyParentEtc;
        }

        /// <summary>
        /// 従業員が障害者か
        /// </summary>
        /// <returns></returns>
        public virtual bool Is障害者(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Only the flag is read; the General or Special type makes no difference.
            return personalInfo.IsShogaisha;
        }

        /// <summary>
        /// 配偶者が障害者か
        /// </summary>
        /// <returns></returns>
        public virtual bool Is障害者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // The branch depends on IsLawOf2018Applied, just like the other law-dependent spouse
            // predicates.
            if (spouseInfo.IsLawOf2018Applied)
            {
                // If there is no spouse or the spouse is not in the same household, control falls
                // through to the final false.
                if (personalInfo.HasHaigusha && spouseInfo.IsDouitsuSeikei)
                {
                    // Any disability type other than None counts, so General and Special both give
                    // true.
                    return spouseInfo.DisabilityType != FuyoKojoShinkokushoContainerData.DisabilityPersonType.None;
                }
            }
            else
            {
                // Older law: a deduction-eligible spouse with any disability.
                return Is控除対象配偶者(spouseInfo, personalInfo)
                        && spouseInfo.DisabilityType != FuyoKojoShinkokushoContainerData.DisabilityPersonType.None;
            }
            // Reached only under the 2018 law when the spouse fails the same-household gate.
            return false;
        }

        /// <summary>
        /// 被扶養者が障害者か
        /// </summary>
        /// <returns></returns>
        public virtual bool Is障害者(FuyoKojoShinkokushoContainerData.DependantInfoData dependant)
        {
            // Any value other than None counts, whatever the dependant's type or living status.
            return dependant.DisabilityType != FuyoKojoShinkokushoContainerData.DisabilityPersonType.None;
        }

        /// <summary>
        /// 障害者の人数を取得
        /// </summary>
        /// <returns></returns>
        public virtual int Count障害者(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // Each person counts at most once. For example, a disabled employee, a qualifying
            // disabled spouse and three disabled dependants give 1 + 1 + 3 = 5.
            return (Is障害者(personalInfo) ? 1 : 0)
                + (Is障害者(spouseInfo, personalInfo) ? 1 : 0)
                + dependants.Count(p => Is障害者(p));
        }

        /// <summary>
        /// 寡婦又は寡夫又は2021年法令基準適用後のひとり親かどうかを確認する。
        /// </summary>
        /// <remarks>
        /// 本システムでは全てこのメソッドで確認する。
        /// </remarks>
        /// <returns></returns>
        public virtual bool Is寡婦又は寡夫又は2021年法令基準適用後のひとり親(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Before the 2021 standard applies, the old IsKafu flag decides alone.
            if (personalInfo.Is2021LawStandardInfoApplied == false)
            {
                // Pre-2021 data: IsKafu alone decides, with no gender or type check.
                return personalInfo.IsKafu;
            }
            // Post-2021 data: Widow and SingleParent both count; only None gives false.
            return personalInfo.SingleParent != FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.None;
        }

        /// <summary>
        /// 税額計算上の合計を算出する
        /// </summary>
        /// <returns></returns>
        public virtual int Count税額計算上の合計(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo, FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants)
        {
            // 源泉法令基準が適用されているかどうか
            if (spouseInfo.IsLawOf2018Applied == true)
            {
                // 源泉用配偶者控除対象 + 扶養親族合計 + 同居特別障害者の数 + 障害者の数 + 寡婦又は寡夫又は2021年法令基準適用後のひとり親 + 勤労学生 
                return (Is源泉徴収対象配偶者(spouseInfo, personalInfo) ? 1 : 0)
                    + dependants.Count(p => Is扶養親族(p))
                    + Count同居特別障害者(personalInfo, spouseInfo, dependants)
                    + Count障害者(personalInfo, spouseInfo, dependants)
                    + (Is寡婦又は寡夫又は2021年法令基準適用後のひとり親(personalInfo) ? 1 : 0)
                    + (Is勤労学生(personalInfo) ? 1 : 0);

            }
            else
            {
                // 従来法令基準の場合
                // 配偶者控除対象 + 扶養親族合計 + 同居特別障害者の数 + 障害者の数 + 寡婦又は寡夫又は2021年法令基準適用後のひとり親 + 勤労学生
                return (Is控除対象配偶者(spouseInfo, personalInfo) ? 1 : 0)
                    + dependants.Count(p => Is扶養親族(p))
                    + Count同居特別障害者(personalInfo, spouseInfo, dependants)
                    + Count障害者(personalInfo, spouseInfo, dependants)
                    + (Is寡婦又は寡夫又は2021年法令基準適用後のひとり親(personalInfo) ? 1 : 0)
                    + (Is勤労学生(personalInfo) ? 1 : 0);
            }
        }

        /// <summary>
        /// 配偶者特別控除対象かどうかを判定する。
        /// </summary>
        /// <remarks>
        /// 配偶者特別控除の対象としていいかどうかをドキュメントを見て判定するメソッド。
        /// 
        /// 仕様の整理
        /// * 自己申告ドキュメントをみて判定する
        /// * 自己申告ドキュメントが無い場合は計算不可能なので対象としない
        /// 
        /// このメソッドはあくまで配偶者特別控除対象としていいか自己申告ドキュメントだけで判定する。
        /// </remarks>
        public bool Is配偶者特別控除対象にすべきか(EmployeeModel empModel)
        {
            // Returns the stored calc.Is配偶者特別控除 flag. empModel, its
            // KihaishoKojoShinkokushoContainerData and calc must all be non-null.
            return empModel.KihaishoKojoShinkokushoContainerData.calc.Is配偶者特別控除;
        }

        /// <summary>
        ///　源泉徴収対象配偶者であるかを確認する
        /// </summary>
        public bool Is源泉徴収対象配偶者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo, FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // Unlike Is源泉控除対象配偶者, this also requires the 2018 law. The 2018 branch of
            // Count税額計算上の合計 uses this method for its spouse term.
            if (!spouseInfo.IsLawOf2018Applied || !personalInfo.HasHaigusha)
            {
                return false;
            }

            // With the 2018 law applied and a spouse present, IsGensenKojoTaisho decides.
            return spouseInfo.IsGensenKojoTaisho;
        }

        /// <summary>
        /// 障害者等の合計（源泉徴収表用計算値 回答欄の「(計)」にマッピングされる情報）を数える。 
        /// </summary>
        /// <remarks>
        /// 根拠 源泉徴収票(マニュアル)150126版2.pdf
        ///   P1”障害者等は、それぞれ本人、控除対象配偶者又は扶養親族それぞれを1人として計算下さい。”
        ///   P3”(計)には「ひとり親」もしくは「勤労学生」の人数を記入してください。”
        ///   </remarks> 
        public virtual int Count障害者等_計
             (
            FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo,　//本人データ
            FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo,　//配偶者
            ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData employeeShinkokushoBasicInfoData, //性別判定用データ
            List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants　//扶養親族
            )
        {
            // Is寡婦 and Isひとり親 need different SingleParent values, so together they add at most 1.
            // A Special-disabled employee is counted through Count非同居特別障害者. For example, a
            // Special-disabled working student with one General-disabled dependant and one
            // cohabiting Special-disabled dependant gives 0 + 0 + 1 + 1 + 1 + 1 = 4.
            return 0
                    + (Is寡婦(personalInfo, employeeShinkokushoBasicInfoData) ? 1 : 0)
                    + (Isひとり親(personalInfo) ? 1 : 0)
                    + (Is勤労学生(personalInfo) ? 1 : 0)
                    + Count一般の障害者(personalInfo, spouseInfo, dependants)
                    + Count非同居特別障害者(personalInfo, spouseInfo, dependants)
                    + Count同居特別障害者(personalInfo, spouseInfo, dependants)
                ;
        }
        /// <summary>
        /// 障害者等の合計（源泉徴収表用計算値 回答欄の「(計)」にマッピングされる情報）を数える。（令和2年）
        /// </summary>
        /// <param name="personalInfo">本人情報</param>
        /// <param name="spouseInfo">配偶者情報</param>
        /// <param name="employeeShinkokushoBasicInfoData">本人情報（性別判定に使用）</param>
        /// <param name="dependants">扶養親族</param>
        /// <param name="nenchoTaisho">true:年調対象 false:中途退職</param>
        /// <returns></returns>
        /// <remarks>
        /// 令和2年以前の情報もあるが、特に従業員の寡夫・寡婦に関して変更があった。
        ///   ・寡夫・寡婦は合計人数がカウントされない。
        /// </remarks>
        public virtual int Count障害者等_計_令和2年
            (
           FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo,
           FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo,
           ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData employeeShinkokushoBasicInfoData,
           List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants,
           bool nenchoTaisho
           )
        {
            // When nenchoTaisho is true, the newer SingleParent-based widow and ひとり親 terms apply.
            // When it is false, the older IsKafu-based 旧寡婦, 特別の寡婦 and 寡夫 terms apply. For example,
            // with nenchoTaisho false, IsKafu set, the Special KafuType and a female employee,
            // only 特別の寡婦 adds 1. The working-student and disability terms are the same as in
            // Count障害者等_計.
            return 0
                    + ((Is寡婦(personalInfo, employeeShinkokushoBasicInfoData) && nenchoTaisho) ? 1 : 0)
                    + ((Isひとり親(personalInfo) && nenchoTaisho) ? 1 : 0)
                    + ((Is旧寡婦(personalInfo, employeeShinkokushoBasicInfoData)  && !nenchoTaisho) ? 1 : 0)
                    + ((Is特別の寡婦(personalInfo, employeeShinkokushoBasicInfoData)  && !nenchoTaisho) ? 1 : 0)
                    + ((Is寡夫(personalInfo, employeeShinkokushoBasicInfoData)  && !nenchoTaisho) ? 1 : 0)
                    + (Is勤労学生(personalInfo) ? 1 : 0)
                    + Count一般の障害者(personalInfo, spouseInfo, dependants)
                    + Count非同居特別障害者(personalInfo, spouseInfo, dependants)
                    + Count同居特別障害者(personalInfo, spouseInfo, dependants)
                ;
        }

        /// <summary>
        /// 被扶養者が23歳未満扶養親族であるかを年齢から判断する
        /// </summary>
        /// <param name="iaadependant"></param>
        /// <param name="baseYear">年調資料作成年月日</param>
        /// <returns></returns>
        public virtual bool Is23歳未満扶養親族By生年月日(FuyoKojoShinkokushoContainerData.IaaDependentInfoData iaadependant, long baseYear)
        {
            // This overload for IaaDependentInfoData repeats the dependant version's logic, with
            // baseYear as the reference year.
            AgeCalculator ageCalculator = new AgeCalculator() { NenchoYear = baseYear };
            // A missing birth date gives false, with no fallback to a stored type.
            if (CommonBizLogic.IsNullDate(iaadependant.Birthday))
            {
                // Without a birthday the age cannot be computed, so the result is false.
                return false;
            }
            else
            {
                // Age is computed relative to NenchoYear.
                int age = ageCalculator.CalcAge(iaadependant.Birthday);
                // Accepts ages 0 to 22 inclusive; 23, and negative results, give false.
                return (age >= 0 && age < 23);
            }
        }

        /// <summary>
        /// 本人が所得金額調整控除対象「特人」であるか？
        /// </summary>
        /// <returns></returns>
        public virtual bool Is所得金額調整控除対象by本人(FuyoKojoShinkokushoContainerData.PersonalInfoData personalInfo)
        {
            // All three must hold: the disability flag, the Special type and the
            // IncomeAmountAdjustment flag. A General disability does not qualify.
            return personalInfo.IsShogaisha
                   && personalInfo.ShogaishaType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special
                   && personalInfo.IncomeAmountAdjustment;
        }

        /// <summary>
        /// 配偶者が所得金額調整控除対象「特人」であるか？
        /// </summary>
        /// <returns></returns>
        public virtual bool Is所得金額調整控除対象by配偶者(FuyoKojoShinkokushoContainerData.SpouseInfoData spouseInfo)
        {
            // The spouse test does not check HasHaigusha or IsShogaisha-like flags; the Special
            // type and the adjustment flag suffice.
            return spouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special
                   && spouseInfo.IncomeAmountAdjustment;
        }

        /// <summary>
        /// 扶養親族のうち所得金額調整控除対象となる者がいるか
        /// </summary>
        /// <returns></returns>
        public virtual bool Is所得金額調整控除対象by扶養親族(List<FuyoKojoShinkokushoContainerData.DependantInfoData> dependants, long baseYear)
        {
            // Stays false for an empty list or when no dependant qualifies.
            bool result = false;
            // Scans in list order and stops at the first dependant that qualifies.
            foreach (FuyoKojoShinkokushoContainerData.DependantInfoData dependant in dependants)
            {
                // Dependants without the IncomeAmountAdjustment flag are skipped, whatever their
                // age or disability.
                if (dependant.IncomeAmountAdjustment)
                {
                    // The living-together and living-apart tests together cover every Special
                    // disability. The age test runs only when neither matches, so it needs
                    // baseYear only in that case.
                    if (Is同居特別障害者(dependant) || Is非同居特別障害者(dependant) || Is23歳未満扶養親族By生年月日(dependant, baseYear))
                    {
                        // One qualifying dependant is enough for the whole list.
                        result = true;
                        // No need to scan further once one qualifying dependant is found.
                        break;
                    }
                }
            }
            // true if at least one flagged dependant is Special-disabled or under 23.
            return result;
        }

        /// <summary>
        /// 所得金額調整控除扶養親族のうち所得金額調整控除対象かどうか
        /// </summary>
        /// <param name="iaadependant"></param>
        /// <param name="baseYear"></param>
        /// <returns></returns>
        public virtual bool Is所得金額調整控除対象by所得金額調整控除_扶養親族(FuyoKojoShinkokushoContainerData.IaaDependentInfoData iaadependant, long baseYear)
        {
            // Short-circuit evaluation means the age is computed only when the flag is set and the
            // type is not Special. Unlike the dependant loop above, IsLivingTogether is not read.
            return iaadependant.IncomeAmountAdjustment && (iaadependant.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special || Is23歳未満扶養親族By生年月日(iaadependant, baseYear));
        }

        /// <summary>
        /// 退職手当等を有する配偶者・扶養親族の住所と勤め先住所の判定
        /// </summary>
        public virtual string Get退職手当等を有する配偶者扶養親族_住所(string depRetirementAdress, string employeeAdress)
        {
            // The dependant's own address is returned as given when it has text.
            string retAdress = depRetirementAdress;
            // Both null and "" count as missing.
            if (string.IsNullOrEmpty(retAdress))
            {
                // The fallback is the employee address after StringUtil.RemoveCarriageReturn.
                retAdress = StringUtil.RemoveCarriageReturn(employeeAdress);
            }
            // Either the dependant's address unchanged or the processed employee address.
            return retAdress;
        }

        /// <summary>
        /// 非居住者・配偶者
        /// </summary>
        public virtual bool Is非居住者_配偶者(bool isNonResident)
        {
            // Returns the flag unchanged; the method only gives spouse non-resident checks their
            // own overridable point.
            return isNonResident;
        }

        /// <summary>
        /// 非居住者・扶養親族
        /// </summary>
        public virtual bool Is非居住者_扶養親族(int selectKubun, bool isNonResident, int kubun)
        {
            // Both must hold: non-resident, and the selected division matches this row's kubun.
            return isNonResident && selectKubun == kubun;
        }

        /// <summary>
        /// 非居住者・退職手当等を有する配偶者
        /// </summary>
        public virtual bool Is非居住者_退職手当等を有する配偶者(string relation, bool isNonResident)
        {
            // Relation must be judged a spouse by CommonBizLogic.IsHaigushaFromRelation and the
            // person must be a non-resident.
            return CommonBizLogic.IsHaigushaFromRelation(relation) && isNonResident;
        }

        /// <summary>
        /// 非居住者・退職手当等を有する扶養親族
        /// </summary>
        public virtual bool Is非居住者_退職手当等を有する扶養親族(string relation, int selectKubun, bool isNonResident, int kubun)
        {
            // The negated relation test makes this the dependant counterpart of the spouse check
            // above, so a given relation can match at most one of the two.
            return !CommonBizLogic.IsHaigushaFromRelation(relation) && isNonResident && selectKubun == kubun;
        }

        /// <summary>寡婦か</summary>
        public virtual bool Is寡婦_住民税(FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType kubun)
        {
            // A direct comparison with Widow; unlike Is寡婦, no gender is checked.
            return kubun == FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.Widow;
        }

        /// <summary>ひとり親か</summary>
        public virtual bool Isひとり親_住民税(FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType kubun)
        {
            // A direct comparison with SingleParent; Widow and None give false.
            return kubun == FuyoKojoShinkokushoContainerData.PersonalInfoData.SingleParentType.SingleParent;
        }

        /// <summary>
        /// 所得の見積もり額が取り得る初期値を表す文字列を返す
        /// </summary>
        /// <Param name="所得の見積額">所得の見積額／初期値は0</Param>
        /// <remarks>
        /// 所得の見積額帳票表示テキストボックスにマッピングされる元データが
        /// int型であるため、負数は初期値表示、正値はカンマ区切りの文字列を返す
        /// </remarks>
        public virtual string Convert所得の見積額_退職手当等を有する配偶者扶養親族(double 所得の見積額)
        {
            // The default is an empty string, which is returned for zero and negative amounts.
            var retValue = string.Empty;
            // Only positive amounts are shown; 0, negatives and NaN all fail this comparison.
            if (所得の見積額 > 0)
            {
                // The "#,0" format drops decimals with rounding and inserts the current culture's
                // group separator. For example, 1234567 gives "1,234,567" and 1234.6 gives
                // "1,235".
                retValue = $"{所得の見積額:#,0}";
            }
            // Either the formatted amount or an empty string for the default display.
            return retValue;
        }
    }
}
