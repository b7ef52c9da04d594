using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;

namespace Obtato.Drive.Client.Presentation.View.Comparer
{
    /// <summary> ファイルサイズのソート. </summary>
    public class FileSizeComparer : DependencyObject, IComparer
    {
        /// <summary> ファイルサイズ判定（KB を含むもの）. </summary>
        private static readonly Regex kbCheck = new Regex(@"([0-9,]*)\s?KB");

        /// <summary> x, yの大小を比較して結果を返す. </summary>
        /// <param name="x">比較対象1</param>
        /// <param name="y">比較対象2</param>
        /// <returns>比較結果</returns>
        public int Compare(object x, object y)
        {
            // X が null かつ Y が null の場合
            if (x == null && y == null)
            {
                return 0;
            }

            // X が null かつ Y が null でない場合
            if (x == null && y != null)
            {
                // Unlike the kind comparers, a null value here sorts first in ascending order.
                return -1;
            }

            // X が null でない かつ Y が null の場合
            if (x != null && y == null)
            {
                return 1;
            }

            var x_size = string.Empty;
            var y_size = string.Empty;

            // Only the first number followed by "KB" is taken, with commas kept, e.g. "1,234 KB"
            // gives "1,234".
            var m = kbCheck.Matches(x.ToString());
            if (m != null && m.Count > 0 && m[0].Groups != null && m[0].Groups.Count > 1)
            {
                x_size = m[0].Groups[1].Value;
            }

            m = kbCheck.Matches(y.ToString());
            if (m != null && m.Count > 0 && m[0].Groups != null && m[0].Groups.Count > 1)
            {
                y_size = m[0].Groups[1].Value;
            }

            // A failed parse, or text without "KB", leaves the value at 0, so such entries sort
            // together with zero-size files.
            int.TryParse(x_size, NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out var ix);
            int.TryParse(y_size, NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out var iy);

            return ix.CompareTo(iy);
        }
    }
}
