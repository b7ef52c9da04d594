using System;
using System.Collections.Generic;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Xunit;
using Fuyo = Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;

namespace Obtato.Tests
{
    /// <summary>
    /// The year-end figures part 075 works out from an employee's data, for the 2023 adjustment.
    /// The employees are built as EmployeeModel holds them after loading from the payroll
    /// program: the payroll engine's own figures (income after the employment deduction, the annual
    /// tax from the tax table, the summed deductions) sit in NenchoSummaryData.
    /// </summary>
    public class Part075_NenchoBizServiceTests
    {
        private const long Year = 2023;

        // The common master as CommonMasterModel holds it after Load.
        private sealed class LoadedCommonMaster : CommonMasterModel
        {
            public LoadedCommonMaster()
            {
                _commonMasterContainerData = new CommonMasterContainerData { 処理中年調年度 = Year };
            }
        }

        private static readonly CommonMasterModel Master = new LoadedCommonMaster();

        private static EmployeeModel Employee(long id, decimal salary, decimal bonus, decimal withheld, decimal socialIns,
            EmployeeBasicInfoData.従業員税区分 taxColumn = EmployeeBasicInfoData.従業員税区分.甲,
            EmployeeBasicInfoData.従業員区分Type kind = EmployeeBasicInfoData.従業員区分Type.従業員_販管部門,
            bool doNencho = true)
        {
            var portal = new PortalEmployeeContainerData { EmployeeID = id };
            portal.EmployeeBasicInfo.税区分 = taxColumn;
            portal.EmployeeBasicInfo.従業員区分 = kind;
            portal.NenchoStatus.Do年末調整を行う = doNencho;

            var employee = new EmployeeModel(null, portal, null, null, Master);
            employee.PaymentSummaryData = new PaymentSummaryData
            {
                従業員ID = id,
                Salary = new 支給情報 { 課税支給額合計 = salary, 源泉徴収額合計 = withheld, 社会保険料合計 = socialIns },
                Bonus = new 支給情報(),
                PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData(),
            };
            employee.PaymentSummaryData.Bonus.課税支給額合計 = bonus;
            employee.FuyoKojoShinkokushoContainerData = new Fuyo
            {
                EmployeeID = id,
                PersonalInfo = new Fuyo.PersonalInfoData { DoDependDeductConfig = true },
                SpouseInfo = new Fuyo.SpouseInfoData(),
                Dependants = new List<Fuyo.DependantInfoData>(),
                DepRetirements = new List<Fuyo.DepRetirementData>(),
                IaaDependentInfo = new Fuyo.IaaDependentInfoData(),
            };
            employee.KihaishoKojoShinkokushoContainerData = new KihaishoKojoShinkokushoContainerData();
            return employee;
        }

        // 山田: 9,200,000 yen taxable pay, one child of 20 marked for the income amount adjustment.
        private static EmployeeModel Yamada()
        {
            var e = Employee(1, 8000000m, 1200000m, 500000m, 1270000m);
            e.FuyoKojoShinkokushoContainerData.Dependants.Add(new Fuyo.DependantInfoData
            {
                DependantId = 11, Name = "山田 一郎", Birthday = new DateTime(2003, 5, 10),
                DependType = Fuyo.DependType.Specific, IsLivingTogether = true, IncomeAmountAdjustment = true,
            });
            e.NenchoSummaryData = new NenchoSummaryData
            {
                給与所得控除後の金額 = 7250000m, 基礎控除 = 480000m, 扶養控除 = 630000m, 生命保険料控除 = 100000m, 年税額 = 502500m,
            };
            return e;
        }

        // 佐藤: 5,000,000 yen taxable pay, spouse special deduction and a housing loan deduction.
        private static EmployeeModel Sato()
        {
            var e = Employee(2, 5000000m, 0m, 180000m, 720000m);
            e.NenchoSummaryData = new NenchoSummaryData
            {
                給与所得控除後の金額 = 3560000m, 基礎控除 = 480000m, 生命保険料控除 = 40000m, 配偶者特別控除額 = 260000m,
                年税額 = 108500m, 住宅借入金等特別控除適用数 = 1, 住宅借入金等特別控除額_合計 = 100000m,
            };
            return e;
        }

