using System;
using System.CodeDom.Compiler;
using System.IO;
using Obtato.CommonApp.YDProxy;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Entity.File;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The drive proxy (part 097: YDProxy) as a product creates it. Its sends start ObtatoDrive.exe beside the
    /// proxy's assembly and wait for its exit code. The drive client's window is WPF, so here ObtatoDrive.exe is a
    /// small program compiled by the test that runs the client's own start-up parsing (045 StartProcess.GetStartMode)
    /// on its command line, writes what it read beside itself, and ends with 0 when that start is accepted and the
    /// file it names exists, else 1. xunit shadow-copies assemblies, so the proxy runs in a domain on the output
    /// folder. The drive folder lives under the user's application data, which Mono takes from XDG_CONFIG_HOME.
    /// </summary>
    public class Part097_YDProxyTests : IDisposable, IClassFixture<Part097_YDProxyTests.DriveClientProgram>
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Client = Path.Combine(Bin, "ObtatoDrive.exe");

        /// <summary>ObtatoDrive.exe beside the proxy, compiled once for the class.</summary>
        public sealed class DriveClientProgram : IDisposable
        {
            public DriveClientProgram()
            {
                var compiled = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                    new CompilerParameters(new[] { "System.dll", Path.Combine(Bin, "Obtato.Drive.Client.Presentation.dll"), Path.Combine(Bin, "Obtato.Drive.Client.Common.dll") }, Client) { GenerateExecutable = true },
                    @"using System; using System.IO;
                    class ObtatoDriveStart : Obtato.Drive.Client.Presentation.Command.StartProcess {
                      static int Main() {
                        var start = new ObtatoDriveStart();
                        bool accepted = start.GetStartMode();
                        string[] args = Environment.GetCommandLineArgs();
                        File.WriteAllLines(Path.ChangeExtension(typeof(ObtatoDriveStart).Assembly.Location, ""txt""), new[] {
                          string.Join(""|"", args, 1, args.Length - 1),
                          start.StartMode + "" product "" + start.TargetProduct + "" h "" + start.HasHOption + "" mt "" + start.IsMigrationTool,
                          start.LocalPath });
                        return accepted && File.Exists(start.LocalPath) ? 0 : 1;
                      }
                    }");
                Assert.Empty(compiled.Errors);
            }

            public void Dispose()
            {
                File.Delete(Client);
            }
        }

        private readonly string _configHome = Path.Combine(Path.GetTempPath(), "Part097 " + Guid.NewGuid().ToString("N"));
        private readonly string _previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public Part097_YDProxyTests()
        {
            Directory.CreateDirectory(_configHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _previousConfigHome);
            File.Delete(Path.ChangeExtension(Client, "txt"));
            try { Directory.Delete(_configHome, true); } catch (IOException) { }
        }

        /// <summary>
        /// Calls the proxy in a domain on the output folder; gives back what the started client read, and the
        /// call's result.
        /// </summary>
        private string[] Call(string call, ProductKind prod, string file, out object result)
        {
            var domain = AppDomain.CreateDomain("Part097", null, Bin, null, false);
            try
            {
                domain.SetData("call", call);
                domain.SetData("prod", prod);
                domain.SetData("file", file);
                domain.DoCallBack(CallInDomain);
                result = domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            return File.ReadAllLines(Path.ChangeExtension(Client, "txt"));
        }

        private static void CallInDomain()
        {
            var domain = AppDomain.CurrentDomain;
            var prod = (ProductKind)domain.GetData("prod");
            var file = (string)domain.GetData("file");
            IYDProxy proxy = new YDProxy();
            switch ((string)domain.GetData("call"))
            {
                case "SendBackupFile": proxy.SendBackupFile(prod, file); break;
                case "SendAutoBackupFile": proxy.SendAutoBackupFile(prod, file); break;
                case "SendSoujyuFile": proxy.SendSoujyuFile(prod, file); break;
                default: domain.SetData("result", proxy.SendMigrationToolFile(file)); break;
            }
        }

        private string ProductFile(string name)
        {
            string file = Path.Combine(_configHome, name);
            File.WriteAllText(file, name);
            return file;
        }

        [Fact]
        public void SendBackupFile_StartsTheClientWithTheProductAndTheFileAsABackup()
        {
            string file = ProductFile("backup data.kyr");
            Assert.Equal(new[] { "-k2|-s|" + file, "FileSend product 3 h False mt False", file },
                Call("SendBackupFile", ProductKind.Kyuyo, file, out _));
        }

        [Fact]
        public void SendAutoBackupFile_StartsTheClientToSendTheBackupWithoutTheUser()
        {
            string file = ProductFile("auto backup.kyr");
            Assert.Equal(new[] { "-k0|-h|-s|" + file, "FileSend product 1 h True mt False", file },
                Call("SendAutoBackupFile", ProductKind.Kaikei, file, out _));
        }

        [Fact]
        public void SendSoujyuFile_StartsTheClientWithTheProductAndTheFileAsADataSend()
        {
            string file = ProductFile("soujyu.dat");
            Assert.Equal(new[] { "-k4|-u|" + file, "DataSend product 5 h False mt False", file },
                Call("SendSoujyuFile", ProductKind.Seikyu, file, out _));
        }

        [Fact]
        public void SendMigrationToolFile_GivesZeroWhenTheClientSentTheFileAndOneForAMissingFile()
        {
            string file = ProductFile("migration tool.zip");
            Assert.Equal(new[] { "-MT|-H|-U|" + file, "DataSend product 0 h True mt True", file },
                Call("SendMigrationToolFile", ProductKind.Kaikei, file, out object sent));
            Assert.Equal(0, sent);

            Call("SendMigrationToolFile", ProductKind.Kaikei, file + ".missing", out object refused);
            Assert.Equal(1, refused);
        }

        [Fact]
        public void CheckLoginSetting_IsTrueOnlyOnceTheDriveClientHasSavedALogin()
        {
            IYDProxy proxy = new YDProxy();
            Assert.False(proxy.CheckLoginSetting());
            Assert.Empty(YDUserFile.LoadAndReinitializeFile().Mypage);
            Assert.False(proxy.CheckLoginSetting());

            // As the login dialog saves a successful login.
            new YDUserFile().SetDummyMyPage();
            Assert.True(proxy.CheckLoginSetting());
        }

        [Fact]
        public void IsCacheFolder_IsTrueForTheDriveCacheAndFalseForAnotherFolder()
        {
            IYDProxy proxy = new YDProxy();
            Directory.CreateDirectory(Path.Combine(FileUtility.YDFolderPath, "C_1234"));
            string other = Directory.CreateDirectory(Path.Combine(_configHome, "Documents")).FullName;

            Assert.True(proxy.IsCacheFolder(Path.Combine(FileUtility.YDFolderPath, "C_1234")));
            Assert.False(proxy.IsCacheFolder(other));
            Assert.False(proxy.IsCacheFolder(_configHome));
        }
    }
}
