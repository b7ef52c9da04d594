/*
 * Turns command-line arguments into a StartupReason and, for a product argument, a product code.
 * The constructor runs GetReason once, which tries the data-open, product and other checks in that
 * order and keeps the first reason that is not None. An argument list holding several kinds of
 * option therefore resolves by that precedence. Only the product check sets ProductCode, and
 * HasProductCode reports a code only when Reason is Product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.MessageCenter.Client
{
	/// <summary>
	/// スタートアップ情報
	/// </summary>
	internal class StartupState
	{

		//	商品コード
		internal static int[] CodeTable = 
			new int[]{ 1206, 1200, 3172, 3170, 2175, 5140, 4081, 
				1216, 1210, 3182, 3180, 2185, 5150, 4091, 
				1226, 1220, 3192, 3190, 2195, 5160, 4101, 
				1236, 1230, 3202, 3200, 2205, 5170, 4111, 
				1246, 1240, 3212, 3210, 2215, 5180, 4121, 
				1256, 1250, 3222, 3220, 2225, 5190, 4131, 
				1266, 1260, 3232, 3230, 2235, 5200, 4141, 
				1276, 1270, 3242, 3240, 2245, 5210, 4151, 
				1286, 1280, 3252, 3250, 2255, 5220, 4161, 
				1296, 1290, 3262, 3260, 2265, 5230, 4171};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="args">アプリケーション引数</param>
		public StartupState(string[] args)
		{
			Reason = GetReason(args);
		}

		/// <summary>
		/// 起動理由を取得します。
		/// </summary>
		public StartupReason Reason { get; private set; }

		/// <summary>
		/// 商品コードを取得します。
		/// </summary>
		public int? ProductCode { get; private set; }

		/// <summary>
		/// 起動理由を取得します。
		/// </summary>
		/// <param name="args">アプリケーション引数</param>
		/// <returns>起動理由</returns>
		private StartupReason GetReason(string[] args)
		{
			// A null or empty array yields None without running any check.
			if (args == null || args.Length == 0) {
				return StartupReason.None;
			}

			StartupReason reason;

			// データオープンチェック
			reason = GetDataOpenReason(args);
			if (reason != StartupReason.None) {
				return reason;
			}

			// 商品バージョンチェック
			reason = GetProductReason(args);
			if (reason != StartupReason.None) {
				return reason;
			}

			// その他コマンドライン
			reason = GetOtherReason(args);
			if (reason != StartupReason.None) {
				return reason;
			}

			return StartupReason.None;
		}

		/// <summary>
		/// 「データオープン」の起動理由を取得します。
		/// </summary>
		/// <param name="args">アプリケーション引数</param>
		/// <returns>起動理由</returns>
		private StartupReason GetDataOpenReason(string[] args)
		{
			// データオープンチェック
			if (string.IsNullOrEmpty(args.ToList().Find(a => a.ToUpper() == Resources.BootParam_DataOpen))) {
				return StartupReason.None;
			}

			// The full data-open option strings begin with the data-open switch and a space.
			// Removing that prefix leaves the sub-option token, which is matched as a separate
			// argument.
			var prefix = string.Format("{0} ", Resources.BootParam_DataOpen);
			var options = new KeyValuePair<string, StartupReason>[] {
				new KeyValuePair<string, StartupReason>(Resources.BootParam_DataOpen_OLRenkei.Substring(prefix.Length), StartupReason.DataOpen_OLRenkei),
				new KeyValuePair<string, StartupReason>(Resources.BootParam_DataOpen_Local.Substring(prefix.Length), StartupReason.DataOpen_Local)
			};
			foreach (var kvp in options) {
				// Each argument is upper-cased before the comparison with the resource key.
				// OLRenkei is checked before Local, so OLRenkei wins when both are present.
				if (!string.IsNullOrEmpty(args.ToList().Find(a => a.ToUpper() == kvp.Key))) {
					return kvp.Value;
				}
			}
			// The data-open switch on its own, with neither sub-option, still counts as a
			// data-open start.
			return StartupReason.DataOpen;
		}

		/// <summary>
		/// 「商品バージョン」の起動理由を取得します。
		/// </summary>
		/// <param name="args">アプリケーション引数</param>
		/// <returns>起動理由</returns>
		private StartupReason GetProductReason(string[] args)
		{
			// 商品バージョンチェック
			var productIndex = args.ToList().Find(a => a.ToUpper().StartsWith(Resources.BootParam_Product_Root));
			if (string.IsNullOrEmpty(productIndex)) {
				return StartupReason.None;
			}

			// 本来のコード値に置き換え
			Func<int, int?> getCode = i =>
				{
					// An id that is already in CodeTable maps to itself.
					if (CodeTable.ToList().Exists(c=> c == i))
					{
						return CodeTable.ToList().Find(c => c == i);
					}
					int id;
					// Otherwise the first table entry with the same value after dropping the last
					// digit is used. For 1201, 1201/10 = 120, and the first entry with c/10 == 120
					// is 1206, because 1206 comes before 1200 in the table. FirstOrDefault returns
					// 0 when nothing matches, and 0 is not in the table, so it serves as the
					// no-match signal.
					id = CodeTable.ToList().FirstOrDefault(c => c/10 == i /10);
					if (id != 0)
						return id;

					return default(int?);

				};
			productIndex = productIndex.Substring(Resources.BootParam_Product_Root.Length);
			int productId;
			this.ProductCode = (int.TryParse(productIndex, out productId) ? getCode(productId) : default(int?));

			// Product is returned even when the suffix is not a number or maps to no code, in
			// which case ProductCode stays null.
			return StartupReason.Product;
		}

		/// <summary>
		/// 「その他」の起動理由を取得します。
		/// </summary>
		/// <param name="args">アプリケーション引数</param>
		/// <returns>起動理由</returns>
		private StartupReason GetOtherReason(string[] args)
		{
			// Keys are checked in array order, so the first key found among the arguments decides
			// the reason.
			var options = new KeyValuePair<string, StartupReason>[] {
					new KeyValuePair<string, StartupReason>(Resources.BoorParam_SupportService, StartupReason.SupportService),
					new KeyValuePair<string, StartupReason>(Resources.BootParam_Logon, StartupReason.Logon),
					new KeyValuePair<string, StartupReason>(Resources.BoorParam_Service, StartupReason.Service),
					new KeyValuePair<string, StartupReason>(Resources.BootParam_Silent, StartupReason.Hidden)
				};
			foreach (var kvp in options) {
				if (!string.IsNullOrEmpty(args.ToList().Find(a => a.ToUpper() == kvp.Key))) {
					return kvp.Value;
				}
			}
			return StartupReason.None;
		}

	}

	/// <summary>
	/// スタートアップ情報の拡張メソッド
	/// </summary>
	static class StartupStateExt
	{
		/// <summary>
		/// 商品コードを持っているかどうか確認する
		/// </summary>
		/// <param name="s">スタートアップ情報</param>
		/// <returns>商品コードを持っているかどうか</returns>
		public static bool HasProductCode(this StartupState s)
		{
			if (s.Reason == StartupReason.Product) {
				return s.ProductCode.HasValue;
			}
			return false;
		}
	}
}
