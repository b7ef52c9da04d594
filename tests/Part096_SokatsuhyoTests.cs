using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Model;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.SokatsuhyoView;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The municipal summary sheets of the year-end program (part 096): the municipalities and the
    /// people the payroll program reports to each come from its KyuyoService (024) over the engine
    /// stand-in's shipped data file in a temp folder (the engine counts them; the stand-in returns
    /// the counts it holds); the screen's models total them and take what is entered for ordinary
    /// collection. The screen, its grid and the waiting dialog are WPF, which Mono cannot load: the
    /// rows are read as the toolbar's 集計 reads them behind the waiting dialog, and the printed
    /// sheets' values are read from the print models the print collection makes of the rows.
    /// </summary>
    public class Part096_SokatsuhyoTests : IDisposable
    {
        private const int Year = 2023;
        private readonly KyuyoTestData data = new KyuyoTestData("Part096");
        private readonly IUnityContainer container = new UnityContainer();

        public void Dispose()
        {
            data.Dispose();
        }

        private static string Government(long id, string name, string number, string zip, string address)
        {
            return "<c:ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData><c:Address>" + address + "</c:Address>" +
                "<c:DispOrder>" + id + "</c:DispOrder><c:GovernmentName>" + name + "長</c:GovernmentName><c:ID>" + id + "</c:ID>" +
                "<c:LevyingNumber>" + number + "</c:LevyingNumber><c:Name>" + name + "</c:Name><c:ZipCode>" + zip + "</c:ZipCode>" +
                "</c:ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData>";
        }

        private static string Row(long id, int from, long employed, long retired)
        {
            return "<c:給与支払報告書_総括表項目><c:住民税納付先ID>" + id + "</c:住民税納付先ID>" +
                "<c:各市区町村の給与の支払い期間><c:終了月>2023-12-01T00:00:00</c:終了月><c:開始月>2023-" + from.ToString("00") + "-01T00:00:00</c:開始月></c:各市区町村の給与の支払い期間>" +
                "<c:市区町村の報告人員><c:その他>0</c:その他><c:在職者>" + employed + "</c:在職者><c:退職者>" + retired + "</c:退職者></c:市区町村の報告人員>" +
                "</c:給与支払報告書_総括表項目>";
        }

        /// <summary>
        /// The data file with the company's representative, three municipalities and what the
        /// payroll program counts for each (千代田区: two employed and one who left; 横浜市: one
        /// employed from April; 大阪市: nobody); then the models as the bootstrapper and the module
        /// register them, and the rows read as 集計 reads them.
        /// </summary>
        private SokatsuhyoViewModel Start()
        {
            data.WriteText(text => text
                .Replace("<c:社名>", "<c:代表者役職>代表取締役</c:代表者役職><c:代表者氏名>見本 一郎</c:代表者氏名><c:社名>")
                .Replace("</ArrayOfRecord>",
                    "  <Record><Key></Key><Value i:type=\"c:ShinkokushoCommonMasterContainerData\"><c:LocalGovInfos>" +
                    Government(131016, "千代田区", "0012345", "102-8688", "東京都千代田区九段南1-2-1") +
                    Government(141003, "横浜市", "0067890", "231-0005", "神奈川県横浜市中区本町6-50-10") +
                    Government(271004, "大阪市", "0011111", "530-8201", "大阪府大阪市北区中之島1-3-20") +
                    "</c:LocalGovInfos></Value></Record>\n" +
                    "  <Record><Key>True</Key><Value i:type=\"c:KyuyoShiharaiSokatsuhyoContainer\">" +
                    "<c:給与支払報告書_総括表基本項目><c:受給者総人員>4</c:受給者総人員></c:給与支払報告書_総括表基本項目><c:給与支払報告書_総括表項目List>" +
                    Row(131016, 1, 2, 1) + Row(141003, 4, 1, 0) + Row(271004, 1, 0, 0) +
                    "</c:給与支払報告書_総括表項目List></Value></Record>\n</ArrayOfRecord>"));

            IKyuyoService service = KyuyoTestData.Register(container, Year);
            container.RegisterInstance((EventAggregator)container.Resolve<IEventAggregator>());
            container.RegisterType<SokatsuhyoPresenter>(new ContainerControlledLifetimeManager());
            container.RegisterInstance((EmployeeGridViewModel)FormatterServices.GetUninitializedObject(typeof(EmployeeGridViewModel)));
            container.Resolve<IEmployeeModelManager>();
            var presenter = container.Resolve<SokatsuhyoPresenter>();
            KyuyoTestData.Load(container);
            container.Resolve<IEmployeeModelManager>().Load();

            SokatsuhyoViewModel screen = presenter.ViewModel;
            Assert.False(screen.CanPrint);
            Read(screen, false);
            return screen;
        }

        // What 集計 does behind its waiting dialog: the municipalities' rows read again, with or
        // without what was entered, and the municipalities to submit to counted.
        private static void Read(SokatsuhyoViewModel screen, bool keepEntries)
        {
            typeof(SokatsuhyoViewModel).GetMethod("Get市区町村レコード", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(screen, new object[] { keepEntries });
            screen.Update提出市区町村数();
        }

        [Fact]
        public void EachMunicipalitysPeopleAreTotalledAndPrintedOnItsSheet()
        {
            SokatsuhyoViewModel screen = Start();

            List<SokatsuhyoModel> rows = screen.ModelCollection.ToList();
            Assert.Equal(new[] { "千代田区", "横浜市", "大阪市", "合計" }, rows.Select(r => r.提出先市区町村).ToArray());
            Assert.Equal(new[] { 1, 4, 1, 0 }, rows.Select(r => r.開始月).ToArray());
            Assert.Equal(new decimal?[] { 2, 1, 0, 3 }, rows.Select(r => r.在職者数).ToArray());
            Assert.Equal(new decimal?[] { 1, 0, 0, 1 }, rows.Select(r => r.退職者数).ToArray());
            Assert.Equal(new decimal?[] { 3, 1, 0, 4 }, rows.Select(r => r.合計数).ToArray());
            Assert.Equal(new decimal?[] { 3, 1, 0, 4 }, rows.Select(r => r.特別徴収数).ToArray());
            Assert.True(rows[3].IsTotalModel);
            // 大阪市 has nobody to report, so two sheets are submitted.
            Assert.Equal(2, screen.提出する市区町村数);
            Assert.Equal(4L, screen.受給者総人員);
            Assert.True(screen.CanPrint);

            // The one who left 千代田区 pays the rest of the year's tax by ordinary collection, as
            // does 横浜市's employee: the special collection and the totals follow.
            rows[0].普通徴収退職者数 = 1;
            rows[1].普通徴収退職者除く数 = 1;
            Assert.Equal(new decimal?[] { 2, 0, 0, 2 }, rows.Select(r => r.特別徴収数).ToArray());
            Assert.Equal(1, rows[3].普通徴収退職者数);
            Assert.Equal(1, rows[3].普通徴収退職者除く数);
            Assert.Equal(4, rows[3].合計数);

            // 千代田区's sheet as the print collection makes it.
            var sheet = new SokatsuhyoPrintModel(rows[0], container);
            Assert.Equal("千代田区", sheet.Name);
            Assert.Equal(131016L, sheet.住民税納付先ID);
            Assert.Equal("0012345", sheet.特別徴収義務者指定番号);
            Assert.Equal(new object[] { 1, 12, 2m, 1m, 0m, 3m, 2m, 1m, 0m },
                new object[] { sheet.開始月, sheet.終了月, sheet.在職者数, sheet.退職者数, sheet.その他の数, sheet.合計数, sheet.特別徴収数, sheet.普通徴収退職者数, sheet.普通徴収退職者除く数 });
            Assert.Equal("見本商事株式会社", sheet.事業所名);
            Assert.Equal("代表取締役  見本 一郎", sheet.給与支払者);
            Assert.Equal("令和", sheet.元号);
            Assert.Equal(5, sheet.支払年);
            Assert.Equal(4L, sheet.受給者総人員);
            Assert.Equal(2, sheet.提出市区町村数);
            Assert.Equal(new[] { "◯", "" }, new[] { sheet.年間分, sheet.退職者分 });
            sheet.SetPrintTarget(総括表印字対象.退職者分);
            Assert.Equal(new[] { "", "◯" }, new[] { sheet.年間分, sheet.退職者分 });
            // Its envelope label.
            Assert.Equal(new[] { "102-8688", "東京都千代田区九段南1-2-1", "千代田区長" },
                new[] { sheet.ModelForAddress.郵便番号, sheet.ModelForAddress.住所, sheet.ModelForAddress.提出先市区町村名 });

            // Reading the rows again for the 300,000-yen option keeps what was entered.
            Read(screen, true);
            rows = screen.ModelCollection.ToList();
            Assert.Equal(new decimal?[] { 1, 0, 0, 1 }, rows.Select(r => r.普通徴収退職者数).ToArray());
            Assert.Equal(new decimal?[] { 2, 0, 0, 2 }, rows.Select(r => r.特別徴収数).ToArray());
        }

        [Fact]
        public void MoreOrdinaryCollectionThanPeopleOrAStartAfterTheEndIsCorrected()
        {
            SokatsuhyoViewModel screen = Start();
            List<SokatsuhyoModel> rows = screen.ModelCollection.ToList();

            // 千代田区 has one who left and two others: no more can pay by ordinary collection.
            rows[0].普通徴収退職者数 = 5;
            rows[0].普通徴収退職者除く数 = 9;
            Assert.Equal(1, rows[0].普通徴収退職者数);
            Assert.Equal(2, rows[0].普通徴収退職者除く数);
            Assert.Equal(0, rows[0].特別徴収数);
            rows[0].普通徴収退職者数 = -1;
            Assert.Equal(0, rows[0].普通徴収退職者数);
            Assert.Equal(new decimal?[] { 1, 1, 0, 2 }, rows.Select(r => r.特別徴収数).ToArray());

            // A pay period cannot start after it ends: the other month follows.
            rows[1].開始月 = 12;
            rows[1].終了月 = 3;
            Assert.Equal(new[] { 3, 3 }, new[] { rows[1].開始月, rows[1].終了月 });
        }
    }
}
