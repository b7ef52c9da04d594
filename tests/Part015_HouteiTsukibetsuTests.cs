using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models;
using Xunit;
using Record = Obtato.Tests.KyuyoTestData.Record;
using Month = Obtato.Kyuyo.DataContract.法定調書合計表内訳_月別Type.月別内訳;

namespace Obtato.Tests
{
    /// <summary>
    /// The statutory report's breakdown by month (part 015): the months the payroll engine keeps
    /// for the report come from the payroll program's KyuyoService (024) over the engine stand-in,
    /// whose shipped data file (a company for 2023) in a temp folder is given the engine's
    /// breakdown record; the module's collection adds the subtotal, year-end shortfall and excess
    /// and total rows. The window, its waiting dialog and the print pages are WPF, which Mono
    /// cannot load: the collection is totalled as the presenter's DoTotalize does. Its rows are
    /// also the lines the print source (HouteiTsukibetsuModelForPrintCollection) hands to the form;
    /// that class names System.Printing, which Mono lacks, so it is not loaded here.
    /// </summary>
    public class Part015_HouteiTsukibetsuTests : IDisposable
    {
        private const int Year = 2024;
        private readonly KyuyoTestData data = new KyuyoTestData("Part015");

        public void Dispose()
        {
            data.Dispose();
        }

        // The shipped data file, with the engine's monthly breakdown when one is given.
        private void WriteData(params Month[] months)
        {
            data.Write(records =>
            {
                if (months.Length > 0)
                {
                    var breakdown = new 法定調書合計表内訳_月別Type();
                    breakdown.月別内訳List.AddRange(months);
                    records.Add(KyuyoTestData.Entry(string.Empty, new HouteiChoshoGokeiHyoUchiwakeContainerData { 法定調書合計表内訳_月別 = breakdown }));
                }
            });
        }

        // The 集計 button: the breakdown from the service into the window's collection.
        private static HouteiTsukibetsuModelCollection Totalled()
        {
            IKyuyoService service = new KyuyoServiceWrapper(new KyuyoService { CurrentServiceYear = Year }, new NullKyuyoService());
            ServiceState.BeAvailable();
            var collection = new HouteiTsukibetsuModelCollection();
            collection.DoTotalize(service.GetHouteiChoshoGokeiHyoUchiwakeContainerData());
            ServiceState.BeUnavailable();
            return collection;
        }

        [Fact]
        public void TheMonthsAreFollowedByTheSubtotalTheYearEndRowsAndTheTotal()
        {
            WriteData(
                new Month { 支給月名称 = "1月", 人員 = 2, 支払金額 = 600000m, 源泉徴収税額 = 15000m },
                new Month { 支給月名称 = "7月賞与", 人員 = 2, 支払金額 = 900000m, 源泉徴収税額 = 40000m },
                new Month { 支給月名称 = "12月", 人員 = 2, 支払金額 = 600000m, 源泉徴収税額 = 15000m, 不足人数 = 1, 不足税額 = 3000m, 超過人数 = 1, 超過税額 = 8000m });
            HouteiTsukibetsuModelCollection collection = Totalled();

            var rows = collection.DataSource.ToList();
            Assert.True(collection.ExistsRecords);
            Assert.Equal(new[] { "1月", "7月賞与", "12月", "小計", "年末調整（不足税額）", "年末調整（超過税額）", "合計" }, rows.Select(r => r.名称).ToArray());
            Assert.Equal(900000m, rows[1].支払金額);
            Assert.Equal(2m, rows[1].人員);

            // 小計: the months' amounts and tax.
            Assert.Equal(2100000m, rows[3].支払金額);
            Assert.Equal(70000m, rows[3].源泉徴収税額);
            Assert.True(rows[3].IsSummary);
            Assert.False(rows[3].IsGoukei);

            // The year-end rows: people and tax short, and the excess refunded as a negative tax.
            Assert.Equal(1m, rows[4].人員);
            Assert.Equal(3000m, rows[4].源泉徴収税額);
            Assert.Null(rows[4].支払金額);
            Assert.Equal(1m, rows[5].人員);
            Assert.Equal(-8000m, rows[5].源泉徴収税額);
            Assert.False(rows[4].IsSummary || rows[5].IsSummary);

            // 合計: the amounts paid, and the tax after the year-end adjustment.
            Assert.Equal(2100000m, rows[6].支払金額);
            Assert.Equal(65000m, rows[6].源泉徴収税額);
            Assert.True(rows[6].IsSummary && rows[6].IsGoukei);
        }

        [Fact]
        public void AYearWithoutBreakdownHasNoRecordsAndATotalNeedsItsRows()
        {
            // The engine holds no breakdown: nothing to show, and the window says so (MSG025).
            WriteData();
            HouteiTsukibetsuModelCollection collection = Totalled();
            Assert.False(collection.ExistsRecords);
            Assert.Empty(collection.DataSource);

            // A breakdown without months: the four closing rows stand, with nothing in them.
            var breakdown = new HouteiChoshoGokeiHyoUchiwakeContainerData { 法定調書合計表内訳_月別 = new 法定調書合計表内訳_月別Type() };
            collection.DoTotalize(breakdown);
            Assert.False(collection.ExistsRecords);
            Assert.Equal(new[] { "小計", "年末調整（不足税額）", "年末調整（超過税額）", "合計" }, collection.DataSource.Select(r => r.名称).ToArray());
            Assert.All(collection.DataSource, r => Assert.Null(r.源泉徴収税額));

            // A total row is refused without the rows it sums.
            Assert.Throws<ArgumentException>(() => new HouteiTsukibetsuTotalModel("合計", null));
        }
    }
}
