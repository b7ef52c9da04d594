using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;
using Obtato.Kaikei.ShohizeiExport;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// Runs the exporter's Main with its spool folder (HKLM\SOFTWARE\Obtato, ObtatoSpoolFolder)
    /// pointed at a temporary folder; the previous value is put back afterwards.
    /// </summary>
    public class Part008_ShohizeiExportTests : IDisposable
    {
        private const string Guid = "0b7f3c1e-2a4d-4e5f-9a8b-1c2d3e4f5a6b";
        private const string NameHex = "8A948EAE89EF8ED0"; // 株式会社 in Shift-JIS
        private const string Year1 = "NId=0001&BOP=20230101&EOP=20231231&JK=1&KZH=1&KSH=1&KKK=0";
        private const string Year2 = "NId=0002&BOP=20240101&EOP=20241231&JK=1&KZH=2&KSH=1&KKK=20240101";

        private readonly string spool = Path.Combine(Path.GetTempPath(), "Part008_" + System.Guid.NewGuid().ToString("N"));
        private readonly object oldSpool;

        public Part008_ShohizeiExportTests()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Obtato"))
            {
                oldSpool = key.GetValue("ObtatoSpoolFolder");
                key.SetValue("ObtatoSpoolFolder", spool);
            }
        }

        public void Dispose()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Obtato"))
            {
                if (oldSpool == null) key.DeleteValue("ObtatoSpoolFolder", false);
                else key.SetValue("ObtatoSpoolFolder", oldSpool);
            }
            // The program builds the path with '\': without MONO_IOMAP the file lies beside the folder.
            if (File.Exists(OutputFile)) File.Delete(OutputFile);
            if (Directory.Exists(spool)) Directory.Delete(spool, true);
        }

        private static void Run(params string[] args)
        {
            typeof(Exporter).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        private string OutputFile
        {
            get { return string.Format(@"{0}\Shohizei\{{{1}}}{2}.xml", spool, NameHex, Guid); }
        }

        private XDocument Written()
        {
            using (var stream = File.OpenRead(OutputFile)) return XDocument.Load(stream);
        }

        private string[] WrittenYears()
        {
            return Written().Root.Elements("NendoInfo").Select(e => (string)e.Element("NendoId")).ToArray();
        }

        [Fact]
        public void MainWritesTheSettingsFileFromGoodArguments()
        {
            Run(Guid, NameHex, "Shohizei.xml", Year1, Year2);

            var root = Written().Root;
            Assert.Equal("株式会社", (string)root.Element("JigyoshoMei"));
            Assert.Equal(new[] { "0001", "0002" }, WrittenYears());
        }

        [Fact]
        public void MainWritesNothingOnAWrongArgumentCount()
        {
            Run(Guid, NameHex, "Shohizei.xml");
            Run(Guid, NameHex, "Shohizei.xml", Year1, Year2,
                "NId=0003&BOP=20250101&EOP=20251231", "NId=0004&BOP=20260101&EOP=20261231");

            Assert.False(File.Exists(OutputFile));
        }

        [Fact]
        public void SaveFailsWhenTheSpoolSubfolderCannotBeMade()
        {
            File.WriteAllText(spool, "not a folder");
            try
            {
                var logger = Obtato.Kaikei.Logger.Logger.GetLogger();
                var input = new ShohizeiSetteiParser(logger).Parse(new[] { Guid, NameHex, "Shohizei.xml", Year1 });
                Assert.False(new Exporter(logger).Save(input));
            }
            finally
            {
                File.Delete(spool);
            }
        }

        [Fact]
        public void MainMergesAnExistingFileAndDropsItWhenTheYearsNoLongerFollowOn()
        {
            Run(Guid, NameHex, "Shohizei.xml", Year1);
            Run(Guid, NameHex, "Shohizei.xml", Year2);
            Assert.Equal(new[] { "0001", "0002" }, WrittenYears());

            // 0003 starts a day late, so the stored years are dropped and only the input is kept.
            Run(Guid, NameHex, "Shohizei.xml", "NId=0003&BOP=20250102&EOP=20251231");
            Assert.Equal(new[] { "0003" }, WrittenYears());
        }

        [Fact]
        public void YearsMustBeNumberedAndDatedOneAfterAnother()
        {
            var exporter = new Exporter(Obtato.Kaikei.Logger.Logger.GetLogger());
            Func<string, string, string, NendoInfo> year = (id, from, to) => new NendoInfo { NendoId = id, Kishu = from, Kimatsu = to };

            Assert.False(exporter.IsValidInputData(new[] { year("0001", "20230401", "20240331"), year("0003", "20240401", "20250331") }.ToList()));
            Assert.False(exporter.IsValidInputData(new[] { year("0001", "20230401", "20240331"), year("0002", "20240402", "20250331") }.ToList()));
        }
    }
}
