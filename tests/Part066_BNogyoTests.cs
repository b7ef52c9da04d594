using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Xunit;

namespace Obtato.Tests
{
    // The blue-return farming statement of module 066 (B_Nogyo) below its screens: the statement
    // model its view presenter recalculates through after each edit (青色申告決算書_農業所得用_Model,
    // as 青色申告決算書_Model.ModelFactory builds it with its data check), over the business service
    // of part 002 in this process, through the channels of Part068_ShotokuModelsTests.
    public class Part066_BNogyoTests : IDisposable
    {
        private const string Setting = "OBTATO_SHOTOKU_DATA_FOLDER";
        private readonly string root = Path.Combine(Path.GetTempPath(), "part066-" + Guid.NewGuid().ToString("N"));
        private readonly IDictionary<お知らせメッセージID, お知らせ項目> notices = new SortedDictionary<お知らせメッセージID, お知らせ項目>();
        private BizServiceFacade facade;
        private KessanshoAdapterContainer container;
        private 申告設定_Model settings;

        // A blue-return farmer for 2024, whose books show 40,000 of interest (line 23) and 500,000 of
        // income before the blue-return deduction.
        private void Office()
        {
            Directory.CreateDirectory(root);
            var entries = new[] { "IsKojin=1", "ShinkokuKind=1", "Gyoshu=3", "IsNogyo=1", "BOP=20240101", "EOP=20241231" }
                .Select(e => "Jigyosho/" + e)
                .Concat(new[] { "Output/Nogyo/0000000001/0000021072/0000000000=40000", "Output/Nogyo/0000000001/KojoMaeAmount=500000" })
                .Select(e => new XElement("Entry", new XAttribute("Key", e.Split('=')[0]), new XAttribute("Value", e.Split('=')[1])));
            new XDocument(new XElement("ShotokuData", entries)).Save(Path.Combine(root, "ShotokuData.xml"));
            Environment.SetEnvironmentVariable(Setting, root);
            facade = new BizServiceFacade();
            facade.Open();
            InstanceContainerSingleton.Container.RegisterType<IJigyoshoSetteiAdapter, JigyoshoSetteiAdapter_V5>(() => new JigyoshoSetteiAdapter_V5());
            container = new KessanshoAdapterContainer { JigyoshoAdp = Part068_ShotokuModelsTests.Service<IJigyoshoSetteiAdapterWrapper>(ServiceEndpoint.JigyoshosetteiService) };
            settings = new 申告設定_Model(Part068_ShotokuModelsTests.Service<IShinkokuSetteiProxy_V5_0>(ServiceEndpoint.ShinkokuSetteiServiceV5), new AdditionalDispSettingManager(Path.Combine(root, "DisplayOption.xml")));
        }

        public void Dispose()
        {
            if (facade != null)
            {
                facade.Dispose();
            }
            Environment.SetEnvironmentVariable(Setting, null);
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }

        // The main blue model of a farmer, as the shell hands it to the statement's view presenter;
        // its data check gets the form B service's answer on last year's data, which it would ask
        // through a proxy of its own.
        private 青色申告決算書_農業所得用_Model Model()
        {
            var models = 青色申告決算書_Model.ModelFactory(container, notices, settings, new 帳票エラー情報(), new Dummy_データチェック_Model_外部共通());
            var model = (青色申告決算書_農業所得用_Model)models.Single(m => m is 青色申告決算書_農業所得用_Model);
            typeof(KessanshoModelBase).GetField("proxy", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(model, Part068_ShotokuModelsTests.Service<IKessanshoServiceProxy>(ServiceEndpoint.KessanshoServicce_AoiroNogyo));
            bool pastYear = Part068_ShotokuModelsTests.Service<IShinkokushoBProxy>(ServiceEndpoint.ShinkokushoBServiceV15).IsExistPastYearData();
            typeof(KessanshoDataCheckBase).GetField("_前年度のデータが存在するか", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(model.KessanshoDataCheck, (bool?)pastYear);
            return model;
        }

        // The statement as the shell loads it: settings, then the model.
        private 所得税申告書 Load(青色申告決算書_農業所得用_Model model)
        {
            所得税申告書 data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            settings.Initialize();
            data.表示設定 = settings.表示設定データ読み込み();
            data.控除額設定 = settings.控除額データ読み込み();
            model.LoadChohyoData(ref data);
            return data;
        }

        // The 650,000 blue-return deduction chosen on the deduction board, after which the shell
        // reads the settings again and sums the statement up.
        private void Deduction(青色申告決算書_農業所得用_Model model, ref 所得税申告書 data)
        {
            var kojo = settings.控除額設定読み込み_キャッシュ更新なし();
            kojo.青色申告特別控除_65万円の = 申告設定.控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける;
            settings.青色申告特別控除設定変更(kojo);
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
