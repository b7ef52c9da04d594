using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Xunit;

namespace Obtato.Tests
{
    // The blue-return general statement of module 080 (B_Ippan) below its screens: the statement
    // model B_IppanViewPresenter recalculates through (青色申告決算書_一般用_Model, as
    // 青色申告決算書_Model.ModelFactory builds it with its data check), over the business service of
    // part 002 in this process (the channels of tests/ShotokuTestData.cs). The deduction is chosen
    // on the deduction board and the shell sums the statement up again (SumUpExternal); sales and
    // purchase rows are entered through the board page 3 opens (Part052_WIppanTests.Board), and
    // interest rows are typed on page 3; each edit is summed up (SumUp).
    public class Part080_BIppanTests : IDisposable
    {
        private readonly ShotokuTestData office = new ShotokuTestData("part080");
        private readonly IDictionary<お知らせメッセージID, お知らせ項目> notices = new SortedDictionary<お知らせメッセージID, お知らせ項目>();
        private 申告設定_Model settings;

        // A blue-return trader for 2024, whose books show 4,000,000 of sales (line 1), 1,500,000 of
        // purchases (line 3), 60,000 of interest (line 22) and 400,000 of income before the
        // blue-return deduction.
        private void Office()
        {
            office.Office(1, 1, "IsIppan", new[] { "1050=4000000", "1052=1500000", "1071=60000" }
                .Select(e => "Output/Ippan/0000000001/" + int.Parse(e.Split('=')[0]).ToString("D10") + "/0000000000=" + e.Split('=')[1])
                .Concat(new[] { "Output/Ippan/0000000001/KojoMaeAmount=400000" }).ToArray());
            // The statement logic, too, takes the accounting program's version (for the rows of
            // page 3, 30.2 or later) from the host process, which under Mono is Mono's own.
            var logic = InstanceContainerSingleton.Container.Resolve<IKessanshoLogic>(Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.決算書サービスロジック_主業青一);
            var version = (Obtato.Kaikei.Shotoku.Models.BizService.Wrapper.IJigyoshoSetteiAdapterWrapper)typeof(KessanshoLogicBase)
                .GetField("jigyoshoAdapter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logic);
            version.KaikeiMajorVersion = 30;
            version.KaikeiMinorVersion = 2;
            settings = office.SettingsModel();
        }

        public void Dispose()
        {
            office.Dispose();
        }

        // The model the shell hands B_IppanViewPresenter: the main blue model of a trader.
        private 青色申告決算書_一般用_Model Model()
        {
            var models = 青色申告決算書_Model.ModelFactory(office.Adapters, notices, settings, new 帳票エラー情報(), new Dummy_データチェック_Model_外部共通());
            var model = (青色申告決算書_一般用_Model)models.Single(m => m is 青色申告決算書_一般用_Model);
            ShotokuTestData.Statement(model, ServiceEndpoint.KessanshoServicce_AoiroIppan);
            return model;
        }

        // Loaded as the shell loads it and summed up when the statement is shown.
        private 所得税申告書 Load(青色申告決算書_一般用_Model model)
        {
            所得税申告書 data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            ShotokuTestData.ReadSettings(settings, data);
            model.LoadChohyoData(ref data);
            model.SumUpExternal(ref data);
            return data;
        }

        // The 650,000 blue-return deduction chosen on the deduction board; the shell sums up again.
        private void Deduction(青色申告決算書_一般用_Model model, ref 所得税申告書 data)
        {
            ShotokuTestData.BlueDeduction(settings);
            ShotokuTestData.ReadSettings(settings, data);
            model.SumUpExternal(ref data);
        }

        private static void Interest(所得税申告書 data, decimal first, decimal second)
        {
            var rows = data.青色申告決算書_一般用.Page3[0].利子割引料;
            rows[0].必要経費算入額 = first;
            rows[1].必要経費算入額 = second;
        }

        [Fact]
        public void BoardRowsInterestAndTheDeductionMakeUpTheStatementAndAreReadBack()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Deduction(model, ref data);

            var sales = Part052_WIppanTests.Board(data, "青色申告決算書_売上", Tuple.Create("A商店", 2500000m), Tuple.Create("B商事", 900000m));
            Assert.Equal(4000000m, sales.合計金額);
            Assert.Equal(600000m, sales.その他の金額計);
            Part052_WIppanTests.Board(data, "青色申告決算書_仕入", Tuple.Create("C物産", 800000m), Tuple.Create("D製作所", 500000m));
            Interest(data, 40000m, 20000m);
            model.SumUp(ref data);

            var page3 = data.青色申告決算書_一般用.Page3[0].AsV12();
            Assert.Equal(4000000m, page3.売上金額_計);
            Assert.Equal(600000m, page3.売上金額_上記以外);
            Assert.Equal(1500000m, page3.仕入金額_計);
            Assert.Equal(200000m, page3.仕入金額_上記以外);
            var added = data.青色申告決算書_一般用.AsV30().Page3追加差額_V3_0;
            Assert.Equal(60000m, added.利子割引料_必要経費算入額_計);
            Assert.Null(added.利子割引料_必要経費算入額_差額);
            // The 650,000 deduction is capped at the 400,000 of income.
            Assert.Equal(400000m, data.青色申告決算書_一般用.Page1.損益金額_44);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);

            model.SaveChohyoData(data);
            var again = Load(Model());
            var reopened = Part052_WIppanTests.Board(again, "青色申告決算書_売上");
            Assert.Equal(new decimal?[] { 2500000m, 900000m }, reopened.明細リスト.Take(2).Select(r => r.金額));
            Assert.Equal(600000m, again.青色申告決算書_一般用.Page3[0].AsV12().売上金額_上記以外);
            Assert.Equal(new decimal?[] { 40000m, 20000m }, again.青色申告決算書_一般用.Page3[0].利子割引料.Take(2).Select(r => r.必要経費算入額));
            Assert.Equal(400000m, again.青色申告決算書_一般用.Page1.損益金額_44);
        }

        [Fact]
        public void InterestOverTheBooksIsRefusedWithItsNoticeUntilMended()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Interest(data, 40000m, 30000m);
            model.SumUp(ref data);

            var added = data.青色申告決算書_一般用.AsV30().Page3追加差額_V3_0;
            Assert.Equal(70000m, added.利子割引料_必要経費算入額_計);
            Assert.Equal(-10000m, added.利子割引料_必要経費算入額_差額);
            Assert.Contains(お知らせメッセージID.B202, notices.Keys);

            Interest(data, 40000m, 20000m);
            model.SumUp(ref data);
            Assert.Null(data.青色申告決算書_一般用.AsV30().Page3追加差額_V3_0.利子割引料_必要経費算入額_差額);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);
        }
    }
}