        [Fact]
        public void IncomeAfterEmploymentDeductionLessTheIncomeAmountAdjustment()
        {
            // (9,200,000 - 8,500,000) / 10 = 70,000 comes off 山田's 7,250,000; 佐藤 is under 8.5 million.
            var yamada = Yamada();
            var sato = Sato();
            Assert.Equal(70000m, NenchoMeisaiIchiranBizLogic.Get所得金額調整控除額(yamada, Year));
            Assert.Equal(7180000m, NenchoMeisaiIchiranBizLogic.Get給与所得控除後の金額_調整控除後(yamada, yamada.NenchoSummaryData, Year));
            Assert.Equal(3560000m, NenchoMeisaiIchiranBizLogic.Get給与所得控除後の金額_調整控除後(sato, sato.NenchoSummaryData, Year));

            // Pay above 10 million yen gives the 150,000 cap (the 基配所 form's own calculation).
            Assert.Equal(150000m, ShotokuKingakuShoseiBizLogic.Calcurate所得金額調整控除額(12000000m));

            // An employee on the 乙 column is no year-end adjustment target and gets no figure.
            var otsu = Yamada();
            otsu.EmployeeBasicInfoData.税区分 = EmployeeBasicInfoData.従業員税区分.乙;
            Assert.Equal(0m, NenchoMeisaiIchiranBizLogic.Get給与所得控除後の金額_調整控除後(otsu, otsu.NenchoSummaryData, Year));
        }

        [Fact]
        public void TaxableIncomeAfterBasicSpouseAndOtherDeductions()
        {
            var yamada = Yamada();
            var sato = Sato();

            // 山田: social insurance 1,270,000 + life 100,000 + earthquake 50,000 + dependants 630,000 + basic 480,000.
            Assert.Equal(2530000m, NenchoMeisaiIchiranBizLogic.Calc所得控除額の合計額(yamada, yamada.PaymentSummaryData, yamada.NenchoSummaryData, 50000m));
            Assert.Equal(4650000m, NenchoMeisaiIchiranBizLogic.Get差引課税給与所得(yamada, yamada.PaymentSummaryData, yamada.NenchoSummaryData, 50000m));

            // 佐藤: 720,000 + 40,000 + spouse special 260,000 + basic 480,000; 3,560,000 - 1,500,000.
            Assert.Equal(1500000m, NenchoMeisaiIchiranBizLogic.Calc所得控除額の合計額(sato, sato.PaymentSummaryData, sato.NenchoSummaryData, 0m));
            Assert.Equal(2060000m, NenchoMeisaiIchiranBizLogic.Get差引課税給与所得(sato, sato.PaymentSummaryData, sato.NenchoSummaryData, 0m));

            // Income after the deductions above 10 million yen refuses the spouse special deduction.
            var high = Sato();
            high.NenchoSummaryData.給与所得控除後の金額 = 10100000m;
            Assert.Equal(0m, NenchoMeisaiIchiranBizLogic.Get配偶者特別控除額(high, high.NenchoSummaryData));
        }

