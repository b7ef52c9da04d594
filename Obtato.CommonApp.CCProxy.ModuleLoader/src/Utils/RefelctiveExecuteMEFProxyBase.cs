/*
 * Loads a plugin type by name from the MEF proxy assembly in the CC folder and calls its methods
 * through reflection. The constructor loads the assembly, creates the plugin with its
 * parameterless constructor, and looks up the plugin's Dispose method. Subclasses call Invoke or
 * InvokeExecute to run the plugin's Execute. Dispose releases the container inherited from the
 * base first and the plugin after it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using Obtato.CommonApp.CCProxy.ModuleLoader.Properties;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    /// <summary>
    /// MEFを使用してExecuteMEFProxyを実行するリフレクティブ基底クラス<br />
    /// ExecuteMEFProxyがない環境も考慮し、リフレクションで動的にExecuteMEFProxyを使用する。<br />
    /// ExecuteMEFProxyを使用する場合は、必ずこのクラスを継承してください。
    /// </summary>
    public class RefelctiveExecuteMEFProxyBase : ExecuteMEFProxyBase, IExecuteMEFProxyBase, IDisposable
    {
        /// <summary>
        /// ExecuteMEFProxyで使用するインスタンス
        /// </summary>
        protected object plugin;
        /// <summary>
        /// ExecuteMEFProxyで使用する型
        /// </summary>
        protected Type pluginType;
        /// <summary>
        /// ExecuteMEFProxyで使用するDisposeメソッド
        /// </summary>
        protected MethodInfo disposeMethod;
        /// <summary>
        /// This is used only in the constructor, to find the CC folder.
        /// </summary>
        IModulePathManager pathManager;

        /// <summary>
        /// リフレクション用のコンストラクタ
        /// </summary>
        /// <param name="pluginType">型名</param>
        public RefelctiveExecuteMEFProxyBase(string pluginType)
        {
            pathManager = new ModulePathManager();
            // AssemblyName.GetAssemblyName reads the identity from the file, and Assembly.Load
            // then binds by that identity. A missing file throws here, outside the try, so no
            // dialog is shown for it.
            var assemble = Assembly.Load(AssemblyName.GetAssemblyName(Path.Combine(pathManager.CCFolder, Resources.CCMEFProxyName)));
            try
            {
                // GetType returns null for an unknown name, and GetConstructor returns null when
                // there is no public parameterless constructor. Either way the resulting
                // NullReferenceException reaches the catch.
                this.pluginType = assemble.GetType(pluginType);
                plugin = this.pluginType.GetConstructor(Type.EmptyTypes).Invoke(null);
            }
            catch (Exception)
            {
                // The user sees an update-required dialog, and then the original exception is
                // rethrown with its stack intact.
                ShowExecuteMEFProxyError();
                throw;
            }
            // This is null when the plugin has no public instance Dispose method, and then
            // Dispose(bool) leaves the plugin alone.
            disposeMethod = this.pluginType.GetMethod(
                      Resources.DisposeMethodName,
                      BindingFlags.Instance | BindingFlags.Public);
        }
        private void ShowExecuteMEFProxyError()
        {
            var message = "この機能を使用するには最新バージョンへのアップデートが必要です。";
            var caption = "弥生共通モジュール";
            var button = MessageBoxButton.OK;
            var type = MessageBoxImage.Hand;
            MessageBox.Show(message, caption, button, type);
        }
        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing">本文で解放するならtrue</param>
        protected override void Dispose(bool disposing)
        {
            // Later calls return at once.
            if (isDisposed)
            {
                return;
            }
            if (disposing)
            {
                // The container and its catalog are released before the plugin. All three are
                // released only when disposing is true.
                container.Catalog.Dispose();
                container.Dispose();
                if (disposeMethod != null)
                {
                    disposeMethod.Invoke(plugin, null);
                    plugin = null;
                }
            }
            isDisposed = true;
        }
        /// <summary>
        /// 呼出し
        /// </summary>
        /// <param name="param">
        /// リフレクションで呼びだすExecuteメソッドの引数<br />
        /// </param>
        protected virtual string Invoke(object[] param)
        {
            // Finds Execute by name only. If the plugin has more than one public instance Execute,
            // GetMethod throws AmbiguousMatchException, and the overload that takes paramTypes
            // picks one by signature instead. A result that is not a string comes back as null.
            return pluginType.GetMethod(
                       Resources.ExecuteMethodName,
                       BindingFlags.Instance | BindingFlags.Public)
                .Invoke(plugin, param) as string;
        }
        protected virtual string Invoke(object[] param, Type[] paramTypes)
        {
            return InvokeExecute(param, paramTypes) as string;
        }
        /// <summary>
        /// Returns the raw result, which is null for a void Execute. The Invoke overload above
        /// casts this to string.
        /// </summary>
        protected virtual object InvokeExecute(object[] param, Type[] paramTypes)
        {
            return pluginType.GetMethod(
                       Resources.ExecuteMethodName,
                       paramTypes)
                .Invoke(plugin, param);
        }
    }
}
