using System.Reflection;
using System.Threading;
using Obtato.Kyuyo.Common;
using Xunit;

namespace Obtato.Tests
{
    public class Part090_KyuyoCommonTests
    {
        [Fact]
        public void EndMutexDoesNotThrowWhenAnotherHolderCreatedTheMutex()
        {
            var name = (string)typeof(DataAccessMutex).GetProperty("MutexName", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            using (var held = new ManualResetEvent(false))
            using (var done = new ManualResetEvent(false))
            {
                var holder = new Thread(() =>
                {
                    using (var other = new Mutex(true, name))
                    {
                        held.Set();
                        done.WaitOne();
                        other.ReleaseMutex();
                    }
                });
                holder.Start();
                held.WaitOne();
                try
                {
                    DataAccessMutex.StartMutex();
                    DataAccessMutex.EndMutex();
                }
                finally
                {
                    done.Set();
                    holder.Join();
                }
            }
        }
    }
}
