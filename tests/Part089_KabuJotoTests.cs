using System.Threading;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View;
using Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2;
using Xunit;

namespace Obtato.Tests
{
    // The share transfer statement (part 089): its presenter and page presenters over the return
    // as the shell's container holds it (the return and its model, part 068, whose form B model
    // reaches the business service of part 002 as in tests/Part051_JotoShotokuTests.cs, whose
    // office and loading this reuses). An edit makes the return's model sum up; the statement's
    // presenter saves on the shell's SaveDataEvent. Events are handled where they are published
    // (the shell's dispatcher does that on its one thread).
    public class Part089_KabuJotoTests
    {
        private sealed class Form
        {
            public 申告書B_Model Model;
            public 所得税申告書 Data;
            public IEventAggregator Events = new EventAggregator();
            public JotoPage1PagePresenter Page1;
            public JotoPage2PagePresenter Page2;

            public Form(Part051_JotoShotokuTests office)
            {
                Model = office.Model();
                Data = office.Load(Model);
                var returnModel = new 所得税申告書_Model { JigyoshoAdp = office.Adapters.JigyoshoAdp };
                returnModel.Models.Add(Model);
                var container = new UnityContainer();
                container.RegisterInstance(Events);
                container.RegisterInstance(returnModel);
                container.RegisterInstance((所得税申告書_V2_0)Data);
                var presenter = new ShinkokuJotoViewPresenter(container, Events);
                Page1 = new JotoPage1PagePresenter(container, Events, presenter);
                Page2 = new JotoPage2PagePresenter(container, Events, presenter);
            }

            public 申告書BJotoPage1_V3_0 JotoPage1 { get { return Page1.BindData.AsV20().JotoPage1.AsV30(); } }
        }

        [Fact]
        public void SalesFromTwoAccountsGiveTheListedSharesGainAndAreSavedByTheForm()
        {
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                using (var office = new Part051_JotoShotokuTests())
                {
                    var form = new Form(office);
                    var rows = form.Page2.BindData.AsV20().JotoPage2.AsV20().申告する特定口座の株式に係る譲渡所得等;
                    rows[0].譲渡の対価の額 = 3000000m;
                    rows[0].取得費及び譲渡に要した費用の額等 = 2000000m;
                    rows[1].譲渡の対価の額 = 1500000m;
                    rows[1].取得費及び譲渡に要した費用の額等 = 1800000m;
                    form.JotoPage1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書き = 50000m;
                    form.JotoPage1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_編集チェック = true;
                    form.Model.SumUp(ref form.Data);
                    form.Events.GetEvent<SaveDataEvent>().Publish("ShinkokuJoto");

                    var again = office.Load(office.Model()).申告書B.AsV20();
                    var page2 = again.JotoPage2.AsV20();
                    Assert.Equal(1000000m, page2.申告する特定口座の株式に係る譲渡所得等[0].差引金額);
                    Assert.Equal(-300000m, page2.申告する特定口座の株式に係る譲渡所得等[1].差引金額);
                    Assert.Equal(4500000m, page2.譲渡の対価の額_合計);
                    Assert.Equal(3800000m, page2.取得費及び譲渡に要した費用の額等_合計);
                    var page1 = again.JotoPage1.AsV30();
                    Assert.Equal(4500000m, page1.収入金額_譲渡_上場分_本書き);
                    Assert.Equal(3850000m, page1.必要経費又は譲渡に要した費用等_小計_上場分_本書き);
                    Assert.Equal(650000m, page1.差引金額_上場分_本書き);
                    Assert.Equal(650000m, page1.所得金額_上場分_本書き);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        // A carried-forward loss is entered by hand (its edit check on); it stays only while the
        // listed shares have a gain to take it from.
        [Fact]
        public void LossEnteredWithoutAListedGainIsRefused()
        {
            using (var office = new Part051_JotoShotokuTests())
            {
                var form = new Form(office);
                var row = form.Page2.BindData.AsV20().JotoPage2.AsV20().申告する特定口座の株式に係る譲渡所得等[0];
                row.譲渡の対価の額 = 2000000m;
                row.取得費及び譲渡に要した費用の額等 = 1200000m;
                form.JotoPage1.損失の金額_上場分_本書き = 300000m;
                form.JotoPage1.損失の金額_上場分_編集チェック = true;
                form.Model.SumUp(ref form.Data);
                Assert.Equal(300000m, form.JotoPage1.損失の金額_上場分_本書き);
                Assert.Equal(500000m, form.JotoPage1.繰越控除後の所得金額_上場分_本書き);

                row.取得費及び譲渡に要した費用の額等 = 2500000m;
                form.Model.SumUp(ref form.Data);
                Assert.Null(form.JotoPage1.損失の金額_上場分_本書き);
                Assert.False(form.JotoPage1.損失の金額_上場分_編集チェック);
                Assert.Null(form.JotoPage1.繰越控除後の所得金額_上場分_本書き);
            }
        }
    }
}
