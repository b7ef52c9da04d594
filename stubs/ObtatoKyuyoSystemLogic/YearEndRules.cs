// Stand-in for the year-end calculation of the payroll engine ObtatoKyuyoSystemLogic (held by no
// part): the rules of the year the payroll program serves (2023), applied plainly to what the
// store holds and what it is sent; other years' rules are not rebuilt. Pay after the employment
// income deduction, the annual tax of a taxable amount (without the reconstruction surtax, which
// part 075 adds), the basic and spouse deductions of the basic/spouse/income-adjustment form, the
// income amount adjustment, and an employee's annual calculation from the held pay and forms.
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Fuyo = Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;

internal static class YearEndRules
{
	/// <summary>Pay after the employment income deduction, in whole yen.</summary>
	public static decimal KyuyoShotoku(decimal pay)
	{
		decimal a = Math.Floor(pay / 4m / 1000m) * 1000m;
		return Math.Floor(pay < 551000m ? 0m
			: pay < 1619000m ? pay - 550000m
			: pay < 1620000m ? 1069000m
			: pay < 1622000m ? 1070000m
			: pay < 1624000m ? 1072000m
			: pay < 1628000m ? 1074000m
			: pay < 1800000m ? a * 2.4m + 100000m
			: pay < 3600000m ? a * 2.8m - 80000m
			: pay < 6600000m ? a * 3.2m - 440000m
			: pay < 8500000m ? pay * 0.9m - 1100000m
			: pay - 1950000m);
	}

	/// <summary>The annual tax of a taxable amount cut to thousands, in whole yen.</summary>
	public static decimal Nenzeigaku(decimal taxable)
	{
		decimal t = Math.Max(0m, Math.Floor(taxable / 1000m) * 1000m);
		return Math.Floor(t <= 1950000m ? t * 0.05m
			: t <= 3300000m ? t * 0.1m - 97500m
			: t <= 6950000m ? t * 0.2m - 427500m
			: t <= 9000000m ? t * 0.23m - 636000m
			: t <= 18000000m ? t * 0.33m - 1536000m
			: t * 0.4m - 2796000m);
	}

	/// <summary>The basic deduction by the employee's total income.</summary>
	public static decimal KisoKojo(decimal income)
	{
		return income <= 24000000m ? 480000m : income <= 24500000m ? 320000m : income <= 25000000m ? 160000m : 0m;
	}

	// The spouse special deduction: the spouse's income up to each bound, in the employee's income
	// band (up to 9, 9.5 and 10 million yen).
	private static readonly decimal[] SpouseIncomeBounds = { 950000m, 1000000m, 1050000m, 1100000m, 1150000m, 1200000m, 1250000m, 1300000m, 1330000m };
	private static readonly decimal[][] SpecialAmounts =
	{
		new[] { 380000m, 360000m, 310000m, 260000m, 210000m, 160000m, 110000m, 60000m, 30000m },
		new[] { 260000m, 240000m, 210000m, 180000m, 140000m, 110000m, 80000m, 40000m, 20000m },
		new[] { 130000m, 120000m, 110000m, 90000m, 70000m, 60000m, 40000m, 20000m, 10000m },
	};

	/// <summary>
	/// The form's calculation on the engine's record: each income (salary income from the pay
	/// unless entered by hand, the employee's less the income amount adjustment), the totals, and
	/// the spouse and spouse special deductions with their flags.
	/// </summary>
	public static unsafe void Calculate(KihaishoKojoBizData* d)
	{
		decimal pay = (decimal)d->あなたの所得_給与所得_収入;
		decimal own = d->あなたの所得_給与所得手入力区分 ? (decimal)d->あなたの所得_給与所得
			: Math.Max(0m, KyuyoShotoku(pay) - Adjustment(d->各人情報_管理本体ID, d->年, pay));
		decimal mate = d->配偶者の所得_給与所得手入力区分 ? (decimal)d->配偶者の所得_給与所得 : KyuyoShotoku((decimal)d->配偶者の所得_給与所得_収入);
		decimal income = own + (decimal)d->あなたの所得_その他所得;
		decimal mateIncome = mate + (decimal)d->配偶者の所得_その他所得;
		d->あなたの所得_給与所得_出力 = (double)own;
		d->あなたの所得_その他所得_出力 = d->あなたの所得_その他所得;
		d->配偶者の所得_給与所得_出力 = (double)mate;
		d->配偶者の所得_その他所得_出力 = d->配偶者の所得_その他所得;
		d->あなたの合計所得 = (double)income;
		d->配偶者の合計所得 = (double)mateIncome;

		int band = income <= 9000000m ? 0 : income <= 9500000m ? 1 : income <= 10000000m ? 2 : -1;
		d->配偶者控除額 = 0;
		d->配偶者特別控除額 = 0;
		if (d->Has配偶者 && !d->配偶者控除を受けない && band >= 0)
		{
			int row = Array.FindIndex(SpouseIncomeBounds, bound => mateIncome <= bound);
			if (mateIncome <= 480000m)
			{
				d->配偶者控除額 = (double)(d->Is配偶者老人 ? new[] { 480000m, 320000m, 160000m } : new[] { 380000m, 260000m, 130000m })[band];
			}
			else if (row >= 0)
			{
				d->配偶者特別控除額 = (double)SpecialAmounts[band][row];
			}
		}
		d->Is同一生計配偶者 = d->Has配偶者 && mateIncome <= 480000m;
		d->Is配偶者控除 = d->配偶者控除額 > 0;
		d->Is配偶者特別控除 = d->配偶者特別控除額 > 0;
		d->Is源泉控除対象配偶者 = d->Has配偶者 && income <= 9000000m && mateIncome <= 950000m;
	}

