using System;
using System.IO;

namespace Obtato.Kaikei.Logger
{
    /// <summary>
    /// appender のファイル名に "マイドキュメント" ディレクトリの文字列に変換するclass
    /// </summary>
    public class MyDocumentFolderPatternConverter : log4net.Util.PatternConverter
    {
        /// <summary>
        /// writerに文字列を書き込む
        /// <remarks>
        /// "マイドキュメントへの絶対パス"
        /// </remarks>
        /// </summary>
        /// <param name="writer">ライター</param>
        /// <param name="state">引数</param>
        protected override void Convert(TextWriter writer, object state)
        {
            // Writes the absolute path of the user's documents folder, so log file names can be
            // placed under each user's documents.
            writer.Write(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }
    }
}