        [Fact]
        public void AnnualTaxWithReconstructionTaxAndTheOverOrUnderPayment()
        {
            var yamada = Yamada();
            var sato = Sato();

            // 502,500 x 1.021 = 513,052.5, cut to hundreds; 500,000 was withheld, 13,000 is still due.
            Assert.Equal(513000m, NenchoMeisaiIchiranBizLogic.Calc確定年税額(yamada, yamada.NenchoSummaryData));
            Assert.Equal(13000m, NenchoMeisaiIchiranBizLogic.Calc差引過不足_税額(yamada, yamada.PaymentSummaryData, yamada.NenchoSummaryData));

            // (108,500 - housing loan 100,000) x 1.021 = 8,678.5 -> 8,600; 180,000 withheld, 171,400 back.
            Assert.Equal(8600m, NenchoMeisaiIchiranBizLogic.Calc確定年税額(sato, sato.NenchoSummaryData));
            Assert.Equal(-171400m, NenchoMeisaiIchiranBizLogic.Calc差引過不足_税額(sato, sato.PaymentSummaryData, sato.NenchoSummaryData));

            // A housing loan deduction larger than the tax leaves no tax, not a negative one.
            sato.NenchoSummaryData.住宅借入金等特別控除額_合計 = 150000m;
            Assert.Equal(0m, TaxCalculator.確定年税額の計算(sato.NenchoSummaryData));
        }

        [Fact]
        public void DependantsCountedByAgeAndKind()
        {
            var logic = new FuyoKojoBizLogic();

            // Ages are taken on 31 December: born 1 January 2008 the child is 16 in 2023, born a day later 15.
            Assert.False(logic.Is年少扶養親族By生年月日(new Fuyo.DependantInfoData { Birthday = new DateTime(2008, 1, 1) }, Year));
            Assert.True(logic.Is年少扶養親族By生年月日(new Fuyo.DependantInfoData { Birthday = new DateTime(2008, 1, 2) }, Year));
            Assert.False(logic.Is23歳未満扶養親族By生年月日(new Fuyo.DependantInfoData { Birthday = new DateTime(2001, 1, 1) }, Year));
            Assert.True(logic.Is23歳未満扶養親族By生年月日(new Fuyo.DependantInfoData { Birthday = new DateTime(2001, 1, 2) }, Year));

            var dependants = new List<Fuyo.DependantInfoData>
            {
                new Fuyo.DependantInfoData { DependType = Fuyo.DependType.Specific },
                new Fuyo.DependantInfoData { DependType = Fuyo.DependType.General },
                new Fuyo.DependantInfoData { DependType = Fuyo.DependType.ElderlyParentEtc, IsLivingTogether = true },
                new Fuyo.DependantInfoData { DependType = Fuyo.DependType.Elderly },
                new Fuyo.DependantInfoData { DependType = Fuyo.DependType.Younger, DisabilityType = Fuyo.DisabilityPersonType.Special, IsLivingTogether = true },
            };
            Assert.Equal(1, logic.Count特定扶養親族(dependants));
            Assert.Equal(1, logic.Count一般扶養親族(dependants));
            Assert.Equal(1, logic.Count同居老親等(dependants));
            Assert.Equal(1, logic.Count老人扶養親族(dependants));
            Assert.Equal(1, logic.Count年少扶養親族(dependants));

            // Deductible spouse + four dependants (the young one is not counted) + the cohabiting
            // specially disabled child, counted once as such and once as disabled.
            var personal = new Fuyo.PersonalInfoData { HasHaigusha = true };
            var spouse = new Fuyo.SpouseInfoData { IsDeductible = true };
            Assert.Equal(7, logic.Count税額計算上の合計(personal, spouse, dependants));
            Assert.Equal(4, logic.Count税額計算上の合計(new Fuyo.PersonalInfoData(), spouse, dependants.GetRange(0, 4)));
        }

