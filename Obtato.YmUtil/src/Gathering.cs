using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Win32;
using Obtato.IxroTo;

namespace Obtato.YmUtil
{
    /// <summary>
    /// 導入済みモジュールの情報を集めます。情報はセットアップとオンラインアップデートが
    /// HKEY_LOCAL_MACHINE\SOFTWARE\Obtato\InstalledModules の下にモジュールごとのキー
    /// (値 Category、Name、Version、ModuleID、Source) で書き込みます。
    /// </summary>
    public static class Gathering
    {
        public const string InstalledModulesKey = Obtato.IxroTo.InstalledModule.RegistryKeyPath;

        /// <summary>
        /// 指定したたばねカテゴリの導入済みモジュールを返します。ModuleID が読めないキーは飛ばします。
        /// </summary>
        public static List<InstalledModuleInfo> GetInstalledModuleList(string[] categories)
        {
            var result = new List<InstalledModuleInfo>();
            using (var root = Registry.LocalMachine.OpenSubKey(InstalledModulesKey))
            {
                if (root == null)
                {
                    return result;
                }
                foreach (var name in root.GetSubKeyNames())
                {
                    using (var key = root.OpenSubKey(name))
                    {
                        var category = key.GetValue("Category") as string;
                        long moduleId;
                        if (category == null || !categories.Contains(category, StringComparer.OrdinalIgnoreCase)
                            || !long.TryParse(Convert.ToString(key.GetValue("ModuleID"), CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out moduleId))
                        {
                            continue;
                        }
                        result.Add(new InstalledModuleInfo
                        {
                            Category = category,
                            ModuleId = moduleId,
                            Name = key.GetValue("Name") as string,
                            Version = key.GetValue("Version") as string,
                            Source = Convert.ToInt32(key.GetValue("Source", 0), CultureInfo.InvariantCulture),
                        });
                    }
                }
            }
            return result;
        }
    }
}
