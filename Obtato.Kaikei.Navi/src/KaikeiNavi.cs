/*
 * Exposes the navigation WPF control to a native host through the COM-registered IKaikeiNavi
 * interface. CreateControl must run first: it builds a KaikeiNaviControl, wraps it in an
 * HwndSource created as a visible child of the given parent and returns that window handle. The
 * other interface methods forward to the control and depend on it existing. A WndProc hook and a
 * 100 ms DispatcherTimer repaint the host main window whenever the navigation window paints. Each
 * entry point writes a debug line through a logger loaded by reflection from assemblies beside
 * this one, and logging failures are swallowed.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Interop;

using System.Reflection;

using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Navi
{
    /// <summary>
    /// Fixed GUID gives the COM-visible class a stable identity for the native host.
    /// </summary>
    [Guid("F4BD0BAE-A375-4FA3-8847-0B9F56679D4D")]
    public class KaikeiNavi : IKaikeiNavi, IDisposable
    {
        private const Int32 WS_CHILD = 0x40000000; //child window
        private const Int32 WS_VISIBLE = 0x10000000; //initially visable
        /// <summary>
        /// Delay in milliseconds between a paint of the navigation window and the follow-up repaint
        /// of the main window in RefreshWindow.
        /// </summary>
        private const Int32 REFRESHTIME = 100;


        /// <summary>
        /// Root WPF content; null until CreateControl succeeds.
        /// </summary>
        KaikeiNaviControl   _kaikeiNavi = null;
        /// <summary>
        /// Win32 window hosting _kaikeiNavi; its handle is what CreateControl returns and what
        /// WndProc repaints.
        /// </summary>
        HwndSource          _hwndSource = null;

        /// <summary>
        /// Set true at the end of a successful CreateControl and cleared by every Dispose(bool)
        /// call.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Guards the release steps so the timer handler and HwndSource are released at most once.
        /// </summary>
        private bool disposed = false;

        public KaikeiNavi()
        {
            // log出力用
            try
            {
                // The logger and its Debug method are resolved by reflection on every call; any
                // failure, such as a missing DLL, is ignored.
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.ctor:constructed" });
            }
            catch { }

            disposed = false;

            IsInitialized = false;
        }

        ~KaikeiNavi()
        {
            // log出力用
            try
            {
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.destructor:destructor" });
            }
            catch { }

            // From the finalizer disposing is false, so only IsInitialized is reset and managed
            // objects are not touched.
            Dispose(false);
        }

        public void ReleaseHwnd()
        {
            // Alias for Dispose.
            Dispose();
        }

        public void Dispose()
        {
            // log出力用
            try
            {
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.Dispose():enter" });
            }
            catch { }

            Dispose(true);
        }

        /// <summary>
        /// The first call with disposing true unhooks RefreshWindow from the timer and disposes the
        /// HwndSource; later calls skip that work. IsInitialized is cleared on every call,
        /// including from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // log出力用
            try
            {
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.Dispose(bool):enter" });
            }
            catch { }

            if (!disposed)
            {
                if (disposing)
                {
                    // Set before the release steps so a re-entrant call skips them.
                    disposed = true;

                    if (null != _refreshTimer)
                    {
                        // A tick that fires after this no longer calls RefreshWindow.
                        _refreshTimer.Tick -= new EventHandler(RefreshWindow);
                    }

                    if (null != _hwndSource)
                    {
                        _hwndSource.Dispose();
                    }
                }
            }

            IsInitialized = false;
        }
        
        #region IKaikeiNavi メンバ

        /// <summary>
        /// Builds the hosted navigation window and returns its handle to the native caller. The
        /// timer must exist before the hook is added, because WndProc uses it on every paint. Any
        /// exception is logged through the logger's Error method and rethrown.
        /// </summary>
        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public System.IntPtr CreateControl(System.IntPtr parent, System.IntPtr plateWnd, int grade, int isBunsan, int isHojin, int isOpenData, int isOLRenkei, string regkey, System.IntPtr mainWnd)
        {
            try
            {
                // A forced generation-0 collection, a wait for pending finalizers, then another
                // collection, so finalizable objects are cleared before the new window is built.
                GC.Collect(0, GCCollectionMode.Forced);
                GC.WaitForPendingFinalizers();
                GC.Collect(0, GCCollectionMode.Forced);

                // Created here but not started; WndProc starts it after a paint.
                _refreshTimer = new System.Windows.Threading.DispatcherTimer();
                _refreshTimer.Interval = TimeSpan.FromMilliseconds(REFRESHTIME);
                _refreshTimer.Tick += new EventHandler(RefreshWindow);

                // Main window repainted by WndProc and RefreshWindow; distinct from parent, which
                // only hosts the child window.
                _mainWnd = mainWnd;

                HwndSourceParameters hwndSource = new HwndSourceParameters("KaikeiNavi");
                hwndSource.ParentWindow = parent;
                // These styles make the navigation window a visible child of parent from creation.
                hwndSource.WindowStyle = (WS_VISIBLE | WS_CHILD);

                // grade is cast to KAIKEIGRADE without a range check; the other flags and regkey
                // go to the control unchanged.
                _kaikeiNavi = new KaikeiNaviControl(parent, plateWnd, (KAIKEIGRADE)grade, isBunsan, isHojin, isOpenData, isOLRenkei, regkey);

                _hwndSource = new HwndSource(hwndSource);
                // The window takes the width and height of its WPF content.
                _hwndSource.SizeToContent = SizeToContent.WidthAndHeight;

                // Added before RootVisual is set and after the timer exists, since WndProc calls
                // the timer.
                _hwndSource.AddHook(new HwndSourceHook(WndProc));


                _hwndSource.RootVisual = _kaikeiNavi;

                IsInitialized = true;

                // This handle is the child window the host embeds.
                return _hwndSource.Handle;
            }
            catch (Exception ex)
            {
                try
                {
                    object loggerInstance = KaikeiNavi.loggerInstance;
                    // Resolves Error by name through InvokeMember here rather than through
                    // errorLogMethod.
                    loggerInstance
                        .GetType()
                        .InvokeMember(
                        "Error",
                        BindingFlags.InvokeMethod,
                        null,
                        loggerInstance,
                        new object[] { ex.Message, ex }
                        );
                }
                catch { }

                // Rethrows after logging so the caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Looks up log4net's ILog.Error(string, Exception) from the log4net.dll in this assembly's
        /// folder; the lookup is repeated on each access.
        /// </summary>
        private static System.Reflection.MethodInfo errorLogMethod
        {
            get

            {

                return System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(ApplicationPath, "log4net.dll"))

                    .GetType("log4net.ILog")

                    .GetMethod("Error", new Type[] { typeof(string), typeof(Exception) });

            }

        }

        /// <summary>
        /// Same lookup for ILog.Debug(string).
        /// </summary>
        private static System.Reflection.MethodInfo debugLogMethod
        {
            get

            {

                return System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(ApplicationPath, "log4net.dll"))

                    .GetType("log4net.ILog")

                    .GetMethod("Debug", new Type[] { typeof(string) });

            }

        }

        /// <summary>
        /// Gets the logger object by calling the static GetLogger of Obtato.Kaikei.Logger.Logger,
        /// loaded from the same folder.
        /// </summary>
        private static object loggerInstance
        {
            get

            {

                return System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(ApplicationPath, "Obtato.Kaikei.Logger.dll"))

                    .GetType("Obtato.Kaikei.Logger.Logger")

                    .GetMethod("GetLogger").Invoke(null, null);

            }

        }

        /// <summary>
        /// Folder of this assembly's file, where both logging DLLs are expected.
        /// </summary>
        private static string ApplicationPath
        {
            get

            {

                return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            }

        }

        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        public void SizeChange()
        {
            // log出力用
            try
            {
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.SizeChange():enter" });
            }
            catch { }

            // A call before CreateControl does nothing.
            if (null != _kaikeiNavi)
            {
                _kaikeiNavi.SizeChange();
            }
        }

        /// <summary>
        /// Forwards to the control; any exception, including one from a call before CreateControl,
        /// is logged and not passed to the host.
        /// </summary>
        public void ShowImage(string categoryName, string controlName, bool visible)
        {
            // log出力用
            try
            {
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.ShowImage():enter" });
            }
            catch { }

            try
            {
                _kaikeiNavi.ShowImage(categoryName, controlName, visible);
            }
            catch (Exception ex)
            {
                try
                {
                    object loggerInstance = KaikeiNavi.loggerInstance;
                    errorLogMethod.Invoke(loggerInstance, new object[] { ex.Message, ex });
                }
                catch { }
            }
        }

        /// <summary>
        /// Same pattern as ShowImage: forwarded, with failures logged rather than thrown.
        /// </summary>
        public void EnableUpdate(string categoryName, string controlName, bool enable)
        {
            // log出力用
            try
            {
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.EnableUpdate():enter" });
            }
            catch { }

            try
            {
                _kaikeiNavi.EnableUpdate(categoryName, controlName, enable);
            }
            catch (Exception ex)
            {
                try
                {
                    object loggerInstance = KaikeiNavi.loggerInstance;
                    errorLogMethod.Invoke(loggerInstance, new object[] { ex.Message, ex });
                }
                catch { }
            }
        }

        /// <summary>
        /// Forwards the chobo name, type and number to the control, logging any failure.
        /// </summary>
        public void SetChoboString(string name, int type, int no)
        {
            // log出力用
            try
            {
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.SetChoboString():enter" });
            }
            catch { }

            try
            {
                _kaikeiNavi.SetChoboString(name, type, no);
            }
            catch (Exception ex)
            {
                try
                {
                    object loggerInstance = KaikeiNavi.loggerInstance;
                    errorLogMethod.Invoke(loggerInstance, new object[] { ex.Message, ex });
                }
                catch { }
            }
        }

        /// <summary>
        /// Forwards the value to the control, logging any failure.
        /// </summary>
        public void SetKazeiType(int kazeiType)
        {
            // log出力用
            try
            {
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.SetKazeiType():enter" });
            }
            catch { }

            try
            {
                _kaikeiNavi.SetKazeiType(kazeiType);
            }
            catch (Exception ex)
            {
                try
                {
                    object loggerInstance = KaikeiNavi.loggerInstance;
                    errorLogMethod.Invoke(loggerInstance, new object[] { ex.Message, ex });
                }
                catch { }
            }
        }

        public void SetNaviFocus()
        {
            // log出力用
            try
            {
                object loggerInstance = KaikeiNavi.loggerInstance;
                debugLogMethod.Invoke(loggerInstance, new object[] { "Obtato.Kaikei.Navi.KaikeiNavi.SetNaviFocus():enter" });
            }
            catch { }

            if (null != _kaikeiNavi)
            {
                // Focusable is set first because WPF's Focus does nothing on an element that
                // cannot take focus.
                _kaikeiNavi.Focusable = true;
                _kaikeiNavi.Focus();
            }
        }

        #endregion

        #region 再描画対応

        private IntPtr _mainWnd = IntPtr.Zero;
        /// <summary>
        /// True after RefreshWindow has repainted the main window, so the WM_PAINT that repaint
        /// causes is not answered with another repaint and timer cycle.
        /// </summary>
        private bool _Redraw = false;
        private const int WM_PAINT = 0x000F;
        private System.Windows.Threading.DispatcherTimer _refreshTimer;

        /// <summary>
        /// On each WM_PAINT it stops the timer, repaints the main window and restarts the timer
        /// unless the paint follows a RefreshWindow, and always repaints the navigation window
        /// itself. For example, a first paint repaints the main window and starts the 100 ms timer;
        /// if no further paint arrives, RefreshWindow runs and sets _Redraw, and the next paint
        /// only clears the flag. Returns zero without setting handled, so WPF still processes every
        /// message.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam,
                                IntPtr lParam, ref bool handled)
        {
            if (WM_PAINT == msg)
            {
                // Stopping and then restarting below means a burst of paints yields one refresh
                // 100 ms after the last of them.
                if (_refreshTimer.IsEnabled)
                {
                    _refreshTimer.Stop();
                }

                if (_Redraw == false)
                {
                    NativeMethods.RedrawWindow(_mainWnd, IntPtr.Zero, IntPtr.Zero
                        , NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase
                        | NativeMethods.RDW.RDW_EraseNow);

                    _refreshTimer.Start();
                }
                else
                {
                    _Redraw = false;
                }

                // Runs on every paint, whatever the flag.
                NativeMethods.RedrawWindow(this._hwndSource.Handle, IntPtr.Zero, IntPtr.Zero
                  , NativeMethods.RDW.RDW_Invalidate | NativeMethods.RDW.RDW_Erase
                  | NativeMethods.RDW.RDW_EraseNow);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Timer callback: stops the timer so it fires once per start, repaints the main window and
        /// all of its children, and sets _Redraw for the next WndProc.
        /// </summary>
        private void RefreshWindow(object sender, EventArgs e)
        {
            _refreshTimer.Stop();

            //  2010/10/11. PartsControlView上のコントロールを裏で再描画させ見えないようにしていた為、
            //  　　　　　　RDW_AllChildrenを追加し、子のメニューも再描画させます。
            NativeMethods.RedrawWindow(this._mainWnd, IntPtr.Zero, IntPtr.Zero,
                NativeMethods.RDW.RDW_Invalidate 
                | NativeMethods.RDW.RDW_Erase 
                | NativeMethods.RDW.RDW_AllChildren 
                | NativeMethods.RDW.RDW_EraseNow);

            // Consumed by the next WM_PAINT in WndProc, which then skips its own main-window
            // repaint and timer restart.
            _Redraw = true;
        }

        #endregion
    }
}
