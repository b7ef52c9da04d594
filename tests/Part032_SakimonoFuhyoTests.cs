using System;
using System.Collections.ObjectModel;
using System.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1;
using Xunit;

namespace Obtato.Tests
{
    // The futures schedule (part 032) over the return of tests/Part068 (the form B model over the
    // business service of part 002, in this process; its set-up is called, not copied). The
    // figures go in through the page's view model and the return is summed up as the form
    // presenters' recalculation does; the schedule's computed fields are read back through the
    // same view model.
    public class Part032_SakimonoFuhyoTests : IDisposable
    {
        private readonly Part068_ShotokuModelsTests shotoku = new Part068_ShotokuModelsTests();
        private 申告書B_Model model;
        private 所得税申告書 data;

        public void Dispose()
        {
            shotoku.Dispose();
        }

        // The return as tests/Part068 loads it, with the third table, the futures statement and
        // schedule and the listed-share schedule chosen; a container holding what the form
        // presenters resolve (the shell registers the same).
        internal static UnityContainer Open(Part068_ShotokuModelsTests shotoku, out 申告書B_Model model, out 所得税申告書 data)
        {
            shotoku.Office();
            model = shotoku.Model();
            data = shotoku.Load(model);
            var forms = data.AsV20().帳票選択;
            forms.第三表 = true;
            forms.先物取引に係る雑所得等の金額の計算明細書 = true;
            forms.確定申告書付表_先物取引に係る繰越損失用 = true;
            forms.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用 = true;

            var container = new UnityContainer();
            var models = new 所得税申告書_Model { JigyoshoAdp = shotoku.office.Adapters.JigyoshoAdp };
            models.Models.Add(model);
            container.RegisterInstance(models);
            container.RegisterInstance((所得税申告書_V2_0)data);
            container.RegisterInstance("InCloseProcess", false);
            // Screen-thread subscriptions run at once when there is no screen thread.
            SynchronizationContext.SetSynchronizationContext(null);
            return container;
        }

        // The schedule's page as its presenters open it: the view presenter takes the return's
        // form B, and the page presenter (which holds its WPF page and cannot load here) makes
        // the page's view model of it.
        private 申告書B_V10 OpenForm()
        {
            var container = Open(shotoku, out model, out data);
            IShinkokuSakimonoFuhyoViewPresenter viewPresenter = new ShinkokuSakimonoFuhyoViewPresenter(container, new EventAggregator());
            var page = new SakimonoFuhyoPage1PageViewModel { 申告書B = viewPresenter.BindData.AsV100() };
            return page.申告書B;
        }

        // The loss board's amounts (3 years before this one, 11 kinds each), as the board saves them.
        internal static void CarriedLoss(申告書B_V10 form, int yearsBefore, SonshitsuId kind, decimal amount)
        {
            if (form.本年分で差し引く繰越損失額 == null)
            {
                var losses = new 本年分で差し引く繰越損失額 { 繰越年分 = new ObservableCollection<本年分で差し引く繰越年分>() };
                for (int i = 0; i < 3; i++)
                {
                    losses.繰越年分.Add(new 本年分で差し引く繰越年分());
                    for (int j = 0; j <= 10; j++)
                    {
                        losses.繰越年分[i].繰越損失種類.Add(new 本年分で差し引く繰越損失種類());
                    }
                }
                form.本年分で差し引く繰越損失額 = losses;
            }
            form.本年分で差し引く繰越損失額.繰越年分[3 - yearsBefore].繰越損失種類[(int)kind].金額 = amount;
        }

        // Two futures settlements on the statement: 1,500,000 sold less 100,000 of fees, and
        // 800,000 sold less 50,000; losses carried from 3 years and 1 year before.
        private static void Enter(申告書B_V10 form)
        {
            var meisai = form.SakimonoMeisai;
            meisai.譲渡による収入金額.本書き[0] = 1500000m;
            meisai.手数料等.本書き[0] = 100000m;
            meisai.譲渡による収入金額.本書き[1] = 800000m;
            meisai.手数料等.本書き[1] = 50000m;
            CarriedLoss(form, 3, SonshitsuId.先物取引, 500000m);
            CarriedLoss(form, 1, SonshitsuId.先物取引, 300000m);
        }

