using System;
using System.IO;
using System.Runtime.Serialization;

namespace Obtato.MessageCenter.Client.Files
{
    /// <summary>
    /// マイポータルの設定・状態ファイルの置き場所と読み書き。
    /// ファイルは利用者ごとの %APPDATA%\Obtato\MessageCenter に XML (DataContract) で置きます。
    /// </summary>
    internal static class SettingFile
    {
        /// <summary>置き場所のフォルダ (テストなどで差し替えられます)</summary>
        public static string Folder { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obtato", "MessageCenter");

        public static string PathOf(string fileName)
        {
            return Path.Combine(Folder, fileName);
        }

        /// <summary>読み込みます。ファイルが無いときは FileNotFoundException になります。</summary>
        public static T Read<T>(string fileName)
        {
            var path = PathOf(fileName);
            if (!File.Exists(path))
            {
                // フォルダごと無いときも「ファイルが無い」(初回の起動) として扱う
                throw new FileNotFoundException(null, path);
            }
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        public static void Write<T>(string fileName, T data)
        {
            Directory.CreateDirectory(Folder);
            using (var stream = new FileStream(PathOf(fileName), FileMode.Create, FileAccess.Write, FileShare.None))
            {
                new DataContractSerializer(typeof(T)).WriteObject(stream, data);
            }
        }
    }
}
