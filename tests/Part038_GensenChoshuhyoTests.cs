using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;
using Xunit;
using Record = Obtato.Tests.KyuyoTestData.Record;
using Fuyo = Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;

namespace Obtato.Tests
{
    /// <summary>
    /// The withholding-slip module (part 038): each employee's slip model (GensenChoshuhyoModel)
    /// over the payroll program's KyuyoService (024) and the engine stand-in's data file in a temp
    /// folder, to which the test adds a year of figures for employees 1 and 2; the electronic
    /// filing files and the PCdesk export written from those slips. The slips' collection
    /// (GensenChoshuhyoModelCollection) implements the print frame's interface, whose paper
    /// orientation is a System.Printing type, which does not load under Mono: the slips are built
    /// without it, as the test-print slip is, and the data source of the filing files and the
    /// PCdesk rows are built from them as EDataSource.Load and PCdeskEmployeeModelLoader build
    /// theirs.
    /// </summary>
    public class Part038_GensenChoshuhyoTests : IDisposable
    {
        private const int Year = 2024;
        private readonly KyuyoTestData data = new KyuyoTestData("Part038");

        public void Dispose()
        {
            data.Dispose();
        }

        /// <summary>
        /// The shipped company and its two employees, with a year of figures: 見本 太郎 (code 001) is
        /// paid 6,000,000 yen with a spouse, a child of 19, his mother at home and a child under 16;
        /// 見本 花子 (002) joined on 1 July and is paid 1,500,000 yen.
        /// </summary>
        private void WriteYear(string companyAddress)
        {
            data.Write(records => AddYear(records, companyAddress));
        }

        private static void AddYear(List<Record> records, string companyAddress)
        {
            CommonMasterContainerData company = records.Select(r => r.Value).OfType<CommonMasterContainerData>().Single();
            company.処理中年調年度 = Year;
            company.CompanyInfo.所在地 = companyAddress;
            company.CompanyInfo.電話番号 = "03-1234-5678";
            company.CompanyInfo.税務署番号 = "01101";
            company.CompanyInfo.整理番号 = "12345678";
            records.Add(new Record
            {
                Key = "",
                Value = new ShinkokushoCommonMasterContainerData
                {
                    LocalGovInfos = new List<ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData>
                    {
                        new ShinkokushoCommonMasterContainerData.LocalGovernmentInfoData { ID = 1, DispOrder = 1, Code = "131016", Name = "千代田区", LevyingNumber = "0012345" },
                    },
                },
            });

            foreach (PortalEmployeeContainerData portal in records.Select(r => r.Value).OfType<PortalEmployeeContainerData>())
            {
                portal.EmployeeBasicInfo.従業員区分 = EmployeeBasicInfoData.従業員区分Type.従業員_販管部門;
                portal.EmployeeBasicInfo.氏フリガナ = "ミホン";
                portal.EmployeeBasicInfo.就業状況 = EmployeeBasicInfoData.就業状況区分.在職;
            }
            PortalEmployeeContainerData hanako = records.Select(r => r.Value).OfType<PortalEmployeeContainerData>().Single(p => p.EmployeeID == 2);
            records.Select(r => r.Value).OfType<PortalEmployeeContainerData>().Single(p => p.EmployeeID == 1).EmployeeBasicInfo.名フリガナ = "タロウ";
            hanako.EmployeeBasicInfo.名フリガナ = "ハナコ";
            hanako.EmployeeBasicInfo.入社年月日 = new DateTime(Year, 7, 1);

            Add(records, 1, Shinkokusho(1, "東京都千代田区一番町1-1", new DateTime(1980, 4, 1)));
            Add(records, 2, Shinkokusho(2, "東京都千代田区二番町2-2", new DateTime(1995, 9, 20)));

            Add(records, 1, new PaymentSummaryData
            {
                従業員ID = 1,
                Salary = new 支給情報 { 課税支給額合計 = 4800000m, 社会保険料合計 = 720000m, 源泉徴収額合計 = 120000m },
                Bonus = new 支給情報 { 課税支給額合計 = 1200000m, 社会保険料合計 = 180000m, 源泉徴収額合計 = 30000m },
                PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData(),
            });
            Add(records, 2, new PaymentSummaryData
            {
                従業員ID = 2,
                Salary = new 支給情報 { 課税支給額合計 = 1500000m, 社会保険料合計 = 225000m, 源泉徴収額合計 = 24000m },
                Bonus = new 支給情報(),
                PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData(),
            });
            // The engine's year-end figures: income after the employment deduction, the deductions
            // it summed and the annual tax from the tax table.
            Add(records, 1, new NenchoSummaryData
            {
                従業員ID = 1, 給与所得控除後の金額 = 4360000m, 生命保険料控除 = 40000m, 損害保険料控除 = 10000m, 配偶者控除 = 380000m,
                基礎控除 = 480000m, 扶養控除 = 1210000m, 年税額 = 67000m,
            });
            Add(records, 2, new NenchoSummaryData { 従業員ID = 2, 給与所得控除後の金額 = 950000m, 基礎控除 = 480000m, 年税額 = 12200m });

            Fuyo taro = Declaration(1);
            taro.PersonalInfo.HasHaigusha = true;
            taro.SpouseInfo = new Fuyo.SpouseInfoData { Name = "見本 良子", Kana = "ミホン ヨシコ", IsDeductible = true, IsGensenKojoTaisho = true, IsDouitsuSeikei = true };
            taro.Dependants.Add(new Fuyo.DependantInfoData { DependantId = 11, Name = "見本 一郎", Kana = "ミホン イチロウ", Birthday = new DateTime(2005, 5, 10), DependType = Fuyo.DependType.Specific, IsLivingTogether = true });
            taro.Dependants.Add(new Fuyo.DependantInfoData { DependantId = 12, Name = "見本 トメ", Kana = "ミホン トメ", Birthday = new DateTime(1948, 3, 3), DependType = Fuyo.DependType.ElderlyParentEtc, IsLivingTogether = true });
            taro.Dependants.Add(new Fuyo.DependantInfoData { DependantId = 13, Name = "見本 花", Kana = "ミホン ハナ", Birthday = new DateTime(2015, 8, 8), DependType = Fuyo.DependType.Younger, IsLivingTogether = true });
            Add(records, 1, taro);
            Add(records, 2, Declaration(2));

            var spouse = new KihaishoKojoShinkokushoContainerData { Year = Year, EmployeeID = 1 };
            spouse.input.Has配偶者 = true;
            spouse.calc.Is配偶者控除 = true;
            spouse.calc.あなたの合計所得 = 4360000m;
            Add(records, 1, spouse);
        }

