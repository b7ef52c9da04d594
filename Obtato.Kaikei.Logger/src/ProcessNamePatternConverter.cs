using System;
using System.Diagnostics;
using System.IO;

namespace Obtato.Kaikei.Logger
{
    /// <summary>
    /// appender のファイル名に プロセス名の文字列に変換するclass
    /// </summary>
    public class ProcessNamePatternConverter : log4net.Util.PatternConverter
    {
        /// <summary>
        /// writerに文字列を書き込む
        /// <remarks>
        /// プロセス名
        /// </remarks>
        /// </summary>
        /// <param name="writer">ライター</param>
        /// <param name="state">引数</param>
        protected override void Convert(TextWriter writer, object state)
        {
            // Writes the running process name without extension, letting each executable that
            // shares this helper log to its own file.
            writer.Write(Process.GetCurrentProcess().ProcessName);
        }
    }
}
