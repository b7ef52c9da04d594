/*
 * Converts values between enum types of the data layer. Most overloads funnel into EnumConvert,
 * which matches by member name and falls back to the target's 指定なし value. The 明細種別 enum instead
 * goes either to its raw integer or, through an explicit switch, to the 区分 enum.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;


namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel {
	#region 拡張メソッド

	public static class KbnExtension {
		#region 区分の変換

		/// <param name="src">変換元</param>
		/// <param name="defaultValue">変換に失敗したときのデフォルト値</param>
		private static TDst EnumConvert<TDst, TSrc>( TSrc src, TDst defaultValue ) {
			// src.ToString() gives the member name, and Enum.Parse looks that name up in TDst. Any
			// exception, such as a name TDst lacks, returns defaultValue. An undefined numeric
			// source value becomes a digit string, which Enum.Parse accepts as a number instead of
			// throwing.
			try {
				return (TDst)Enum.Parse( typeof( TDst ), src.ToString() );
			} catch {
				return defaultValue;
			}			
		}

		
		/// <summary>
		/// Matching is purely by name, so a source member with no same-named target member yields
		/// 指定なし.
		/// </summary>
		public static Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分 Parse( this Data.申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分 kbn ) {
			return EnumConvert(kbn, 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.指定なし);
		}
		

		

		public static Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分 Parse( this Data.申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分 kbn ) {
			return EnumConvert(kbn, 申告書BShinkoku3特例適用条文特例適用条文_所措法区分.指定なし);
		}

		public static Data.申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分
			Parse( this Data.申告書BTochiTatePage4譲渡所得金額の計算1長短期区分 kbn ) {
			return EnumConvert( kbn, 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.指定なし );
		}

		public static Data.申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分
			Parse( this Data.申告書BTochiTatePage4譲渡所得金額の計算2長短期区分 kbn ) {
			return EnumConvert( kbn, 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.指定なし );
		}

		/// <summary>
		/// 明細種別をint型に変換します
		/// </summary>
		public static Int32 Parse(this Data.分離課税の譲渡所得金額の計算_明細種別 type){
			// Yields the enum's underlying numeric value, not its position in the declaration.
			return ( Int32 )type;
		}

		/// <summary>
		/// 申告書特例条文にコンバートします。
		/// </summary>
		public static Data.申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分 ParseKbn( this Data.分離課税の譲渡所得金額の計算_明細種別 type )
		{
			// A switch is used because the 合計 kinds map to differently named 合算 members, which
			// name-based parsing would not find.
			switch ( type ) {
				case 分離課税の譲渡所得金額の計算_明細種別.短期一般:
					return 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分.短期一般;
				case 分離課税の譲渡所得金額の計算_明細種別.短期軽減:
					return 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分.短期軽減;
				case 分離課税の譲渡所得金額の計算_明細種別.長期一般:
					return 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分.長期一般;
				case 分離課税の譲渡所得金額の計算_明細種別.長期特定:
					return 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分.長期特定;
				case 分離課税の譲渡所得金額の計算_明細種別.長期軽課:
					return 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分.長期軽課;
				case 分離課税の譲渡所得金額の計算_明細種別.短期_譲渡_合計:
					return 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分.短期合算;
				case 分離課税の譲渡所得金額の計算_明細種別.長期_譲渡_合計:
					return 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分.長期合算;
				default:
					// Unmapped kinds return 指定なし rather than throwing.
					return 申告書BShinkoku3分離課税の短期_長期譲渡所得に関する事項分離課税の短期_長期譲渡所得に関する事項_区分.指定なし;
			}
		}

		#endregion
	}

	#endregion
}