        private static void Add(List<Record> records, long id, object value)
        {
            records.Add(new Record { Key = id.ToString(), Value = value });
        }

        private static ShinkokushoEmployeeInfoContainerData Shinkokusho(long id, string address, DateTime birthday)
        {
            return new ShinkokushoEmployeeInfoContainerData
            {
                ID = id,
                EmployeeShinokushoBaseInfo = new ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData
                {
                    Address = address, Birthday = birthday, PaymentReportDestinationId = 1, ResidentsTaxDestinationId = 1,
                },
            };
        }

        private static Fuyo Declaration(long id)
        {
            return new Fuyo
            {
                EmployeeID = id,
                PersonalInfo = new Fuyo.PersonalInfoData { DoDependDeductConfig = true },
                SpouseInfo = new Fuyo.SpouseInfoData(),
                Dependants = new List<Fuyo.DependantInfoData>(),
                DepRetirements = new List<Fuyo.DepRetirementData>(),
                IaaDependentInfo = new Fuyo.IaaDependentInfoData(),
            };
        }

        /// <summary>
        /// The year-end program's models over KyuyoService, registered as its bootstrapper
        /// registers them and loaded as NenchoService loads them at the start.
        /// </summary>
        private static IUnityContainer Open()
        {
            var container = new UnityContainer();
            KyuyoTestData.Register(container, Year);
            // Built while the payroll program's service is not yet available, as at the start.
            container.Resolve<IEmployeeSelector>();
            KyuyoTestData.Load(container);
            container.Resolve<IDepartmentModelManager>().Load();
            return container;
        }

        /// <summary>Every employee's slip, as EDataSource.Load builds them.</summary>
        private static List<EDataRecord> Slips(IUnityContainer container)
        {
            CommonMasterModel master = container.Resolve<CommonMasterModel>();
            var records = new List<EDataRecord>();
            foreach (EmployeeModel employee in container.Resolve<EmployeeModelManager>().GetEmployeeModelsAll())
            {
                var slip = new GensenChoshuhyoModel(container, employee, null, new GensenChoshuhyoInfoData());
                slip.UpdateProperties(false);
                records.Add(new EDataRecord
                {
                    EmployeeModel = employee,
                    LocalGovInfo = master.FindLocalGovInfo(employee.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.PaymentReportDestinationId),
                    GensenChoshuhyoModel = slip,
                });
            }
            return records;
        }

