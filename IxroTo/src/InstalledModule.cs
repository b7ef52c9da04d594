using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;

namespace Obtato.IxroTo
{
    /// <summary>
    /// セットアップとオンラインアップデートがレジストリ HKEY_LOCAL_MACHINE\SOFTWARE\Obtato\InstalledModules の下に
    /// モジュールごとのキー (値 Category、Name、Version、ModuleID、ExePath) で書き込んだ導入済みモジュールです。
    /// ExePath は製品本体のモジュールにだけあります。
    /// </summary>
    public class InstalledModule
    {
        /// <summary>導入済みモジュールのキー (Obtato.YmUtil.Gathering と同じ場所)</summary>
        public const string RegistryKeyPath = @"SOFTWARE\Obtato\InstalledModules";

        /// <summary>モジュール名</summary>
        public string Name { get; private set; }

        /// <summary>たばねカテゴリ</summary>
        public string Category { get; private set; }

        /// <summary>モジュール ID (読めないときは 0)</summary>
        public long ModuleID { get; private set; }

        /// <summary>バージョン ("13.0.2" など)</summary>
        public string Version { get; private set; }

        /// <summary>製品の実行ファイルのパス (製品本体でなければ null)</summary>
        public string ExePath { get; private set; }

        /// <summary>このモジュールのキーの HKEY_LOCAL_MACHINE からのパス</summary>
        public string HKLM_SubKey { get; private set; }

        /// <summary>
        /// 導入済みモジュールのうち、条件に合うものを返します。キーがなければ空の配列です。
        /// </summary>
        public static InstalledModule[] LoadFromRegistry(Predicate<InstalledModule> match)
        {
            var result = new List<InstalledModule>();
            using (var root = Registry.LocalMachine.OpenSubKey(RegistryKeyPath))
            {
                if (root == null)
                {
                    return result.ToArray();
                }
                foreach (var name in root.GetSubKeyNames())
                {
                    using (var key = root.OpenSubKey(name))
                    {
                        if (key == null)
                        {
                            continue;
                        }
                        long moduleId;
                        long.TryParse(Convert.ToString(key.GetValue("ModuleID"), CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out moduleId);
                        var module = new InstalledModule
                        {
                            Name = key.GetValue("Name") as string,
                            Category = key.GetValue("Category") as string,
                            ModuleID = moduleId,
                            Version = key.GetValue("Version") as string,
                            ExePath = key.GetValue("ExePath") as string,
                            HKLM_SubKey = RegistryKeyPath + "\\" + name,
                        };
                        if (match == null || match(module))
                        {
                            result.Add(module);
                        }
                    }
                }
            }
            return result.ToArray();
        }
    }
}
