using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.UIModules;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt;
using Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View;
using Xunit;

namespace Obtato.Tests
{
    // The land and building transfer statement (part 051): its presenter binds one sheet of the
    // return at a time (TochiTate_Index), the page layers write the figures into that sheet, and
    // an edit makes the return's model (part 068) sum up, over the business service of part 002
    // (data folder from OBTATO_SHOTOKU_DATA_FOLDER). The presenter's constructor reads the sheet
    // index from WPF's application resources, which Mono does not have, so the presenter is made
    // as the container would leave it after that: the return's form B data, the container and no
    // sheet bound; it then changes sheets as its UpdateDataEvent handler does. The models reach
    // the service through the in-process channel of tests/ShotokuTestData.cs. A change of
    // sheet is SetBindData(index), as ChangeIndex runs it after its check of the index (ChangeIndex
    // also clears the pages' highlights, WPF controls).
    public class Part051_JotoShotokuTests : IDisposable
    {
        private readonly ShotokuTestData office = new ShotokuTestData("part051");
        private readonly IDictionary<お知らせメッセージID, お知らせ項目> notices = new SortedDictionary<お知らせメッセージID, お知らせ項目>();

        public Part051_JotoShotokuTests()
        {
            // A blue-return individual with general business income, for the 2024 return.
            office.Office(1, 1, "IsIppan");
        }

        internal KessanshoAdapterContainer Adapters
        {
            get { return office.Adapters; }
        }

        public void Dispose()
        {
            office.Dispose();
        }

        // The form B model as the shell builds it (with the return's data checks), its database
        // model on the service.
        internal 申告書B_Model Model()
        {
            var check = new Dummy_データチェック_Model_外部共通 { お知らせメッセージ一覧 = notices };
            var model = (申告書B_Model)申告書B_Model.ModelFactory(check, Adapters, notices, new 帳票エラー情報()).Single();
            ShotokuTestData.FormB(model);
            return model;
        }

        // The return as the shell loads it: the settings, with the land and building statement
        // chosen for two sheets, then form B's load.
        internal 所得税申告書 Load(申告書B_Model model)
        {
            var data = office.FormBReturn();
            data.AsV20().帳票選択.譲渡所得の内訳書_土地_建物用 = true;
            data.AsV20().帳票選択.土地建物用作成枚数 = 2;
            model.LoadChohyoData(ref data);
            return data;
        }

        // The statement's presenter over the return, with no sheet bound yet.
        private static ShinkokuJotoShotokuViewPresenter Presenter(所得税申告書 data)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            var presenter = (ShinkokuJotoShotokuViewPresenter)FormatterServices.GetUninitializedObject(typeof(ShinkokuJotoShotokuViewPresenter));
            typeof(ViewPresenter<申告所BTochiTate, 申告書B_Model, IShinkokuJotoShotokuView>)
                .GetField("_container", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, container);
            typeof(ShinkokuJotoShotokuViewPresenter).GetField("shinkokuData", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(presenter, data.申告書B.AsV130());
            return presenter;
        }

        // The figures of one sale as pages 2 and 3 take them: the price, the land's purchase
        // price, the broker's fee and a long-term first row.
        private static void Enter(申告所BTochiTate sheet, decimal price, decimal land, decimal fee)
        {
            sheet.TochiTatePage2.譲渡価額 = price;
            sheet.TochiTatePage3.土地固定.購入建築代金又は譲渡価額の5パーセント = land;
            sheet.TochiTatePage3.購入費用_仲介手数料.支払金額 = fee;
            sheet.TochiTatePage3.譲渡所得金額の計算等[0].譲渡所得金額の計算_長期短期区分 = 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.長期;
        }

