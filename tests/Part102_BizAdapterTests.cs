using System;
using System.IO;
using System.Linq;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Xunit;

namespace Obtato.Tests
{
    // The adapters of part 102 over the stand-in engine, whose data folder the environment
    // variable OBTATO_SHOTOKU_DATA_FOLDER names.
    public class Part102_BizAdapterTests : IDisposable
    {
        private const string Setting = "OBTATO_SHOTOKU_DATA_FOLDER";
        private readonly string root = Path.Combine(Path.GetTempPath(), "part102-" + Guid.NewGuid().ToString("N"));

        private string Folder(string name)
        {
            string folder = Path.Combine(root, name);
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable(Setting, folder);
            return folder;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(Setting, null);
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ReturnRecordsWrittenThroughTheAdaptersComeBackAfterARestart()
        {
            string first = Folder("first");
            using (var dataCtrl = new DataCtrlAdapter())
            using (var fudosan = new FudosanShotokuAdapter())
            using (var ksb = new KsbShinkokushoAdapter())
            {
                Assert.True(dataCtrl.IsOpenDatabase);
                foreach (var row in new[] { Tuple.Create("アパートA", 2, 60000.0), Tuple.Create("駐車場B", 1, 12000.0) })
                {
                    var rec = new KessanshoRec.FudosanShotokuRecord { bukkenName = row.Item1, order = row.Item2, monthAmount = row.Item3, start = new DateTime(2023, 4, 1) };
                    Assert.True(fudosan.Append(rec));
                }
                using (var table = new MemoryStream(new byte[] { 1, 2, 3, 4, 5 }))
                {
                    Assert.True(ksb.SetTable(100, table, 3));
                    Assert.True(ksb.SetTable(101, table, 2));
                }
            }

            // The restart reads a copy of the data file in a new folder.
            File.Copy(Path.Combine(first, "ShotokuData.xml"), Path.Combine(Folder("restart"), "ShotokuData.xml"));
            using (var dataCtrl = new DataCtrlAdapter())
            using (var fudosan = new FudosanShotokuAdapter())
            using (var ksb = new KsbShinkokushoAdapter())
            {
                Assert.True(dataCtrl.IsOpenDatabase);
                var rows = fudosan.Query().Values.OrderBy(r => r.order).ToList();
                Assert.Equal(new[] { "駐車場B", "アパートA" }, rows.Select(r => r.bukkenName));
                Assert.Equal(new double?[] { 12000.0, 60000.0 }, rows.Select(r => r.monthAmount));
                Assert.Equal(new DateTime(2023, 4, 1), rows[0].start);
                Assert.Equal(72000.0, fudosan.Total.monthAmount);

                var read = new MemoryStream();
                Assert.Equal(3, ksb.GetTable(100, read));
                Assert.Equal(2, ksb.GetTable(101, read));
                Assert.Equal(0, ksb.GetTable(102, read));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, read.ToArray());
            }
        }

        [Fact]
        public void AdaptersRefuseWhileNoDatabaseIsOpenAndAfterTheyAreDisposed()
        {
            Environment.SetEnvironmentVariable(Setting, Path.Combine(root, "missing"));
            using (var dataCtrl = new DataCtrlAdapter())
            {
                Assert.False(dataCtrl.IsOpenDatabase);
            }
            Assert.Equal("data is not opened.", Assert.Throws<InvalidOperationException>(() => new KsbShinkokushoAdapter()).Message);

            Folder("open");
            var ksb = new KsbShinkokushoAdapter();
            ksb.Dispose();
            Assert.Throws<ObjectDisposedException>(() => ksb.GetTable(100, new MemoryStream()));
        }
    }
}
