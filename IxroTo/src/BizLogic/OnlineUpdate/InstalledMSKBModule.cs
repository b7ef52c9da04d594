using System;
using System.Linq;
using Microsoft.Win32;

namespace Obtato.IxroTo.BizLogic.OnlineUpdate
{
    /// <summary>
    /// Windows の更新プログラム (KB) が導入済みかどうかを調べます。
    /// </summary>
    public static class InstalledMSKBModule
    {
        private const string PackagesKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\Packages";

        /// <summary>
        /// コンポーネントサービスのパッケージ一覧に KB 名を含むものがあれば導入済みとします。
        /// </summary>
        public static bool IsInstalled(string mskbName)
        {
            if (string.IsNullOrEmpty(mskbName))
            {
                return false;
            }
            using (var key = Registry.LocalMachine.OpenSubKey(PackagesKey))
            {
                return key != null && key.GetSubKeyNames().Any(
                    n => n.IndexOf("_" + mskbName + "~", StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }
    }
}
