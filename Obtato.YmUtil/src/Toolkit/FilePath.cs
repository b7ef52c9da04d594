using System;
using System.IO;

namespace Obtato.YmUtil.Toolkit
{
    /// <summary>
    /// 製品が使うフォルダーのパスです。
    /// </summary>
    public static class FilePath
    {
        /// <summary>
        /// 共通アプリケーションデータの Obtato フォルダーの下のフォルダーを返します。なければ作ります。
        /// </summary>
        public static string GetObtatoAppDataDir(string subDirectory)
        {
            return Obtato.IxroTo.AppDataPath.Get(subDirectory);
        }

        /// <summary>実行中のプログラムと同じフォルダーにあるファイルのパスを返します。</summary>
        public static string CombinePathInExecDir(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }
    }
}
