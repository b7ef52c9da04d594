/*
 * Finds installed products through their HKLM registry entries and returns launch information for
 * them. The caller supplies a file name, an associated file path and an OpenExeSettingsItem.
 * GetAssociationProductInfo resolves the one product whose registered executable matches the
 * executable the setting derives from the associated file. GetConvertProductInfo gathers the
 * products of every exe entry whose convert pattern matches the file extension, highest registry
 * version first. Both rely on GetRegistryPath, which builds the product root key for the OS
 * bitness and caches it in RegistryPath, and on GetProductRegistryInfo, which reads one version
 * subkey. Registry and file errors are absorbed into null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// 各製品レジストリ情報を通して、起動可能な最も新しいバージョンの情報を取得する
    /// </summary>
    public class ConvertVersion
    {
        /// <summary>
        /// 各製品レジストリ情報を通して、最も新しいバージョンの情報を取得するConstructor
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="associationFile">関連付けたい元ファイルパス</param>
        /// <param name="setting">ファイル情報</param>
        public ConvertVersion(string fileName, string associationFile, OpenExeSettingsItem setting)
        {
            // Values are stored as given; the public methods do their own null and empty checks.
            FileName = fileName;
            AssociationFilePath = associationFile;
            Setting = setting;
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        protected string FileName { get; set; }

        /// <summary>
        /// 関連付けたい元ファイルパス
        /// </summary>
        protected string AssociationFilePath { get; set; }

        /// <summary>
        /// OpenExe情報
        /// </summary>
        protected OpenExeSettingsItem Setting { get; set; }

        /// <summary>
        /// 拡張子
        /// </summary>
        protected string FileExtension 
        {
            // Path.GetExtension keeps the leading dot, so "report.csv" gives ".csv". A name
            // without an extension, or an empty name, gives "", and the convert patterns are
            // matched against that.
            get
            {
                if (!string.IsNullOrEmpty(FileName))
                {
                    return Path.GetExtension(FileName);
                }
                return "";
            }
        }

        /// <summary>
        /// レジストリキー
        /// </summary>
        protected string RegistryPath { get; set; }

        /// <summary>
        /// ファイル情報関連付けた実行ファイルえのレジストリ情報取得
        /// </summary>
        /// <returns>ProductInfoModel</returns>
        public ProductInfoModel GetAssociationProductInfo()
        {
            // Both inputs are needed to map the associated file to an executable, so a missing one
            // ends the lookup with null.
            if (string.IsNullOrEmpty(this.AssociationFilePath) || this.Setting == null)
            {
                return null;
            }

            // GetExePath turns the associated file path into the executable path described by the
            // setting's exePath template. It returns "" when the template does not apply, and in
            // that case the associated path itself is checked instead.
            var relatedExePath = this.Setting.GetExePath(this.AssociationFilePath);
            var relatedPath = this.AssociationFilePath;
            if (!string.IsNullOrEmpty(relatedExePath))
            {
                // A relative executable path is resolved against the associated file's location.
                // GetAbsolutePath leaves an already rooted path unchanged.
                relatedPath = this.GetAbsolutePath(this.AssociationFilePath, relatedExePath);
            }

            // The candidate executable must exist on disk before the registry is consulted.
            if(!File.Exists(relatedPath))
            {
                return null;
            }

            if (!this.GetRegistryPath())
            {
                return null;
            }
            // Each subkey name under the product root is treated as a version key. Null means the
            // root key is absent or unreadable.
            var names = this.GetHKLMRegistryKey(this.RegistryPath);
            if (names == null)
            {
                return null;
            }

            ProductInfoModel products = null;
            // Subkeys are tried in registry enumeration order, and the first whose ExeName
            // resolves to the same full path as relatedPath (case-insensitive) wins. On a mismatch
            // products is reset, so a loop that finds nothing ends with null.
            foreach (var name in names)
            {
                products = GetProductRegistryInfo(name);
                if (products != null)
                {
                    // 設定のパス（exePath）から取得した実行ファイル名が
                    // レジストリから取得した実行ファイルパスのファイル名のものと同じかチェック
                    if (!string.Equals(new FileInfo(products.OpenExePath).FullName, new FileInfo(relatedPath).FullName, StringComparison.OrdinalIgnoreCase))
                    {
                        products = null;
                        continue;
                    }
                    
                    // The extension from the caller's file name replaces the ExtName read from the
                    // registry.
                    products.Extension = Path.GetExtension(FileName);

                    // An exe entry with the same regKey (ordinal, case-sensitive) can override
                    // CanMultipleStarts. When its attribute is absent or is not true or false, the
                    // setting-level flag is used.
                    var setting = this.Setting.Settings.FirstOrDefault(n => string.Equals(n.RegKey, name, StringComparison.Ordinal));
                    if (setting != null)
                    {
                        products.CanMultipleStarts = setting.CanMultipleStartsBoolValue.HasValue ? setting.CanMultipleStartsBoolValue.Value : this.Setting.CanMultipleStarts;
                    }
                    break;
                }
            }            

            // InstalledPath maps the executable back to its associated file path.
            // GetAssociationPath returns "" when there is no {0} template or no match, and
            // GetAbsolutePath then passes that "" through unchanged.
            if (!string.IsNullOrEmpty(this.Setting.ExePath) && products != null)
            {
                var relatedExe = this.Setting.GetAssociationPath(products.OpenExePath);
                products.InstalledPath = this.GetAbsolutePath(products.OpenExePath, relatedExe);
            }

            return products;
        }

        /// <summary>
        /// 各製品レジストリから情報を取ってくるだけの処理だから注意
        /// </summary>
        /// <returns>ProductInfoModel</returns>
        public ICollection<ProductInfoModel> GetConvertProductInfo()
        {
            // The returned list is never null; it stays empty when Setting is null or nothing
            // matches.
            var products = new List<ProductInfoModel>();

            if (this.Setting == null)
            {
                return products;
            }

            this.Setting.Settings.ForEach(n =>
            {
                // An exe entry is a candidate when its convertExtPattern matches the extension
                // case-insensitively. An empty pattern matches any extension, including "".
                if (Regex.IsMatch(this.FileExtension, n.ConvertExtPattern, RegexOptions.IgnoreCase))
                {
                    // The entry's fileVersion acts as a minimum: GetProductRegistryInfo drops
                    // products whose executable has a lower file version.
                    var product = GetProductRegistryInfo(n.RegKey, n.FileVersion);
                    if (product != null)
                    {
                        // The registry ExtName takes precedence. The XML ext is used only when
                        // that registry value is absent or empty.
                        if (string.IsNullOrEmpty(product.Extension))
                        {
                            product.Extension = n.Ext;
                        }
                        
                        product.CanMultipleStarts = n.CanMultipleStartsBoolValue.HasValue ? n.CanMultipleStartsBoolValue.Value : this.Setting.CanMultipleStarts;

                        if (!string.IsNullOrEmpty(this.Setting.ExePath))
                        {
                            var relatedExe = this.Setting.GetAssociationPath(product.OpenExePath);
                            product.InstalledPath = this.GetAbsolutePath(product.OpenExePath, relatedExe);
                        }

                        // Products equal by ProductInfoModel.Equals are added once, even if
                        // several entries resolve to them.
                        if (!products.Any(m => m.Equals(product)))
                        {
                            products.Add(product);
                        }
                    }
                }
            });

            if (products.Count > 0)
            {
                // ProductSorter orders by the leading number of RegKey, highest first, and puts
                // entries without a RegKey last.
                products.Sort(new ProductSorter());
            }

            return products;
        }

        /// <summary>
        /// 製品レジストリキーを取る
        /// </summary>
        /// <returns>製品レジストリキー</returns>
        private bool GetRegistryPath()
        {
            // RegistryPath is computed once per instance and reused by every later call.
            if (!string.IsNullOrEmpty(this.RegistryPath))
            {
                return true;
            }

            // Setting.Name must equal one of the four keys of RegistryList; any other name gives
            // no registry root.
            if (!RegistryList.ContainsKey(Setting.Name))
            {
                return false;
            }

            string registryValue = RegistryList[Setting.Name];

            try 
            {
                // Bitness comes from the PROCESSOR_ARCHITECTURE value in the machine environment
                // key. If that key is absent, lmKey is null, and the resulting exception is caught
                // and returns false.
                using (RegistryKey lmKey = Registry.LocalMachine.OpenSubKey(RegistryPath_Bit))
                {
                    string processorArchitecture = (string)lmKey.GetValue(RegistryKey_Bit);
                    // Empty or x86 fills the template's {0} with nothing; any other value inserts
                    // \Wow6432Node. For example, SOFTWARE{0}\...\Kaikei becomes
                    // SOFTWARE\Wow6432Node\...\Kaikei on an AMD64 system.
                    if (string.IsNullOrEmpty(processorArchitecture) || string.Equals(processorArchitecture, RegistryValue_Bit, StringComparison.OrdinalIgnoreCase))
                    {
                        // 32bit OS
                        this.RegistryPath = string.Format(registryValue, "");
                    }
                    else
                    {
                        // 64bit OS
                        this.RegistryPath = string.Format(registryValue, RegistryPath_64);
                    }
                }
            }
            catch
            {
                return false;
            }
            // True once RegistryPath holds a key.
            return !string.IsNullOrEmpty(this.RegistryPath);
        }

        /// <summary>
        /// 指定した製品情報レジストリを取ってくる
        /// </summary>
        /// <param name="regVersionKey">各製品のレジストリバージョンキー</param>
        /// <param name="fileVersion">実行ファイルアセンブのバージョン</param>
        /// <returns>指定した製品の情報入りCollection</returns>
        private ProductInfoModel GetProductRegistryInfo(string regVersionKey, string fileVersion = "")
        {
            // The boolean result is ignored here; an empty RegistryPath afterwards is what signals
            // failure.
            this.GetRegistryPath();
            if (string.IsNullOrEmpty(this.RegistryPath))
            {
                return null;
            }

            // The version key is appended below the product root with a backslash.
            var subRegistryPath = Path.Combine(this.RegistryPath, regVersionKey);

            var products = new ProductInfoModel();

            try
            {
                using (RegistryKey hklmKey = Registry.LocalMachine.OpenSubKey(subRegistryPath))
                {
                    if (hklmKey == null)
                    {
                        return null;
                    }

                    // A version key counts only if its ExeName value names an existing file. A
                    // missing value makes File.Exists return false.
                    if (!File.Exists((string)hklmKey.GetValue(RegistryValue_ExeName)))
                    {
                        return null;
                    }
                    products.OpenExePath = (string)hklmKey.GetValue(RegistryValue_ExeName);
                    products.ProductName = (string)hklmKey.GetValue(RegistryValue_ProductCaption);
                    products.Extension = (string)hklmKey.GetValue(RegistryValue_ExtName);
                    products.RegKey = regVersionKey;
                    // CanMultipleStarts starts at the setting-level flag; callers may override it
                    // per exe entry.
                    products.CanMultipleStarts = this.Setting.CanMultipleStarts;

                    if (!string.IsNullOrEmpty(fileVersion))
                    {
                        var fileinfo = FileVersionInfo.GetVersionInfo(products.OpenExePath);
                        var executableVersion = new Version(string.Join(".", fileinfo.FileMajorPart.ToString(), fileinfo.FileMinorPart.ToString(), fileinfo.FileBuildPart.ToString(), fileinfo.FilePrivatePart.ToString()));
                        var expectVersion = new Version(fileVersion);
                        if (executableVersion < expectVersion)
                        {
                            products = null;
                        }
                    }                    
                }
            }
            catch
            {
                // Any error, such as a malformed fileVersion string or an unreadable key, yields
                // null instead of propagating.
                products = null;
            }            

            return products;
        }

        /// <summary>
        /// 相対パスを絶対パスに変換する
        /// </summary>
        /// <param name="basePath">絶対パス</param>
        /// <param name="relativePath">相対パス</param>
        /// <returns>convertした絶対パス</returns>
        private string GetAbsolutePath(string basePath, string relativePath)
        {
            // Only a rooted base combined with a non-empty, non-rooted relative path is resolved.
            // Otherwise relativePath is returned as it is, even when it is "" or null.
            if (string.IsNullOrEmpty(basePath) || !Path.IsPathRooted(basePath) || string.IsNullOrEmpty(relativePath) || Path.IsPathRooted(relativePath))
            {
                return relativePath;
            }

            // Percent signs are escaped to %25 so Uri keeps them literal rather than reading them
            // as escape sequences. UnescapeDataString turns them back into % afterwards.
            var baseuri = basePath.Replace("%", "%25");
            var reluri  = relativePath.Replace("%", "%25");

            // The relative path resolves against the base's directory, so base C:\A\B\app.exe and
            // relative x.exe give C:\A\B\x.exe.
            var uri = new Uri(new Uri(baseuri), reluri);

            // Uriから相対パスを取得し、Windows用のパス区切り文字へ
            return Uri.UnescapeDataString(uri.LocalPath);
        }

        /// <summary>
        /// レジストリ値を取る
        /// </summary>
        /// <param name="path">レジストリキー</param>
        /// <returns>レジストリ値</returns>
        private string[] GetHKLMRegistryKey(string path)
        {
            // Null is returned both when the key is absent and when reading fails, and
            // GetAssociationProductInfo treats either as no product.
            string[] names = null;

            try
            {
                using (RegistryKey hklmKey = Registry.LocalMachine.OpenSubKey(path))
                {
                    if (hklmKey == null)
                    {
                        // 未インストールになる
                        return null;
                    }

                    // Only subkey names are returned; values stored directly under the key are
                    // not.
                    names = hklmKey.GetSubKeyNames();
                }
            }
            catch
            {
                names = null;
            }

            return names;
        }

        #region レジストリキー、値
        //64bit OSの時に、JScriptで比較している処理を移植しました。
        private static readonly string RegistryPath_Bit = @"System\CurrentControlSet\Control\Session Manager\Environment";
        /// <summary>
        /// Value name read under RegistryPath_Bit and compared case-insensitively with
        /// RegistryValue_Bit.
        /// </summary>
        private static readonly string RegistryKey_Bit = "PROCESSOR_ARCHITECTURE";
        private static readonly string RegistryValue_Bit = @"x86";

        /// <summary>
        /// Value names read from each version subkey into OpenExePath, ProductName and Extension.
        /// </summary>
        private static readonly string RegistryValue_ExeName = "ExeName";
        private static readonly string RegistryValue_ProductCaption = "ProductCaption";
        private static readonly string RegistryValue_ExtName = "ExtName";

        /// <summary>
        /// Inserted at the {0} of the product templates on non-x86 systems, giving the redirected
        /// 32-bit view of SOFTWARE.
        /// </summary>
        private static readonly string RegistryPath_64 = @"\Wow6432Node";

        /// <summary>
        /// Each template holds {0} right after SOFTWARE, for GetRegistryPath to fill in.
        /// </summary>
        private static readonly string RegistryPath_Kaikei = @"SOFTWARE{0}\Obtato\Kaikei";
        private static readonly string RegistryPath_Kyuyo = @"SOFTWARE{0}\Obtato\ObtatoKyuyo";
        private static readonly string RegistryPath_Seikyu = @"SOFTWARE{0}\Obtato\Seikyu";
        private static readonly string RegistryPath_Kokyaku = @"SOFTWARE{0}\Obtato\ObtatoKokyaku";

        /// <summary>
        /// 各製品レジストリ情報リスト
        /// </summary>
        private static readonly SortedList<string, string> RegistryList = new SortedList<string, string>
        {
            { "会計", RegistryPath_Kaikei },
            { "給与", RegistryPath_Kyuyo },
            { "請求", RegistryPath_Seikyu },
            { "顧客", RegistryPath_Kokyaku }
        };
        #endregion

        /// <summary>
        /// Softwareレジストリの最新キーバージョンを取る
        /// </summary>
        private class ProductSorter : IComparer<ProductInfoModel>
        {
            /// <summary>
            /// 継続バージョンと令和バージョンの比べを検討する
            /// </summary>
            /// <param name="x">比べレジストリ</param>
            /// <param name="y">比べレジストリ</param>
            /// <returns>比べし結果１：＋１のほう大、０：等しい、－１：－１のほう大</returns>
            public int Compare(ProductInfoModel x, ProductInfoModel y)
            {
                // Null entries and empty RegKeys compare equal to each other and sort after any
                // entry that has a RegKey.
                if ((x == null || string.IsNullOrEmpty(x.RegKey)) && (y == null || string.IsNullOrEmpty(y.RegKey)))
                {
                    return 0;
                }
                if (x == null || string.IsNullOrEmpty(x.RegKey))
                {
                    return 1;
                }

                if (y == null || string.IsNullOrEmpty(y.RegKey))
                {
                    return -1;
                }

                // Keys are compared by their leading number, with the result inverted so larger
                // numbers come first. For example, keys 9 and 12 sort as 12, then 9.
                double cx = this.ConvertStringToDouble(x.RegKey);
                double cy = this.ConvertStringToDouble(y.RegKey);

                // Equal numbers compare equal, including two keys that both convert to 0, so
                // List.Sort may order those entries either way.
                if (cx == cy)
                {
                    return 0;
                }

                if (cx < cy)
                {
                    return 1;
                }

                return -1;
            }

            /// <summary>
            /// 文字列からCTSv2.0までの計算でつか）Doubleタップに変換する
            /// </summary>
            /// <param name="target">変換文字列</param>
            /// <returns>ダブルタップ</returns>
            private double ConvertStringToDouble(string target)
            {
                // Only the digits before the first non-digit are kept. "2019" gives 2019, and
                // "15.0" builds "15.", which trims to 15. A key starting with a letter builds ".",
                // which trims to "" and so gives 0.
                string result = "";
                while (target.Length > 0)
                {
                    // $&".5.1"　なら　"."を行く
                    if (!Regex.IsMatch(target, @"^[0-9.]")) {
                        result += ".";
                        target = target.Remove(0, 1);
                    }
                    else if (!result.Contains("."))
                    {
                        result += target.Substring(0, 1);
                        target = target.Remove(0, 1);
                    } 
                    else 
                    {
                        target = target.Remove(0, 1);
                    }
                }
                // Trailing dots are removed so TryParse sees a plain digit string or an empty
                // string.
                while(!string.IsNullOrEmpty(result) && result.EndsWith(".")) {
                    result = result.Substring(0, result.Length - 1);
                }
                double resultValue = 0;
                // A failed parse is not reported; resultValue stays 0.
                double.TryParse(result, out resultValue);

                return resultValue;
            }
        }
    }
}
