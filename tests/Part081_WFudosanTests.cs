using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.ServiceContract;
using Xunit;

namespace Obtato.Tests
{
    // The white real-estate statement (part 081). Its view presenter hands every edit to the
    // statement's model: the form's data back into the return, the model's SumUp, the results
    // bound again (050's ViewPresenter, which reads WPF's application properties, so it is not run
    // here). The model is the one the shell's return model builds for a white real-estate office
    // (収支内訳書Model.ModelFactory, with its checks and the shared notices), over the business
    // service of part 002 (tests/ShotokuTestData.cs: the office, the channels for the proxies). The
    // books hold the rent (output 15050) and the repairs (15062) of the statement's first page.
    public class Part081_WFudosanTests : IDisposable
    {
        private readonly ShotokuTestData office = new ShotokuTestData("part081");
        private readonly IDictionary<お知らせメッセージID, お知らせ項目> notices = new SortedDictionary<お知らせメッセージID, お知らせ項目>();

        public void Dispose()
        {
            office.Dispose();
        }

        // A white-return individual who lets real estate, for 2024, with the rent and repairs of the
        // books and the properties of the breakdown.
        private void Office(decimal rent, decimal repairs, params double[] rows)
        {
            office.Office(2, 2, "IsFudosan",
                "Output/Fudosan/0000000002/0000015050/0000000000=" + rent,
                "Output/Fudosan/0000000002/0000015062/0000000000=" + repairs);
            var service = ShotokuTestData.Service<IFudosanShotokuService>(ServiceEndpoint.FudosanShotokuService);
            foreach (var row in rows)
            {
                Assert.True(service.Append(new FudousanDataContract { bukkenName = "物件" + row, yearAmount = row }));
            }
        }

        // The statement's model of the shell's return model; its proxy is a channel, and its check
        // is told the office has no data of last year (it asks through a proxy of its own).
        private 収支内訳書_不動産所得用_Model Model()
        {
            var model = (収支内訳書_不動産所得用_Model)収支内訳書Model.ModelFactory(office.Adapters, notices, office.SettingsModel(), new 帳票エラー情報(), null)[1];
            ShotokuTestData.Statement(model, ServiceEndpoint.KessanshoServicce_ShiroFudosan, false);
            return model;
        }

        // The return as the shell loads it, then the form's data as W_FudosanViewPresenter binds it.
        private static 所得税申告書 Load(収支内訳書_不動産所得用_Model model)
        {
            所得税申告書 data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            model.LoadChohyoData(ref data);
            Assert.NotNull(data.収支内訳書_不動産所得用.AsV40());
            return data;
        }

        [Fact]
        public void RepairsEnteredOnPageTwoAreTotalledAgainstTheBooksAndKeptWithTheIncomeBreakdown()
        {
            Office(864000m, 42000m, 720000.0, 144000.0);
            var model = Model();
            var data = Load(model);
            var page1 = data.収支内訳書_不動産所得用.Page1[0];
            Assert.Equal(864000m, page1.損益金額_01);
            Assert.Equal(864000m, page1.年額_計);

            var page2 = data.収支内訳書_不動産所得用.Page2[0];
            page2.修繕費[0].必要経費算入額 = 30000m;
            page2.修繕費[1].必要経費算入額 = 12000m;
            model.SumUp(ref data);

            Assert.Equal(42000m, page2.修繕費_計);
            // The repairs and the rent agree with the books, so no difference is shown and nothing
            // is noticed.
            Assert.Null(page2.修繕費_収支内訳書_ハ_差額);
            Assert.Null(page1.賃貸料差額);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);

            model.SaveChohyoData(data);
            var again = Load(Model());
            Assert.Equal(new[] { 30000m, 12000m }, again.収支内訳書_不動産所得用.Page2[0].修繕費.Take(2).Select(r => r.必要経費算入額.Value));
            Assert.Equal(864000m, again.収支内訳書_不動産所得用.Page1[0].年額_計);
        }

        [Fact]
        public void RentOfTheBreakdownThatDisagreesWithTheBooksIsShownAsADifferenceAndNoticed()
        {
            Office(900000m, 0m, 720000.0, 144000.0);
            var model = Model();
            var data = Load(model);
            model.SumUp(ref data);

            var page1 = data.収支内訳書_不動産所得用.Page1[0];
            Assert.Equal(36000m, page1.賃貸料差額);
            Assert.Contains(お知らせメッセージID.B202, notices.Keys);

            // The missing property entered on the breakdown, the statement is summed up again from
            // the service and agrees.
            ShotokuTestData.Service<IFudosanShotokuService>(ServiceEndpoint.FudosanShotokuService)
                .Append(new FudousanDataContract { bukkenName = "倉庫C", yearAmount = 36000 });
            model.SumUpExternal(ref data);
            Assert.Null(data.収支内訳書_不動産所得用.Page1[0].賃貸料差額);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);
        }
    }
}
