/*
 * Fills the 所得金額調整控除Model of an employee's 基配所 declaration. An eligibility check via
 * NenchoMeisaiIchiranBizLogic comes first. Four flag checks follow, then the name, kana, 続柄,
 * birthday and 個人番号 fields are copied from one chosen person. The person is chosen in this order:
 * the employee (no fields copied), the same-household spouse, the first special-disability
 * dependant, the first under-23 dependant, and finally IaaDependentInfo. Person-level rules are
 * delegated to one FuyoKojoBizLogic instance shared by every check.
 */
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    public class KihaishoKojoManagedBiz
    {
        /// <summary>
        /// Created once in the constructor and reused by every check and query in this class.
        /// </summary>
        private FuyoKojoBizLogic fuyobizLogic;

        public KihaishoKojoManagedBiz()
        {
            fuyobizLogic = new FuyoKojoBizLogic();
        }

        /// <summary>
        /// When this returns false, Get所得金額調整 returns a model with nothing set.
        /// </summary>
        public virtual bool HasIaaDeductionMate(EmployeeModel employeeModel, long nenchoYear)
        {
            return NenchoMeisaiIchiranBizLogic.Is所得金額調整控除の対象(employeeModel, nenchoYear);
        }

        public virtual bool あなた自身が特別障害者(EmployeeModel employeeModel)
        {
            return fuyobizLogic.Is所得金額調整控除対象by本人(employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: DoDependDeductConfig must be on,
        /// Is配偶者 must hold for PersonalInfo, and calc.Is同一生計配偶者 must be true. Only after all three
        /// does SpouseInfo get tested.
        /// </summary>
        public virtual bool 同一生計配偶者が特別障害者(EmployeeModel employeeModel)
        {
            if (!employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig)
            {
                return false;
            }
            if (!fuyobizLogic.Is配偶者(employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo))
            {
                return false;
            }

            if (!employeeModel.KihaishoKojoShinkokushoContainerData.calc.Is同一生計配偶者)
            {
                return false;
            }

            return fuyobizLogic.Is所得金額調整控除対象by配偶者(employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo);
        }

        /// <summary>
        /// Returns the first entry in Dependants order that has IncomeAmountAdjustment set and
        /// DisabilityType Special, or the type's default when none matches. If DoDependDeductConfig
        /// is off, the predicate is false for every entry, so nothing is found.
        /// </summary>
        private FuyoKojoShinkokushoContainerData.DependantInfoData QuerySpecialDisabilityPerson(EmployeeModel employeeModel)
        {
            return employeeModel.FuyoKojoShinkokushoContainerData.Dependants.Find(d => employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig &&
            d.IncomeAmountAdjustment && d.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special);
        }

        public virtual bool 扶養親族が特別障害者(EmployeeModel employeeModel)
        {
            // A match is only possible when DoDependDeductConfig is true, so this branch returns
            // true. The fallback below reads IaaDependentInfo and does not consult
            // DoDependDeductConfig.
            if (QuerySpecialDisabilityPerson(employeeModel) != default(FuyoKojoShinkokushoContainerData.DependantInfoData))
            {
                return employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig;
            }
            else
            {
                FuyoKojoShinkokushoContainerData.IaaDependentInfoData iaaDependentInfoData = employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo;
                return iaaDependentInfoData.IncomeAmountAdjustment && iaaDependentInfoData.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special;
            }
        }

        private FuyoKojoShinkokushoContainerData.DependantInfoData QueryUnder23(EmployeeModel employeeModel, long nenchoYear)
        {
            // && binds tighter than ?:, so this reads as (DoDependDeductConfig &&
            // IncomeAmountAdjustment) ? age check : false. The age test runs only for flagged
            // dependants.
            return employeeModel.FuyoKojoShinkokushoContainerData.Dependants.Find(d => employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig &&
            d.IncomeAmountAdjustment ? fuyobizLogic.Is23歳未満扶養親族By生年月日(d, nenchoYear) : false);
        }

        public virtual bool 扶養親族が23歳未満(EmployeeModel employeeModel, long nenchoYear)
        {
            // As with the special-disability check, a match implies DoDependDeductConfig is true.
            // Otherwise IaaDependentInfo must have IncomeAmountAdjustment set before its birthday
            // is tested against nenchoYear.
            if (QueryUnder23(employeeModel, nenchoYear) != default(FuyoKojoShinkokushoContainerData.DependantInfoData))
            {
                return employeeModel.FuyoKojoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig;
            }
            else
            {
                FuyoKojoShinkokushoContainerData.IaaDependentInfoData iaaDependentInfoData = employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo;
                if (!iaaDependentInfoData.IncomeAmountAdjustment)
                {
                    return false;
                }
                return fuyobizLogic.Is23歳未満扶養親族By生年月日(iaaDependentInfoData, nenchoYear);
            }

        }

        /// <summary>
        /// All four flags are set before any person is chosen. The person fields then come from the
        /// highest-priority match, so later candidates are ignored even when their flags are also
        /// true.
        /// </summary>
        public virtual KihaishoKojoShinkokushoModel.基配所控除Model.所得金額調整控除Model Get所得金額調整(EmployeeModel employeeModel, long nenchoYear)
        {
            KihaishoKojoShinkokushoModel.基配所控除Model.所得金額調整控除Model model = new KihaishoKojoShinkokushoModel.基配所控除Model.所得金額調整控除Model();

            //基配所_所控：R36根拠データ情報
            if (!HasIaaDeductionMate(employeeModel, nenchoYear))
            {
                // Flags and person fields keep their default values on this path.
                return model;
            }

            //基配所_所控：控：14.あなた自身が特別障害者
            model.あなた自身が特別障害者 = あなた自身が特別障害者(employeeModel);

            //基配所_所控：控：15.「同一生計配偶者」が特別障害者
            model.同一生計配偶者が特別障害者 = 同一生計配偶者が特別障害者(employeeModel);

            //基配所_所控：控：16.「扶養親族」が特別障害者
            model.扶養親族が特別障害者 = 扶養親族が特別障害者(employeeModel);
            
            //基配所_所控：控：17.「扶養親族」が23歳未満
            model.扶養親族が23歳未満 = 扶養親族が23歳未満(employeeModel, nenchoYear);

            // Loaded before the branches below because the spouse and dependant paths each read a
            // 個人番号 from it.
            MynumberIchiranContainerModel mynumberMode = new MynumberIchiranContainerModel(employeeModel.Container, employeeModel.Id);
            mynumberMode.Load();

            // When the employee is the qualifying person, only the flags are returned and the
            // person fields stay empty.
            if (model.あなた自身が特別障害者)
            {
                return model;
            }
            if (model.同一生計配偶者が特別障害者)
            {
                // The spouse path returns early, so dependant flags set above stay on the model
                // while the details describe the spouse.
                FuyoKojoShinkokushoContainerData.SpouseInfoData personalInfo = employeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo;

                //基配所_所控：控：18.氏名
                model.氏名 = personalInfo.Name;
                //基配所_所控：控：19.フリガナ
                model.フリガナ = personalInfo.Kana;
                //基配所_所控：控：20.続柄
                //２　「続柄」欄に、該当する方を配偶者である「夫」又は「妻」とし、それ以外の方はその方の個人番号を記入してください。
                model.続柄 = employeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.Gender == ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData.GenderType.Male ? "妻" : "夫";
                //基配所_所控：控：21.生年月日
                model.生年月日 = personalInfo.BirthDay;
                //基配所_所控：控：22.個人番号
                model.個人番号 = mynumberMode.GetMateMynumber(employeeModel.Id);
                return model;
            }


            // Both queries are rerun here. A special-disability dependant wins over an under-23
            // one, even if the under-23 dependant appears earlier in the list.
            FuyoKojoShinkokushoContainerData.DependantInfoData specialDisabilityPerson = QuerySpecialDisabilityPerson(employeeModel);
            FuyoKojoShinkokushoContainerData.DependantInfoData under23 = QueryUnder23(employeeModel, nenchoYear);

            if (specialDisabilityPerson != default(FuyoKojoShinkokushoContainerData.DependantInfoData))
            {
                //基配所_所控：控：18.氏名
                model.氏名 = specialDisabilityPerson.Name;
                //基配所_所控：控：19.フリガナ
                model.フリガナ = specialDisabilityPerson.Kana;
                //基配所_所控：控：20.続柄
                model.続柄 = specialDisabilityPerson.Relationship;
                //基配所_所控：控：21.生年月日
                model.生年月日 = specialDisabilityPerson.Birthday;
                //基配所_所控：控：22.個人番号
                model.個人番号 = mynumberMode.GetDepentantMynumber(employeeModel.Id, specialDisabilityPerson.DependantId);
            }
            else if (under23 != default(FuyoKojoShinkokushoContainerData.DependantInfoData))
            {
                //基配所_所控：控：18.氏名
                model.氏名 = under23.Name;
                //基配所_所控：控：19.フリガナ
                model.フリガナ = under23.Kana;
                //基配所_所控：控：20.続柄
                model.続柄 = under23.Relationship;
                //基配所_所控：控：21.生年月日
                model.生年月日 = under23.Birthday;
                //基配所_所控：控：22.個人番号
                model.個人番号 = mynumberMode.GetDepentantMynumber(employeeModel.Id, under23.DependantId);
            }
            else
            {
                // Reached whenever no spouse or dependant matched, whatever the IaaDependentInfo
                // flags are.
                FuyoKojoShinkokushoContainerData.IaaDependentInfoData iaaDependentInfo = employeeModel.FuyoKojoShinkokushoContainerData.IaaDependentInfo;

                //基配所_所控：控：18.氏名
                model.氏名 = iaaDependentInfo.Name;
                //基配所_所控：控：19.フリガナ
                model.フリガナ = iaaDependentInfo.Kana;
                //基配所_所控：控：20.続柄
                model.続柄 = iaaDependentInfo.Relationship;
                //基配所_所控：控：21.生年月日
                model.生年月日 = iaaDependentInfo.Birthday;
                //基配所_所控：控：22.個人番号
                model.個人番号 = mynumberMode.GetIaaDependentMynumber(employeeModel.Id);
            }
            return model;
        }

    }
}