        [Fact]
        public void TwoSettlementsAndCarriedLossesFillTheSchedule()
        {
            var form = OpenForm();
            Enter(form);
            model.SumUp(ref data);

            var fuhyo = form.SakimonoFuhyo;
            var rows = fuhyo.翌年以後に繰り越される先物取引に係る損失の計算;
            Assert.Equal(2150000m, fuhyo.本年分の先物取引に係る雑所得等の金額);
            Assert.Equal(new decimal?[] { 2021m, 2022m, 2023m }, new[] { rows[0].年分, rows[1].年分, rows[2].年分 });
            Assert.Equal(500000m, rows[0].本年分で差し引く先物取引の差金等決済に係る所得の損失の額);
            Assert.Equal(1650000m, rows[0].先物取引に係る雑所得等の金額の差引金額);
            Assert.Null(rows[1].前年分までに引ききれなかった先物取引の差金等決済に係る所得の損失の額);
            Assert.Equal(300000m, rows[2].本年分で差し引く先物取引の差金等決済に係る所得の損失の額);
            Assert.Equal(0m, rows[2].翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額);
            Assert.Equal(1350000m, fuhyo.先物取引に係る雑所得等の金額の差引金額又は損失額);
            Assert.Equal(2150000m, fuhyo.申告書への転記事項_黒字の場合_先物取引に係る雑所得等の金額);
            Assert.Equal(800000m, fuhyo.申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額);
            Assert.Null(fuhyo.申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額);
        }

        [Fact]
        public void AHandTypedAmountIsOverwrittenUnlessMarkedEditedAndThenFlagged()
        {
            var form = OpenForm();
            Enter(form);
            var notices = shotoku.notices;

            form.SakimonoFuhyo.本年分の先物取引に係る雑所得等の金額 = 1000000m;
            model.SumUp(ref data);
            Assert.Equal(2150000m, form.SakimonoFuhyo.本年分の先物取引に係る雑所得等の金額);
            Assert.DoesNotContain(お知らせメッセージID.C504, notices.Keys);

            form.SakimonoFuhyo.本年分の先物取引に係る雑所得等の金額_編集チェック = true;
            form.SakimonoFuhyo.本年分の先物取引に係る雑所得等の金額 = 1000000m;
            model.SumUp(ref data);
            Assert.Equal(1000000m, form.SakimonoFuhyo.本年分の先物取引に係る雑所得等の金額);
            Assert.Equal(200000m, form.SakimonoFuhyo.先物取引に係る雑所得等の金額の差引金額又は損失額);
            Assert.Contains(お知らせメッセージID.C504, notices.Keys);
        }

        [Fact]
        public void NoCarriedLossIsTakenFromAFuturesDeficit()
        {
            var form = OpenForm();
            Enter(form);
            form.SakimonoMeisai.手数料等.本書き[0] = 2500000m;
            model.SumUp(ref data);

            var fuhyo = form.SakimonoFuhyo;
            var rows = fuhyo.翌年以後に繰り越される先物取引に係る損失の計算;
            // -1,000,000 + 750,000: a deficit of 250,000 this year.
            Assert.Equal(-250000m, fuhyo.本年分の先物取引に係る雑所得等の金額);
            Assert.Equal(0m, rows[0].本年分で差し引く先物取引の差金等決済に係る所得の損失の額);
            Assert.Equal(0m, rows[2].本年分で差し引く先物取引の差金等決済に係る所得の損失の額);
            Assert.Equal(300000m, rows[2].翌年分以後に繰り越して差し引かれる先物取引の差金等決済に係る所得の損失の額);
            Assert.Null(fuhyo.申告書への転記事項_黒字の場合_本年分の先物取引に係る所得から差し引く損失額);
            // The year's deficit and last year's loss go forward; the loss of 3 years before expires.
            Assert.Equal(550000m, fuhyo.申告書への転記事項_赤字の場合_翌年以後に繰り越される先物取引に係る損失の金額);
        }
    }
}