        [Fact]
        public void InsurancePremiumDeductionsAreCapped()
        {
            var life = new HokenryoKojoShinkokushoModel.生命保険料控除Model();
            life.一般生命保険料の金額1 = 30000m;
            life.一般生命保険料の金額2 = 30000m;
            life.個人年金保険料の金額1 = 120000m;
            life.介護医療保険料の金額1 = 50000m;
            life.一般生命保険料の区分1 = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.Old;
            life.一般生命保険料の区分2 = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分.New;
            life.個人年金保険料の区分1 = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分.Old;

            // Old 30,000 -> 27,500 and new 30,000 -> 25,000 together are capped at 40,000.
            Assert.Equal(40000m, life.生命保険料控除額_一般);
            // An old pension contract alone keeps its 50,000 limit.
            Assert.Equal(50000m, life.生命保険料控除額_個人年金);
            Assert.Equal(32500m, life.生命保険料控除額_介護医療);
            // 122,500 is capped at 120,000.
            Assert.Equal(120000m, life.生命保険料控除額_計);

            var quake = new HokenryoKojoShinkokushoModel.地震保険料控除Model();
            quake.地震保険料1.金額 = 60000m;
            quake.地震保険料1.地震保険料_旧長期損害保険料の区分 = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New;
            quake.地震保険料2.金額 = 18000m;
            quake.地震保険料2.地震保険料_旧長期損害保険料の区分 = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.Old;
            Assert.Equal(50000m, quake.地震保険料控除額_Bの金額);
            Assert.Equal(14000m, quake.地震保険料控除額_Cの金額);
            Assert.Equal(50000m, quake.地震保険料控除額);

            quake.地震保険料1.金額 = 20000m;
            quake.地震保険料1.地震保険料_旧長期損害保険料の区分 = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New;
            quake.地震保険料2.金額 = 8000m;
            quake.地震保険料2.地震保険料_旧長期損害保険料の区分 = HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.Old;
            Assert.Equal(28000m, quake.地震保険料控除額);
        }

        [Fact]
        public void WithholdingSlipGoesToTheTaxOfficeAboveEachLimit()
        {
            // Year-end adjusted: officers above 1,500,000, others above 5,000,000 (5,000,000 itself is not above).
            var officer = Employee(3, 1600000m, 0m, 0m, 0m, kind: EmployeeBasicInfoData.従業員区分Type.役員);
            Assert.True(GensenChoshuhyoBizLogic.Get源泉徴収票提出有無(officer, Year));
            Assert.False(GensenChoshuhyoBizLogic.Get源泉徴収票提出有無(Sato(), Year));
            Assert.True(GensenChoshuhyoBizLogic.Get源泉徴収票提出有無(Yamada(), Year));

            // Not adjusted: left during the year above 2,500,000, 乙 column above 500,000.
            var left = Employee(4, 2600000m, 0m, 0m, 0m, doNencho: false);
            left.EmployeeBasicInfoData.就業状況 = EmployeeBasicInfoData.就業状況区分.退職_普通;
            left.EmployeeBasicInfoData.退職年月日 = new DateTime(2023, 6, 30);
            Assert.True(GensenChoshuhyoBizLogic.Get源泉徴収票提出有無(left, Year));
            left.EmployeeBasicInfoData.退職年月日 = new DateTime(2022, 6, 30);
            Assert.False(GensenChoshuhyoBizLogic.Get源泉徴収票提出有無(left, Year));

            var otsu = Employee(5, 600000m, 0m, 0m, 0m, taxColumn: EmployeeBasicInfoData.従業員税区分.乙);
            Assert.True(GensenChoshuhyoBizLogic.Get源泉徴収票提出有無(otsu, Year));
        }

        [Fact]
        public void MissedIncomeAmountAdjustmentIsFound()
        {
            // 山田's child of 20 is marked: nothing is missing.
            var yamada = Yamada();
            Assert.True(new FuyoKojoShinkokushoModel(yamada).IsIncomeAmountAdjustment());

            // Not marked although the pay is over 8.5 million yen and the child is under 23: SL119's case.
            yamada.FuyoKojoShinkokushoContainerData.Dependants[0].IncomeAmountAdjustment = false;
            Assert.False(new FuyoKojoShinkokushoModel(yamada).IsIncomeAmountAdjustment());

            // Under 8.5 million yen there is nothing to enter.
            var sato = Sato();
            sato.FuyoKojoShinkokushoContainerData.Dependants.Add(new Fuyo.DependantInfoData { Birthday = new DateTime(2010, 4, 1), DependType = Fuyo.DependType.Younger });
            Assert.True(new FuyoKojoShinkokushoModel(sato).IsIncomeAmountAdjustment());
        }
    }
}