        [Fact]
        public void FiguresOfEachSheetGiveItsGainAndTheReturnsLongTermTotals()
        {
            var model = Model();
            var data = Load(model);
            var presenter = Presenter(data);

            presenter.SetBindData(0);
            Enter(presenter.BindData, 30000000m, 12000000m, 1000000m);
            model.SumUp(ref data);
            presenter.SetBindData(1);
            Assert.Same(data.申告書B.AsV20().TochiTate[1], presenter.BindData);
            Enter(presenter.BindData, 20000000m, 25000000m, 600000m);
            model.SumUp(ref data);
            model.SaveChohyoData(data);

            var again = Load(Model());
            var first = again.申告書B.AsV20().TochiTate[0].TochiTatePage3;
            Assert.Equal(12000000m, first.取得費の計算_取得費);
            Assert.Equal(1000000m, first.譲渡売却するために支払った費用_譲渡費用);
            Assert.Equal(30000000m, first.譲渡所得金額の計算等[0].譲渡所得金額の計算_収入金額);
            Assert.Equal(13000000m, first.譲渡所得金額の計算等[0].譲渡所得金額の計算_必要経費);
            Assert.Equal(17000000m, first.譲渡所得金額の計算等[0].譲渡所得金額の計算_譲渡所得金額);
            var second = again.申告書B.AsV20().TochiTate[1].TochiTatePage3;
            Assert.Equal(25600000m, second.譲渡所得金額の計算等[0].譲渡所得金額の計算_必要経費);
            Assert.Equal(-5600000m, second.譲渡所得金額の計算等[0].譲渡所得金額の計算_譲渡所得金額);

            // Both sheets' long-term rows are carried to the separate-taxation transfer
            // calculation; the third sheet is not one of the two made.
            var longTerm = again.申告書B.申告書B_スライディングボード.分離課税の譲渡所得金額の計算.明細[(int)分離課税の譲渡所得金額の計算_明細種別.長期_一般分];
            Assert.Equal(50000000m, longTerm.収入金額);
            Assert.Equal(38600000m, longTerm.必要経費);
        }

        [Fact]
        public void PreviousAddressOfTheBoundSheetIsEverySheets()
        {
            var data = Load(Model());
            var presenter = Presenter(data);
            presenter.SetBindData(1);

            presenter.BindData.TochiTatePage1.前住所.Value = "東京都千代田区1-1";
            Assert.All(data.申告書B.AsV20().TochiTate, sheet => Assert.Equal("東京都千代田区1-1", sheet.TochiTatePage1.前住所.Value));

            // Only the bound sheet's address is followed: after a change of sheet, the sheet left
            // no longer pushes its address to the others.
            presenter.SetBindData(0);
            data.申告書B.AsV20().TochiTate[1].TochiTatePage1.前住所.Value = "大阪府大阪市2-2";
            Assert.Equal("東京都千代田区1-1", data.申告書B.AsV20().TochiTate[0].TochiTatePage1.前住所.Value);
        }

        [Fact]
        public void DepreciationRateOfOneOrMoreIsRefusedAndTheDepreciationCapped()
        {
            var model = Model();
            var data = Load(model);
            var presenter = Presenter(data);
            presenter.SetBindData(1);
            var page3 = presenter.BindData.TochiTatePage3;
            page3.建物固定.購入建築代金又は譲渡価額の5パーセント = 10000000m;
            page3.償却費相当額の計算_償却率 = 1.2m;
            page3.償却費相当額の計算_経過年数 = 0m;
            model.SumUp(ref data);

            Assert.Equal(0.999m, page3.償却費相当額の計算_償却率);
            Assert.Equal(1m, page3.償却費相当額の計算_経過年数);
            // 10,000,000 x 0.9 x 0.999 = 8,991,000, under the 95% cap.
            Assert.Equal(8991000m, page3.償却費相当額の計算_ハ償却費相当額);
            Assert.Equal(1009000m, page3.取得費の計算_取得費);

            page3.償却費相当額の計算_経過年数 = 2m;
            model.SumUp(ref data);
            Assert.Equal(9500000m, page3.償却費相当額の計算_ハ償却費相当額);
            Assert.Equal(500000m, page3.取得費の計算_取得費);
        }
    }
}
