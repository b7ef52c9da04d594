using System.IO;

namespace Obtato.MessageCenter.Client.Files
{
    /// <summary>
    /// TLS 1.2 の設定を済ませた印のファイル。あれば TLS 1.2 の案内を出しません。
    /// </summary>
    internal static class TlsSettingFile
    {
        private const string FileName = "Obtato.MessageCenter.Tls12.xml";

        public static bool Exists()
        {
            return File.Exists(SettingFile.PathOf(FileName));
        }
    }
}
