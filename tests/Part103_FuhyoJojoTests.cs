using System;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1;
using Xunit;

namespace Obtato.Tests
{
    // The listed-share loss schedule (part 103) over the return of tests/Part068, opened as
    // tests/Part032 opens it: its page presenter binds the return's form B that the view
    // presenter took. The figures go in on page 1, the return is summed up as the form
    // presenters' recalculation does, and both pages' computed fields are read back.
    public class Part103_FuhyoJojoTests : IDisposable
    {
        private readonly Part068_ShotokuModelsTests shotoku = new Part068_ShotokuModelsTests();
        private readonly 申告書B_Model model;
        private 所得税申告書 data;
        private readonly 申告書B form;

        public Part103_FuhyoJojoTests()
        {
            var container = Part032_SakimonoFuhyoTests.Open(shotoku, out model, out data);
            var events = new EventAggregator();
            var viewPresenter = new ShinkokuFuhyoViewPresenter(container, events);
            form = new FuhyoPage1PagePresenter(container, events, viewPresenter).BindData;
        }

        public void Dispose()
        {
            shotoku.Dispose();
        }

        // Dividends of 300,000 (less 20,000 of debt interest) and 200,000, a listed-share loss of
        // 400,000 this year, and listed-share losses carried from 3 years and 1 year before.
        private void Enter()
        {
            var page1 = form.AsV20().FuhyoPage1.AsV20();
            var rows = page1.本年分の損益通算前の分離課税配当所得金額等_V2_0;
            rows[0].配当等の収入金額 = 300000m;
            rows[0].負債の利子 = 20000m;
            rows[1].配当等の収入金額 = 200000m;
            page1.株式等に係る譲渡所得等の金額 = 400000m;
            page1.上場株式等による譲渡損失の計算 = 400000m;
            Part032_SakimonoFuhyoTests.CarriedLoss(form.AsV100(), 3, SonshitsuId.上場株式等, 30000m);
            Part032_SakimonoFuhyoTests.CarriedLoss(form.AsV100(), 1, SonshitsuId.上場株式等, 100000m);
        }

        [Fact]
        public void DividendsOffsetThisYearsLossAndThenTheCarriedLosses()
        {
            Enter();
            model.SumUp(ref data);

            var page1 = form.AsV20().FuhyoPage1.AsV20();
            var page2 = form.AsV20().FuhyoPage2.AsV20();
            Assert.Equal(500000m, page1.配当等の収入金額税込み合計額);
            Assert.Equal(480000m, page1.本年分の損益通算前の分離課税配当所得金額);
            Assert.Equal(400000m, page1.本年分の損益通算前の上場株式等に係る譲渡損失の金額);
            Assert.Equal(80000m, page1.本年分の損益通算後の分離課税配当所得金額);
            Assert.Equal(0m, page1.本年分の損益通算後の上場株式等に係る譲渡損失の金額);
            // The oldest loss goes first: 30,000, then 50,000 of last year's 100,000.
            Assert.Equal(30000m, page2.明細_V2_0[0].分離課税所得金額から差し引く部分);
            Assert.Equal(50000m, page2.明細_V2_0[2].分離課税所得金額から差し引く部分);
            Assert.Equal(80000m, page2.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額);
            Assert.Equal(0m, page2.本年分の分離課税配当所得金額);
            Assert.Equal(50000m, page2.翌年以後に繰り越される上場株式等に係る譲渡損失の金額);
        }

        [Fact]
        public void ALossTypedOverTheStatementIsReplacedUnlessMarkedEditedAndThenFlagged()
        {
            Enter();
            data.AsV20().帳票選択.株式等に係る譲渡所得等の金額の計算明細書 = true;
            var notices = shotoku.notices;
            var page1 = form.AsV20().FuhyoPage1.AsV20();

            // The statement holds no listed-share loss, so the typed one is not kept.
            model.SumUp(ref data);
            Assert.Null(page1.株式等に係る譲渡所得等の金額);
            Assert.Equal(480000m, page1.本年分の損益通算後の分離課税配当所得金額);
            Assert.DoesNotContain(お知らせメッセージID.C504, notices.Keys);

            page1.株式等に係る譲渡所得等の金額_編集 = true;
            page1.株式等に係る譲渡所得等の金額 = 400000m;
            page1.上場株式等による譲渡損失の計算_編集 = true;
            page1.上場株式等による譲渡損失の計算 = 400000m;
            model.SumUp(ref data);
            Assert.Equal(400000m, page1.株式等に係る譲渡所得等の金額);
            Assert.Equal(80000m, page1.本年分の損益通算後の分離課税配当所得金額);
            Assert.Contains(お知らせメッセージID.C504, notices.Keys);
        }
    }
}
