using System.Collections.Generic;
using Obtato.MessageCenter.Client.Log;

namespace Obtato.MessageCenter.Client
{
	/// <summary>
	/// 商品順序比較クラス
	/// </summary>
	internal class ProductCodeComparer : IComparer<int>
	{
		/// <summary>
		/// 商品順序比較の実施。
		/// </summary>
		/// <param name="x">左辺値</param>
		/// <param name="y">右辺値</param>
		/// <returns>整数の場合、左辺値は右辺値の後で検出できます。</returns>
		public int Compare(int x, int y)
		{
			var xProduct = ProductCode.FromID(x);
			var yProduct = ProductCode.FromID(y);
			// Priorities range from 0 to 9999, so the difference cannot overflow. Unknown IDs sort
			// last.
			return xProduct.Priority - yProduct.Priority;
		}
	}
}
