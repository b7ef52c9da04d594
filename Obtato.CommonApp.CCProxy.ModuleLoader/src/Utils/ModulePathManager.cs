/*
 * Works out where the CC and YD files are on disk. YDConfigPath and CCConfigPath build the config
 * file path on first read and then cache it. In DEBUG builds a folder from a per-user registry
 * value is tried first. Otherwise the folder is resolved relative to the startup folder, which
 * YmStartupFolder finds by searching the machine registry under the module root. YDFolder and
 * CCFolder take the folder back off the cached file path.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using Obtato.CommonApp.CCProxy.ModuleLoader.Properties;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    /// <summary>
    /// パスに関する情報を管理するクラスです。
    /// </summary>
    /// <remarks>
    /// パスはレジストリから取得します。
    /// </remarks>
    class ModulePathManager : IModulePathManager
    {
        /// <summary>
        /// モジュールのレジストリルートパス
        /// </summary>
        private static readonly string ModuleRootPath = "Software\\Obtato\\Modules";

        /// <summary>
        /// コミュセンのコンフィグファイル名
        /// </summary>
        private static readonly string CCConfig = "YmMcClient.exe.config";


        /// <summary>
        /// 弥生ドライブのコンフィグファイル名
        /// </summary>
        private static readonly string YDConfig = "ObtatoDrive.exe.config";

        /// <summary>
        /// レジストリからバージョンを取得する場合に使用
        /// </summary>
        private static readonly string ValueVersion = "Version";
        /// <summary>
        /// レジストリから名称を取得する場合に使用
        /// </summary>
        private static readonly string ValueName = "Name";

        /// <summary>
        /// レジストリから起動パスを取得する場合に使用
        /// </summary>
        private static readonly string ValueStartupPath = "StartupPath4.8";
        /// <summary>
        /// レジストリからカテゴリを取得する場合に使用
        /// </summary>
        private static readonly string ValueCategory = "Category";

        /// <summary>
        /// デバッグ時のパスに関するレジストリパス
        /// </summary>

        private static readonly string DebugModulePath = "SOFTWARE\\Obtato\\CCDebugBuild";
        /// <summary>
        /// デバッグ時にレジストリからコミュセンのパスを取得する場合に使用
        /// </summary>
        private static readonly string ValueDebugCCPath = "DebugCCPath";
        /// <summary>
        /// デバッグ時にレジストリから弥生ドライブのパスを取得する場合に使用
        /// </summary>
        private static readonly string ValueDebugYDPath = "DebugYDPath";



        /// <summary>
        /// 弥生ドライブの設定ファイルのパスを取得します。
        /// </summary>
        private string ydConfigPath;

        /// <summary>
        /// コミュセンの設定ファイルのパスを取得します。
        /// </summary>
        private string ccConfigPath;

        /// <summary>
        /// 弥生ドライブの設定ファイルのパスを取得します。
        /// </summary>
        public string YDConfigPath
        {
            get
            {
                // After the first read the field ends with the file name and is never empty again,
                // so the registry and directory work happens once for each instance.
                if (string.IsNullOrEmpty(this.ydConfigPath))
                {
                    // When DEBUG is not defined, this call is dropped together with its argument,
                    // the field stays null, and the relative path is used.
                    GetYDPathDebug(ref this.ydConfigPath);
                    if (string.IsNullOrEmpty(this.ydConfigPath))
                    {
                        // デバッグ用のパスが無ければ起動パスからの相対パスを取得する
                        this.ydConfigPath = GetAbsoluteDir(@"..\yd\");
                    }
                    // The config file name is appended to the folder. For example, a folder of
                    // C:\app\yd\ gives C:\app\yd\ObtatoDrive.exe.config.
                    this.ydConfigPath = Path.Combine(this.ydConfigPath, YDConfig);
                }
                return this.ydConfigPath;
            }
        }

        /// <summary>
        /// Returns the folder of YDConfigPath, for example C:\app\yd when the config file is in
        /// C:\app\yd.
        /// </summary>
        public string YDFolder
        {
            get { return Path.GetDirectoryName(YDConfigPath); }
        }

        /// <summary>
        /// コミュセンの設定ファイルのパスを取得します。
        /// </summary>
        public string CCConfigPath
        {
            get
            {
                if (string.IsNullOrEmpty(this.ccConfigPath))
                {
                    // This is tried only when DEBUG is defined, in the same way as the YD path.
                    GetCCPathDebug(ref this.ccConfigPath);
                    // The folder is resolved relative to the startup folder. For example, a
                    // startup folder of C:\app\bin gives C:\app\mc\.
                    if (string.IsNullOrEmpty(this.ccConfigPath))
                    {
                        // デバッグ用のパスが無ければ起動パスからの相対パスを取得する
                        this.ccConfigPath = GetAbsoluteDir(@"..\mc\");
                    }
                    this.ccConfigPath = Path.Combine(this.ccConfigPath, CCConfig);
                }

                return this.ccConfigPath;
            }
        }

        public string CCFolder
        {
            // Returns the folder of CCConfigPath, which KaikeiOLOpenNotify, KaikeiOLOpen2Notify
            // and the MEF proxy base use to find CC files.
            get { return Path.GetDirectoryName(CCConfigPath); }
        }

        /// <summary>
        /// 指定したパスを起動パスからの相対パスとして、
        /// カレントディレクトリ変更後取得します。
        /// </summary>
        /// <param name="relative"></param>
        /// <returns></returns>
        private string GetAbsoluteDir(string relative)
        {
            // Path.GetFullPath resolves a relative path against the process-wide current
            // directory. So the current directory is switched to the startup folder, and the
            // finally block restores it even if resolution throws.
            var current = Environment.CurrentDirectory;
            try
            {
                // If YmStartupFolder returns an empty string, this assignment throws
                // ArgumentException, and the exception leaves the config path getter.
                Environment.CurrentDirectory = YmStartupFolder;
                return Path.GetFullPath(relative);
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }

        /// <summary>
        /// コミュセンのパスがデバッグ用に指定されていれば取得する
        /// </summary>
        [Conditional("DEBUG")]
        private void GetCCPathDebug(ref string arg)
        {
            try
            {
                using (var rootKey = Registry.CurrentUser.OpenSubKey(DebugModulePath))
                {
                    // A missing key leaves rootKey null, and a missing or non-string value gives
                    // null. In both cases the caller falls back to the relative path.
                    arg = rootKey?.GetValue(ValueDebugCCPath) as string;
                }
            }
            catch
            {
                // Any registry error is treated as if no debug path were set.
                arg = string.Empty;
                //握りつぶし
            }
        }

        /// <summary>
        /// 弥生ドライブのパスがデバッグ用に指定されていれば取得する
        /// </summary>
        [Conditional("DEBUG")]
        private void GetYDPathDebug(ref string arg)
        {
            try
            {
                using (var rootKey = Registry.CurrentUser.OpenSubKey(DebugModulePath))
                {
                    // This reads the YD value under the same debug key, with the same null and
                    // error handling as the CC case.
                    arg = rootKey?.GetValue(ValueDebugYDPath) as string;
                }
            }
            catch
            {
                arg = string.Empty;
                //握りつぶし
            }
        }

        public string YmStartupFolder
        {
            get
            {
                try
                {
                    // For a missing key OpenSubKey returns null, so the recursive call fails, and
                    // the catch below turns that failure, like any registry error, into an empty
                    // string.
                    using (var key = Registry.LocalMachine.OpenSubKey(ModuleRootPath))
                    {
                        return GetYmStartupFolderRecursive(key);
                    }
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Searches depth first. A key with subkeys returns the first non-empty result among them,
        /// in the order GetSubKeyNames lists them. A leaf key counts only when Category, Name and
        /// Version are all non-empty strings, and then its StartupPath4.8 value is returned. For
        /// example, a leaf Modules\A\B with no Name is skipped, and the sibling Modules\A\C with
        /// all three values gives C's startup path.
        /// </summary>
        private string GetYmStartupFolderRecursive(RegistryKey key)
        {
            var subNames = key.GetSubKeyNames();
            if (subNames.Length != 0)
            {
                foreach (var subName in subNames)
                {
                    // Each subkey is closed once its branch has been searched, including on the
                    // early return.
                    using (var sub = key.OpenSubKey(subName))
                    {
                        var startupFolder = GetYmStartupFolderRecursive(sub);
                        if (!String.IsNullOrEmpty(startupFolder))
                        {
                            return startupFolder;
                        }
                    }
                }
            }
            else
            {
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
                // A missing or non-string startup path gives null. The parent treats that as empty
                // and moves on to the next sibling.
                return key.GetValue(ValueStartupPath) as string;
            }
            // Reached when no subkey yields a folder.
            return string.Empty;
        }
    }
}
