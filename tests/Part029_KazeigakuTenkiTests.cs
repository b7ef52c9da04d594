using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The taxable-pay transfer of part 029 (KazeigakuTenkiDialogPresenter.ExecuteCalculation),
    /// which the declaration toolbar opens on the 基配所 form: the taxable pay the payroll program's
    /// KyuyoService (024) reports for each chosen employee becomes the employee's salary income on
    /// the form, recalculated and stored. The dialog itself, its confirmation and its waiting
    /// window are WPF, which Mono cannot load; the transfer is run as ExecuteCalculation runs it.
    /// </summary>
    public class Part029_KazeigakuTenkiTests : IDisposable
    {
        private const string Setting = "OBTATO_KYUYO_DATA_FOLDER";
        private const int Year = 2024;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part029_" + Guid.NewGuid().ToString("N"));
        private readonly string previous = Environment.GetEnvironmentVariable(Setting);

        public Part029_KazeigakuTenkiTests()
        {
            string shipped = Path.Combine(Path.GetDirectoryName(Source()), "..", "stubs", "ObtatoKyuyoSystemLogic", "ObtatoKyuyoSystemLogic.xml");
            Directory.CreateDirectory(folder);
            XDocument data = XDocument.Load(shipped);
            XNamespace i = "http://www.w3.org/2001/XMLSchema-instance";
            XNamespace xs = "http://www.w3.org/2001/XMLSchema";
            data.Root.Add(new XElement("Record", new XElement("Key", "課税支給額/1"),
                new XElement("Value", new XAttribute(XNamespace.Xmlns + "xs", xs), new XAttribute(i + "type", "xs:decimal"), 4800000m)));
            data.Save(Path.Combine(folder, "ObtatoKyuyoSystemLogic.xml"));
            Environment.SetEnvironmentVariable(Setting, folder);
            ClosingAdapter.NenchoModuleClosing();
        }

        public void Dispose()
        {
            ServiceState.BeUnavailable();
            ClosingAdapter.NenchoModuleClosing();
            Environment.SetEnvironmentVariable(Setting, previous);
            Directory.Delete(folder, true);
        }

        private static string Source([CallerFilePath] string path = "")
        {
            return path;
        }

        [Fact]
        public void TheTaxablePayBecomesTheSalaryIncomeOnTheSpouseDeductionForm()
        {
            var service = new KyuyoServiceWrapper(new KyuyoService { CurrentServiceYear = Year }, new NullKyuyoService());
            ServiceState.BeAvailable();
            var container = new UnityContainer();
            container.RegisterInstance<IKyuyoService>(service);
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            var master = new CommonMasterModel(service);
            master.Load();
            PortalEmployeeContainerData portal = service.GetPortalEmployeeListContainerData()
                .PortalEmployeeDatas.Single(p => p.EmployeeID == 1);

            QueryTaxPayAmountResult pay = service.QueryTaxPayAmount(new List<long> { 1 });
            Assert.True(pay.Result);
            var form = new KihaishoKojoShinkokushoModel(new EmployeeModel(container, portal, null, service, master), master);
            form.Load();
            Assert.True(form.課税支給額転記(pay.Amount[0]));
            form.Save();
            // The same amount again is no change, and nothing is stored for it.
            Assert.False(form.課税支給額転記(pay.Amount[0]));

            ClosingAdapter.NenchoModuleClosing();   // the engine reads its data file anew
            KihaishoKojoShinkokushoContainerData stored = service.GetKihaishoKojoShinkokushoContainerData(1);
            Assert.Equal(4800000m, stored.input.あなた_所得入力.給与所得_収入);
        }
    }
}
