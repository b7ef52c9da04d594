using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Xunit;

namespace Obtato.Tests
{
    // The blue-return farming statement of module 066 (B_Nogyo) below its screens: the statement
    // model its view presenter recalculates through after each edit (青色申告決算書_農業所得用_Model,
    // as 青色申告決算書_Model.ModelFactory builds it with its data check), over the business service
    // of part 002 in this process, through the channels of tests/ShotokuTestData.cs.
    public class Part066_BNogyoTests : IDisposable
    {
        private readonly ShotokuTestData office = new ShotokuTestData("part066");
        private readonly IDictionary<お知らせメッセージID, お知らせ項目> notices = new SortedDictionary<お知らせメッセージID, お知らせ項目>();
        private 申告設定_Model settings;

        // A blue-return farmer for 2024, whose books show 40,000 of interest (line 23) and 500,000 of
        // income before the blue-return deduction.
        private void Office()
        {
            office.Office(1, 3, "IsNogyo", "Output/Nogyo/0000000001/0000021072/0000000000=40000", "Output/Nogyo/0000000001/KojoMaeAmount=500000");
            settings = office.SettingsModel();
        }

        public void Dispose()
        {
            office.Dispose();
        }

        // The main blue model of a farmer, as the shell hands it to the statement's view presenter;
        // its data check gets the form B service's answer on last year's data, which it would ask
        // through a proxy of its own.
        private 青色申告決算書_農業所得用_Model Model()
        {
            var models = 青色申告決算書_Model.ModelFactory(office.Adapters, notices, settings, new 帳票エラー情報(), new Dummy_データチェック_Model_外部共通());
            var model = (青色申告決算書_農業所得用_Model)models.Single(m => m is 青色申告決算書_農業所得用_Model);
            ShotokuTestData.Statement(model, ServiceEndpoint.KessanshoServicce_AoiroNogyo);
            return model;
        }

        // The statement as the shell loads it: settings, then the model.
        private 所得税申告書 Load(青色申告決算書_農業所得用_Model model)
        {
            所得税申告書 data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            ShotokuTestData.ReadSettings(settings, data);
            model.LoadChohyoData(ref data);
            return data;
        }

        // The 650,000 blue-return deduction chosen on the deduction board, after which the shell
        // reads the settings again and sums the statement up.
        private void Deduction(青色申告決算書_農業所得用_Model model, ref 所得税申告書 data)
        {
            ShotokuTestData.BlueDeduction(settings);
            settings.Initialize();
            data.控除額設定 = settings.控除額データ読み込み();
            model.SumUpExternal(ref data);
        }

        // Interest on two loans, typed into page 3 of the statement.
        private static void Interest(所得税申告書 data, decimal first, decimal second)
        {
            var rows = data.青色申告決算書_農業所得用.Page3[0].利子割引料;
            rows[0].必要経費算入額 = first;
            rows[1].必要経費算入額 = second;
        }

        [Fact]
        public void InterestRowsAndTheDeductionMakeUpTheStatementAndAreReadBack()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Deduction(model, ref data);
            Interest(data, 25000m, 15000m);
            model.SumUp(ref data);

            var statement = data.青色申告決算書_農業所得用;
            Assert.Equal(40000m, statement.Page3[0].利子割引料_計);
            Assert.Null(statement.Page3[0].利子割引料_決算書との差額);
            // The 650,000 deduction is capped at the 500,000 of income.
            Assert.Equal(500000m, statement.Page1.損益金額_47);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);

            model.SaveChohyoData(data);
            var again = Load(Model()).青色申告決算書_農業所得用;
            Assert.Equal(new decimal?[] { 25000m, 15000m }, again.Page3[0].利子割引料.Select(r => r.必要経費算入額));
            Assert.Equal(500000m, again.Page1.損益金額_47);
        }

        [Fact]
        public void InterestOverTheBooksIsRefusedWithItsNoticeUntilMended()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Interest(data, 25000m, 25000m);
            model.SumUp(ref data);

            Assert.Equal(50000m, data.青色申告決算書_農業所得用.Page3[0].利子割引料_計);
            Assert.Equal(-10000m, data.青色申告決算書_農業所得用.Page3[0].利子割引料_決算書との差額);
            Assert.Contains(お知らせメッセージID.B202, notices.Keys);

            Interest(data, 25000m, 15000m);
            model.SumUp(ref data);
            Assert.Null(data.青色申告決算書_農業所得用.Page3[0].利子割引料_決算書との差額);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);
        }
    }
}