        private sealed class DataSource : EDataSource
        {
            public DataSource(IUnityContainer container) : base(container)
            {
            }

            protected override void Load()
            {
                Records = Slips(container);
            }
        }

        [Fact]
        public void SlipAmountsComeFromEachEmployeesYearEndFigures()
        {
            WriteYear("東京都千代田区丸の内1-1");
            List<GensenChoshuhyoModel> slips = Slips(Open()).Select(r => r.GensenChoshuhyoModel).ToList();
            GensenChoshuhyoModel taro = slips.Single(s => s.Code == "001");
            GensenChoshuhyoModel hanako = slips.Single(s => s.Code == "002");

            // Taxable pay, split into the slip's boxes.
            Assert.Equal(6000000m, taro.支払金額);
            Assert.Equal(new[] { "6", "000", "000" }, new[] { taro.支払金額_7桁以降, taro.支払金額_4_6桁, taro.支払金額_3桁まで });
            Assert.Equal(4360000m, taro.給与所得控除後の金額);
            // Social insurance 900,000 + life 40,000 + earthquake 10,000 + spouse 380,000 + basic
            // 480,000 + dependants 1,210,000.
            Assert.Equal(3020000m, taro.所得控除の額の合計);
            Assert.Equal(900000m, taro.社会保険料等の金額);
            // The annual tax 67,000 with the reconstruction tax, cut to hundreds; 150,000 was withheld.
            Assert.Equal(68400m, taro.源泉徴収税額);
            Assert.Equal(-81600m, taro.差引過不足税額);
            Assert.True(taro.Has控除対象配偶者);
            Assert.Equal(1m, taro.特定扶養親族数);
            Assert.Equal(1m, taro.老人扶養親族数);
            Assert.Equal(1m, taro.同居老親等扶養親族数);
            Assert.Equal(0m, taro.一般扶養親族数);
            Assert.Equal(1m, taro.年少扶養親族の数);
            Assert.Equal("見本 良子", taro.控除対象配偶者氏名);
            Assert.Equal(new[] { "見本 一郎", "見本 トメ" }, new[] { taro.控除対象扶養親族氏名1, taro.控除対象扶養親族氏名2 });
            Assert.Equal("見本 花", taro.年少扶養親族氏名1);
            Assert.Equal(new long?[] { 55, 4, 1 }, new[] { taro.生年月日の年, taro.生年月日の月, taro.生年月日の日 });
            Assert.Equal("東京都千代田区丸の内1-1", taro.支払者の住所);
            Assert.Equal(new[] { "0", "1", "1", "0", "1" }, new[] { taro.署番号1, taro.署番号2, taro.署番号3, taro.署番号4, taro.署番号5 });
            Assert.False(taro.Is中途就職);
            // Above 5,000,000 yen the slip goes to the tax office.
            Assert.True(taro.GensenChoshuhyoInfo.税務署提出有無);

            Assert.Equal(1500000m, hanako.支払金額);
            Assert.Equal(705000m, hanako.所得控除の額の合計);
            Assert.Equal(12400m, hanako.源泉徴収税額);
            Assert.False(hanako.Has控除対象配偶者);
            Assert.Equal(0m, hanako.特定扶養親族数);
            // Joined on 1 July of Reiwa 6.
            Assert.True(hanako.Is中途就職);
            Assert.Equal(new long?[] { 6, 7, 1 }, new[] { hanako.中途就職OR退職年, hanako.中途就職OR退職月, hanako.中途就職OR退職日 });
            Assert.False(hanako.GensenChoshuhyoInfo.税務署提出有無);
        }

        [Fact]
        public void AnEmployeeOutsideTheAdjustmentShowsTheTaxWithheldAndNoAdjustmentBoxes()
        {
            WriteYear("東京都千代田区丸の内1-1");
            IUnityContainer container = Open();
            EmployeeModel taro = container.Resolve<EmployeeModelManager>().GetEmployeeModelsAll().Single(e => e.Id == 1);
            taro.EmployeeBasicInfoData.税区分 = EmployeeBasicInfoData.従業員税区分.乙;

            var slip = new GensenChoshuhyoModel(container, taro, null, new GensenChoshuhyoInfoData());
            slip.UpdateProperties(false);

            Assert.True(slip.Is乙欄である);
            Assert.Equal(150000m, slip.源泉徴収税額);
            Assert.Equal(900000m, slip.社会保険料等の金額);
            Assert.Null(slip.給与所得控除後の金額);
            Assert.Null(slip.所得控除の額の合計);
            Assert.Null(slip.差引過不足税額);
            // 乙 pay above 500,000 yen goes to the tax office.
            Assert.True(slip.GensenChoshuhyoInfo.税務署提出有無);
        }

