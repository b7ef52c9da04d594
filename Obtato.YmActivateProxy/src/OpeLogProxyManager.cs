/*
 * Reaches an operation logger that lives in a separate DLL under the startup module's folder,
 * through one shared instance of this class. Initialize builds the DLL path, CreateProxyEntryPoint
 * loads the assembly and creates the logger type, and LoadMethodInfo binds that object's public
 * methods to the delegate fields. SetProductType, the WriteOpeLog overloads and FlushOpeLog call
 * those fields, so the binding must run before they are used; until then each field is null and
 * calling it throws NullReferenceException. Failures while locating or loading are raised as
 * NotInstalledStartupException.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Reflection;

namespace Obtato.YmActivateProxy
{
    class OpeLogProxyManager
    {
        private static OpeLogProxyManager instance = null;
        /// <summary>
        /// Creates the instance on the first read and returns that same object on every later read.
        /// </summary>
        public static OpeLogProxyManager Instance
        {
            get
            {
                if (OpeLogProxyManager.instance == null)
                {
                    OpeLogProxyManager.instance = new OpeLogProxyManager();
                }
                return OpeLogProxyManager.instance;
            }
        }

        /// <summary>
        /// Public so callers can invoke the bound flush method directly; it is null until
        /// LoadMethodInfo has run.
        /// </summary>
        public LogFunc7 FlushOpeLog;
        private LogFunc1 SetProductTypeDelegate;
        private LogFunc2 AttachProxyManagerFunctionsDelegate;
        private LogFunc3 WriteOpeLogStringDelegate;
        private LogFunc4 WriteOpeLogDoubleDelegate;
        private LogFunc5 WriteOpeLogStringArrayDelegate;
        private LogFunc6 WriteOpeLogDoubleArrayDelegate;
        private InstalledModule startupModule;

        /// <summary>
        /// The first code is passed to a nullable uint parameter because that is LogFunc1's
        /// signature. AttachProxyManagerFunctions is then called with three nulls, and always after
        /// SetProductType.
        /// </summary>
        public void SetProductType(uint productType, uint productType2)
        {
            SetProductTypeDelegate.Invoke(productType, productType2);
            AttachProxyManagerFunctionsDelegate.Invoke(null, null, null);
        }

        /// <summary>
        /// The overload is picked at compile time from the value's type, and each one passes key
        /// and value unchanged to the matching bound method.
        /// </summary>
        public void WriteOpeLog(string key, double[] values)
        {
            this.WriteOpeLogDoubleArrayDelegate.Invoke(key, values);
        }

        public void WriteOpeLog(string key, string[] values)
        {
            this.WriteOpeLogStringArrayDelegate.Invoke(key, values);
        }

        public void WriteOpeLog(string key, double value)
        {
            this.WriteOpeLogDoubleDelegate.Invoke(key, value);
        }

        public void WriteOpeLog(string key, string value)
        {
            this.WriteOpeLogStringDelegate.Invoke(key, value);
        }


        /// <summary>
        /// A null or empty startup path gives false.
        /// </summary>
        private static bool HasModuleStartupPath(InstalledModule h)
        {
            return string.IsNullOrEmpty(h.StartupPath) == false;
        }

        /// <summary>
        /// The first catch rethrows NotInstalledStartupException unchanged so it is not wrapped
        /// twice. Any other exception becomes one that keeps the original as its cause.
        /// </summary>
        private void Initialize()
        {
            try
            {
                string modulePath = GetYmStartupPath("IxroTo.dll");
                this.CreateProxyEntryPoint(modulePath);
            }
            catch (NotInstalledStartupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new NotInstalledStartupException("OperationLoggerが作成できません", ex);
            }
        }

        /// <summary>
        /// A missing module or a null path each throws. An empty path is not rejected here, and
        /// Path.Combine then returns the bare file name.
        /// </summary>
        private string GetYmStartupPath(string fileName)
        {
            var startup = this.startupModule;
            if (startup == null)
            {
                throw new NotInstalledStartupException("ライセンス認証管理が取得できません。", null);
            }
            var path = startup.StartupPath;
            if (path == null)
            {
                throw new NotInstalledStartupException("レジストリキーが見つかりません。", null);
            }
            // For example, a startup path of C:\App gives C:\App\IxroTo.dll.
            return System.IO.Path.Combine(path, fileName);
        }

        private void CreateProxyEntryPoint(string modulePath)
        {
            Type type;
            AssemblyName assemblyName;
            object instance = null;
            try
            {
                assemblyName = new AssemblyName();
                assemblyName.CodeBase = modulePath;
                // Setting CodeBase makes the assembly load from that file location.
                Assembly assembly = Assembly.Load(assemblyName);
                // GetType returns null for an unknown name, and CreateInstance then throws, which
                // the inner catch turns into the exception below.
                type = assembly.GetType("Obtato.IxroTo.OpeLog.OperationLogger");
                try
                {
                    // This needs a public parameterless constructor on the type.
                    instance = Activator.CreateInstance(type);
                }
                catch (Exception ex)
                {
                    throw new NotInstalledStartupException("インスタンスの生成が失敗しました", ex, true);
                }

                LoadMethodInfo(instance, type);
            }
            catch (NotInstalledStartupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new NotInstalledStartupException("OperationLoggerが作成できません", ex);
            }
        }

        /// <summary>
        /// Each method is found by name as a public instance method and bound to that object. A
        /// missing method, or a signature that does not match the delegate type, makes
        /// CreateDelegate throw. The caller's general catch then wraps it, and fields already
        /// assigned keep their bindings.
        /// </summary>
        private void LoadMethodInfo(object instance, Type type)
        {
            this.SetProductTypeDelegate = (LogFunc1)Delegate.CreateDelegate(typeof(LogFunc1), instance, type.GetMethod("SetProductType", BindingFlags.Instance | BindingFlags.Public));
            this.AttachProxyManagerFunctionsDelegate = (LogFunc2)Delegate.CreateDelegate(typeof(LogFunc2), instance, type.GetMethod("AttachProxyManagerFunctions", BindingFlags.Instance | BindingFlags.Public));
            this.WriteOpeLogStringDelegate = (LogFunc3)Delegate.CreateDelegate(typeof(LogFunc3), instance, type.GetMethod("WriteOpeLogString", BindingFlags.Instance | BindingFlags.Public));
            this.WriteOpeLogDoubleDelegate = (LogFunc4)Delegate.CreateDelegate(typeof(LogFunc4), instance, type.GetMethod("WriteOpeLogDouble", BindingFlags.Instance | BindingFlags.Public));
            this.WriteOpeLogStringArrayDelegate = (LogFunc5)Delegate.CreateDelegate(typeof(LogFunc5), instance, type.GetMethod("WriteOpeLogStringArray", BindingFlags.Instance | BindingFlags.Public));
            this.WriteOpeLogDoubleArrayDelegate = (LogFunc6)Delegate.CreateDelegate(typeof(LogFunc6), instance, type.GetMethod("WriteOpeLogDoubleArray", BindingFlags.Instance | BindingFlags.Public));
            this.FlushOpeLog = (LogFunc7)Delegate.CreateDelegate(typeof(LogFunc7), instance, type.GetMethod("FlushOpeLog", BindingFlags.Instance | BindingFlags.Public));
        }
    }
}
