/*
 * Replaces data.還付金受取場所 with a new object whose text fields hold DummyMaxString values and whose
 * branch type is 支店; the other fields keep their defaults.
 */
using Obtato.Kaikei.Shotoku.Data;

using System;
using System.Windows;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel {
	[Serializable]
	public class 還付金受取場所_DummyDBImage : DummyDataGenerator {


		public void Get申告書B( 申告書B_V10 data ) {
			還付金受取場所 f = new 還付金受取場所();
			data.還付金受取場所 = f;

			f.金融機関名 = DummyMaxString( 16 );
			f.本支店区分 = 申告書BPage1本支店区分.支店;
			f.支店名 = DummyMaxString( 16 );
			f.預金種類名 = DummyMaxString( 06 );
			f.口座番号 = DummyMaxString( 10 );
			f.貯金記号 = DummyMaxString( 5 );
			f.貯金番号 = DummyMaxString( 8 );
			f.郵便局名等 = DummyMaxString( 16 );
		}
	}
}
