using System;
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1;
using Xunit;

namespace Obtato.Tests
{
    // The futures statement (part 074) over the return of tests/Part068, opened as tests/Part032
    // opens it. The figures go in through the page's view model, the cells the input layer binds;
    // each edit tells the return its statement changed, and the return's presenter sums it up
    // (done here on that notice); the computed rows are read back through the same cells.
    public class Part074_SakimonoMeisaiTests : IDisposable
    {
        private readonly Part068_ShotokuModelsTests shotoku = new Part068_ShotokuModelsTests();
        private SakimonoMeisaiPage1ViewModel page;
        private readonly List<string> refreshed = new List<string>();

        public Part074_SakimonoMeisaiTests()
        {
            申告書B_Model model;
            所得税申告書 data;
            var container = Part032_SakimonoFuhyoTests.Open(shotoku, out model, out data);
            IShinkokuSakimonoMeisaiViewPresenter viewPresenter = new ShinkokuSakimonoMeisaiViewPresenter(container, new EventAggregator());
            // The page presenter's own step (it holds its WPF page, so it cannot load here).
            page = new SakimonoMeisaiPage1ViewModel(viewPresenter.BindData.AsV100());
            ((申告書B)viewPresenter.BindData).PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "SakimonoMeisai")
                {
                    model.SumUp(ref data);
                }
            };
            page.所得金額[3].PropertyChanged += (sender, e) => refreshed.Add(e.PropertyName);
        }

        public void Dispose()
        {
            shotoku.Dispose();
        }

        // Two settlements: 1,500,000 sold less 100,000 of fees, and 800,000 sold less 50,000.
        private void Enter()
        {
            page.譲渡による収入金額[0].本書き = 1500000m;
            page.手数料等[0].本書き = 100000m;
            page.譲渡による収入金額[1].本書き = 800000m;
            page.手数料等[1].本書き = 50000m;
        }

        [Fact]
        public void TwoSettlementsAreTotalledOnTheStatementAndCarriedToTheSchedule()
        {
            Enter();

            Assert.Equal(1400000m, page.所得金額[0].本書き);
            Assert.Equal(750000m, page.所得金額[1].本書き);
            Assert.Equal(2300000m, page.総収入金額_計[3].本書き);
            Assert.Equal(150000m, page.必要経費等_計[3].本書き);
            Assert.Equal(2150000m, page.所得金額[3].本書き);
            Assert.Contains("本書き", refreshed);
            Assert.Equal(2150000m, page.申告書B.SakimonoFuhyo.本年分の先物取引に係る雑所得等の金額);
            Assert.Equal(2150000m, page.申告書B.分離課税の先物取引の所得等金額の計算.差引金額);
        }

        [Fact]
        public void AFigureTypedIntoATotalIsReplacedByTheSumOfTheSettlements()
        {
            Enter();
            page.譲渡による収入金額[3].本書き = 9000000m;
            page.手数料等[2].本書き = 10000m;

            Assert.Equal(2300000m, page.譲渡による収入金額[3].本書き);
            Assert.Equal(2140000m, page.所得金額[3].本書き);
        }

        [Fact]
        public void ABusinessStatementCountsSettlementGainsNotSaleProceeds()
        {
            Enter();
            page.差金等決済に係る利益又は損失の額[0].本書き = 600000m;
            page.項目2に係る取得費[1].本書き = 700000m;
            Assert.Equal(1450000m, page.所得金額[3].本書き);

            page.所得区分 = 先物取引計算明細書所得区分.事業所得用;

            // 600,000 of gains less the fees; the sale proceeds and their cost no longer count.
            Assert.Equal(600000m, page.総収入金額_計[3].本書き);
            Assert.Equal(150000m, page.必要経費等_計[3].本書き);
            Assert.Equal(450000m, page.所得金額[3].本書き);
        }
    }
}
