using System;
using System.IO;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Presentation.Entity.Configuration;
using Obtato.Drive.Client.Presentation.Entity.File;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The drive client's cache clean-up (part 045: CleanUpCashFolder), the one job of the drive
    /// client screens that runs without WPF. The drive folder lives under the user's application
    /// data, which Mono takes from XDG_CONFIG_HOME, so the test points that at a temporary folder.
    /// </summary>
    public class Part045_DrivePresentationTests : IDisposable
    {
        private readonly string _configHome = Path.Combine(Path.GetTempPath(), "Part045_" + Guid.NewGuid().ToString("N"));
        private readonly string _previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public Part045_DrivePresentationTests()
        {
            Directory.CreateDirectory(_configHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _previousConfigHome);
            try { Directory.Delete(_configHome, true); } catch (IOException) { }
        }

        private static string CacheFile(string folder, string name, DateTime writeTime)
        {
            var path = Path.Combine(FileUtility.YDFolderPath, folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, name);
            File.SetLastWriteTimeUtc(path, writeTime);
            return path;
        }

        [Fact]
        public void CleanUp_DeletesExpiredDataFilesButKeepsOpenRecentAndOtherFiles()
        {
            var old = DateTime.UtcNow.AddDays(-(YDSettings.DEFAULT_SAVE_DAYS + 5));
            var expired = CacheFile(Path.Combine("C_1234", "10"), "old.kyr", old);
            var recent = CacheFile(Path.Combine("C_1234", "10"), "new.kyr", DateTime.UtcNow);
            var otherKind = CacheFile(Path.Combine("C_1234", "10"), "old.txt", old);
            var opened = CacheFile(Path.Combine("S_55", "20"), "open.rd17", old);
            var emptied = CacheFile(Path.Combine("S_55", "30"), "gone.kyr", old);
            var notCache = CacheFile("Other", "old.kyr", old);
            using (var info = new YDInfo())
            {
                info.Begin();
                info.OpenFiles.Add(new YDInfo.OpenFileInfo { OpenedFilePath = opened });
                info.Commit();
                info.End();
            }

            new CleanUpCashFolder().Execute(null);

            Assert.False(File.Exists(expired));
            Assert.True(File.Exists(recent));
            Assert.True(File.Exists(otherKind));
            Assert.True(File.Exists(opened));
            Assert.False(Directory.Exists(Path.GetDirectoryName(emptied)));
            Assert.True(File.Exists(notCache));
        }

        [Fact]
        public void OpenSetting_AbsoluteCacheFolderIsUsedAsItIs()
        {
            var folder = Path.Combine(_configHome, "Preview");

            Assert.Equal(folder, new OpenExeSettingsItem { CacheFolder = folder }.GetCacheFolder());
        }
    }
}
