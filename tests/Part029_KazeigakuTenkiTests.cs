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
        private const int Year = 2023;
        private readonly KyuyoTestData data = new KyuyoTestData("Part029");

        public Part029_KazeigakuTenkiTests()
        {
            data.Write(KyuyoTestData.TwoEmployees());
        }

        public void Dispose()
        {
            data.Dispose();
        }

        [Fact]
        public void TheTaxablePayBecomesTheSalaryIncomeOnTheSpouseDeductionForm()
        {
            var container = new UnityContainer();
            IKyuyoService service = KyuyoTestData.Register(container, Year);
            ServiceState.BeAvailable();
            var master = new CommonMasterModel(service);
            master.Load();
            PortalEmployeeContainerData portal = service.GetPortalEmployeeListContainerData()
                .PortalEmployeeDatas.Single(p => p.EmployeeID == 4);

            // The taxable pay the engine reports is the pay it holds for the year: 山田's salary
            // and bonus, 佐藤's salary.
            QueryTaxPayAmountResult pay = service.QueryTaxPayAmount(new List<long> { 3, 4 });
            Assert.True(pay.Result);
            Assert.Equal(new[] { 6000000m, 3000000m }, pay.Amount);
            var form = new KihaishoKojoShinkokushoModel(new EmployeeModel(container, portal, null, service, master), master);
            form.Load();
            Assert.True(form.課税支給額転記(pay.Amount[1]));
            form.Save();
            // The same amount again is no change, and nothing is stored for it.
            Assert.False(form.課税支給額転記(pay.Amount[1]));

            ClosingAdapter.NenchoModuleClosing();   // the engine reads its data file anew
            KihaishoKojoShinkokushoContainerData stored = service.GetKihaishoKojoShinkokushoContainerData(4);
            Assert.Equal(3000000m, stored.input.あなた_所得入力.給与所得_収入);

            // An employee the engine does not hold is refused, and no amount is answered.
            SystemException refused = Assert.Throws<SystemException>(() => service.QueryTaxPayAmount(new List<long> { 3, 99 }));
            Assert.Contains("NO_DATA_EXCEPTION", refused.InnerException.Message);
        }
    }
}
