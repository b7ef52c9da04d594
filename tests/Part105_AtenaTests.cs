using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;
using Obtato.App.Atena;
using Obtato.App.Atena.Model;
using Obtato.App.Atena.Zip;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// Address labels (the carriers' CSV files and ContactXML) and the postal-code search. The
    /// dictionary path (HKLM\Software\Obtato, ObtatoZip3DicPath) is pointed at a small data file in
    /// the public postal-code CSV layout; the previous value is put back afterwards.
    /// </summary>
    public class Part105_AtenaTests : IDisposable
    {
        private static readonly Encoding SJIS = Encoding.GetEncoding("Shift_JIS");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "Part105_" + Guid.NewGuid().ToString("N"));
        private readonly string dic;
        private readonly object oldDicPath;

        public Part105_AtenaTests()
        {
            Directory.CreateDirectory(dir);
            dic = Path.Combine(dir, "KEN_ALL.CSV");
            File.WriteAllLines(dic, new[]
            {
                "13101,\"100  \",\"1000001\",\"ﾄｳｷｮｳﾄ\",\"ﾁﾖﾀﾞｸ\",\"ﾁﾖﾀﾞ\",\"東京都\",\"千代田区\",\"千代田\",0,0,0,0,0,0",
                "01101,\"060  \",\"0600000\",\"ﾎｯｶｲﾄﾞｳ\",\"ｻｯﾎﾟﾛｼﾁｭｳｵｳｸ\",\"ｲｶﾆｹｲｻｲｶﾞﾅｲﾊﾞｱｲ\",\"北海道\",\"札幌市中央区\",\"以下に掲載がない場合\",0,0,0,0,0,0",
                "23202,\"444  \",\"4440001\",\"ｱｲﾁｹﾝ\",\"ｵｶｻﾞｷｼ\",\"ｱ\",\"愛知県\",\"岡崎市\",\"東町\",0,0,0,0,0,0",
                "23202,\"444  \",\"4440001\",\"ｱｲﾁｹﾝ\",\"ｵｶｻﾞｷｼ\",\"ｲ\",\"愛知県\",\"岡崎市\",\"西町\",0,0,0,0,0,0",
            }, SJIS);
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Obtato"))
            {
                oldDicPath = key.GetValue("ObtatoZip3DicPath");
                key.SetValue("ObtatoZip3DicPath", dic);
            }
        }

        public void Dispose()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Obtato"))
            {
                if (oldDicPath == null) key.DeleteValue("ObtatoZip3DicPath", false);
                else key.SetValue("ObtatoZip3DicPath", oldDicPath);
            }
            Directory.Delete(dir, true);
        }

        private static JyusyourokData Person(Action<JyusyourokData> set)
        {
            var p = new JyusyourokData();
            foreach (var prop in typeof(JyusyourokData).GetProperties().Where(x => x.PropertyType == typeof(string)))
                prop.SetValue(p, "");
            p.CompanyName = "株式会社テスト";
            p.CompanyPhone = "０３－１１１１－２２２２";
            p.CompanyAdddressCode = "100-0001";
            p.CompanyAdddress1 = "東京都千代田区千代田";
            p.CompanyAdddress2 = "１－１";
            set(p);
            return p;
        }

        /// <summary>Runs the writer the way the progress window does: attach, start, wait for the end.</summary>
        private static void Run(Action<SuspendableWorker> attach, Action<SuspendableWorker> afterStart = null)
        {
            var worker = new SuspendableWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            attach(worker);
            Exception error = null;
            var done = new ManualResetEventSlim();
            worker.RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
            Task.Run(() => worker.RunWorkerAsync()).Wait();
            afterStart?.Invoke(worker);
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            if (error != null) throw new Exception("writer failed", error);
        }

        private string[] ReadCsv(string file) => File.ReadAllLines(file, SJIS);

        private static ZipService NewZipService()
        {
            var zip = new ZipService { ZipSearchControllerClassWrapper = new ZipSearchControllerClassWrapper() };
            zip.Initialize();
            return zip;
        }

        [Fact]
        public void ZipServiceFillsTheAddressOnlyForASingleMatch()
        {
            var zip = NewZipService();
            string address;

            Assert.True(zip.TryGetAddress("100-0001", out address));
            Assert.Equal("東京都千代田区千代田", address);
            Assert.True(zip.TryGetAddress("0600000", out address));
            Assert.Equal("北海道札幌市中央区", address);

            Assert.False(zip.TryGetAddress("444-0001", out address));   // two towns share the code
            Assert.Equal("", address);
            Assert.False(zip.TryGetAddress("999-9999", out address));
            Assert.Equal("", address);
        }

        [Fact]
        public void JapanPostCheckListsEntriesWhoseMailingCodeIsNotFound()
        {
            var home = Person(p => { p.Name = "自宅"; p.HomeAddressCode = "100-0001"; p.OfficeAddressCode = "999-9999"; });
            var office = Person(p => { p.Name = "勤務先"; p.ContactType = 1; p.HomeAddressCode = "100-0001"; p.OfficeAddressCode = "999-9999"; });
            var shared = Person(p => { p.Name = "共有"; p.ContactType = 2; p.OtherAddressCode = "444-0001"; });
            var errors = new List<JyusyourokData>();

            new NihonYubinCSV().AddressCodeCheck(new List<JyusyourokData> { home, office, shared }, errors);

            Assert.Equal(new[] { "勤務先", "共有" }, errors.Select(x => x.Name));
        }

        [Fact]
        public void JapanPostCheckIsSkippedWithoutADictionary()
        {
            File.Delete(dic);
            var errors = new List<JyusyourokData>();

            new NihonYubinCSV().AddressCodeCheck(new List<JyusyourokData> { Person(p => p.HomeAddressCode = "999-9999") }, errors);

            Assert.Empty(errors);
        }

        [Fact]
        public void JapanPostCsvWritesTheMailingAddressAndSender()
        {
            var file = Path.Combine(dir, "jp.csv");
            var person = Person(p =>
            {
                p.Name = "山田太郎"; p.Suffix = "様"; p.HomeAddressCode = "１００ー０００１";
                p.HomeAddress1 = "東京都千代田区千代田一丁目二番三号四番街区五号棟六〇七"; p.HomeAddress2 = "七階";
                p.HomePhone = "03(1234)5678"; p.HomeEmail = "taro@example.jp";
            });

            Run(w => new NihonYubinCSV().NihonYubinCSVOut(new InvoiceSetting(), new List<JyusyourokData> { person }, file, w));

            // The first address line is over 50 bytes: both lines are joined and split again at 50.
            Assert.Equal(new[]
            {
                "100-0001,東京都千代田区千代田一丁目二番三号四番街区五号棟六,〇七七階,山田太郎,,0,0312345678,taro@example.jp,"
                + "100-0001,東京都千代田区千代田,１－１,株式会社テスト,03-1111-2222,0"
            }, ReadCsv(file));
        }

        [Fact]
        public void YamatoCsvWritesOneRowOf54ColumnsAfterAnEmptyLine()
        {
            var file = Path.Combine(dir, "y.csv");
            var setting = new InvoiceSetting { Y_InvoiceKind = enumY_InvoiceKind.COMPACT, Y_CoolKind = enumY_CoolKind.COOLFREEZE, Y_FareManagementNo = "01" };
            var company = Person(p => { p.Oranization = "有限会社ぱぴぷ"; p.OranizationHurigana = "ゆうげんがいしゃパピプ"; p.Code = "Ａ-12"; p.ContactType = 1; p.OfficeAddressCode = "100-0001"; p.OfficeAddress1 = "東京都千代田区千代田"; });

            Run(w => new GaldenexCSV().GaldenexCSVOut(setting, new List<JyusyourokData> { company }, file, w));

            var lines = ReadCsv(file);
            Assert.Equal(2, lines.Length);
            Assert.Equal("", lines[0]);
            var cols = lines[1].Split(',');
            Assert.Equal(54, cols.Length);
            Assert.Equal(new[] { "8", "1" }, cols.Skip(1).Take(2));
            Assert.Equal("A12", cols[7]);
            Assert.Equal(new[] { "100-0001", "東京都千代田区千代田", "", "有限会社ぱぴぷ", "", "有限会社ぱぴぷ", "ﾕｳｹﾞﾝｶﾞｲｼｬﾊﾟﾋﾟﾌﾟ" }, cols.Skip(10).Take(7));
            Assert.Equal("商品", cols[27]);
            Assert.Equal("01", cols[41]);
        }

        [Fact]
        public void SagawaCsvWidensTheAddressAndSplitsItIntoThreeFields()
        {
            var file = Path.Combine(dir, "s.csv");
            var setting = new InvoiceSetting { S_CoolKind = enumS_CoolKind.S_COLDSTORAGE, S_PayKind = enumS_PayKind.AFTERPAY };
            var person = Person(p => { p.Name = "佐藤花子"; p.HomeAddressCode = "444-0001"; p.HomeAddress1 = "愛知県岡崎市東町1-2-3"; p.HomeAddress2 = "ｺｰﾎﾟ岡崎ハイツ第二号棟101号室"; });

            Run(w => new SagawaCSV().SagawaCSVOut(setting, new List<JyusyourokData> { person }, file, w));
            var parcel = ReadCsv(file).Single().Split(',');
            setting.S_InvoiceKind = enumS_InvoiceKind.MAILSERVICE;
            Run(w => new SagawaCSV().SagawaCSVOut(setting, new List<JyusyourokData> { person }, file, w));
            var mail = ReadCsv(file).Single().Split(',');

            Assert.Equal(new[] { "444-0001", "愛知県岡崎市東町１－２－３コーポ", "岡崎ハイツ第二号棟１０１号室", "", "佐藤花子" }, parcel.Skip(3).Take(5));
            Assert.Equal("003", parcel[43]);
            Assert.Equal("2", parcel[57]);
            Assert.Equal(74, parcel.Length);
            Assert.Equal(10, mail.Length);
        }

        [Fact]
        public void SeinoCsvFixesCountAndPaymentForParcelsAndNumbersEachRow()
        {
            var file = Path.Combine(dir, "k.csv");
            var setting = new InvoiceSetting { K_ShipperNo = "ａｂ１２CD-3", K_PayKind = enumK_PayKind.AFTERPAY, K_NumberOfPackages = 5 };
            var people = new List<JyusyourokData>
            {
                Person(p => { p.Name = "一"; p.HomeAddressCode = "100-0001"; }),
                Person(p => { p.Name = "二"; p.HomeAddressCode = "060-0000"; }),
            };

            Run(w => new SeinoCSV().SeinoCSVOut(setting, people, file, w));

            var rows = ReadCsv(file).Select(l => l.Split(',')).ToArray();
            Assert.Equal(2, rows.Length);
            Assert.Equal(new[] { "12CD3", "", DateTime.Now.ToString("yyyyMMdd") }, rows[0].Take(3));
            Assert.Equal(new[] { "1", "1", "1" }, rows[0].Skip(5).Take(3));   // PREPAY, PARCELSERVICE, one package
            Assert.Equal(20, rows[0][4].Length);
            Assert.EndsWith("000001", rows[0][4]);
            Assert.EndsWith("000002", rows[1][4]);
            Assert.Equal(new[] { "1000001", "一" }, rows[0].Skip(18).Take(2));
            Assert.Equal("0600000", rows[1][18]);
        }

        [Fact]
        public void ContactXmlMarksTheMailingAddressAndCleansCodes()
        {
            var file = Path.Combine(dir, "A_Contact.xml");
            var person = Person(p =>
            {
                p.Name = "鈴木一郎"; p.NameHurigana = "ｽｽﾞｷ ｲﾁﾛｳ"; p.Birthday = "1980/01/02"; p.ContactType = 1;
                p.OfficeAddressCode = "〒100-0001"; p.OfficeAddress1 = "東京都千代田区千代田１－１"; p.OfficeAddress2 = "Ａビル";
                p.OfficePhone = "０３-1234-5678";
            });

            Run(w => new ContactXML().XMLOut(new List<JyusyourokData> { person }, file, "A", w));

            XNamespace ns = "http://www.xmlns.org/2002/ContactXML";
            XElement root;
            using (var reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                root = XDocument.Load(reader).Root;
            Assert.Equal("http://www.obtato-kk.co.jp/ctxml/A/1.0", (string)root.Attribute("creator"));
            var item = root.Element(ns + "ContactXMLItem");
            Assert.Equal("スズキ イチロウ", (string)item.Descendants(ns + "FullName").Single().Attribute("pronunciation"));
            var office = item.Descendants(ns + "AddressItem").Single(a => (string)a.Attribute("locationType") == "Office");
            Assert.Equal("True", (string)office.Attribute("preference"));
            Assert.Equal("100-0001", office.Elements(ns + "AddressCode").Last().Value);
            Assert.Equal("東京都千代田区千代田1-1Aビル", office.Element(ns + "FullAddress").Value);
            Assert.Equal(new[] { "False", "False" }, item.Descendants(ns + "AddressItem").Where(a => a != office).Select(a => (string)a.Attribute("preference")));
            Assert.Equal("03-1234-5678", item.Descendants(ns + "PhoneItem").ElementAt(3).Value);
        }

        [Fact]
        public void CancellingAPausedExportDeletesThePartFile()
        {
            var file = Path.Combine(dir, "cancel.csv");
            var people = Enumerable.Range(0, 3).Select(i => Person(p => p.Name = "名" + i)).ToList();
            Run(w => { w.Suspend(); new GaldenexCSV().GaldenexCSVOut(new InvoiceSetting(), people, file, w); },
                w => { w.CancelAsync(); w.Resume(); });

            Assert.False(File.Exists(file));
        }
    }
}
