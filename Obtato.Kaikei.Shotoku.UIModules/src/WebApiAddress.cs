using Microsoft.Win32;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    /// <summary>
    /// 番号照会Web-APIのベースアドレス。
    /// HKCU\Software\Obtato\Kaikei\ExtService の値が設定されていればその値（テストやローカル実行で
    /// このマシンのサーバーを指す）、なければ公開サイトのアドレスを返す。
    /// </summary>
    internal static class WebApiAddress
    {
        private const string RegistryKey = @"Software\Obtato\Kaikei\ExtService";

        /// <summary>
        /// ベースアドレスを返す（末尾は常に '/'）
        /// </summary>
        public static string Get(string valueName, string defaultAddress)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(RegistryKey))
            {
                var address = key?.GetValue(valueName) as string;
                return (string.IsNullOrEmpty(address) ? defaultAddress : address).TrimEnd('/') + "/";
            }
        }
    }
}
