using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Xunit;

namespace Obtato.Tests
{
    // The return model of part 068 as the shell's model factory builds it (申告書B_Model.
    // ModelFactory, with the return's data checks and the shared notice list), over the business
    // service of part 002 in this process (tests/ShotokuTestData.cs: the office, the data folder
    // and the channels the models' proxies are swapped for).
    public class Part068_ShotokuModelsTests : IDisposable
    {
        internal readonly ShotokuTestData office = new ShotokuTestData("part068");
        internal readonly IDictionary<お知らせメッセージID, お知らせ項目> notices = new SortedDictionary<お知らせメッセージID, お知らせ項目>();

        // A blue-return individual with general business income, for the 2024 return.
        internal void Office()
        {
            office.Office(1, 1, "IsIppan");
        }

        public void Dispose()
        {
            office.Dispose();
        }

        // The form B model of the shell's model list, with the accounts checks of the office; the
        // proxies it opened are swapped for channels.
        internal 申告書B_Model Model()
        {
            var accountsCheck = new データチェック_Model_外部共通(office.Adapters) { お知らせメッセージ一覧 = notices };
            Proxy(accountsCheck, "kaikeiDataCheckAdapter", ShotokuTestData.Service<IKaikeiDataCheckAdapterWrapper>(ServiceEndpoint.DataCheckService));
            var model = (申告書B_Model)申告書B_Model.ModelFactory(accountsCheck, office.Adapters, notices, new 帳票エラー情報()).Single();
            var database = typeof(申告書B_Model).GetField("_dataBase", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(model);
            Proxy(database, "proxy", ShotokuTestData.Service<IShinkokushoBProxy>(ServiceEndpoint.ShinkokushoBServiceV15));
            return model;
        }

        private static void Proxy(object owner, string field, object channel)
        {
            owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, channel);
        }

        // The return as the shell loads it (所得税申告書_Model.LoadData): the settings first, then
        // the form B model's load, which sums the return up and checks it.
        internal 所得税申告書 Load(申告書B_Model model)
        {
            var data = office.FormBReturn();
            model.LoadChohyoData(ref data);
            return data;
        }

        // Real-estate income of 700,000 on 1,200,000 of rent and a salary of 3,000,000, with
        // 450,000 of social insurance, entered as the sliding board's forms enter them.
        private static void Enter(所得税申告書 data)
        {
            var form = data.申告書B.AsV20();
            form.申告書B_ダイアログ.不動産所得.収入金額 = 1200000m;
            form.申告書B_ダイアログ.不動産所得.所得金額 = 700000m;
            form.申告書B_スライディングボード.AsV90().給与所得の金額.給与等の収入金額 = 3000000m;
            form.AsV100().社会保険料情報 = new 社会保険料情報 { 源泉徴収票の金額 = 450000m };
        }

        private static void AssertFigures(申告書BPage1 page1)
        {
            Assert.Equal(1200000m, page1.収入金額等.不動産_ウ);
            Assert.Equal(700000m, page1.所得金額.不動産_03);
            // 3,000,000 x 70% - 80,000.
            Assert.Equal(2020000m, page1.所得金額.給与_06);
            Assert.Equal(2720000m, page1.所得金額.合計_09);
            Assert.Equal(450000m, page1.差引金額.社会保険料控除_12);
            Assert.Equal(480000m, page1.差引金額.基礎控除_24);
            Assert.Equal(930000m, page1.差引金額.合計_25);
            // 2,720,000 - 930,000 taxed at 5%.
            Assert.Equal(1790000m, page1.税金の計算.課税対象所得金額_26);
            Assert.Equal(89500m, page1.税金の計算.上の26に対する租税_27);
        }

        [Fact]
        public void IncomeDeductionsAndTaxComeOutOfTheEnteredFiguresAndAreReadBack()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Enter(data);
            model.SumUp(ref data);
            AssertFigures(data.申告書B.Page1);

            model.SaveChohyoData(data);
            var again = Load(Model());
            Assert.Equal(3000000m, again.申告書B.申告書B_スライディングボード.AsV90().給与所得の金額.給与等の収入金額);
            AssertFigures(again.申告書B.Page1);
        }

        [Fact]
        public void DeferralOverHalfTheTaxDueIsRefusedWithItsNotice()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Enter(data);
            var deferral = data.申告書B.申告書B_ダイアログ.延納届出;
            deferral.延納届出額 = 40000m;
            model.SumUp(ref data);

            // 89,500 less the 2024 special credit of 30,000 for one person is 59,500; with the 2.1%
            // reconstruction tax 60,749, due 60,700. Half of it is 30,350, cut to 30,000.
            Assert.Equal(60700m, data.申告書B.Page1.税金の計算.第3期分の税額_納める税金_42);
            Assert.Equal(30000m, deferral.延納届出上限額);
            Assert.Contains(お知らせメッセージID.A105, notices.Keys);
            Assert.True(data.申告書B.Page1.延納の届出.延納届出額_Bizチェック);

            deferral.延納届出額 = 30000m;
            model.SumUp(ref data);
            Assert.DoesNotContain(お知らせメッセージID.A105, notices.Keys);
            Assert.False(data.申告書B.Page1.延納の届出.延納届出額_Bizチェック);
            Assert.Equal(30700m, data.申告書B.Page1.延納の届出.期限内納付金額_52);
        }
    }
}
