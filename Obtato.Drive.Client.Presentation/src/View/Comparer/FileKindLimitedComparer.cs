using System.Collections;

namespace Obtato.Drive.Client.Presentation.View.Comparer
{
    /// <summary> ファイルの種類のソート. </summary>
    public class FileKindLimitedComparer : IComparer
    {
        /// <summary> x, yの大小を比較して結果を返す. </summary>
        /// <param name="x">比較対象1</param>
        /// <param name="y">比較対象2</param>
        /// <returns>比較結果</returns>
        public int Compare(object x, object y)
        {
            if (x == null && y == null)
            {
                // 両者null の場合は同一とみなす
                return 0;
            }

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

            if (string.Equals(x.ToString(), y.ToString(), System.StringComparison.Ordinal))
            {
                // 3. 2つの文字列が一致する場合は0
                return 0;
            }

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

            // Any two different non-folder kinds compare equal, so only the folder-versus-rest
            // split decides the order.
            return 0;
        }
    }
}