	/// <summary>
	/// The income amount adjustment deduction: for pay over 8,500,000 yen, a tenth of the pay above
	/// it up to 10,000,000, when the dependants' form names a person for it (the employee, the
	/// spouse or a dependant specially disabled, or a dependant under 23 at the end of the year).
	/// </summary>
	public static decimal Adjustment(long employeeId, long year, decimal pay)
	{
		Fuyo fuyo = EngineStore.Find<Fuyo>(employeeId);
		if (pay <= 8500000m || fuyo == null)
		{
			return 0m;
		}
		Func<DateTime, Fuyo.DisabilityPersonType, bool> named = (birthday, disability) => disability == Fuyo.DisabilityPersonType.Special
			|| (birthday != DateTime.MinValue && (year + 1) * 10000 + 101 - (birthday.Year * 10000 + birthday.Month * 100 + birthday.Day) < 230000);
		bool qualifies = (fuyo.PersonalInfo != null && fuyo.PersonalInfo.IncomeAmountAdjustment && fuyo.PersonalInfo.IsShogaisha
				&& fuyo.PersonalInfo.ShogaishaType == Fuyo.DisabilityPersonType.Special)
			|| (fuyo.SpouseInfo != null && fuyo.SpouseInfo.IncomeAmountAdjustment && fuyo.SpouseInfo.DisabilityType == Fuyo.DisabilityPersonType.Special)
			|| (fuyo.Dependants ?? new List<Fuyo.DependantInfoData>()).Any(d => d.IncomeAmountAdjustment && named(d.Birthday, d.DisabilityType))
			|| (fuyo.IaaDependentInfo != null && fuyo.IaaDependentInfo.IncomeAmountAdjustment && named(fuyo.IaaDependentInfo.Birthday, fuyo.IaaDependentInfo.DisabilityType));
		return qualifies ? Math.Ceiling((Math.Min(pay, 10000000m) - 8500000m) / 10m) : 0m;
	}

	/// <summary>The year's taxable pay: salary, bonus, pay in kind and the previous job's pay.</summary>
	public static decimal TaxablePay(PaymentSummaryData pay)
	{
		return pay == null ? 0m : Salary(pay).課税支給額合計 + Bonus(pay).課税支給額合計 + pay.現物課税支給額合計 + PreviousJob(pay).TotalPaymentAmount;
	}

	/// <summary>
	/// The tax on the employee's withholding slip: the annual tax less the housing loan credit,
	/// with the reconstruction surtax and cut to hundreds, once the year-end calculation was run;
	/// before it, the tax withheld over the year.
	/// </summary>
	public static decimal SlipTax(PortalEmployeeContainerData employee, PaymentSummaryData pay)
	{
		NenchoSummaryData summary = EngineStore.Find<NenchoSummaryData>(employee.EmployeeID);
		if (!employee.NenchoStatus.Has税額算出が行われた || summary == null)
		{
			return Salary(pay).源泉徴収額合計 + Bonus(pay).源泉徴収額合計 + PreviousJob(pay).IncomeTax;
		}
		decimal tax = summary.年税額 - (summary.住宅借入金等特別控除適用数 >= 1 ? summary.住宅借入金等特別控除額_合計 : 0m);
		return Math.Floor(Math.Max(0m, tax) * 1.021m / 100m) * 100m;
	}

