/*
 * Shows the wait cursor while any instance is alive. A static counter makes sure only the dispose
 * that brings the count back to zero restores the cursor. Every cursor change is sent through the
 * application dispatcher when the caller is on another thread.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// 侈氦vcカ`ソルを表すコⅴ趣毪弧
    /// </summary>
    public class MouseCursorWaiter : IDisposable 
    {
        private Cursor _current;
        /// <summary>
        /// This counts live waiters. Only an instance created while the count is zero records the
        /// cursor to restore.
        /// </summary>
        private static volatile int _waiterCount = 0;

        /// <summary>
        /// This clears the override cursor regardless of how many waiters are live, and it leaves
        /// _waiterCount unchanged.
        /// </summary>
        public static void ClearOverrideCursor()
        {
            void Clear()
            {
                Mouse.OverrideCursor = null;
            }

            var dispatcher = Application.Current?.Dispatcher;
            // Invoke runs synchronously on the UI thread. With no application, or when already on
            // that thread, Clear runs directly.
            if (dispatcher != null && !dispatcher.CheckAccess())
            {
                dispatcher.Invoke(Clear);
                return;
            }
            Clear();
        }

        public MouseCursorWaiter() {
            void SetWaitCursor()
            { 
                Mouse.OverrideCursor = Cursors.Wait;
            }

            // The restore in Dispose uses the _current of whichever instance is disposed last. An
            // instance created while another waiter was live recorded nothing, so if it is
            // disposed last the cursor is reset to null.
            if (_waiterCount == 0)
                _current = Mouse.OverrideCursor;

            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null && !dispatcher.CheckAccess())
            {
                dispatcher.Invoke(SetWaitCursor);
            }
            else
            {
                SetWaitCursor();
            }
            _waiterCount++;
        }

        #region IDisposable Support
        private bool disposedValue = false; // 重複する呼び出しを]出hする

        protected virtual void Dispose(bool disposing)
        {
            void ResetWaitCursor()
            {
                Mouse.OverrideCursor = _current;
            }

            // The disposedValue guard turns a second Dispose into a no-op, so the counter is
            // decremented once per instance.
            if (!disposedValue)
            {
                if (disposing)
                {
                    _waiterCount--;
                    if(_waiterCount == 0)
                    {
                        var dispatcher = Application.Current?.Dispatcher;
                        if (dispatcher != null && !dispatcher.CheckAccess())
                        {
                            dispatcher.Invoke(ResetWaitCursor);
                        }
                        else
                        {
                            ResetWaitCursor();
                        }
                    }
                    _current = null;                    
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
