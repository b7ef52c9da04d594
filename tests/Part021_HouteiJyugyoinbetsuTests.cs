using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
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
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The statutory report's breakdown per employee (part 021): its model collection totals the
    /// employees of the payroll program's KyuyoService (024) over the engine stand-in's shipped data
    /// file (a company for 2023, employees 1 and 2) in a temp folder. The engine's records for the
    /// year (payments and year-end summaries) are added to that file; its statutory report counts
    /// the employees paid. The window, its waiting dialog and the print pages are WPF, which Mono cannot
    /// load: the collection is totalled as the presenter's DoTotalize does. Its rows, the totals row
    /// last, are also the lines the print source (HouteiJyugyoinbetsuModelForPrintCollection) hands
    /// to the form; that class names System.Printing, which Mono lacks, so it is not loaded here.
    /// </summary>
    public class Part021_HouteiJyugyoinbetsuTests : IDisposable
    {
        private const int Year = 2024;
        private readonly KyuyoTestData data = new KyuyoTestData("Part021");
        private readonly IUnityContainer container = new UnityContainer();

        public Part021_HouteiJyugyoinbetsuTests()
        {
            // Employee 1 earned 6,000,000 and owes tax; employee 2 earned 1,200,000 and owes none.
            data.Write(
                Payment(1, 6000000m, 280000m), Payment(2, 1200000m, 0m),
                KyuyoTestData.Entry(1, new NenchoSummaryData { 従業員ID = 1, 年税額 = 200000m }),
                KyuyoTestData.Entry(2, new NenchoSummaryData { 従業員ID = 2, 年税額 = 0m }));

            // The models as the bootstrapper registers them, built while the payroll program's
            // service is not yet available, then loaded.
            KyuyoTestData.Register(container, Year);
            // The collection also takes the employee grid's view model, whose rows hold WPF images
            // that Mono cannot load; this report never reads it, so it stands in unbuilt.
            container.RegisterInstance((EmployeeGridViewModel)FormatterServices.GetUninitializedObject(typeof(EmployeeGridViewModel)));
            IEmployeeModelManager employees = container.Resolve<IEmployeeModelManager>();
            container.Resolve<IEmployeeSelector>();
            KyuyoTestData.Load(container);
            employees.Load();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        private static KyuyoTestData.Record Payment(long id, decimal taxable, decimal withheld)
        {
            return new KyuyoTestData.Record
            {
                Key = id.ToString(),
                Value = new PaymentSummaryData
                {
                    従業員ID = id,
                    Salary = new 支給情報 { 課税支給額合計 = taxable, 源泉徴収額合計 = withheld },
                    Bonus = new 支給情報(),
                    PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData(),
                },
            };
        }

        // The collection as the presenter's InitializeModel builds it, totalled by the 集計 button.
        private HouteiJyugyoinbetsuModelCollection Totalled()
        {
            var collection = new HouteiJyugyoinbetsuModelCollection(container);
            collection.EmployeeSortFilterBarModel = new EmployeeSortFilterBarViewModel(container) { IsUnSummarized = true };
            collection.DoTotalize(true);
            return collection;
        }

        [Fact]
        public void EachEmployeeAndTheTotalsRowComeOutOfTheServicesFigures()
        {
            HouteiJyugyoinbetsuModelCollection collection = Totalled();

            // One row per employee in code order, then the totals row.
            var rows = collection.DataSource.ToList();
            Assert.Equal(new[] { "見本 太郎", "見本 花子" }, rows.Take(2).Select(r => r.名称).ToArray());
            Assert.Null(rows[0].Is源泉徴収税額なし);             // 200,000 of annual tax
            Assert.True(rows[1].Is源泉徴収税額なし);
            Assert.True(rows[0].Is源泉徴収票提出あり);              // above 5,000,000: the slip goes to the tax office
            Assert.False(rows[1].Is源泉徴収票提出あり);
            var total = Assert.IsType<HouteiJyugyoinbetsuTotalModel>(rows[2]);
            Assert.True(total.IsSummary);
            Assert.Equal(2m, total.合計人数);
            Assert.Equal(1m, total.源泉徴収税額なしの人数);
            Assert.Equal(1m, total.源泉徴収票提出者の人数);
            Assert.True(collection.ExistsRecords);
            Assert.Equal(2, collection.EmployeeSortFilterBarModel.FilteredEmployeeNum);
            Assert.False(collection.EmployeeSortFilterBarModel.IsUnSummarized);
        }

        [Fact]
        public void TheMenusFilterAndSortTheRowsAndTheTotalsFollow()
        {
            HouteiJyugyoinbetsuModelCollection collection = Totalled();

            // 源泉徴収なしの対象者: only employee 2, counted alone.
            collection.AddRemoveHavingWithheldTaxFiltering(false, true);
            Assert.Equal(new[] { "見本 花子" }, collection.DataSource.Where(r => !r.IsSummary).Select(r => r.名称).ToArray());
            Assert.Equal(1m, ((HouteiJyugyoinbetsuTotalModel)collection.DataSource.Last()).源泉徴収税額なしの人数);
            Assert.Equal(1, collection.EmployeeSortFilterBarModel.FilteredEmployeeNum);

            // 提出ありの対象者 on top of it leaves nobody but the totals row, which counts nothing.
            collection.AddRemoveSubmitGensenChoshuhyoFiltering(true, true);
            Assert.False(collection.ExistsRecords);
            Assert.True(collection.ExistsTargets);
            Assert.Null(((HouteiJyugyoinbetsuTotalModel)collection.DataSource.Single()).合計人数);

            // すべて on both menus, then 降順: both employees again, in reverse code order.
            collection.AddRemoveSubmitGensenChoshuhyoFiltering(false, false);
            collection.AddRemoveHavingWithheldTaxFiltering(false, false);
            collection.SetSortMethod(ListSortDirection.Descending);
            Assert.Equal(new[] { "見本 花子", "見本 太郎" }, collection.DataSource.Where(r => !r.IsSummary).Select(r => r.名称).ToArray());
        }

        [Fact]
        public void OnlyEmployeesTheEngineCountsAreListedAndARowWithoutSlipDataIsRefused()
        {
            // Of the data file anew, only employee 2 was paid this year, so the engine counts him
            // alone: employee 1 stays out though no filter hides it.
            data.Write(Payment(2, 1200000m, 0m));
            HouteiJyugyoinbetsuModelCollection collection = Totalled();
            Assert.Equal(new[] { "見本 花子" }, collection.DataSource.Where(r => !r.IsSummary).Select(r => r.名称).ToArray());
            Assert.Equal(1m, ((HouteiJyugyoinbetsuTotalModel)collection.DataSource.Last()).合計人数);

            // A row needs the employee's withholding slip data.
            EmployeeModel employee = container.Resolve<IEmployeeModelManager>().Find(1);
            Assert.Throws<ArgumentException>(() => new HouteiJyugyoinbetsuModel(employee, null));
        }
    }
}
