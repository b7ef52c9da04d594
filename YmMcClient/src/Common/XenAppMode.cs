using System;
using Microsoft.Win32;

namespace Obtato.MessageCenter.Common
{
    /// <summary>
    /// 仮想デスクトップ (XenApp) で動かしているかどうか。XenApp では設定ファイルを保存しません。
    /// 判定はレジストリ HKLM\SOFTWARE\Obtato\MessageCenter の XenAppMode (DWORD, 1 で有効) です。
    /// </summary>
    public static class XenAppMode
    {
        private const string KeyPath = @"SOFTWARE\Obtato\MessageCenter";
        private const string ValueName = "XenAppMode";

        private static bool? isEffective;

        /// <summary>XenApp モードが有効か (初回はレジストリを読みます)</summary>
        public static bool IsEffective
        {
            get
            {
                if (!isEffective.HasValue)
                {
                    Reload();
                }
                return isEffective.Value;
            }
        }

        /// <summary>レジストリを読み直します。読めないときは無効とします。</summary>
        public static void Reload()
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(KeyPath))
                {
                    isEffective = key != null && Convert.ToInt32(key.GetValue(ValueName, 0)) == 1;
                }
            }
            catch (Exception)
            {
                isEffective = false;
            }
        }
    }
}
