/*
 * Wraps a named system mutex so that objects built with the same name, in any process, take turns.
 * BeginTry acquires it, End releases and closes it, and Dispose calls End.
 */
using System;
using System.Threading;

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    public class YDMutualExclusion : IDisposable
    {
        private const int RETRY = 10;
        private const int WAIT = 3000;
        private Mutex _mutex;
        private string _mutexName;

        private bool disposedValue = false;

        public YDMutualExclusion(string mutexName)
        {
            _mutexName = mutexName;
            // Created unowned, so construction takes no lock; only BeginTry does.
            _mutex = new Mutex(false, _mutexName);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    this.End();
                }
            }
            this.disposedValue = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected bool BeginTry()
        {
            // End closes the handle, so the mutex is reopened by name here; this lets one object
            // lock again after End.
            if (_mutex.SafeWaitHandle.IsClosed)
            {
                _mutex = new Mutex(false, _mutexName);
            }
            try
            {
                // Up to 10 waits of 3000 ms, about 30 seconds in all, before false is returned.
                for (int i = 0; i < RETRY; ++i)
                {
                    if (_mutex.WaitOne(WAIT))
                    {
                        return true;
                    }
                }
            }
            catch (AbandonedMutexException)
            {
                // An abandoned mutex is still acquired by this thread when this exception is
                // thrown, so it counts as success.
                return true;
            }
            return false;
        }

        public void End()
        {
            try
            {
                // If ReleaseMutex throws, for instance because this thread does not hold the
                // mutex, Close is skipped and the exception is swallowed.
                _mutex.ReleaseMutex();
                _mutex.Close();
            }
            catch
            {
            }
        }
    }
}
