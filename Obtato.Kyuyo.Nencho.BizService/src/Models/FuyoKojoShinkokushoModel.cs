using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// One employee's dependant deduction declaration (扶養控除等申告書). The parts are those of the
    /// container that EmployeeModel holds, so Load must run before they are read.
    /// </summary>
    public class FuyoKojoShinkokushoModel
    {
        /// <summary>
        /// Taxable pay above which the income amount adjustment deduction applies.
        /// </summary>
        private const decimal 所得金額調整控除_給与収入下限 = 8500000m;

        public FuyoKojoShinkokushoModel(EmployeeModel employeeModel)
        {
            EmployeeModel = employeeModel;
        }

        public EmployeeModel EmployeeModel { get; private set; }

        private FuyoKojoShinkokushoContainerData Container
        {
            get { return EmployeeModel.FuyoKojoShinkokushoContainerData; }
        }

        public FuyoKojoShinkokushoContainerData.PersonalInfoData PersonalInfo
        {
            get { return Container.PersonalInfo; }
        }

        public FuyoKojoShinkokushoContainerData.SpouseInfoData SpouseInfo
        {
            get { return Container.SpouseInfo; }
        }

        public List<FuyoKojoShinkokushoContainerData.DependantInfoData> Dependants
        {
            get { return Container.Dependants; }
        }

        public List<FuyoKojoShinkokushoContainerData.DepRetirementData> DepRetirements
        {
            get { return Container.DepRetirements; }
        }

        public FuyoKojoShinkokushoContainerData.IaaDependentInfoData IaaDependentInfo
        {
            get { return Container.IaaDependentInfo; }
        }

        public long DependentNumOnTaxCalculation
        {
            get { return Container.DependentNumOnTaxCalculation; }
            set { Container.DependentNumOnTaxCalculation = value; }
        }

        /// <summary>
        /// Reads the declaration from the service into the employee model.
        /// </summary>
        public void Load()
        {
            EmployeeModel.LoadFuyoKojoShinkokusho();
        }

        /// <summary>
        /// Saves the declaration and returns the service's result code.
        /// </summary>
        public int Save(bool forceSave)
        {
            return EmployeeModel.SaveFuyoKojoShinkokusho(forceSave);
        }

        /// <summary>
        /// False when the income amount adjustment deduction looks missed (system label SL119):
        /// the taxable pay is over 8.5 million yen, the employee or the spouse is specially
        /// disabled or a dependant is specially disabled or under 23, and nobody on the form is
        /// marked for the deduction. True otherwise.
        /// </summary>
        public bool IsIncomeAmountAdjustment()
        {
            long nenchoYear = EmployeeModel.CommonMasterModel.NenchoYear;

            if (!EmployeeBizLogic.Is年調対象(EmployeeModel)
                || EmployeeModel.GetKazeiTotalAmount() <= 所得金額調整控除_給与収入下限)
            {
                return true;
            }

            if (NenchoMeisaiIchiranBizLogic.Is所得金額調整控除の対象(EmployeeModel, nenchoYear))
            {
                return true;
            }

            var fuyoKojoBizLogic = new FuyoKojoBizLogic();
            bool hasTarget =
                (PersonalInfo.IsShogaisha && PersonalInfo.ShogaishaType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special)
                || (PersonalInfo.HasHaigusha && SpouseInfo.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special)
                || Dependants.Any(d => d.DisabilityType == FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special
                                       || fuyoKojoBizLogic.Is23歳未満扶養親族By生年月日(d, nenchoYear));

            return !hasTarget;
        }
    }
}
