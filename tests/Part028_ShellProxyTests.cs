using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Obtato.Kaikei.Plugin;
using Xunit;

namespace Obtato.Tests
{
    // Part 028 as the accounting program loads it: the program (native, not here; the accounting
    // example in its place, from its folder laid out by the build) reads the income-tax module's
    // catalog that 095 ships, and 095's LoaderDispatcher hands load, preload and unload to 028's
    // Initializer. Initializer opens the business service 002 on the program's UI thread behind a
    // Windows Forms form, so the program runs in a process of its own on a virtual X display
    // (Xvfb). On preload it starts the process host 079 through 019's ProcessClient with the shell's
    // WPF entry point; under Mono the host gets as far as WPFEntryPoint.Run, where the WPF
    // assemblies are missing, writes that to its log and ends. The shell itself (034) and the
    // proxy's named-pipe calls to it need Windows.
    public class Part028_ShellProxyTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "part028-" + Guid.NewGuid().ToString("N"));
        private readonly string exe = Path.Combine(ExamplePrograms.Folder("AccountingProgram"), "AccountingProgram.exe");
        private readonly string hostLog = LogOf("Obtato.Kaikei.ProcessHost");
        private readonly long hostLogStart;

        public Part028_ShellProxyTests()
        {
            Directory.CreateDirectory(folder);
            // The catalog without the e-Tax output (009): its settings dialog is a WPF window, so under
            // Mono the plug-in container cannot read that assembly's types.
            var module = XDocument.Load(Path.Combine(ExamplePrograms.Folder("AccountingProgram"), "ShotokuModule.xml"));
            module.Descendants("Assembly").Where(a => (string)a.Attribute("name") == "Obtato.Kaikei.eTax").Remove();
            module.Save(Catalog);
            hostLogStart = File.Exists(hostLog) ? new FileInfo(hostLog).Length : 0;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string Catalog
        {
            get { return Path.Combine(folder, "ShotokuModule.xml"); }
        }

        private static string LogOf(string processName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Obtato", "Log", processName + ".log");
        }

        private static string ReadFrom(string file, long start)
        {
            if (!File.Exists(file))
            {
                return "";
            }
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Position = Math.Min(start, stream.Length);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        // The office settings the accounting program keeps, in the stand-in engine's data file.
        private void Office(bool kojin)
        {
            var entries = new[] { "IsKojin=" + (kojin ? 1 : 0), "ShinkokuKind=1", "Gyoshu=1", "BOP=20240101", "EOP=20241231" }
                .Select(e => new XElement("Entry", new XAttribute("Key", "Jigyosho/" + e.Split('=')[0]), new XAttribute("Value", e.Split('=')[1])));
            new XDocument(new XElement("ShotokuData", entries)).Save(Path.Combine(folder, "ShotokuData.xml"));
        }

        // Runs the accounting program on a display of its own; once it has loaded the module and the
        // condition holds, the user closes it. Returns what it printed.
        private string RunAccountingProgram(Func<bool> beforeClosing)
        {
            using (var display = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 640x480x24")
                { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Catalog + "\"")
                    {
                        UseShellExecute = false,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        WorkingDirectory = Path.GetDirectoryName(exe),
                    };
                    start.EnvironmentVariables["DISPLAY"] = ":" + display.StandardOutput.ReadLine();
                    start.EnvironmentVariables["OBTATO_SHOTOKU_DATA_FOLDER"] = folder;
                    using (var program = Process.Start(start))
                    {
                        var output = new StringBuilder();
                        var loaded = new ManualResetEvent(false);
                        var reader = new Thread(() =>
                        {
                            string line;
                            while ((line = program.StandardOutput.ReadLine()) != null)
                            {
                                lock (output) output.AppendLine(line);
                                if (line.StartsWith("Loaded.")) loaded.Set();
                            }
                        });
                        reader.Start();
                        try
                        {
                            loaded.WaitOne(60000);
                            for (int i = 0; i < 300 && !beforeClosing(); i++)
                            {
                                Thread.Sleep(100);
                            }
                            program.StandardInput.WriteLine();
                            program.WaitForExit(60000);
                        }
                        finally
                        {
                            if (!program.HasExited)
                            {
                                program.Kill();
                            }
                            reader.Join(10000);
                        }
                        lock (output) return output.ToString();
                    }
                }
                finally
                {
                    display.Kill();
                    display.WaitForExit(10000);
                }
            }
        }

        [Fact]
        public void TheCatalogSelectsAFormOfTheReturnByItsType()
        {
            using (var loader = new ModulePluginLoader(File.OpenText(Catalog), 2024, AppDomain.CurrentDomain.BaseDirectory))
            {
                var forms = loader.SelectFrameWindowPlugins("/Module/Plugins/Assembly[Type/@name='Obtato.Kaikei.Shotoku.ShellProxy.所得税確定申告書B']");
                Assert.Single(forms.Cast<object>());
            }
        }

        [Fact]
        public void LoadThroughThePluginCatalogStartsTheProcessHostWithTheShellsEntryPoint()
        {
            Office(true);

            var output = RunAccountingProgram(() => ReadFrom(hostLog, hostLogStart).Contains("FATAL"));

            Assert.Contains("Unloaded.", output);
            var host = ReadFrom(hostLog, hostLogStart);
            Assert.Contains("Process Start", host);
            Assert.Contains("WPFEntryPoint", host);
            Assert.Contains("PresentationFramework", host);
        }

        [Fact]
        public void CorporateOfficeLoadsWithoutStartingTheShell()
        {
            Office(false);
            string programLog = LogOf("AccountingProgram");
            long programLogStart = File.Exists(programLog) ? new FileInfo(programLog).Length : 0;

            var output = RunAccountingProgram(() => ReadFrom(programLog, programLogStart).Contains("process not started"));

            Assert.Contains("Unloaded.", output);
            Assert.Contains("process not started : IsKojin=False", ReadFrom(programLog, programLogStart));
            Assert.Equal("", ReadFrom(hostLog, hostLogStart));
        }
    }
}
