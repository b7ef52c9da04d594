using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard;
using Xunit;

namespace Obtato.Tests
{
    // The white general statement of module 052 (W_Ippan) below its screens: the statement model
    // its view presenter recalculates through (収支内訳書_一般用_Model, as 収支内訳書Model.ModelFactory
    // builds it with its data check), over the business service of part 002 in this process (the
    // channels of tests/ShotokuTestData.cs). Sales and purchase rows are entered through the
    // module's own board as page 2 opens it (UriageShiireMeisaiPresenter: LoadData with the tag of
    // the clicked figure, the rows' amounts, Update when the board is committed); interest rows are
    // typed on page 2; each edit is summed up (SumUp).
    public class Part052_WIppanTests : IDisposable
    {
        private readonly ShotokuTestData office = new ShotokuTestData("part052");
        private readonly IDictionary<お知らせメッセージID, お知らせ項目> notices = new SortedDictionary<お知らせメッセージID, お知らせ項目>();
        private 申告設定_Model settings;

        // A white-return trader for 2024, whose books show 3,000,000 of sales (line 1), 1,200,000 of
        // purchases (line 6), 40,000 of interest (line 16), an income of 800,000 (line 21) and the
        // other lines given.
        private void Office(params string[] more)
        {
            office.Office(2, 1, "IsIppan", new[] { "5050=3000000", "5055=1200000", "5065=40000", "5087=800000" }.Concat(more)
                .Select(e => "Output/Ippan/0000000002/" + int.Parse(e.Split('=')[0]).ToString("D10") + "/0000000000=" + e.Split('=')[1]).ToArray());
            settings = office.SettingsModel();
        }

        public void Dispose()
        {
            office.Dispose();
        }

        // The model the shell hands W_IppanViewPresenter (所得税申告書_Model.Instance of
        // 収支内訳書_一般用_Model): the main white model of a trader.
        private 収支内訳書_一般用_Model Model()
        {
            var models = 収支内訳書Model.ModelFactory(office.Adapters, notices, settings, new 帳票エラー情報(), new Dummy_データチェック_Model_外部共通());
            var model = (収支内訳書_一般用_Model)models.Single(m => m is 収支内訳書_一般用_Model);
            ShotokuTestData.Statement(model, ServiceEndpoint.KessanshoServicce_ShiroIppan);
            return model;
        }

        // The statement as the shell loads it (所得税申告書_Model.LoadData: settings, then the model)
        // and sums it up when the statement is shown (the view presenter's UpdateDataEvent handler:
        // SumUpExternal).
        private 所得税申告書 Load(収支内訳書_一般用_Model model)
        {
            所得税申告書 data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            ShotokuTestData.ReadSettings(settings, data);
            model.LoadChohyoData(ref data);
            model.SumUpExternal(ref data);
            return data;
        }

        // The sales or purchase board (of page 2 here, of page 3 of the blue statement) over the
        // return the shell's container holds, with the given partners and amounts typed into its
        // first rows and committed.
        internal static UriageShiireMeisaiViewData Board(所得税申告書 data, string tag, params Tuple<string, decimal>[] rows)
        {
            var unity = new UnityContainer();
            unity.RegisterInstance((所得税申告書_V2_0)data);
            var board = new UriageShiireMeisaiPresenter(unity, new EventAggregator(), null);
            board.LoadData(tag);
            for (int i = 0; i < rows.Length; i++)
            {
                board.ViewModel.明細リスト[i].取引先名 = rows[i].Item1;
                board.ViewModel.明細リスト[i].金額 = rows[i].Item2;
            }
            board.Update();
            return board.ViewModel;
        }

        private static void Interest(所得税申告書 data, decimal first, decimal second)
        {
            var rows = data.収支内訳書_一般用.Page2[0].利子割引料;
            rows[0].必要経費算入額 = first;
            rows[1].必要経費算入額 = second;
        }

