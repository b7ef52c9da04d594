using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Xunit;

namespace Obtato.Tests
{
    // The blue-return real-estate statement of module 100 (B_Fudosan) below its screens: the
    // statement model the module's view presenter recalculates through (青色申告決算書_不動産_Model,
    // as 青色申告決算書_Model.ModelFactory builds it with its data check), over the business
    // service of part 002 in this process. The rental rows are entered as the real-estate board
    // (065) enters them, and the shell reloads the statement after it closes (SumUpExternal); the
    // rows of page 3 are edited on the statement itself, and each edit is summed up (SumUp).
    // The proxies are the in-process channels of tests/ShotokuTestData.cs.
    public class Part100_BFudosanTests : IDisposable
    {
        private readonly ShotokuTestData office = new ShotokuTestData("part100");
        private readonly IDictionary<お知らせメッセージID, お知らせ項目> notices = new SortedDictionary<お知らせメッセージID, お知らせ項目>();
        private 申告設定_Model settings;

        // A blue-return landlord for 2024, whose books show 900,000 of rent (line 1), 50,000 of
        // interest (line 9) and 400,000 of income before the blue-return deduction.
        private void Office()
        {
            office.Office(1, 2, "IsFudosan", "Output/Fudosan/0000000001/0000011050/0000000000=900000", "Output/Fudosan/0000000001/0000011058/0000000000=50000", "Output/Fudosan/0000000001/KojoMaeAmount=400000");
            settings = office.SettingsModel();
        }

        public void Dispose()
        {
            office.Dispose();
        }

        // The model the shell hands the statement's view presenter (所得税申告書_Model.Instance of
        // 青色申告決算書_不動産_Model): the main blue model of a landlord.
        private 青色申告決算書_不動産_Model Model()
        {
            var models = 青色申告決算書_Model.ModelFactory(office.Adapters, notices, settings, new 帳票エラー情報(), new Dummy_データチェック_Model_外部共通());
            var model = (青色申告決算書_不動産_Model)models.Single(m => m is 青色申告決算書_不動産_Model);
            ShotokuTestData.Statement(model, ServiceEndpoint.KessanshoServicce_AoiroFudosan);
            return model;
        }

        // The statement as the shell loads it (所得税申告書_Model.LoadData): settings, then the model.
        private 所得税申告書 Load(青色申告決算書_不動産_Model model)
        {
            所得税申告書 data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            ShotokuTestData.ReadSettings(settings, data);
            model.LoadChohyoData(ref data);
            return data;
        }

        // The 650,000 blue-return deduction chosen on the deduction board, and two rented
        // properties entered on the real-estate board; the shell then sums the statement up again.
        private void Enter(青色申告決算書_不動産_Model model, ref 所得税申告書 data)
        {
            ShotokuTestData.BlueDeduction(settings);
            var board = ShotokuTestData.Service<IFudosanShotokuAdapterWrapper>(ServiceEndpoint.FudosanShotokuService);
            Assert.True(board.Append(new FudousanDataContract { bukkenName = "アパートA", yearAmount = 720000.0 }));
            Assert.True(board.Append(new FudousanDataContract { bukkenName = "駐車場B", yearAmount = 180000.0 }));
            ShotokuTestData.ReadSettings(settings, data);
            model.SumUpExternal(ref data);
        }

        // Interest on two loans, typed into page 3 of the statement.
        private static void Interest(所得税申告書 data, decimal first, decimal second)
        {
            var rows = data.青色申告決算書_不動産所得用.Page3[0].借入金利子;
            rows[0].必要経費算入額 = first;
            rows[1].必要経費算入額 = second;
        }

        [Fact]
        public void EnteredRowsAndTheDeductionMakeUpTheStatementAndAreReadBack()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Enter(model, ref data);
            Interest(data, 30000m, 20000m);
            model.SumUp(ref data);

            var statement = data.青色申告決算書_不動産所得用;
            Assert.Equal(new decimal?[] { 720000m, 180000m }, statement.Page2[0].不動産所得収入内訳.Take(2).Select(r => r.年額));
            Assert.Equal(900000m, statement.Page2[0].年額_計);
            Assert.Null(statement.Page2[0].賃貸料差額);
            Assert.Equal(50000m, statement.AsV30().Page3追加差額_V3_0.借入金利子_必要経費算入額_計);
            Assert.Null(statement.AsV30().Page3追加差額_V3_0.借入金利子_必要経費算入額_差額);
            // The 650,000 deduction is capped at the 400,000 of income.
            Assert.Equal(400000m, statement.Page1.損益金額_22);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);

            model.SaveChohyoData(data);
            var again = Load(Model()).青色申告決算書_不動産所得用;
            Assert.Equal(new decimal?[] { 30000m, 20000m }, again.Page3[0].借入金利子.Take(2).Select(r => r.必要経費算入額));
            Assert.Equal(900000m, again.Page2[0].年額_計);
            Assert.Equal(400000m, again.Page1.損益金額_22);
        }

        [Fact]
        public void InterestOverTheBooksIsRefusedWithItsNoticeUntilMended()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Enter(model, ref data);
            Interest(data, 30000m, 30000m);
            model.SumUp(ref data);

            var added = data.青色申告決算書_不動産所得用.AsV30().Page3追加差額_V3_0;
            Assert.Equal(60000m, added.借入金利子_必要経費算入額_計);
            Assert.Equal(-10000m, added.借入金利子_必要経費算入額_差額);
            Assert.Contains(お知らせメッセージID.B202, notices.Keys);

            Interest(data, 30000m, 20000m);
            model.SumUp(ref data);
            Assert.Null(data.青色申告決算書_不動産所得用.AsV30().Page3追加差額_V3_0.借入金利子_必要経費算入額_差額);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);
        }
    }
}