        [Fact]
        public void SlipRemarksAreMadeWhileAChildUnder16HasNoNameYet()
        {
            // 見本 太郎 is paid 9,000,000 yen, and his child of 19 is the income amount adjustment
            // person; the name of the child under 16 is not entered yet.
            WriteYear("東京都千代田区丸の内1-1");
            IUnityContainer container = Open();
            EmployeeModel taro = container.Resolve<EmployeeModelManager>().GetEmployeeModelsAll().Single(e => e.Id == 1);
            taro.PaymentSummaryData.Salary.課税支給額合計 = 7800000m;
            taro.FuyoKojoShinkokushoContainerData.Dependants[0].IncomeAmountAdjustment = true;
            taro.FuyoKojoShinkokushoContainerData.Dependants[2].Name = null;

            // The child of 19 is already named on the slip, so no "(調整)" entry is added.
            string[] remarks = Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.GensenChoshuhyoBizLogic.Generate摘要(taro, Year, container.Resolve<IKyuyoService>()).摘要欄;
            Assert.Equal(new[] { "", "", "", "" }, remarks);
        }

        [Fact]
        public void TheFilingFilesHoldTheSlipsInTheirRecordLayout()
        {
            WriteYear("東京都千代田区丸の内1-1");
            IUnityContainer container = Open();
            string output = Path.Combine(data.Folder, "out");
            Directory.CreateDirectory(output);
            var args = new EDataFileWriterArgs
            {
                GensenChoshuhyoType = GensenChoshuhyoType.ETax,
                KyuyoShiharaiHokokushoType = KyuyoShiharaiHokokushoType.ELTAX,
                整理番号1 = "1234567890",
                整理番号2 = "",
                本支店等区分番号 = "",
                OutputFolderPath = output,
            };

            // As EDataFileWriter.OutputCsvFiles writes them, with the e-Tax and eLTAX formatters.
            var logger = new EDataLogger();
            logger.Initialize();
            var source = new DataSource(container);
            source.Create(args, logger);
            string baseFolder = Path.Combine(output, EDataFileWriter.BaseFolderName);
            Directory.CreateDirectory(baseFolder);
            new GensenChoshuhyoEtaxFormatter().Format(source, args, baseFolder);
            new KyuyoShiharaiHokokushoEltaxFormatter().Format(source, args, baseFolder);

            // The tax office gets only 太郎's slip: 91 fields, the reference numbers blanked.
            string[] slipLines = File.ReadAllText(Path.Combine(baseFolder, "源泉徴収票(e-Tax)", "315dat01.txt"), Encoding.UTF8).Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] slip = Assert.Single(slipLines).Split(',');
            Assert.Equal(91, slip.Length);
            Assert.Equal("315", slip[0]);
            Assert.Equal(EDataFileFormatter.整理番号1BlankValue, slip[1]);
            Assert.Equal("東京都千代田区丸の内１－１", slip[3]);
            Assert.Equal("見本商事株式会社", slip[4]);
            Assert.Equal("06", slip[10]);
            Assert.Equal("見本　太郎", slip[13]);
            Assert.Equal("6000000", slip[16]);
            Assert.Equal("4360000", slip[18]);
            Assert.Equal("3020000", slip[19]);
            Assert.Equal("68400", slip[20]);
            Assert.Equal(new[] { "1", "0" }, new[] { slip[22], slip[23] });
            Assert.Equal(new[] { "1", "55", "04", "01" }, new[] { slip[43], slip[44], slip[45], slip[46] });

