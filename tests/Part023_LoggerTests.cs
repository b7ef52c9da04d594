using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Obtato.Tests
{
    public class Part023_LoggerTests
    {
        [Fact]
        public void LoggerWritesALineWithItsShippedConfiguration()
        {
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                "Obtato", "Log", Process.GetCurrentProcess().ProcessName + ".log");
            var mark = Guid.NewGuid().ToString();

            Obtato.Kaikei.Logger.Logger.GetLogger().Info(mark);

            Assert.Contains(mark, File.ReadAllText(file));
        }
    }
}
