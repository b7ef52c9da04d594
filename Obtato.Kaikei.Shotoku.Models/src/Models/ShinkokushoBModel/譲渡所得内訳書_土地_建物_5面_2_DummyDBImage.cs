/*
 * Fills the second page of the first land-and-building entry with dummy data. The two repeating
 * text lists are cleared and rebuilt to their totalDigits count, with a 90-character full-width
 * dummy in each entry. Each price, cost, expense, difference, apportioned and deduction amount is
 * set through DummyMaxDecimal, with the digit count given per field.
 */
using Obtato.Kaikei.Shotoku.Data;

using System;
using System.Windows;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel {
	[Serializable]
	public class 譲渡所得内訳書_土地_建物_5面_2_DummyDBImage : DummyDataGenerator {
		#region  申告書B
		public void Get申告書B( 申告書B_V2_0 data ) {
			申告書BTochiTatePage5_2 p = data.TochiTate[ 0 ].AsV20().TochiTatePage5_2;

			// Clearing first makes the list end with exactly 建築物の位置関係_totalDigits entries,
			// whatever it held before.
			p.建築物の位置関係.Clear();
			for ( int i = 0; i < p.建築物の位置関係_totalDigits; i++ ) {
				建築物の位置関係等Type v = new 建築物の位置関係等Type();
				v.Value = this.DummyMaxFullString( 90 );
				p.建築物の位置関係.Add( v );
			}
			p.譲渡価額_合計 = this.DummyMaxDecimal( 10 );
			p.譲渡価額_被相続人居住用家屋 = this.DummyMaxDecimal( 9 );
			p.譲渡価額_左記以外の建築物 = this.DummyMaxDecimal( 9 );
			p.譲渡価額_被相続人居住用家屋の敷地等 = this.DummyMaxDecimal( 9 );
			p.取得費_合計 = this.DummyMaxDecimal( 10 );
			p.取得費_被相続人居住用家屋 = this.DummyMaxDecimal( 9 );
			p.取得費_左記以外の建築物 = this.DummyMaxDecimal( 9 );
			p.取得費_被相続人居住用家屋の敷地等 = this.DummyMaxDecimal( 9 );
			p.譲渡費用_合計 = this.DummyMaxDecimal( 10 );
			p.譲渡費用_被相続人居住用家屋 = this.DummyMaxDecimal( 9 );
			p.譲渡費用_左記以外の建築物 = this.DummyMaxDecimal( 9 );
			p.譲渡費用_被相続人居住用家屋の敷地等 = this.DummyMaxDecimal( 9 );
			p.差引金額_合計 = this.DummyMaxDecimal( 11 );
			p.差引金額_被相続人居住用家屋 = this.DummyMaxDecimal( 11 );
			p.差引金額_左記以外の建築物 = this.DummyMaxDecimal( 11 );
			p.差引金額_被相続人居住用家屋の敷地等 = this.DummyMaxDecimal( 11 );
			p.按分後の額_被相続人居住用家屋の敷地等 = this.DummyMaxDecimal( 9 );
			p.按分後の額_左記以外の敷地等 = this.DummyMaxDecimal( 9 );
			p.特別控除額_合計 = this.DummyMaxDecimal( 10 );
			p.特別控除額_被相続人居住用家屋 = this.DummyMaxDecimal( 9 );
			p.特別控除額_被相続人居住用家屋の敷地等 = this.DummyMaxDecimal( 9 );

			// Same rebuild as above, so その他 ends with exactly その他_totalDigits entries.
			p.その他.Clear();
			for ( int i = 0; i < p.その他_totalDigits; i++ ) {
				計算過程等その他Type v = new 計算過程等その他Type();
				v.Value = this.DummyMaxFullString( 90 );
				p.その他.Add( v );
			}
		}
		#endregion
	}
}
