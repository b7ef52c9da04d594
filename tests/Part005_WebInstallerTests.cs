using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Ionic.Zip;
using WebInstallerClient;
using Xunit;

namespace Obtato.Tests
{
    public class Part005_WebInstallerTests
    {
        [Fact]
        public void ThreeFieldCommandLineGivesModuleUrlIdAndSize()
        {
            var param = new CommandLineParameter();
            Assert.True(param.Parse(new[] { " http://localhost/Module.zip , 0123456789 , 2048 " }));
            Assert.False(param.bParamSingle);
            Assert.Equal("http://localhost/Module.zip", param.moduleURL);
            Assert.Equal("0123456789", param.moduleID);
            Assert.Equal(2048u, param.fileSize);
        }

        [Fact]
        public void OneFieldCommandLineGivesTheModuleListFolder()
        {
            var param = new CommandLineParameter();
            Assert.True(param.Parse(new[] { @" C:\Data\ModuleList " }));
            Assert.True(param.bParamSingle);
            Assert.Equal(@"C:\Data\ModuleList", param.latestModuleListPath);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("http://localhost/Module.zip,0123456789")]
        [InlineData("http://localhost/Module.zip,0123456789,2048,x")]
        [InlineData("http://localhost/Module.zip,012345678,2048")]
        [InlineData("http://localhost/Module.zip,0123456789,-1")]
        public void AnyOtherCommandLineIsRefused(string arg)
        {
            Assert.False(new CommandLineParameter().Parse(arg == null ? new string[0] : new[] { arg }));
        }

        [Fact]
        public void ModuleListRunDownloadsTheListIntoTheNamedFolderAndExtractsIt()
        {
            var root = NewFolder();
            try
            {
                var param = new CommandLineParameter();
                Assert.True(param.Parse(new[] { Path.Combine(root, "List") }));
                var zip = Zip("LatestModuleList.xml", "<list/>");

                var run = Download(param, 200, zip, "/config/LatestModuleList.zip");

                Assert.Equal(new[] { "Complete" }, run.Bar.Calls);
                var saved = param.latestModuleListPath + "\\LatestModuleList.zip";
                Assert.Equal(zip, File.ReadAllBytes(saved));
                Assert.Equal("<list/>", File.ReadAllText(Path.Combine(Path.GetDirectoryName(saved), "LatestModuleList.xml")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ModuleUrlFromTheCommandLineIsRequestedAndAServerErrorEndsInDownloadError()
        {
            var param = new CommandLineParameter();
            var run = Download(param, 404, new byte[0], "/Module0123456789.zip",
                url => Assert.True(param.Parse(new[] { url + ",0123456789,10" })));

            Assert.Equal("/Module0123456789.zip", run.RequestedPath);
            Assert.Equal(new[] { "Error" }, run.Bar.Calls);
        }

        [Fact]
        public void ListWithAnEntryOutsideTheFolderIsNotExtractedAndIsDeleted()
        {
            var root = NewFolder();
            try
            {
                var param = new CommandLineParameter();
                Assert.True(param.Parse(new[] { Path.Combine(root, "List") }));
                var outside = "Part005_" + Guid.NewGuid().ToString("N") + ".txt";

                var run = Download(param, 200, Zip("../" + outside, "x"), "/config/LatestModuleList.zip");

                Assert.Equal("Error", run.Bar.Calls[run.Bar.Calls.Count - 1]);
                var saved = param.latestModuleListPath + "\\LatestModuleList.zip";
                Assert.False(File.Exists(saved));
                Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(saved)), outside)));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        static string NewFolder()
        {
            var root = Path.Combine(Path.GetTempPath(), "Part005_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "List"));
            return root;
        }

        static byte[] Zip(string entry, string text)
        {
            using (var zip = new ZipFile())
            using (var stream = new MemoryStream())
            {
                zip.AddEntry(entry, text);
                zip.Save(stream);
                return stream.ToArray();
            }
        }

        class Run
        {
            public Bar Bar = new Bar();
            public string RequestedPath;
        }

        // Serves one response on loopback and runs the program's Downloader against it; its
        // callbacks are pumped on this thread as the installer's window thread would.
        static Run Download(CommandLineParameter param, int status, byte[] body, string path, Action<string> parse = null)
        {
            var port = Obtato.Drive.StandInServer.DriveStandInServer.FreePort();
            var url = "http://127.0.0.1:" + port + path;
            parse?.Invoke(url);

            var run = new Run();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var server = Task.Run(() =>
            {
                var context = listener.GetContext();
                run.RequestedPath = context.Request.Url.AbsolutePath;
                context.Response.StatusCode = status;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });

            var previous = SynchronizationContext.Current;
            var pump = new PumpContext();
            SynchronizationContext.SetSynchronizationContext(pump);
            try
            {
                using (var downloader = new Downloader(run.Bar, param))
                {
                    Assert.True(downloader.ExecuteDownload(url));
                    pump.RunUntil(() => run.Bar.Calls.Contains("Error") || run.Bar.Calls.Contains("Cancel") || run.Bar.Calls.Contains("Complete"));
                }
                Assert.True(server.Wait(10000));
                return run;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
                listener.Close();
            }
        }

        class Bar : IDownloadBar
        {
            public List<string> Calls = new List<string>();
            public void UpdateDispProgressBar(int progress) { }
            public void DownloadCancel() { Calls.Add("Cancel"); }
            public void DownloadError() { Calls.Add("Error"); }
            public void DownloadComplete() { Calls.Add("Complete"); }
        }

        class PumpContext : SynchronizationContext
        {
            readonly BlockingCollection<Tuple<SendOrPostCallback, object>> queue = new BlockingCollection<Tuple<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state)
            {
                queue.Add(Tuple.Create(d, state));
            }

            public void RunUntil(Func<bool> done)
            {
                var until = DateTime.UtcNow.AddSeconds(10);
                while (!done())
                {
                    Tuple<SendOrPostCallback, object> item;
                    if (queue.TryTake(out item, 100))
                    {
                        item.Item1(item.Item2);
                    }
                    else if (DateTime.UtcNow > until)
                    {
                        throw new TimeoutException("no download result");
                    }
                }
            }
        }
    }
}
