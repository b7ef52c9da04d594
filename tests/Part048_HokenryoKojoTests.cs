using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.HokenryoKojo.HokenryoKojoView;
using Obtato.Kyuyo.Nencho.Modules.HokenryoKojo.HokenryoKojoView.Models;
using Obtato.YmActivateProxy.Managed;
using Xunit;
using Attach = Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination;
using Kind = Obtato.Kyuyo.DataContract.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData;

namespace Obtato.Tests
{
    /// <summary>
    /// The insurance premium deduction form (part 048): premiums entered in its view model and
    /// saved by its presenter go to the payroll program's KyuyoService (024) over the engine
    /// stand-in's shipped data file in a temp folder, and the deductions come out of 075's
    /// HokenryoBizLogic. The form's sticky notes use WPF colours and the presenter's Save first
    /// moves the WPF focus, which Mono cannot load: the form is used without notes, and the
    /// presenter saves through doSave, as its Save does after moving the focus.
    /// </summary>
    public class Part048_HokenryoKojoTests : IDisposable
    {
        private const int Year = 2024;
        private readonly KyuyoTestData data = new KyuyoTestData("Part048");

        public Part048_HokenryoKojoTests()
        {
            data.CopyShipped();
            KyuyoTestData.SetUpOperationLog();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        // The form without its sticky notes (FillFusenModel uses WPF colours).
        private sealed class Form : HokenryoViewModel
        {
            public Form(IUnityContainer container, IEventAggregator events, CommonMasterModel master, LabelFilterModelCollection labels)
                : base(container, events, null, master, labels)
            {
            }

            public override void FillFusenModel(FusenModel fusenModel, Attach attachDestination)
            {
            }
        }

        private sealed class Presenter : HokenryoKojoPresenter
        {
            public Presenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator,
                CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
                : base(container, regionManager, eventAggregator, commonMasterModel, labelFilterModelCollection)
            {
            }

            public bool SaveAsThePresenterDoes()
            {
                return doSave();
            }

            protected override void ExitApplication()
            {
                throw new InvalidOperationException("The presenter would end the program.");
            }
        }

        // The form for employee 1 in its presenter as the year-end program opens it: the screens
        // are built while KyuyoService is not yet available, then the models load, and the
        // presenter's Load loads the employee into its view model.
        private static Presenter Open()
        {
            var container = new UnityContainer();
            IKyuyoService service = KyuyoTestData.Register(container, Year);
            IEventAggregator events = container.Resolve<IEventAggregator>();
            var presenter = container.Resolve<Presenter>();
            KyuyoTestData.Load(container);
            var master = container.Resolve<CommonMasterModel>();
            var labels = container.Resolve<LabelFilterModelCollection>();

            PortalEmployeeContainerData portal = service.GetPortalEmployeeListContainerData()
                .PortalEmployeeDatas.Single(p => p.EmployeeID == 1);
            presenter.HokenryoViewModel = new Form(container, events, master, labels);
            presenter.HokenryoViewModel.Load(new EmployeeModel(container, portal, null, service, master));
            return presenter;
        }

        [Fact]
        public void PremiumsEnteredAreStoredAndTheDeductionsComeOutCapped()
        {
            Presenter presenter = Open();
            HokenryoViewModel form = presenter.HokenryoViewModel;
            HokenryoKojoShinkokushoModel entries = form.HokenryoKojoShinkokusho;
            Assert.False(form.IsDirty);

            entries.生命保険料控除.一般生命保険料の金額1 = 150000m;    // a premium alone is a new contract
            entries.生命保険料控除.介護医療保険料の金額1 = 100000m;
            entries.生命保険料控除.個人年金保険料の金額1 = 90000m;
            form.ToggleCircleButton("個人年金保険料1_旧");
            entries.地震保険料控除.地震保険料1_金額 = 70000m;
            entries.地震保険料控除.地震保険料2_金額 = 30000m;
            form.ToggleCircleButton("地震保険料2_旧長期");
            entries.社会保険料控除.社会保険料1_金額 = 200000m;
            entries.社会保険料控除.社会保険料1.Is国民年金保険料等に該当する = true;
            entries.社会保険料控除.社会保険料2_金額 = 50000m;
            entries.小規模企業共済等掛金控除.個人型年金加入者掛金 = 276000m;
            Assert.True(form.IsDirty);
            Assert.True(presenter.SaveAsThePresenterDoes());
            Assert.False(form.IsDirty);

            // Opened again, the form shows what was stored and the capped deductions.
            ClosingAdapter.NenchoModuleClosing();   // the engine reads its data file anew
            Presenter again = Open();
            HokenryoKojoShinkokushoModel stored = again.HokenryoViewModel.HokenryoKojoShinkokusho;
            Assert.Equal(150000m, stored.生命保険料控除.一般生命保険料の金額1);
            Assert.Equal(Kind.一般生命保険料区分.New, stored.生命保険料控除.一般生命保険料の区分1);
            Assert.Equal(Kind.個人年金保険料区分.Old, stored.生命保険料控除.個人年金保険料の区分1);
            Assert.Equal(40000m, stored.生命保険料控除.生命保険料控除額_一般);
            Assert.Equal(40000m, stored.生命保険料控除.生命保険料控除額_介護医療);
            Assert.Equal(47500m, stored.生命保険料控除.生命保険料控除額_個人年金);
            Assert.Equal(120000m, stored.生命保険料控除.生命保険料控除額_計);
            Assert.Equal(Kind.LongTermAccidentInsuranceType.Old, stored.地震保険料控除.地震保険料2_区分);
            Assert.Equal(50000m, stored.地震保険料控除.地震保険料控除額);
            Assert.Equal(250000m, stored.社会保険料控除.社会保険料控除額合計);
            Assert.Equal(200000m, stored.社会保険料控除.社保合計のうち国民年金保険料等の合計);
            Assert.Equal(276000m, stored.小規模企業共済等掛金控除.小規模企業共済等掛金控除合計);
            Assert.False(again.HokenryoViewModel.IsDirty);

            // The stored form carries the deductions the year-end adjustment reads.
            Kind record = stored.hokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo;
            Assert.Equal(120000m, record.生命保険料控除額);
            Assert.Equal(50000m, record.地震保険料控除額);
            Assert.Equal(276000m, record.小規模企業共済等掛金控除合計);
        }

        [Fact]
        public void AnEnteredPremiumsContractKindCannotBeTakenAway()
        {
            HokenryoViewModel form = Open().HokenryoViewModel;
            var life = form.HokenryoKojoShinkokusho.生命保険料控除;

            // Clicking the kind an entered premium has switches it to the other kind; no click
            // leaves the premium without one.
            life.一般生命保険料の金額2 = 60000m;
            Assert.Equal(Kind.一般生命保険料区分.New, life.一般生命保険料の区分2);
            form.ToggleCircleButton("一般生命保険料2_新");
            Assert.Equal(Kind.一般生命保険料区分.Old, life.一般生命保険料の区分2);
            form.ToggleCircleButton("一般生命保険料2_旧");
            Assert.Equal(Kind.一般生命保険料区分.New, life.一般生命保険料の区分2);

            // Without a premium the same click clears the kind.
            form.ToggleCircleButton("一般生命保険料3_旧");
            Assert.Equal(Kind.一般生命保険料区分.Old, life.一般生命保険料の区分3);
            form.ToggleCircleButton("一般生命保険料3_旧");
            Assert.Equal(Kind.一般生命保険料区分.None, life.一般生命保険料の区分3);

            // The earthquake rows follow the same rule; a name of no row changes nothing.
            var quake = form.HokenryoKojoShinkokusho.地震保険料控除;
            quake.地震保険料1_金額 = 10000m;
            form.ToggleCircleButton("地震保険料1_地震");
            Assert.Equal(Kind.LongTermAccidentInsuranceType.Old, quake.地震保険料1_区分);
            form.ToggleCircleButton("地震保険料3_地震");
            Assert.Equal(Kind.LongTermAccidentInsuranceType.Old, quake.地震保険料1_区分);
            Assert.Equal(Kind.一般生命保険料区分.New, life.一般生命保険料の区分2);
        }
    }
}
