using Microsoft.Win32;

namespace Obtato.Kaikei.ExtService.Utility
{
    /// <summary>
    /// Base address of a lookup Web-API: the value under HKCU\Software\Obtato\Kaikei\ExtService when
    /// it is set (a test or a local run points it at a server on this machine), else the public site.
    /// </summary>
    public static class WebApiAddress
    {
        public const string RegistryKey = @"Software\Obtato\Kaikei\ExtService";

        /// <summary>
        /// Returns the base address, always ending with '/'.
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
