using System;
using System.Collections.Generic;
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
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView;
using Obtato.YmActivateProxy.Managed;
using Xunit;
using Attach = Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination;

namespace Obtato.Tests
{
    /// <summary>
    /// The previous-employer form (part 060): figures entered in its model and saved by its
    /// presenter go to the payroll program's KyuyoService (024) over the engine stand-in's shipped
    /// data file (a company for 2023, employees 1 and 2) in a temp folder, and from there into the
    /// year-end totals of 075. The form's sticky notes and the presenter's focus handling are WPF,
    /// which Mono cannot load: the form is used without notes, and the presenter saves through
    /// doSave, as its Save does after moving the focus.
    /// </summary>
    public class Part060_ZenshokuTests : IDisposable
    {
        private const int Year = 2023;
        private readonly KyuyoTestData data = new KyuyoTestData("Part060");

        public Part060_ZenshokuTests()
        {
            data.CopyShipped();
            KyuyoTestData.SetUpOperationLog();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        // The form fills its sticky notes with WPF colours (FillFusenModel), which Mono cannot
        // load; the form is used without them.
        private sealed class Form : ZenshokuModel
        {
            public Form(EmployeeModel employee, IEventAggregator events, CommonMasterModel master, LabelFilterModelCollection labels)
                : base(employee, events, master, labels)
            {
            }

            public override void FillFusenModel(FusenModel fusenModel, Attach attachDestination)
            {
            }
        }

        // Save first moves the WPF focus away (DummyFocusManager); the saving itself is doSave.
        private sealed class Presenter : ZenshokuPresenter
        {
            public Presenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel,
                LabelFilterModelCollection labelFilterModelCollection)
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

        // The form for employee 1 in its presenter as the year-end program opens it: the
        // bootstrapper registers the models and builds the screens while the payroll program's
        // KyuyoService is not yet available (the wrapper answers with its null service), then
        // loads the models; the presenter's Load builds the form and loads it.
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
            presenter.ZenshokuModel = new Form(new EmployeeModel(container, portal, null, service, master), events, master, labels);
            presenter.ZenshokuModel.LoadZenshokuInfo();
            return presenter;
        }

        private static PaymentSummaryData StoredPayment()
        {
            ClosingAdapter.NenchoModuleClosing();   // the engine reads its data file anew
            return PaymentSummaryAdapter.GetPaymentSummaryContainerData(new List<long> { 1 }, Year).支給情報リスト[0];
        }

        [Fact]
        public void PreviousEmployerFiguresAreStoredAndCountInTheYearEndTotals()
        {
            PaymentSummaryData before = StoredPayment();
            Presenter presenter = Open();
            ZenshokuModel form = presenter.ZenshokuModel;
            form.前職分徴収税額あり = true;
            form.入社年月日 = new DateTime(Year, 7, 1);
            form.支払金額 = 1200000m;
            form.社会保険料等の金額 = 180000m;
            form.源泉徴収税額 = 25000m;
            Assert.True(form.Is年調計算に使用される);
            Assert.True(presenter.SaveAsThePresenterDoes());

            PaymentSummaryData after = StoredPayment();
            Assert.Equal(1200000m, after.PreviousJob.TotalPaymentAmount);
            Assert.Equal(180000m, after.PreviousJob.TotalSocialInsAmount);
            Assert.Equal(25000m, after.PreviousJob.IncomeTax);

            // The year-end totals add the previous employer's figures to this employer's.
            Assert.Equal(NenchoMeisaiIchiranBizLogic.Calc課税支給額_合計(before) + 1200000m, NenchoMeisaiIchiranBizLogic.Calc課税支給額_合計(after));
            Assert.Equal(NenchoMeisaiIchiranBizLogic.Calc社会保険料給与控除分_合計(before) + 180000m, NenchoMeisaiIchiranBizLogic.Calc社会保険料給与控除分_合計(after));
            Assert.Equal(TaxCalculator.源泉徴収税額の計算(before) + 25000m, TaxCalculator.源泉徴収税額の計算(after));

            // Opened again, the form shows what was stored.
            ZenshokuModel stored = Open().ZenshokuModel;
            Assert.True(stored.前職分徴収税額あり);
            Assert.Equal(new DateTime(Year, 7, 1), stored.入社年月日);
            Assert.Equal(1200000m, stored.支払金額);
            Assert.False(stored.IsDirty);
        }

        [Fact]
        public void FiguresOfAJobLeftBeforeTheAdjustmentYearStayOutOfTheYearEndTotals()
        {
            Presenter presenter = Open();
            ZenshokuModel form = presenter.ZenshokuModel;
            form.前職分徴収税額あり = true;
            form.入社年月日 = new DateTime(Year - 1, 7, 1);   // joined last year: no previous job this year
            form.支払金額 = 1200000m;
            form.源泉徴収税額 = 25000m;

            Assert.False(form.Is年調計算に使用される);
            Assert.Equal("Visible", form.年調計算未使用注意メッセージ表示Flag);
            Assert.True(presenter.SaveAsThePresenterDoes());

            // The entry is kept as entered, but the year-end figures carry none of it.
            PaymentSummaryData stored = StoredPayment();
            Assert.Equal(0m, stored.PreviousJob.TotalPaymentAmount);
            Assert.Equal(0m, stored.PreviousJob.IncomeTax);
            Assert.Equal(1200000m, ZenshokuAdapter.GetZenshokuInfoContainerData(1).PreviousJobInfo.TotalPaymentAmount);
        }
    }
}
