using System;
using System.Threading;

namespace Obtato.MessageCenter.Common.Schedule
{
    /// <summary>
    /// 一定の間隔で ScheduledCallback を発生させます。最初の発生は FirstDelay の後です。
    /// 通知はスレッドプールのスレッドで行い、前の通知の処理中は重ねて発生させません。
    /// </summary>
    public class Scheduler : IDisposable
    {
        private readonly object lockObj = new object();
        private Timer timer;
        private int running;

        public Scheduler(TimeSpan firstDelay, TimeSpan interval)
        {
            this.FirstDelay = firstDelay;
            this.Interval = interval;
        }

        /// <summary>開始から最初の通知までの時間</summary>
        public TimeSpan FirstDelay { get; private set; }

        /// <summary>通知の間隔</summary>
        public TimeSpan Interval { get; private set; }

        /// <summary>予定の時刻になったときに発生します。</summary>
        public event EventHandler ScheduledCallback;

        public void Start()
        {
            lock (this.lockObj)
            {
                if (this.timer == null)
                {
                    this.timer = new Timer(this.OnTimer, null, this.FirstDelay, this.Interval);
                }
            }
        }

        public void Stop()
        {
            lock (this.lockObj)
            {
                if (this.timer != null)
                {
                    this.timer.Dispose();
                    this.timer = null;
                }
            }
        }

        public void Dispose()
        {
            this.Stop();
        }

        private void OnTimer(object state)
        {
            if (Interlocked.Exchange(ref this.running, 1) == 1)
            {
                return;
            }
            try
            {
                var handler = this.ScheduledCallback;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            finally
            {
                Interlocked.Exchange(ref this.running, 0);
            }
        }
    }
}