        [Fact]
        public void BoardRowsAndInterestRowsMakeUpTheStatementAndAreReadBack()
        {
            Office();
            var model = Model();
            var data = Load(model);

            var sales = Board(data, "収支内訳書_売上", Tuple.Create("A商店", 1800000m), Tuple.Create("B商事", 700000m));
            Assert.Equal(3000000m, sales.合計金額);
            Assert.Equal(2500000m, sales.明細の金額計);
            Assert.Equal(500000m, sales.その他の金額計);
            var purchases = Board(data, "収支内訳書_仕入", Tuple.Create("C物産", 600000m), Tuple.Create("D製作所", 400000m));
            Assert.Equal(200000m, purchases.その他の金額計);
            Interest(data, 25000m, 15000m);
            model.SumUp(ref data);

            var page2 = data.収支内訳書_一般用.Page2[0];
            Assert.Equal(3000000m, page2.売上金額_計);
            Assert.Equal(500000m, page2.売上金額_上記以外);
            Assert.Equal(1200000m, page2.仕入金額_計);
            Assert.Equal(200000m, page2.仕入金額_上記以外);
            Assert.Equal(40000m, page2.利子割引料_計);
            Assert.Null(page2.利子割引料差額);
            Assert.Equal(800000m, data.収支内訳書_一般用.Page1[0].損益金額_21);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);

            model.SaveChohyoData(data);
            var again = Load(Model());
            var reopened = Board(again, "収支内訳書_売上");
            Assert.Equal(new[] { "A商店", "B商事" }, reopened.明細リスト.Take(2).Select(r => r.取引先名));
            Assert.Equal(new decimal?[] { 1800000m, 700000m }, reopened.明細リスト.Take(2).Select(r => r.金額));
            Assert.Equal(500000m, again.収支内訳書_一般用.Page2[0].売上金額_上記以外);
            Assert.Equal(new decimal?[] { 25000m, 15000m }, again.収支内訳書_一般用.Page2[0].利子割引料.Take(2).Select(r => r.必要経費算入額));
        }

        [Fact]
        public void InterestOverTheBooksIsRefusedWithItsNoticeUntilMended()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Interest(data, 30000m, 20000m);
            model.SumUp(ref data);

            var page2 = data.収支内訳書_一般用.Page2[0];
            Assert.Equal(50000m, page2.利子割引料_計);
            Assert.Equal(40000m, page2.利子割引料_収支内訳書);
            Assert.Equal(-10000m, page2.利子割引料差額);
            Assert.Contains(お知らせメッセージID.B202, notices.Keys);

            Interest(data, 30000m, 10000m);
            model.SumUp(ref data);
            Assert.Null(data.収支内訳書_一般用.Page2[0].利子割引料差額);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);
        }
    
        [Fact]
        public void WageAndRentTotalsAreTheSumsOfTheirRowsAndMatchTheBooks()
        {
            // The books show 2,700,000 of wages (line 11) and 1,200,000 of rent (line 15).
            Office("5060=2700000", "5064=1200000");
            var model = Model();
            var data = Load(model);
            var wages = data.収支内訳書_一般用.Page1[0].給料賃金[0];
            wages.氏名.Value = "佐藤一郎";
            wages.給料賃金 = 2400000m;
            wages.賞与 = 300000m;
            var rent = data.収支内訳書_一般用.Page2[0].地代家賃[0];
            rent.賃借料 = 1200000m;
            rent.必要経費算入額 = 1200000m;
            model.SumUpExternal(ref data);

            var page1 = data.収支内訳書_一般用.Page1[0];
            var page2 = data.収支内訳書_一般用.Page2[0];
            Assert.Equal(2700000m, page1.給料賃金[0].合計);
            Assert.Equal(new decimal?[] { 2400000m, 300000m, 2700000m }, new[] { page1.給料賃金_給料賃金_計, page1.給料賃金_賞与_計, page1.給料賃金_合計_計 });
            Assert.Equal(1200000m, page2.地代家賃_計);
            Assert.Null(page1.給料賃金_収支内訳額_11_差額);
            Assert.Null(page2.地代家賃_収支内訳書_15_差額);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);
        }
    }
}