	/// <summary>
	/// One employee's annual calculation: the summary recounted from the held pay, the insurance
	/// form's deductions, the basic/spouse form (calculated and stored anew) and the dependants'
	/// form, with the taxable amount and the annual tax; the summary and the status are stored.
	/// </summary>
	public static void CalculateAnnual(PortalEmployeeContainerData employee)
	{
		long id = employee.EmployeeID;
		PaymentSummaryData pay = EngineStore.Find<PaymentSummaryData>(id);
		KihaishoKojoShinkokushoContainerData.CalcData spouse = HaigushaKojoShinkokushoContainerAdapter.CalculateHeld(id).calc;
		HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData insurance =
			(EngineStore.Find<HokenryoKojoShinkokushoContainerData>(id) ?? new HokenryoKojoShinkokushoContainerData()).LifeInsuranceDeductInfo;
		NenchoSummaryData s = EngineStore.Find<NenchoSummaryData>(id) ?? new NenchoSummaryData { 従業員ID = id };

		decimal paid = TaxablePay(pay);
		s.給与所得控除後の金額 = KyuyoShotoku(paid);
		s.社会保険料申告分合計 = insurance.社会保険料控除額合計;
		s.小規模企業共済等掛金控除合計 = insurance.小規模企業共済等掛金控除合計;
		s.生命保険料控除 = insurance.生命保険料控除額;
		s.損害保険料控除 = insurance.地震保険料控除額;
		s.配偶者控除 = spouse.配偶者控除額;
		s.配偶者特別控除額 = spouse.配偶者特別控除額;
		s.基礎控除 = KisoKojo(spouse.あなたの合計所得);
		Dependants(s, EngineStore.Find<Fuyo>(id), spouse.Is同一生計配偶者);

		decimal socialInsurance = pay == null ? 0m : Salary(pay).社会保険料合計 + Bonus(pay).社会保険料合計 + PreviousJob(pay).TotalSocialInsAmount;
		decimal deductions = socialInsurance + s.社会保険料申告分合計 + s.小規模企業共済等掛金控除合計 + s.生命保険料控除 + s.損害保険料控除
			+ s.配偶者控除 + s.配偶者特別控除額 + s.基礎控除 + s.扶養控除 + s.障害者控除 + s.寡婦_ひとり親控除 + s.勤労学生控除;
		s.年税額 = Nenzeigaku(s.給与所得控除後の金額 - Adjustment(id, CommonMasterContainerAdapter.GetNenchoNendoInternal(), paid) - deductions);
		EngineStore.Save(id, s);
		employee.NenchoStatus.Has税額算出が行われた = true;
		EngineStore.Save(id, employee);
	}

	// The deductions of the dependants' form, when it is set up for them: each dependant by kind,
	// the disabled (the employee, a spouse of the same livelihood, the dependants), widow or single
	// parent, and working student.
	private static void Dependants(NenchoSummaryData s, Fuyo fuyo, bool sameLivelihoodSpouse)
	{
		s.扶養控除 = s.障害者控除 = s.寡婦_ひとり親控除 = s.勤労学生控除 = 0m;
		if (fuyo == null || fuyo.PersonalInfo == null || !fuyo.PersonalInfo.DoDependDeductConfig)
		{
			return;
		}
		Fuyo.PersonalInfoData personal = fuyo.PersonalInfo;
		foreach (Fuyo.DependantInfoData dependant in fuyo.Dependants ?? new List<Fuyo.DependantInfoData>())
		{
			s.扶養控除 += dependant.DependType == Fuyo.DependType.General ? 380000m
				: dependant.DependType == Fuyo.DependType.Specific ? 630000m
				: dependant.DependType == Fuyo.DependType.Elderly ? 480000m
				: dependant.DependType == Fuyo.DependType.ElderlyParentEtc ? 580000m : 0m;
			s.障害者控除 += Disability(dependant.DisabilityType, dependant.IsLivingTogether);
		}
		if (sameLivelihoodSpouse && fuyo.SpouseInfo != null)
		{
			s.障害者控除 += Disability(fuyo.SpouseInfo.DisabilityType, fuyo.SpouseInfo.IsLivingTogether);
		}
		s.障害者控除 += personal.IsShogaisha ? Disability(personal.ShogaishaType, false) : 0m;
		s.寡婦_ひとり親控除 = personal.SingleParent == Fuyo.PersonalInfoData.SingleParentType.Widow ? 270000m
			: personal.SingleParent == Fuyo.PersonalInfoData.SingleParentType.SingleParent ? 350000m : 0m;
		s.勤労学生控除 = personal.IsKinroGakusei ? 270000m : 0m;
	}

	private static decimal Disability(Fuyo.DisabilityPersonType type, bool livingTogether)
	{
		return type == Fuyo.DisabilityPersonType.General ? 270000m
			: type == Fuyo.DisabilityPersonType.Special ? (livingTogether ? 750000m : 400000m) : 0m;
	}

	private static 支給情報 Salary(PaymentSummaryData pay)
	{
		return pay.Salary ?? new 支給情報();
	}

	private static 支給情報 Bonus(PaymentSummaryData pay)
	{
		return pay.Bonus ?? new 支給情報();
	}

	private static ZenshokuInfoContainerData.PreviousJobInfoData PreviousJob(PaymentSummaryData pay)
	{
		return pay.PreviousJob ?? new ZenshokuInfoContainerData.PreviousJobInfoData();
	}
}
