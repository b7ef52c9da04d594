using System.Collections;

namespace Obtato.Drive.Client.Presentation.View.Comparer
{
    /// <summary> ファイルの種類のソート. </summary>
    public class FileKindComparer : IComparer
    {
        /// <summary> x, yの大小を比較して結果を返す. </summary>
        /// <param name="x">比較対象1</param>
        /// <param name="y">比較対象2</param>
        /// <returns>比較結果</returns>
        public int Compare(object x, object y)
        {
            // Two nulls compare equal so the ordering stays consistent when both are missing.
            if (x == null && y == null)
            {
                // 両者null の場合は同一とみなす
                return 0;
            }

            // A null x sorts after any non-null value in ascending order.
            if (x == null)
            {
                // 1. null より y の方が大きい
                return 1;
            }

            if (y == null)
            {
                // 2. y=null の場合 x の方が大きい
                return -1;
            }

            // Equal kinds return 0 before the folder checks, so two folders never sort against
            // each other.
            if (string.Equals(x.ToString(), y.ToString(), System.StringComparison.Ordinal))
            {
                // 3. 2つの文字列が一致する場合は0
                return 0;
            }

            // The folder kind always sorts ahead of every other kind, whichever side it is on.
            if (string.Equals(x.ToString(), "ファイル フォルダー", System.StringComparison.Ordinal))
            {
                // 4. x がフォルダの場合は y のほうが大きい
                return -1;
            }

            if (string.Equals(y.ToString(), "ファイル フォルダー", System.StringComparison.Ordinal))
            {
                // 5. y がフォルダの場合は x のほうが大きい
                return 1;
            }

            // 6. 文字列の大小比較
            return string.CompareOrdinal(x.ToString(), y.ToString());
        }
    }
}
