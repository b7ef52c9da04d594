using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.CSharp;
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
            ShotokuTestData.Swap(accountsCheck, "kaikeiDataCheckAdapter", ShotokuTestData.Service<IKaikeiDataCheckAdapterWrapper>(ServiceEndpoint.DataCheckService));
            var model = (申告書B_Model)申告書B_Model.ModelFactory(accountsCheck, office.Adapters, notices, new 帳票エラー情報()).Single();
            ShotokuTestData.FormB(model);
            return model;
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
    
        // The return's tax office and the first row of wages on the office's statement (blue
        // general page 2, white page 1), as "office name pay"; a name and pay given are entered.
        internal static string Wages(所得税申告書 data, bool blue, string name = null, decimal? pay = null)
        {
            var white = data.収支内訳書_一般用.Page1[0].給料賃金[0];
            var row = data.青色申告決算書_一般用.Page2[0].給料賃金[0];
            if (name != null)
            {
                data.申告書B.Page1.税務署長 = "麹町";
                white.氏名.Value = row.氏名.Value = name;
                white.給料賃金 = row.給料賃金 = pay;
            }
            return data.申告書B.Page1.税務署長 + " " + (blue ? row.氏名.Value + " " + row.給料賃金 : white.氏名.Value + " " + white.給料賃金);
        }

        // The program that reads an office's data back (ShotokuReadBack), compiled once here.
        private static readonly Lazy<string> ReadBackProgram = new Lazy<string>(() =>
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            var exe = Path.Combine(dir, "Part068.ReadBack.exe");
            using (var compiler = new CSharpCodeProvider())
            {
                var options = new CompilerParameters(new[] { "System.dll", Path.Combine(dir, "Obtato.Tests.dll") }, exe) { GenerateExecutable = true };
                var program = "public static class ReadBack { public static void Main(string[] a) { System.Console.WriteLine(\"=\" + Obtato.Tests.ShotokuReadBack.Read(a[0] == \"blue\")); } }";
                Assert.Empty(compiler.CompileAssemblyFromSource(options, program).Errors);
            }
            File.Copy(Path.Combine(dir, "Obtato.Tests.dll.config"), exe + ".config", true);
            return exe;
        });

        // The office's data read by that program of its own, with the data folder of this one.
        private string ReadBackInANewProcess(string folder, bool blue)
        {
            var exe = ReadBackProgram.Value;
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + (blue ? "blue" : "white")) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            start.EnvironmentVariables["OBTATO_SHOTOKU_DATA_FOLDER"] = folder;
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Split('\n').Select(l => l.TrimEnd()).LastOrDefault(l => l.StartsWith("="));
            }
        }

        [Fact]
        public void NewWhiteAndBlueOfficesLoadInTheShellModelsAndAreReadBackInANewProcess()
        {
            foreach (var blue in new[] { false, true })
            {
                using (var newOffice = new ShotokuTestData("part068-new"))
                {
                    newOffice.Office(blue ? 1 : 2, 1, "IsIppan");
                    var shell = newOffice.ShellModels(notices);
                    var data = shell.LoadData();
                    shell.SumUpAll(ref data);
                    Assert.Equal("", (blue ? data.青色申告決算書_一般用.Page2[0].給料賃金[0].氏名 : data.収支内訳書_一般用.Page1[0].給料賃金[0].氏名).Value);

                    Wages(data, blue, "佐藤一郎", 2400000m);
                    shell.SaveData(data);
                    newOffice.Close();
                    Assert.Equal("=麹町 佐藤一郎 2400000", ReadBackInANewProcess(Environment.GetEnvironmentVariable("OBTATO_SHOTOKU_DATA_FOLDER"), blue));
                }
            }
        }

        // A new white trader whose books show the given wages (line 11) and 960,000 of rent (line
        // 15), loaded and summed up in the shell's models; the white general statement as its view
        // reaches it (所得税申告書_Model.Instance).
        private 収支内訳書_一般用_Model WhiteStatement(decimal wagesInBooks, out 所得税申告書 data)
        {
            office.Office(2, 1, "IsIppan", "Output/Ippan/0000000002/0000005060/0000000000=" + wagesInBooks, "Output/Ippan/0000000002/0000005064/0000000000=960000");
            var shell = office.ShellModels(notices);
            data = shell.LoadData();
            shell.SumUpAll(ref data);
            return (収支内訳書_一般用_Model)shell.Instance(typeof(収支内訳書_一般用_Model));
        }

        // Two employees' rows (3,900,000 of pay and 450,000 of bonuses in all) and a rent row typed
        // on the statement's pages, summed up as its view does after each edit (SumUp).
        private static void EnterRows(収支内訳書_一般用_Model model, ref 所得税申告書 data)
        {
            var wages = data.収支内訳書_一般用.Page1[0].給料賃金;
            wages[0].氏名.Value = "佐藤一郎";
            wages[0].給料賃金 = 2400000m;
            wages[0].賞与 = 300000m;
            wages[1].氏名.Value = "鈴木花子";
            wages[1].給料賃金 = 1500000m;
            wages[1].賞与 = 150000m;
            var rent = data.収支内訳書_一般用.Page2[0].地代家賃[0];
            rent.賃借料 = 960000m;
            rent.必要経費算入額 = 960000m;
            model.SumUp(ref data);
        }

        [Fact]
        public void WhiteStatementTotalsFollowEachEditOfTheirRows()
        {
            所得税申告書 data;
            var model = WhiteStatement(4350000m, out data);
            EnterRows(model, ref data);

            var page1 = data.収支内訳書_一般用.Page1[0];
            Assert.Equal(new decimal?[] { 2700000m, 1650000m }, page1.給料賃金.Take(2).Select(r => r.合計));
            Assert.Equal(new decimal?[] { 3900000m, 450000m, 4350000m }, new[] { page1.給料賃金_給料賃金_計, page1.給料賃金_賞与_計, page1.給料賃金_合計_計 });
            Assert.Equal(960000m, data.収支内訳書_一般用.Page2[0].地代家賃_計);
            Assert.Null(page1.給料賃金_収支内訳額_11_差額);
            Assert.DoesNotContain(お知らせメッセージID.B202, notices.Keys);

            page1.給料賃金[1].賞与 = 250000m;
            model.SumUp(ref data);
            Assert.Equal(1750000m, page1.給料賃金[1].合計);
            Assert.Equal(new decimal?[] { 550000m, 4450000m }, new[] { page1.給料賃金_賞与_計, page1.給料賃金_合計_計 });
            Assert.Equal(-100000m, page1.給料賃金_収支内訳額_11_差額);
        }

        [Fact]
        public void WagesOffTheBooksRaiseB202PlacedOnThePageAndItem()
        {
            所得税申告書 data;
            var model = WhiteStatement(4000000m, out data);
            EnterRows(model, ref data);

            Assert.Equal(-350000m, data.収支内訳書_一般用.Page1[0].給料賃金_収支内訳額_11_差額);
            var place = notices[お知らせメッセージID.B202].発生場所.items.Single();
            Assert.Equal(BOOT_MODULE.白色申告決算書_一般, place.帳票);
            Assert.Equal(ERR_PAGE.収支内訳書_内訳1, place.page);
            Assert.Equal("画面：不動産所得用_決算書1　項目：給料賃金の内訳", place.name);
        }

        // Life-insurance certificates as the return's board enters them, summed up.
        private static decimal? LifeInsurance(申告書B_Model model, 所得税申告書 data, params Tuple<生命保険料の区分, decimal>[] certificates)
        {
            var insurance = new 生命保険料情報();
            foreach (var certificate in certificates)
            {
                insurance.証明書記載事項.Add(new 生命保険料控除証明書 { 区分 = certificate.Item1, 支払保険料 = certificate.Item2 });
            }
            data.申告書B.AsV20().AsV100().生命保険料情報 = insurance;
            model.SumUp(ref data);
            return data.申告書B.Page1.差引金額.生命保険料控除_14;
        }

        [Fact]
        public void LifeInsuranceDeductionTakesEachPremiumUnderItsOwnScheme()
        {
            Office();
            var model = Model();
            var data = Load(model);
            // New scheme: 60,000 x 1/4 + 20,000 general and 30,000 x 1/2 + 10,000 medical care.
            Assert.Equal(60000m, LifeInsurance(model, data, Tuple.Create(生命保険料の区分.一般新契約, 60000m), Tuple.Create(生命保険料の区分.介護医療新契約, 30000m)));
            // Old scheme: 100,000 x 1/4 + 25,000, capped at 50,000.
            Assert.Equal(50000m, LifeInsurance(model, data, Tuple.Create(生命保険料の区分.一般旧契約, 100000m)));
        }

        // Two children aged 17 at the end of 2024 on the return's dependant board, one living apart
        // in Japan, one living abroad.
        [Fact]
        public void DependantOf17LivingApartInJapanGetsTheDeductionAndOneAbroadIsMarkedAbroad()
        {
            Office();
            var model = Model();
            var data = Load(model);
            var dependants = data.申告書B.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0;
            var kinds = new[] { 同居区分.別居, 同居区分.国外居住 };
            for (int i = 0; i < kinds.Length; i++)
            {
                dependants[i].氏名.Value = "山田 " + (i == 0 ? "一郎" : "次郎");
                dependants[i].生年月日 = new DateTime(2007, 6, 1);
                dependants[i].AsV30().同居区分 = kinds[i];
            }
            model.SumUp(ref data);

            Assert.Equal(380000m, dependants[0].扶養控除);
            var page2 = data.申告書B.Page2Main.AsV60().扶養控除_V2.Cast<申告書BPage2扶養親族_V13>().ToList();
            Assert.Equal(new bool?[] { false, true }, page2.Take(2).Select(r => r.国外居住_年調));
            Assert.False(page2[0].国外居住);
        }

        // A single parent who has never married, with the entered figures (under the income
        // limit), on the return's board.
        [Fact]
        public void NeverMarriedSingleParentHasNoSpouseDeduction()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Enter(data);
            var filer = data.申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;
            filer.本人該当事項.AsV90().寡婦ひとり親控除 = 寡婦ひとり親控除区分.ひとり親;
            filer.本人該当事項.AsV90().ひとり親控除要因 = ひとり親控除要因区分.婚姻無;
            model.SumUp(ref data);

            Assert.False(filer.配偶者.控除対象);
        }

        // A son of 40 at the end of 2024 living with the filer.
        [Fact]
        public void DependantOf40LivingWithTheFilerGetsTheDeduction()
        {
            Office();
            var model = Model();
            var data = Load(model);
            var son = data.申告書B.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0[0];
            son.氏名.Value = "山田 一郎";
            son.生年月日 = new DateTime(1984, 6, 1);
            son.AsV30().同居区分 = 同居区分.同居;
            model.SumUp(ref data);

            Assert.Equal(380000m, son.扶養控除);
        }

        // The salary of Enter and 1,500,000 of public pension: the pension adjustment is
        // 100,000 + 100,000 - 100,000, each part capped at 100,000.
        [Fact]
        public void SalaryAndPensionAdjustmentCapsEachPartAt100000()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Enter(data);
            data.申告書B.申告書B_ダイアログ.雑所得.AsV90().雑所得の金額の計算.収入金額 = 1500000m;
            model.SumUp(ref data);

            Assert.Equal(100000m, data.申告書B.申告書B_スライディングボード.AsV90().給与所得の金額.所得金額調整控除額_年金等);
            Assert.Equal(1920000m, data.申告書B.Page1.所得金額.給与_06);
        }
    }
}
