using System;
using System.Reflection;
using Obtato.Kaikei.Shotoku.ProcessActivator;
using Xunit;

namespace Obtato.Tests
{
    public class Part019_ProcessActivatorTests
    {
        [Fact]
        public void ClientStartsTheHostProgramWhichRunsTheEntryPointAndEndsWithTheShutdownCode()
        {
            // The client starts the host beside its own assembly; xunit shadow-copies assemblies,
            // so the client runs in a domain on the output folder without shadow copies.
            var domain = AppDomain.CreateDomain("Part019", null, AppDomain.CurrentDomain.BaseDirectory, null, false);
            try
            {
                var client = (IProcess)domain.CreateInstanceAndUnwrap(
                    typeof(ProcessClient).Assembly.FullName, typeof(ProcessClient).FullName, false, BindingFlags.Default, null,
                    new object[] { "Obtato.Kaikei.ProcessHost.exe", true, typeof(NullEntryPoint), new object[0] }, null, null);
                using (client)
                {
                    client.Start();
                    Assert.True(client.WaitFor(ProcessState.Ready, 10000));
                    try
                    {
                        client.Shutdown(5);
                    }
                    catch (System.Runtime.Remoting.RemotingException)
                    {
                        // The host ends as soon as its entry point returns, at times before the
                        // reply to Shutdown has reached the client.
                    }
                    Assert.True(client.WaitFor(ProcessState.Exited, 10000));
                    Assert.Equal(5, client.ExitCode);
                }
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void HostThatCannotStartGivesStartProcessFailedException()
        {
            using (var client = new ProcessClient("Missing.Host.exe", true, typeof(NullEntryPoint)))
            {
                Assert.Throws<StartProcessFailedException>(() => client.Start());
            }
        }
    }
}
