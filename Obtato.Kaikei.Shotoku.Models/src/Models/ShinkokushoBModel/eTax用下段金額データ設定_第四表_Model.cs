/*
 * For eight fixed items of fourth table page 1, removes an amount that appears in both the upper
 * and lower cells and writes the lower amount as a display string. SumUp passes each item prefix
 * and the external minus-sign setting to SetUp下段プロパティ. That method resolves the upper, lower and
 * lower-string properties by reflection through GetPropInfo, and skips any item missing one of
 * them. Each call reads and writes only properties named from its own prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
	/// <summary>
	/// 申告書第四表(一)の下段金額設定テーブル用の値の設定
	/// </summary>
	public class eTax用下段金額データ設定_第四表_Model
		: ShinkokushoBSumUpModelBase
	{
		// 上段プロパティ名につくサフィックス。先頭から順に探します
		private static readonly string[] 上段Suffix = new string[] { "上段", "_上段" };
		// 下段プロパティ名につくサフィックス。先頭から順に探します
		private static readonly string[] 下段Suffix = new string[] { "下段", "_下段" };
		// 下段文字列プロパティ名につくサフィックス。先頭から順に探します
		private static readonly string[] 下段文字列Suffix = new string[] { "下段_文字列", "_下段_文字列" };

		/// <summary>
		/// 集計ロジック
		/// </summary>
		/// <param name="data">申告書Bデータ</param>
		/// <param name="kessanData">外部データModel</param>
		/// <returns>集計処理の結果</returns>
		public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
		{
			申告書BShinkoku4Page1 page1 = data.Shinkoku4Page1;

			SetUp下段プロパティ(page1, "B_譲渡_短期_分離_C差引金額", kessanData.マイナス値の表示);
			SetUp下段プロパティ(page1, "B_譲渡_短期_総合_C差引金額", kessanData.マイナス値の表示);
			SetUp下段プロパティ(page1, "B_譲渡_短期_総合_E損失額又は所得金額", kessanData.マイナス値の表示);
			SetUp下段プロパティ(page1, "B_譲渡_長期_分離_C差引金額", kessanData.マイナス値の表示);
			SetUp下段プロパティ(page1, "B_譲渡_長期_分離_E損失額又は所得金額", kessanData.マイナス値の表示);
			SetUp下段プロパティ(page1, "B_譲渡_長期_総合_C差引金額", kessanData.マイナス値の表示);
			SetUp下段プロパティ(page1, "B_譲渡_長期_総合_E損失額又は所得金額", kessanData.マイナス値の表示);
			SetUp下段プロパティ(page1, "B_一時_E損失額又は所得金額", kessanData.マイナス値の表示);

			return SumupResult.NoError;
		}

		/// <summary>
		/// 第四表1から表に表示する状態のプロパティを取得し、括弧付き文字列に変換して表示用に入れます
		/// </summary>
		/// <param name="page1">申告書四表オブジェクト</param>
		/// <param name="propPrefix">プロパティ先頭テキスト</param>
		/// <param name="minusType">マイナス記号</param>
		private void SetUp下段プロパティ(申告書BShinkoku4Page1 page1, string propPrefix, MinusSignType minusType)
		{
			var 上段Property = GetPropInfo(page1, 上段Suffix, propPrefix);
			var 下段Property = GetPropInfo(page1, 下段Suffix, propPrefix);
			var 下段文字列Property = GetPropInfo(page1, 下段文字列Suffix, propPrefix);

			if (上段Property == null || 下段Property == null || 下段文字列Property == null)
			{
				// プロパティ未検出ならば何もしませぬ
				return;
			}

			// Unboxing to decimal? requires decimal-typed properties; a property of any other type
			// throws InvalidCastException here.
			decimal? value1 = (decimal?)上段Property.GetValue(page1, null);
			decimal? value2 = (decimal?)下段Property.GetValue(page1, null);

			// 上段金額と下段金額が等しい場合
			if (value1 == value2 && value1.HasValue && value2.HasValue)
			{
				// Only two equal non-null amounts reach this point, for example 500 and 500. A 総合
				// or 一時 item keeps the lower 500 and loses the upper one, while a 分離 item keeps
				// the upper 500 and loses the lower one.
				if (Is総合or一時(propPrefix))
				{
					// 上にだす
					上段Property.SetValue(page1, null, null);
					value1 = null;
				}
				else
				{
					// 下にだす
					下段Property.SetValue(page1, null, null);
					value2 = null;
				}
			}
			string str = Get括弧付き金額(value2, minusType);
			//「総合」または「一時」で上段が空の場合は、括弧を外す
			if (Is総合or一時(propPrefix)
				&& !value1.HasValue)
			{
				// This runs, for example, when a 総合 item's upper amount was cleared above or was
				// already null. 分離 items always keep their brackets.
				str = str.Replace("(", String.Empty).Replace(")", String.Empty);
			}

			// The display string is written even when the lower amount is null, so an earlier
			// string never survives.
			下段文字列Property.SetValue(page1, str, null);
		}

		/// <summary>
		/// 総合または一時が含まれているか
		/// </summary>
		/// <param name="prefix">入力文字列</param>
		/// <returns>含まれていればtrue</returns>
		private bool Is総合or一時(string prefix)
		{
			// This is a plain substring test, so the four 総合 prefixes and the 一時 prefix match and
			// the three 分離 prefixes do not.
			return prefix.Contains("総合") || prefix.Contains("一時");
		}

		/// <summary>
		/// サフィックスの各パターンで探してPropertyを見つける
		/// </summary>
		/// <param name="page1">対象オブジェクト</param>
		/// <param name="suffix">サフィックスの配列</param>
		/// <param name="propPrefix">プロパティのプレフィックス</param>
		/// <returns>見つけたPropertyInfo</returns>
		private PropertyInfo GetPropInfo(申告書BShinkoku4Page1 page1, string[] suffix, string propPrefix)
		{
			Type page1type = page1.GetType();
			List<string> names = new List<string>();
			foreach (string w in suffix)
			{
				// Candidates keep the array order, so for B_譲渡_短期_総合_E損失額又は所得金額 the form ...下段 is
				// tried before ..._下段. FirstOrDefault returns null when no candidate exists.
				names.Add(propPrefix + w);
			}

			// 存在しないかもしれないので、Selectionって、Firstの条件でnullチェック
			return names
					.Select(name => page1type.GetProperty(name))
					.FirstOrDefault(prop => prop != null);
		}
	}
}
