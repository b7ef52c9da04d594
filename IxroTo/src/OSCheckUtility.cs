using System;

namespace Obtato.IxroTo
{
    /// <summary>
    /// 実行中の OS を調べます。
    /// </summary>
    public static class OSCheckUtility
    {
        /// <summary>実行中の OS の情報を取得します。</summary>
        public static OsVersionInfo GetOSVersion()
        {
            return new OsVersionInfo(Environment.OSVersion, Environment.Is64BitOperatingSystem);
        }

        /// <summary>
        /// アップデートモジュールの対象 OS 指定 (OS 名、サービスパック、プラットフォーム) を実行中の OS と照合します。
        /// </summary>
        public static class OSCheckVerifier
        {
            /// <summary>
            /// 空の項目は条件なしとみなします。OS 名とサービスパックは大文字小文字を区別しません。
            /// </summary>
            public static bool Verify(string os, string sp, string platform)
            {
                var current = GetOSVersion();
                return Matches(os, current.Name)
                    && Matches(sp, current.ServicePack)
                    && Matches(platform, current.Platform);
            }

            private static bool Matches(string expected, string actual)
            {
                return string.IsNullOrEmpty(expected) || expected == "*"
                    || string.Equals(expected, actual, StringComparison.OrdinalIgnoreCase);
            }
        }
    }

    /// <summary>
    /// OS のバージョン情報です。
    /// </summary>
    public class OsVersionInfo
    {
        public OsVersionInfo(OperatingSystem os, bool is64Bit)
        {
            this.Version = os.Version;
            this.ServicePack = os.ServicePack ?? string.Empty;
            this.Platform = is64Bit ? "x64" : "x86";
            this.Name = GetName(os);
        }

        /// <summary>OS 名 (Win10、Win11 など)</summary>
        public string Name { get; private set; }

        /// <summary>サービスパック (なければ空文字)</summary>
        public string ServicePack { get; private set; }

        /// <summary>プラットフォーム (x86 / x64)</summary>
        public string Platform { get; private set; }

        /// <summary>バージョン番号</summary>
        public Version Version { get; private set; }

        /// <summary>"Win10 10.0.19045 x64" の形で返します。</summary>
        public override string ToString()
        {
            string text = string.Format("{0} {1}", this.Name, this.Version);
            if (!string.IsNullOrEmpty(this.ServicePack))
            {
                text += " " + this.ServicePack;
            }
            return text + " " + this.Platform;
        }

        private static string GetName(OperatingSystem os)
        {
            if (os.Platform != PlatformID.Win32NT)
            {
                return os.Platform.ToString();
            }
            var v = os.Version;
            if (v.Major >= 10)
            {
                // Windows 11 は 10.0 のままでビルド番号 22000 以降です。
                return v.Build >= 22000 ? "Win11" : "Win10";
            }
            if (v.Major == 6)
            {
                switch (v.Minor)
                {
                    case 0: return "WinVista";
                    case 1: return "Win7";
                    case 2: return "Win8";
                    default: return "Win8.1";
                }
            }
            return "Win" + v.Major + "." + v.Minor;
        }
    }
}
