/*
 * Finds installation paths from the registry. YmStartupFolder walks the module root key under
 * HKEY_LOCAL_MACHINE depth first and returns the StartupPath of the first leaf key whose Category,
 * Name and Version values are all set. The two config paths resolve a sibling folder relative to
 * that startup folder, append a config file name, and cache the result in a field. The folder
 * properties return the directory part of those paths.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    /// <summary>Modulesレジストリから切り分けられた情報を取り出す。
    /// 
    /// </summary>
    class ModulePathManager : IModulePathManager
    {
        private const string ModuleRootPath = @"Software\Obtato\Modules";
        private const string CCConfig = "YmMcClient.exe.config";
        private const string YDConfig = "ObtatoDrive.exe.config";

        private const string ValueVersion = "Version";
        private const string ValueName = "Name";
        private const string ValueStartupPath = "StartupPath";
        private const string ValueCategory = "Category";
        private const string DebugModulePath = @"SOFTWARE\Obtato\CCDebugBuild";


        private const string ValueDebugCCPath = "DebugCCPath";
        private const string ValueDebugYDPath = "DebugYDPath";

        /// <summary>
        /// Cached full config paths, empty until the matching property is first read.
        /// </summary>
        private string ydConfigPath;
        private string ccConfigPath;
        #region IModulePathManager メンバ

        /// <summary>
        /// Resolves relative against YmStartupFolder by switching the process-wide current
        /// directory. The finally block restores the previous directory even when setting or
        /// resolving throws, and the exception then reaches the caller.
        /// </summary>
        private string GetAbsoluteDir(string relative)
        {
            string currentDir = System.Environment.CurrentDirectory;

            try
            {
                System.Environment.CurrentDirectory = YmStartupFolder;
                return Path.GetFullPath(relative);
            }
            finally
            {
                System.Environment.CurrentDirectory = currentDir;
            }
        }

        /// <summary>ObtatoDrive用設定ファイルのファイルパス
        /// </summary>
        public string YDConfigPath
        {
            get
            {
                if (String.IsNullOrEmpty(ydConfigPath))
                {
                    if (string.IsNullOrEmpty(ydConfigPath))
                    {
                        // Resolved against YmStartupFolder. For example, C:\A\bin gives C:\A\yd\
                        // and then C:\A\yd\ObtatoDrive.exe.config. The result is cached after the
                        // first call.
                        ydConfigPath = GetAbsoluteDir(@"..\yd\");
                    }

                    ydConfigPath = System.IO.Path.Combine(ydConfigPath, YDConfig);
                }

                return ydConfigPath;
            }
        }

        /// <summary>
        /// ObtatoDrive用設定ファイルのファイルパスのディレクトリ名
        /// </summary>
        public string YDFolder
        {
            get
            {
                // Directory part of the config path, i.e. the resolved yd folder without its
                // trailing separator, such as C:\A\yd.
                return System.IO.Path.GetDirectoryName(YDConfigPath);
            }
        }

        public string CCConfigPath
        {
            get
            {
                if (String.IsNullOrEmpty(ccConfigPath))
                {
                    if (string.IsNullOrEmpty(ccConfigPath))
                    {
                        // Uses the same scheme as YDConfigPath with the mc folder: C:\A\bin gives
                        // C:\A\mc\ followed by the CC config file name, cached after the first
                        // read.
                        ccConfigPath = GetAbsoluteDir(@"..\mc\");
                    }

                    ccConfigPath = System.IO.Path.Combine(ccConfigPath, CCConfig);
                }

                return ccConfigPath;
            }
        }

        public string CCFolder
        {
            get
            {
                // Returns the resolved mc folder, for example C:\A\mc.
                return System.IO.Path.GetDirectoryName(CCConfigPath);
            }
        }

        /// <summary>
        /// Calls to this method are omitted unless DEBUG is defined. A missing key makes the call
        /// on cuKey throw, and arg becomes empty; a missing or non-string value makes arg null.
        /// </summary>
        [Conditional("DEBUG")]
        private void GetCCPathDebug(ref string arg)
        {
            try
            {
                using (RegistryKey cuKey = Registry.CurrentUser.OpenSubKey(DebugModulePath))
                {
                    arg = cuKey.GetValue(ValueDebugCCPath) as string;
                }
            }
            catch
            {
                arg = string.Empty;
            }
        }

        /// <summary>
        /// Works like GetCCPathDebug, but for the DebugYDPath value.
        /// </summary>
        [Conditional("DEBUG")]
        private void GetYDPathDebug(ref string arg)
        {
            try
            {
                using (RegistryKey cuKey = Registry.CurrentUser.OpenSubKey(DebugModulePath))
                {
                    arg = cuKey.GetValue(ValueDebugYDPath) as string;
                }
            }
            catch
            {
                arg = string.Empty;
            }
        }
        
        public string YmStartupFolder
        {
            get
            {
                try
                {
                    // Any failure, including a missing module root key, yields an empty string.
                    using (RegistryKey lmKey = Registry.LocalMachine.OpenSubKey(ModuleRootPath))
                    {
                        return GetYmStartupFolderRecursive(lmKey);
                    }
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        #endregion

        /// <summary>
        /// Depth first: a key with subkeys is only a container, and its own values are ignored. The
        /// first child subtree that yields a non-empty path wins, in GetSubKeyNames order.
        /// </summary>
        private string GetYmStartupFolderRecursive(RegistryKey key)
        {
            string[] subkeys = key.GetSubKeyNames();

            if (subkeys.Length != 0)
            {
                // 下の階層があるようだから再帰

                foreach (string subkey in subkeys)
                {
                    using (RegistryKey regChild = key.OpenSubKey(subkey))
                    {
                        string startupFolder = GetYmStartupFolderRecursive(regChild);

                        if (string.IsNullOrEmpty(startupFolder) == false)
                        {
                            return startupFolder;
                        }
                    }
                }
            }
            else
            {
                // A leaf qualifies only if Category, Name and Version are all non-empty strings;
                // otherwise it yields empty, and the search goes on with the next sibling.
                if (string.IsNullOrEmpty(key.GetValue(ValueCategory) as string))
                {
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(key.GetValue(ValueName) as string))
                {
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(key.GetValue(ValueVersion) as string))
                {
                    return string.Empty;
                }

                // StartupPath may itself be missing, and a null or empty result lets the walk
                // continue with the next sibling.
                return key.GetValue(ValueStartupPath) as string;
            }

            return string.Empty;
        }
    }
}
