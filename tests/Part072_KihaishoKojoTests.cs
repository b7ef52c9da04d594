using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Models;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The basic, spouse and income amount adjustment deduction form (part 072) over the year-end
    /// models of part 075, whose service calls go to the payroll adapters of part 062, over the
    /// engine stand-in's shipped data file (a company for 2023, employees 1 and 2) in a temp folder.
    /// The form's calculation is the engine's; the year-end summary the form reads is given here.
    /// </summary>
    public class Part072_KihaishoKojoTests : IDisposable
    {
        private const int Year = 2023;
        private readonly KyuyoTestData data = new KyuyoTestData("Part072");

        // The calls the form makes, sent to the adapters as 024's KyuyoService does; the year-end
        // summary is given.
        private sealed class AdapterService : NullKyuyoService, IKyuyoService
        {
            public NenchoSummaryData Summary = new NenchoSummaryData();

            public override CommonMasterContainerData GetCommonMasterContainerData() { return CommonMasterContainerAdapter.GetCommonMasterContainerData(); }
            public override ShinkokushoEmployeeInfoContainerData GetShinkokushoEmployeeInfoContainerData(long empID) { return ShinkokushoEmployeeInfoContainerAdapter.GetShinkokushoEmployeeInfoContainerData((int)empID); }
            public override FuyoKojoShinkokushoContainerData GetFuyoKojoShinkokushoContainerData(long empID) { return FuyoKojoShinkokushoContainerAdapter.GetFuyoKojoShinkokushoContainerData((int)empID); }
            public override KihaishoKojoShinkokushoContainerData GetKihaishoKojoShinkokushoContainerData(long empID) { return HaigushaKojoShinkokushoContainerAdapter.GetContainerData(Year, (int)empID); }
            public override void SetKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData) { HaigushaKojoShinkokushoContainerAdapter.SetContainerData(Year, ref containerData); }
            public override KihaishoKojoShinkokushoContainerData CalcKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData) { return HaigushaKojoShinkokushoContainerAdapter.CalcContainerData(ref containerData); }
            public override MynumberIchiranContainerData GetMynumberIchiranContainerData(List<long> EmployeeIds) { return MynumberAdapter.GetMynumberIchiranContainerData(EmployeeIds); }
            public override EmployeeNenchoStatusData GetEmployeeNenchoStatusData(long empID) { return PortalEmployeeAdapter.GetEmployeeNenchoStatusData(Year, (int)empID); }
            public override void SetPortalEmployeeContainerData(PortalEmployeeContainerData containerData) { PortalEmployeeAdapter.SetPortalEmployeeContainerData(Year, ref containerData); }
            PaymentSummaryContainerData IKyuyoService.GetPaymentSummaryContainerData(List<long> employeeIdList) { return PaymentSummaryAdapter.GetPaymentSummaryContainerData(employeeIdList, Year); }
            NenchoSummaryContainerData IKyuyoService.GetNenchoSummaryContainerData(List<long> employeeIdList)
            {
                var container = new NenchoSummaryContainerData();
                container.年調集計情報リスト.Add(Summary);
                return container;
            }
        }

        public Part072_KihaishoKojoTests()
        {
            data.CopyShipped();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        private readonly AdapterService service = new AdapterService();
        private readonly UnityContainer container = new UnityContainer();
        private readonly EventAggregator events = new EventAggregator();

        private CommonMasterModel Master()
        {
            container.RegisterInstance<IKyuyoService>(service);
            container.RegisterInstance<IEventAggregator>(events);
            return new CommonMasterModel(service);
        }

        private EmployeeModel Employee(CommonMasterModel master)
        {
            PortalEmployeeContainerData portal = PortalEmployeeAdapter.GetPortalEmployeeListContainerData(Year)
                .PortalEmployeeDatas.Single(p => p.EmployeeID == 1);
            return new EmployeeModel(container, portal, null, service, master);
        }

        private static KihaishoKojoShinkokushoContainerData Stored()
        {
            ClosingAdapter.NenchoModuleClosing();   // the engine reads its data file anew
            return HaigushaKojoShinkokushoContainerAdapter.GetContainerData(Year, 1);
        }

        [Fact]
        public void IncomesEnteredOnTheFormAreStoredAndTheDeductionsFollowTheIncome()
        {
            // The payroll program holds a spouse for the employee.
            KihaishoKojoShinkokushoContainerData held = HaigushaKojoShinkokushoContainerAdapter.GetContainerData(Year, 1);
            held.input.Has配偶者 = true;
            HaigushaKojoShinkokushoContainerAdapter.SetContainerData(Year, ref held);
            CommonMasterModel master = Master();
            var labels = new LabelFilterModelCollection(master, service, events, container);
            var form = new KihaishoKojoViewModel(container, events, null, master, labels);
            form.Load(Employee(master));

            var entries = form.KihaishoKojoShinkokusho.基配所控除;
            entries.あなたの給与所得_収入金額等 = 5000000m;
            entries.配偶者の給与所得_収入金額等 = 800000m;
            entries.配偶者の給与所得以外の所得の合計額_所得金額 = 120000m;
            Assert.True(form.IsDirty);
            form.Save();
            Assert.False(form.IsDirty);

            KihaishoKojoShinkokushoContainerData stored = Stored();
            Assert.Equal(5000000m, stored.input.あなた_所得入力.給与所得_収入);
            Assert.Equal(800000m, stored.input.配偶者_所得入力.給与所得_収入);
            Assert.Equal(120000m, stored.input.配偶者_所得入力.その他所得);
            // The engine's calculation: 5,000,000 is 3,560,000 of income; the spouse's 800,000 is
            // 250,000, with 120,000 more 370,000, so the spouse deduction is 380,000.
            Assert.Equal(3560000m, stored.calc.あなたの合計所得);
            Assert.Equal(370000m, stored.calc.配偶者の合計所得);
            Assert.True(stored.calc.Is同一生計配偶者);
            Assert.Equal(380000m, stored.calc.配偶者控除額);
            Assert.Equal(0m, stored.calc.配偶者特別控除額);

            // Opened again, the form shows what was stored.
            var again = new KihaishoKojoViewModel(container, events, null, master, labels);
            again.Load(Employee(master));
            Assert.Equal(800000m, again.KihaishoKojoShinkokusho.基配所控除.配偶者の給与所得_収入金額等);

            // The deductions are the payroll engine's, as the year-end rules admit them by income:
            // the spouse special deduction only up to 10 million yen of income after the deductions.
            service.Summary = new NenchoSummaryData { 給与所得控除後の金額 = 3560000m, 基礎控除 = 480000m, 配偶者特別控除額 = 260000m };
            again.ReloadNenchoSummaryData();
            Assert.Equal(480000m, again.基礎控除額);
            Assert.Equal(260000m, again.配偶者特別控除額);
            Assert.Equal(0m, again.所得金額調整控除額);
            service.Summary = new NenchoSummaryData { 給与所得控除後の金額 = 10100000m, 基礎控除 = 480000m, 配偶者特別控除額 = 260000m };
            again.ReloadNenchoSummaryData();
            Assert.Equal(0m, again.配偶者特別控除額);
        }

        [Fact]
        public void ACalculatedEmployeesDeclarationChangedWithoutRecalculationGetsSL101AndTheFormIsSaved()
        {
            // The year-end program over KyuyoService, its employee selector made before the service is
            // available; the data file holds no label. Employee 1 was calculated.
            IKyuyoService kyuyo = KyuyoTestData.Register(container, Year);
            container.Resolve<IEmployeeSelector>();
            KyuyoTestData.Load(container);
            kyuyo.CalculateAnnualIncome(new List<long> { 1 });
            var master = container.Resolve<CommonMasterModel>();
            var labels = container.Resolve<LabelFilterModelCollection>();
            PortalEmployeeContainerData portal = kyuyo.GetPortalEmployeeListContainerData().PortalEmployeeDatas.Single(p => p.EmployeeID == 1);
            var employee = new EmployeeModel(container, portal, null, kyuyo, master);

            // The form's dependant dialog (FuyoInputDialogPresenter.Save): a child of 19 is declared,
            // and the question whether to recalculate is answered no.
            var dialog = new Part001_NenchoDialogsTests.Dialog(container, employee, container.Resolve<IEventAggregator>(), master, labels);
            dialog.Load扶養親族情報();
            dialog.扶養親族等の詳細設定を行う = true;
            dialog.AddDependent();
            dialog.Dependants.Single().Name = "見本 一郎";
            dialog.Dependants.Single().Birthday = new DateTime(2004, 5, 10);
            Assert.Equal(0, dialog.SaveAsTheDialogDoes());
            Assert.True(dialog.ShouldCalculateAnnualIncome());
            dialog.NotDoneCalculateAnnualIncome();
            dialog.SetLabelSL115();
            dialog.SetLabelSL116();
            dialog.SetLabelSL119();
            dialog.SetLabelSL120();

            // Back on the form, an income is entered and the form saved (KihaishoKojoPresenter.doSave).
            var form = new KihaishoKojoViewModel(container, container.Resolve<IEventAggregator>(), null, master, labels);
            form.Load(employee);
            form.KihaishoKojoShinkokusho.基配所控除.あなたの給与所得_収入金額等 = 4000000m;
            form.Save();

            // Read anew from the engine's data file.
            ClosingAdapter.NenchoModuleClosing();
            labels.Load();
            var attached = labels.GetSystemLabel(LabelFilterModelCollection.SL101).ConditionDetails.Single();
            Assert.Equal(1L, attached.ItemKey);
            Assert.Equal(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.計算結果画面, attached.Destination);
            Assert.Equal(4000000m, kyuyo.GetKihaishoKojoShinkokushoContainerData(1).input.あなた_所得入力.給与所得_収入);
        }

        [Fact]
        public void TheToolbarsSpouseDeductionChoiceIsStoredOnlyForThisFormAndOnlyWhenItChanges()
        {
            CommonMasterModel master = Master();
            var labels = new LabelFilterModelCollection(master, service, events, container);
            var presenter = new KihaishoKojoPresenter(container, null, events, master, labels);
            presenter.KihaishoViewModel.Load(Employee(master));
            var changed = events.GetEvent<WithoutHaigushaKojoChangedEvent>();

            // The toolbar's check for this form: stored at once, with the form's entries.
            presenter.KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.あなたの給与所得_収入金額等 = 4000000m;
            changed.Publish(new WithoutHaigushaKojoChangedEventArg("KihaishoKojoView", true));
            KihaishoKojoShinkokushoContainerData stored = Stored();
            Assert.True(stored.input.配偶者控除を受けない);
            Assert.Equal(4000000m, stored.input.あなた_所得入力.給与所得_収入);

            // The check of another form does not reach this one.
            changed.Publish(new WithoutHaigushaKojoChangedEventArg("FuyokojoView", false));
            Assert.True(presenter.KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.配偶者控除を受けない);
            Assert.True(Stored().input.配偶者控除を受けない);

            // The same choice again saves nothing: an entry not yet saved stays unsaved.
            presenter.KihaishoViewModel.KihaishoKojoShinkokusho.基配所控除.あなたの給与所得_収入金額等 = 4500000m;
            changed.Publish(new WithoutHaigushaKojoChangedEventArg("KihaishoKojoView", true));
            Assert.Equal(4000000m, Stored().input.あなた_所得入力.給与所得_収入);
        }

        [Fact]
        public void WithoutDependantDeductionTheAdjustmentSectionNamesTheAdjustmentDependantNotAListedOne()
        {
            // Dependant deduction is off, so the listed dependant does not count; the person entered
            // for the adjustment alone qualifies, and it is he whom the section names.
            EmployeeModel employee = Employee(Master());
            FuyoKojoShinkokushoContainerData fuyo = employee.FuyoKojoShinkokushoContainerData;
            fuyo.PersonalInfo.DoDependDeductConfig = false;
            fuyo.Dependants = new List<FuyoKojoShinkokushoContainerData.DependantInfoData>
            {
                new FuyoKojoShinkokushoContainerData.DependantInfoData { Name = "見本 一郎", IncomeAmountAdjustment = true,
                    DisabilityType = FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special },
            };
            fuyo.IaaDependentInfo = new FuyoKojoShinkokushoContainerData.IaaDependentInfoData { Name = "見本 次郎", IncomeAmountAdjustment = true,
                DisabilityType = FuyoKojoShinkokushoContainerData.DisabilityPersonType.Special };

            var section = new KihaishoKojoManagedBiz().Get所得金額調整(employee, Year);
            Assert.True(section.扶養親族が特別障害者);
            Assert.Equal("見本 次郎", section.氏名);
        }
    }
}
