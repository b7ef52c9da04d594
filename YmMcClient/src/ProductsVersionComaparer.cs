/*
 * Orders product ids by the Versions row that contains them, so an id in a later row compares as
 * greater. Compare resolves each id through ProductCode.FromID and then looks its value up in
 * Versions. Ids that are unknown or absent from the table map to -1, so they sort before every
 * listed id and tie with each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.MessageCenter.Client
{
	/// <summary>
	/// IDバージョン順序比較クラス
	/// </summary>
	internal class ProductsVersionComaparer : IComparer<int>
	{
		/// <summary>
		/// バージョンテーブル
		/// </summary>
		private static readonly int[][] Versions = new int[][] {
			new int[] { 5140, 1200, 1201, 1202, 1203, 1206, 2171, 2172, 2173, 2174, 3170, 3172, 4081 },
			new int[] { 5150, 1210, 1211, 1212, 1213, 1216, 2181, 2182, 2183, 2184, 3180, 3182, 4091 },
			new int[] { 5160, 1220, 1221, 1222, 1223, 1226, 2191, 2192, 2193, 2194, 3190, 3192, 4101 },
			new int[] { 5170, 1230, 1231, 1232, 1233, 1236, 2201, 2202, 2203, 2204, 3200, 3202, 4111 },
			new int[] { 5180, 1240, 1241, 1242, 1243, 1246, 2211, 2212, 2213, 2214, 3210, 3212, 4121 },
			new int[] { 5190, 1250, 1251, 1252, 1253, 1256, 2221, 2222, 2223, 2224, 3220, 3222, 4131 },
			new int[] { 5200, 1260, 1261, 1262, 1263, 1266, 2231, 2232, 2233, 2234, 3230, 3232, 4141 },
			new int[] { 5210, 1270, 1271, 1272, 1273, 1276, 2241, 2242, 2243, 2244, 3240, 3242, 4151 },
			new int[] { 5220, 1280, 1281, 1282, 1283, 1286, 2251, 2252, 2253, 2254, 3250, 3252, 4161 },
			new int[] { 5230, 1290, 1291, 1292, 1293, 1296, 2261, 2262, 2263, 2264, 3260, 3262, 4171 }
		};

		/// <summary>
		/// 商品バージョン順序比較の実施。
		/// </summary>
		/// <param name="x">左辺値</param>
		/// <param name="y">右辺値</param>
		/// <returns>整数の場合、左辺値は右辺値の後で検出できます。</returns>
		/// <remarks><para>バージョンテーブルに無い場合は大小比較されません。</para>
		/// <para>すべて同じとき、0が返されます。</para></remarks>
		public int Compare(int x, int y)
		{
			int leftVersion = GetVersionIndex(GetProductsVersion(x));
			int rightVersion = GetVersionIndex(GetProductsVersion(y));
			// Only the row index matters, so ids in the same row, such as 1200 and 1206, compare
			// as 0. Comparing 1210 with 1206 gives row 1 against row 0 and returns 1.
			if (leftVersion > rightVersion) {
				return 1;
			} else if (leftVersion < rightVersion) {
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// 商品バージョンを返却します。
		/// </summary>
		/// <param name="productId">商品ID</param>
		/// <returns>商品バージョンを返却します。</returns>
		/// <remarks>商品バージョンが見つからなかったときは-1が返却されます。</remarks>
		private static int GetProductsVersion(int productId)
		{
			var version = ProductCode.FromID(productId);
			// An empty Title means FromID fell back to Dummy, whose Value would be 0, so -1 is
			// returned instead.
			if (!string.IsNullOrEmpty(version.Title)) {
				return version.Value;
			}
			return -1;
		}

		/// <summary>
		/// 商品バージョンの添字を返却します。
		/// </summary>
		/// <param name="productId">商品バージョン</param>
		/// <returns>添字を返却します。</returns>
		/// <remarks>バージョンテーブルに該当するバージョンが無いときは-1を返却します。</remarks>
		private static int GetVersionIndex(int productId)
		{
			// Rows are searched from the first, so the first row that contains the value gives the
			// index.
			for (int i = 0; i < Versions.Length; ++i) {
				if (Versions[i].Contains(productId)) {
					return i;
				}
			}
			return -1;
		}
	}
}