            // The municipality gets both employees, in the folder of its code and name; the
            // reference number is kept and the municipality's codes close each record.
            string[] reportLines = File.ReadAllText(Path.Combine(baseFolder, "給与支払報告書(eLTAX)", "131016_千代田区", "315dat01.txt"), Encoding.UTF8).Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(2, reportLines.Length);
            string[] hanako = reportLines[1].Split(',');
            Assert.Equal(98, hanako.Length);
            Assert.Equal("1234567890", hanako[1]);
            Assert.Equal("見本　花子", hanako[13]);
            Assert.Equal("1500000", hanako[16]);
            Assert.Equal(new[] { "1", "06", "07", "01" }, new[] { hanako[59], hanako[60], hanako[61], hanako[62] });
            Assert.Equal(new[] { "ﾐﾎﾝ ﾊﾅｺ", "002", "131016", "0012345" }, hanako.Skip(94).ToArray());
        }

        /// <summary>The PCdesk rows of every employee, as PCdeskEmployeeModelLoader builds them.</summary>
        private static List<IPCdeskEmployeeModel> PCdeskRows(IUnityContainer container)
        {
            IKyuyoService service = container.Resolve<IKyuyoService>();
            CommonMasterModel master = container.Resolve<CommonMasterModel>();
            var rows = new List<IPCdeskEmployeeModel>();
            foreach (EDataRecord record in Slips(container))
            {
                EmployeeModel employee = record.EmployeeModel;
                var formType = new OutputFormTypeManager(employee, record.GensenChoshuhyoModel.GensenChoshuhyoInfo.税務署提出有無);
                rows.Add(new PCdeskEmployeeModel(null, employee, record.GensenChoshuhyoModel, master,
                    new PCDeskRenkeiModel(service.GetPCDeskRenkeiDataByEmpIDAndNenchoNendo(employee.Id, master.NenchoYear)),
                    service.GetOtherSalaryPayerData(employee.Id, master.NenchoYear),
                    service.GetFuyoKojoShinkokushoContainerData(employee.Id)) { FormType = formType.Default });
            }
            return rows;
        }

        [Fact]
        public void ThePCdeskExportWritesOneCheckedRowPerEmployee()
        {
            WriteYear("東京都千代田区丸の内1-1");
            IUnityContainer container = Open();
            string output = Path.Combine(data.Folder, "PCdesk");

            // As PCdeskDialogPresenter.OutputCSV checks and writes the rows.
            var check = new PCdeskCheckManager(new PCdeskErrorMessageManager());
            var formatter = new FileFormatter(check);
            Dictionary<IPCdeskEmployeeModel, List<string>> rows = formatter.GetAllCsvRows(PCdeskRows(container));
            var outputter = new FileOutputter(output);
            outputter.CreateFolder();
            Assert.Equal(ExecutionResult.Success, outputter.OutputValidationErrorLogFile(check.PCdeskErrorMessageManager).Result);
            Assert.False(check.HasFatalError());
            Assert.Equal(ExecutionResult.Success, outputter.OutputCSVFile(formatter.GetCsvStringData(rows), new PCdeskMynumberManager(container.Resolve<IKyuyoService>())).Result);

            string csv = Directory.GetFiles(Directory.GetDirectories(output).Single(), "PCdesk電子提出用CSV_*.csv").Single(f => !f.Contains("添付資料"));
            string[] lines = File.ReadAllLines(csv, Encoding.UTF8);
            Assert.Equal(2, lines.Length);
            string[] taro = lines[0].Split(',');
            Assert.Equal("315", taro[0]);
            Assert.Equal("東京都千代田区丸の内１－１", taro[3]);
            Assert.Equal("6000000", taro[16]);
            Assert.Equal("68400", taro[20]);
            Assert.Equal("001", taro[taro.Length - 7]);
            Assert.Equal("131016", taro[taro.Length - 6]);
            Assert.Equal("1500000", lines[1].Split(',')[16]);
        }

        [Fact]
        public void APCdeskExportWithoutTheCompanysAddressIsRefused()
        {
            WriteYear("");
            IUnityContainer container = Open();
            string output = Path.Combine(data.Folder, "PCdesk");

            var check = new PCdeskCheckManager(new PCdeskErrorMessageManager());
            var formatter = new FileFormatter(check);
            formatter.GetAllCsvRows(PCdeskRows(container));
            var outputter = new FileOutputter(output);
            outputter.CreateFolder();
            outputter.OutputValidationErrorLogFile(check.PCdeskErrorMessageManager);

            // The presenter writes no CSV when a fatal error is found; the log names the field.
            Assert.True(check.HasFatalError());
            Assert.Contains("事業所の住所", File.ReadAllText(outputter.ErrorLogFilePath, Encoding.UTF8));
        }
    }
}
