using System;
using System.IO;

namespace Obtato.IxroTo
{
    /// <summary>
    /// 製品共通の管理ファイルを置くフォルダー (共通アプリケーションデータの Obtato 以下) を返します。
    /// </summary>
    internal static class AppDataPath
    {
        public static string Get(string subDirectory)
        {
            string dir = Path.Combine(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obtato"),
                subDirectory);
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
