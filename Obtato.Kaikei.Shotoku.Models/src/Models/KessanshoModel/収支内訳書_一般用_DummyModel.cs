/*
 * Builds a dummy 所得税申告書 by filling the general-purpose 収支内訳書 with values from the base-class Dummy
 * helpers. SetDummyData replaces the form and stamps one fixed timestamp on the period, the
 * submission date and 年分. It then adds one Page1 from SetPage1 and one Page2 from SetPage2.
 * SetSagaku runs last because it writes difference fields into Page1[0] and Page2[0], which exist
 * only after those pages are added. No loop here adds rows: each one fills only the rows that the
 * Create methods already supplied.
 */
using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
	/// <summary>
	/// 収支内訳書（一般用）のダミーデータ作成クラス。
	/// </summary>
	public class 収支内訳書_一般用_DummyModel : KessanshoDummyModelBase
	{
		/// <summary>
		/// コールバック
		/// </summary>
		/// <param name="data">データ</param>
		protected override void SetDummyData(ref 所得税申告書 data)
		{
			// Replaces any existing form on data, so earlier contents of 収支内訳書_一般用 are discarded
			// before the dummy values go in.
			data.収支内訳書_一般用 = new 収支内訳書_一般用();
			// One timestamp feeds the period start, the period end and the submission date, and 年分
			// is derived from it through DateUtility.DateToNenbun, so all four stay consistent.
			var defaultDateTime = new DateTime( 2018, 12, 31, 23, 59, 59 );

			data.収支内訳書_一般用.事業期間_自 = defaultDateTime;
			data.収支内訳書_一般用.事業期間_至 = defaultDateTime;
			data.収支内訳書_一般用.提出年月日 = defaultDateTime;
			data.収支内訳書_一般用.年分 = DateUtility.DateToNenbun( defaultDateTime );

			// Each collection gets one page here, and SetSagaku reads index 0 of both, so these
			// Adds must come before it.
			data.収支内訳書_一般用.Page1.Add( SetPage1() );
			data.収支内訳書_一般用.Page2.Add( SetPage2() );

			SetSagaku( ref data );
		}

		/// <summary>
		/// 収支内訳書（一般用）の差額欄にダミーデータを設定
		/// </summary>
		/// <param name="data">申告書データ</param>
		private void SetSagaku( ref 所得税申告書 data )
		{
			// Reads index 0 of each collection, so this method relies on SetDummyData having added
			// the pages first.
			var page1Data = data.収支内訳書_一般用.Page1[0];
			var page2Data = data.収支内訳書_一般用.Page2[0];

			// Each difference field and the amount it compares are filled with separate dummy
			// values rather than computed, so no consistency between them is implied.
			page1Data.給料賃金_収支内訳額_11 = DummyMaxDecimal( 12 );
			page1Data.給料賃金_収支内訳額_11_差額 = DummyMaxDecimal( 12 );

			page2Data.固定資産_決算額 = DummyMaxDecimal( 12 );
			page2Data.固定資産_決算額との差額 = DummyMaxDecimal( 12 );
			page2Data.地代家賃_収支内訳書_15 = DummyMaxDecimal( 12 );
			page2Data.地代家賃_計 = DummyMaxDecimal( 12 );
			page2Data.地代家賃_収支内訳書_15_差額 = DummyMaxDecimal( 12 );

			page2Data.利子割引料_収支内訳書 = DummyMaxDecimal( 12 );
			page2Data.利子割引料_計 = DummyMaxDecimal( 12 );
			page2Data.利子割引料差額 = DummyMaxDecimal( 12 );
		}

		/// <summary>
		/// １ページ目
		/// </summary>
		/// <returns>収支内訳書_一般用Page1</returns>
		private 収支内訳書_一般用Page1 SetPage1()
		{
			// CreatePage1 decides how many 給料賃金, 税理士等の報酬 and 事業専従者 rows exist, and the loops below
			// only fill those rows.
			var page1 = 収支内訳書_一般用.CreatePage1();

			// Free-text fields get DummyMaxFullString, while フリガナ, the phone parts and 事業主番号 get
			// DummyMaxString. The argument differs by field, for example 30 for address lines, 20
			// for names and 6 or 4 for phone parts.
			page1.住所_01.Value = DummyMaxFullString( 30 );
			page1.住所_02.Value = DummyMaxFullString( 30 );

			page1.フリガナ.Value = DummyMaxString( 20 );
			page1.氏名.Value = DummyMaxFullString( 20 );

			page1.事業所所在地_01.Value = DummyMaxFullString( 30 );
			page1.事業所所在地_02.Value = DummyMaxFullString( 30 );

			page1.電話番号_自宅_市外局番.Value = DummyMaxString( 6 );
			page1.電話番号_自宅_市内局番.Value = DummyMaxString( 4 );
			page1.電話番号_自宅_加入者番号.Value = DummyMaxString( 4 );

			page1.電話番号_事業所_市外局番.Value = DummyMaxString( 6 );
			page1.電話番号_事業所_市内局番.Value = DummyMaxString( 4 );
			page1.電話番号_事業所_加入者番号.Value = DummyMaxString( 4 );

			page1.業種名.Value = DummyMaxFullString( 20 );

			page1.屋号.Value = DummyMaxFullString( 30 );

			page1.加入団体名.Value = DummyMaxFullString( 20 );

			page1.依頼税理士等_事務所所在地_01.Value = DummyMaxFullString( 30 );
			page1.依頼税理士等_事務所所在地_02.Value = DummyMaxFullString( 30 );

			page1.依頼税理士等_名称.Value = DummyMaxFullString( 20 );

			page1.依頼税理士等_電話番号_市外局番.Value = DummyMaxString( 6 );
			page1.依頼税理士等_電話番号_市内局番.Value = DummyMaxString( 4 );
			page1.依頼税理士等_電話番号_加入者番号.Value = DummyMaxString( 4 );

			// 事業主番号 is assigned directly, not through .Value like the other text fields.
			page1.事業主番号 = DummyMaxString( 8 );

			page1.損益名称_ヲ.Value = DummyMaxFullString( 14 );
			page1.損益名称_ワ.Value = DummyMaxFullString( 14 );
			page1.損益名称_カ.Value = DummyMaxFullString( 14 );
			page1.損益名称_ヨ.Value = DummyMaxFullString( 14 );
			page1.損益名称_タ.Value = DummyMaxFullString( 14 );

			// Every 損益金額 field receives DummyMaxDecimal( 12 ), including the named rows ヲ to タ
			// whose labels were set just above.
			page1.損益金額_01 = DummyMaxDecimal( 12 );
			page1.損益金額_02 = DummyMaxDecimal( 12 );
			page1.損益金額_03 = DummyMaxDecimal( 12 );
			page1.損益金額_04 = DummyMaxDecimal( 12 );
			page1.損益金額_05 = DummyMaxDecimal( 12 );
			page1.損益金額_06 = DummyMaxDecimal( 12 );
			page1.損益金額_07 = DummyMaxDecimal( 12 );
			page1.損益金額_08 = DummyMaxDecimal( 12 );
			page1.損益金額_09 = DummyMaxDecimal( 12 );
			page1.損益金額_10 = DummyMaxDecimal( 12 );
			page1.損益金額_11 = DummyMaxDecimal( 12 );
			page1.損益金額_12 = DummyMaxDecimal( 12 );
			page1.損益金額_13 = DummyMaxDecimal( 12 );
			page1.損益金額_14 = DummyMaxDecimal( 12 );
			page1.損益金額_15 = DummyMaxDecimal( 12 );
			page1.損益金額_16 = DummyMaxDecimal( 12 );
			page1.損益金額_イ = DummyMaxDecimal( 12 );
			page1.損益金額_ロ = DummyMaxDecimal( 12 );
			page1.損益金額_ハ = DummyMaxDecimal( 12 );
			page1.損益金額_ニ = DummyMaxDecimal( 12 );
			page1.損益金額_ホ = DummyMaxDecimal( 12 );
			page1.損益金額_ヘ = DummyMaxDecimal( 12 );
			page1.損益金額_ト = DummyMaxDecimal( 12 );
			page1.損益金額_チ = DummyMaxDecimal( 12 );
			page1.損益金額_リ = DummyMaxDecimal( 12 );
			page1.損益金額_ヌ = DummyMaxDecimal( 12 );
			page1.損益金額_ル = DummyMaxDecimal( 12 );
			page1.損益金額_ヲ = DummyMaxDecimal( 12 );
			page1.損益金額_ワ = DummyMaxDecimal( 12 );
			page1.損益金額_カ = DummyMaxDecimal( 12 );
			page1.損益金額_ヨ = DummyMaxDecimal( 12 );
			page1.損益金額_タ = DummyMaxDecimal( 12 );
			page1.損益金額_レ = DummyMaxDecimal( 12 );
			page1.損益金額_17 = DummyMaxDecimal( 12 );
			page1.損益金額_18 = DummyMaxDecimal( 12 );
			page1.損益金額_19 = DummyMaxDecimal( 12 );
			page1.損益金額_20 = DummyMaxDecimal( 12 );
			page1.損益金額_21 = DummyMaxDecimal( 12 );

			// Per-row amounts use argument 11, while the 合計 column and the totals below use 12,
			// and ages and months use 3.
			for( var i = 0; i < page1.給料賃金.Count; i++ )
			{
				page1.給料賃金[i].氏名.Value = DummyMaxFullString( 20 );
				page1.給料賃金[i].年齢 = DummyMaxDecimal( 3 );
				page1.給料賃金[i].従事月数 = DummyMaxDecimal( 3 );
				page1.給料賃金[i].給料賃金 = DummyMaxDecimal( 11 );
				page1.給料賃金[i].賞与 = DummyMaxDecimal( 11 );
				page1.給料賃金[i].合計 = DummyMaxDecimal( 12 );
				page1.給料賃金[i].源泉徴収税額 = DummyMaxDecimal( 11 );
			}

			page1.給料賃金_その他人数 = DummyMaxDecimal( 3 );
			page1.給料賃金_従事月数_その他 = DummyMaxDecimal( 3 );
			page1.給料賃金_給料賃金_その他 = DummyMaxDecimal( 11 );
			page1.給料賃金_賞与_その他 = DummyMaxDecimal( 11 );
			page1.給料賃金_合計_その他 = DummyMaxDecimal( 12 );
			page1.給料賃金_源泉徴収税額_その他 = DummyMaxDecimal( 11 );

			// The 計 totals are separate dummy values, not sums of the rows filled above.
			page1.給料賃金_延べ従事月数 = DummyMaxDecimal( 4 );
			page1.給料賃金_給料賃金_計 = DummyMaxDecimal( 12 );
			page1.給料賃金_賞与_計 = DummyMaxDecimal( 12 );
			page1.給料賃金_合計_計 = DummyMaxDecimal( 12 );
			page1.給料賃金_源泉徴収税額_計 = DummyMaxDecimal( 12 );

			for( var i = 0; i < page1.税理士等の報酬.Count; i++ )
			{
				page1.税理士等の報酬[i].住所.Value = DummyMaxFullString( 50 );
				page1.税理士等の報酬[i].氏名.Value = DummyMaxFullString( 20 );
				page1.税理士等の報酬[i].報酬等の金額 = DummyMaxDecimal( 11 );
				page1.税理士等の報酬[i].必要経費算入額 = DummyMaxDecimal( 11 );
				page1.税理士等の報酬[i].源泉徴収税額 = DummyMaxDecimal( 11 );
			}

			for( var i = 0; i < page1.事業専従者.Count; i++ )
			{
				page1.事業専従者[i].氏名.Value = DummyMaxFullString( 20 );
				page1.事業専従者[i].年齢 = DummyMaxDecimal( 3 );
				page1.事業専従者[i].続柄.Value = DummyMaxFullString( 6 );
				page1.事業専従者[i].従事月数 = DummyMaxDecimal( 3 );
			}
			page1.事業専従者_延べ従事月数 = DummyMaxDecimal( 4 );
			return page1;
		}

		/// <summary>
		/// ２ページ目
		/// </summary>
		/// <returns>収支内訳書_一般用Page2</returns>
		private 収支内訳書_一般用Page2 SetPage2()
		{
			// The Page2 layout depends on the year read from the 該当年度 resource. int.Parse throws
			// FormatException if that resource is not an integer string, and the parsed value is
			// cast straight to JNendo.
			var page2 = 収支内訳書_一般用.CreatePage2( (JNendo)int.Parse( Properties.Resources.該当年度 ) );

			//売上（収入）金額(売上帳合計）
			for( var i = 0; i < page2.売上金額.Count; i++ )
			{
				// Only rows whose runtime type is the V12 variant get 登録番号または法人番号. The type test
				// guards the AsV12 call, and other rows leave that field unset.
				if( page2.売上金額[i] is 収支内訳書_一般用Page2売上金額_V12 ) page2.売上金額[i].AsV12().登録番号または法人番号 = DummyMaxFullString( 14 );

				page2.売上金額[i].売上先名.Value = DummyMaxFullString( 30 );
				page2.売上金額[i].所在地.Value = DummyMaxFullString( 50 );
				page2.売上金額[i].売上金額 = DummyMaxDecimal( 11 );
			}
			page2.売上金額_上記以外 = DummyMaxDecimal( 11 );
			page2.売上金額_計 = DummyMaxDecimal( 12 );

			//仕入金額
			for( var i = 0; i < page2.仕入金額.Count; i++ )
			{
				if( page2.仕入金額[i] is 収支内訳書_一般用Page2仕入金額_V12 ) page2.仕入金額[i].AsV12().登録番号または法人番号 = DummyMaxFullString( 14 );

				page2.仕入金額[i].仕入先名.Value = DummyMaxFullString( 30 );
				page2.仕入金額[i].所在地.Value = DummyMaxFullString( 50 );
				page2.仕入金額[i].仕入金額 = DummyMaxDecimal( 11 );
			}
			page2.仕入金額_上記以外 = DummyMaxDecimal( 11 );
			page2.仕入金額_計 = DummyMaxDecimal( 12 );

			//軽減税率対象用
			page2.AsV80().売上仕入金額_軽減税率対象_表示チェック = DummyBoolean();
			// These reduced-rate fields are reached through AsV80 without a type test, unlike the
			// V12 fields above.
			page2.AsV80().売上金額_軽減税率対象 = DummyMaxDecimal( 11 );
			page2.AsV80().仕入金額_軽減税率対象 = DummyMaxDecimal( 11 );

			//固定資産
			固定資産マッピング( page2.固定資産.Count,
				( index, rec ) =>
				{
					// The callback receives a row index and a record rec, and it copies rec's
					// fields into page2.固定資産 at that index. The asset rows therefore come from
					// 固定資産マッピング rather than from the Dummy helpers.
					page2.固定資産[index].名称.Value = rec.名称;
					page2.固定資産[index].面積又は数量 = rec.面積又は数量;
					page2.固定資産[index].単位 = rec.単位;
					page2.固定資産[index].取得年月 = rec.取得年月;
					page2.固定資産[index].取得年月_年 = rec.取得年月_年;
					page2.固定資産[index].取得年月_月 = rec.取得年月_月;
					page2.固定資産[index].取得価額 = rec.取得価額;
					page2.固定資産[index].償却保証額 = rec.償却保証額;
					page2.固定資産[index].償却基礎額 = rec.償却基礎額;
					page2.固定資産[index].償却方法 = rec.償却方法;
					page2.固定資産[index].耐用年数 = rec.耐用年数;
					page2.固定資産[index].償却率_実値 = rec.償却率_実値;
					page2.固定資産[index].償却率 = rec.償却率;
					page2.固定資産[index].償却期間 = rec.償却期間;
					page2.固定資産[index].普通償却費 = rec.普通償却費;
					// 特別償却費 is the one column whose source field has a different name: it takes
					// rec.割増償却費.
					page2.固定資産[index].特別償却費 = rec.割増償却費;
					page2.固定資産[index].償却費合計 = rec.償却費合計;
					page2.固定資産[index].事業専用割合 = rec.事業専用割合;
					page2.固定資産[index].必要経費算入額 = rec.必要経費算入額;
					page2.固定資産[index].未償却残高 = rec.未償却残高;
					page2.固定資産[index].摘要 = rec.摘要;
				}
			);

			// These totals are again separate dummy values, not sums of the mapped asset rows.
			page2.固定資産_普通償却費_計 = DummyMaxDecimal( 12 );
			page2.固定資産_特別償却費_計 = DummyMaxDecimal( 12 );
			page2.固定資産_償却費合計_計 = DummyMaxDecimal( 12 );
			page2.固定資産_必要経費算入額_計 = DummyMaxDecimal( 12 );
			page2.固定資産_未償却残高_計 = DummyMaxDecimal( 12 );

			//地代家賃
			for( var i = 0; i < page2.地代家賃.Count; i++ )
			{
				page2.地代家賃[i].住所.Value = DummyMaxFullString( 50 );
				page2.地代家賃[i].氏名.Value = DummyMaxFullString( 20 );
				page2.地代家賃[i].賃借物件.Value = DummyMaxFullString( 20 );
				// Every rent row gets the 権利金 kind, so no other 種別 value appears in this dummy
				// data.
				page2.地代家賃[i].権利金または更新料.種別 = 収支内訳書_一般用Page2地代家賃権利金または更新料種別.権利金;
				page2.地代家賃[i].権利金または更新料.金額 = DummyMaxDecimal( 11 );
				page2.地代家賃[i].賃借料 = DummyMaxDecimal( 11 );
				page2.地代家賃[i].必要経費算入額 = DummyMaxDecimal( 11 );
			}

			//利子割引料
			for( var i = 0; i < page2.利子割引料.Count; i++ )
			{
				page2.利子割引料[i].住所.Value = DummyMaxFullString( 50 );
				page2.利子割引料[i].氏名.Value = DummyMaxFullString( 20 );
				page2.利子割引料[i].借入金等の金額 = DummyMaxDecimal( 11 );
				page2.利子割引料[i].利子割引料 = DummyMaxDecimal( 11 );
				page2.利子割引料[i].必要経費算入額 = DummyMaxDecimal( 11 );
			}

			//特殊事情
			for( var i=0; i<page2.特殊事情.Count; i++ )
			{
				// The text length depends on the page variant: 40 when page2 is
				// 収支内訳書_一般用Page2_V12, and 70 otherwise.
				page2.特殊事情[i].特殊事情.Value = DummyMaxFullString( page2 is 収支内訳書_一般用Page2_V12 ? 40 : 70 );
			}

			return page2;
		}
	}
}
