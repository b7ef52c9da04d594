/*
 * Recomputes the derived amounts on the second page of the first land-and-building entry. SumUp
 * sums the three columns for price, cost and expenses into their totals, then takes price minus
 * cost and expenses per column and for the totals. Last, it sums the two deduction columns. The
 * totals must be computed before the difference of the totals, which reads them.
 */
using System.Collections.Generic;

using Obtato.Kaikei.Shotoku.Data;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel {
	public class 譲渡所得内訳書_土地_建物_5面_2_その他の計算Model : ShinkokushoBSumUpModelBase {
		/// <summary>
		/// Returns null only when all three inputs are null; otherwise a null input counts as zero.
		/// For example, 5,000,000 − (3,000,000 + null) gives 2,000,000, and the result can be
		/// negative.
		/// </summary>
		private decimal? Sashiki( decimal? 譲渡価額 , decimal? 取得費 , decimal? 譲渡費用 ) {
			if ( 譲渡価額 == null && 取得費 == null && 譲渡費用 == null ) {
				return null;
			}
			return 譲渡価額.GetValueOrDefault() - ( 取得費.GetValueOrDefault() + 譲渡費用.GetValueOrDefault() );
		}

		public override SumupResult SumUp( 申告書B_V2_0 data , 外部データ_Model_Base kessanData ) {
			申告書BTochiTatePage5_2 p = data.TochiTate[ 0 ].AsV20().TochiTatePage5_2;

			p.譲渡価額_合計 = Sum( p.譲渡価額_被相続人居住用家屋 , p.譲渡価額_左記以外の建築物 , p.譲渡価額_被相続人居住用家屋の敷地等 );
			p.取得費_合計 = Sum( p.取得費_被相続人居住用家屋 , p.取得費_左記以外の建築物 , p.取得費_被相続人居住用家屋の敷地等 );
			p.譲渡費用_合計 = Sum( p.譲渡費用_被相続人居住用家屋 , p.譲渡費用_左記以外の建築物 , p.譲渡費用_被相続人居住用家屋の敷地等 );

			// Reads the three totals set just above, so it must stay after them.
			p.差引金額_合計 = Sashiki( p.譲渡価額_合計 , p.取得費_合計 , p.譲渡費用_合計 );
			p.差引金額_被相続人居住用家屋 = Sashiki( p.譲渡価額_被相続人居住用家屋 , p.取得費_被相続人居住用家屋 , p.譲渡費用_被相続人居住用家屋 );
			p.差引金額_左記以外の建築物 = Sashiki( p.譲渡価額_左記以外の建築物 , p.取得費_左記以外の建築物 , p.譲渡費用_左記以外の建築物 );
			p.差引金額_被相続人居住用家屋の敷地等 = Sashiki( p.譲渡価額_被相続人居住用家屋の敷地等 , p.取得費_被相続人居住用家屋の敷地等 , p.譲渡費用_被相続人居住用家屋の敷地等 );

			p.特別控除額_合計 = Sum( p.特別控除額_被相続人居住用家屋 , p.特別控除額_被相続人居住用家屋の敷地等 );

			return SumupResult.NoError;
		}
	}
}
