using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Obtato.Tests
{
    // Part 020's NenchoFacade as Loader.LoadAsync composes and starts it in the payroll program, from
    // the payroll example's folder, which the build lays out as the payroll program's: the loader's
    // catalogs beside it and the year-end module's folder <root>\Nencho (under MONO_IOMAP=all,
    // <root>/Nencho) with 024's exports and the year-end program 055. Under Mono the year-end program
    // ends at once for want of WPF, and AllowSetForegroundWindow (user32) is not there after it has
    // started.
    public class Part020_PluginLoaderTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part020_" + Guid.NewGuid().ToString("N"));
        private readonly string address;
        private readonly PayrollProgram payroll;

        public Part020_PluginLoaderTests()
        {
            Directory.CreateDirectory(folder);
            payroll = PayrollProgram.Start(folder, out address);
        }

        // The payroll domain is not unloaded: under Mono, WCF used again after a domain that served
        // it was unloaded crashes the process. It ends with the test process.
        public void Dispose()
        {
            payroll.EndHosting();
            Directory.Delete(folder, true);
        }

        private bool IsServiceHostListening()
        {
            using (var client = new TcpClient())
            {
                try
                {
                    client.Connect(IPAddress.Loopback, new Uri(address).Port);
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        [Fact]
        public void TheLoadedFacadeOpensTheServiceHostAndStartsTheYearEndProgramWithItsParent()
        {
            Assert.True(payroll.StartKyuyoService(2023));
            Assert.True(IsServiceHostListening());
            string yearEndProgram = Path.Combine(ExamplePrograms.Folder("PayrollProgram"), "Nencho", "Obtato.Kyuyo.Nencho.exe");
            Assert.Equal(yearEndProgram + " /ppid=" + Process.GetCurrentProcess().Id, payroll.StartNenchoProcess().Replace('\\', '/'));
        }

        [Fact]
        public void AYearTheModuleCannotHandleGivesTheYearWarning()
        {
            // The module's own year and a retirement before it pass without a warning; any other year
            // asks through NenchoNendoWarningDialog, which under Mono stops where WPF is needed.
            Assert.True(payroll.NendoCheck(1, 2023));
            Assert.True(payroll.NendoCheck(2, 2022));
            Exception warning = Assert.ThrowsAny<Exception>(() => payroll.NendoCheck(1, 2024));
            Assert.Contains("PresentationFramework", warning.ToString());
            Exception retirement = Assert.ThrowsAny<Exception>(() => payroll.NendoCheck(2, 2023));
            Assert.Contains("PresentationFramework", retirement.ToString());
        }
    }
}
