/*
 * Fills the first heir page of the first land-and-building entry of a V2.0 return with dummy
 * values. Get申告書B takes the existing page from data.TochiTate[0], assigns each text field the
 * result of a DummyMax* helper with that field's width, and assigns every date field one shared
 * timestamp. It then walks the heir detail rows already on the page and fills each one the same
 * way. data.TochiTate must hold at least one entry before the call.
 */
using Obtato.Kaikei.Shotoku.Data;

using System;
using System.Windows;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel {
	[Serializable]
	public class 譲渡所得内訳書_土地_建物_5面_1_DummyDBImage : DummyDataGenerator {
		#region  申告書B
		public void Get申告書B( 申告書B_V2_0 data ) {
			// One fixed timestamp, so every date field on the page and in each heir row gets the
			// same value.
			DateTime baseDate = new DateTime( 2018, 12, 31, 23, 59, 59 );
			// Indexing [0] throws if TochiTate is empty, and only that first entry is filled.
			申告書BTochiTatePage5_1 p = data.TochiTate[ 0 ].AsV20().TochiTatePage5_1;

			p.被相続人_フリガナ.Value = this.DummyMaxString( 20 );
			p.被相続人_氏名.Value = this.DummyMaxFullString( 20 );
			p.被相続人_死亡年月日 = baseDate;
			p.被相続人_死亡の時における住所.Value = this.DummyMaxFullString( 40 );
			p.被相続人_居住期間_自 = baseDate;
			p.被相続人_居住期間_至 = baseDate;
			p.被相続人居住用家屋A_所在地.Value = this.DummyMaxFullString( 40 );
			// Area fields use the two-argument DummyMaxDecimal overload; fraction parts and
			// amounts use the one-argument form.
			p.被相続人居住用家屋A_床面積 = this.DummyMaxDecimal( 4, 2 );
			p.被相続人居住用家屋A_相続又は遺贈により取得分_分子 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋A_相続又は遺贈により取得分_分母 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋A_相続又は遺贈以外により取得分_分子 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋A_相続又は遺贈以外により取得分_分母 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋土地等B_所在地.Value = this.DummyMaxFullString( 40 );
			p.被相続人居住用家屋土地等B_床面積 = this.DummyMaxDecimal( 4, 2 );
			p.被相続人居住用家屋土地等B_相続又は遺贈により取得分_分子 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋土地等B_相続又は遺贈により取得分_分母 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋土地等B_相続又は遺贈以外により取得分_分子 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋土地等B_相続又は遺贈以外により取得分_分母 = this.DummyMaxDecimal( 7 );

			p.被相続人居住用家屋土地等C_所在地.Value = this.DummyMaxFullString( 40 );
			p.被相続人居住用家屋土地等C_床面積 = this.DummyMaxDecimal( 4, 2 );
			p.被相続人居住用家屋土地等C_相続又は遺贈により取得分_分子 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋土地等C_相続又は遺贈により取得分_分母 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋土地等C_相続又は遺贈以外により取得分_分子 = this.DummyMaxDecimal( 7 );
			p.被相続人居住用家屋土地等C_相続又は遺贈以外により取得分_分母 = this.DummyMaxDecimal( 7 );
			p.一団の土地の面積 = this.DummyMaxDecimal( 4, 2 );
			p.被相続人から相続又は遺贈により取得譲渡した部分の面積 = this.DummyMaxDecimal( 4, 2 );
			p.被相続人居住用家屋以外の建築物_床面積_床面積_離れ = this.DummyMaxDecimal( 4, 2 );
			p.被相続人居住用家屋以外の建築物_床面積_床面積_倉庫 = this.DummyMaxDecimal( 4, 2 );
			p.被相続人居住用家屋以外の建築物_床面積_種類空白部 = this.DummyMaxFullString( 6 );
			p.被相続人居住用家屋以外の建築物_床面積_床面積_種類空白部 = this.DummyMaxDecimal( 4, 2 );
			p.被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計 = this.DummyMaxDecimal( 4, 2 );
			p.上記の建築物の所有者_フリガナ.Value = this.DummyMaxString( 20 );
			p.上記の建築物の所有者_氏名.Value = this.DummyMaxFullString( 20 );
			p.上記の建築物の所有者_住所.Value = this.DummyMaxFullString( 40 );
			p.被相続人居住用家屋の敷地等に該当する部分 = this.DummyMaxDecimal( 4, 2 );

			// The loop fills only rows that already exist and adds none, so an empty 相続人明細 leaves
			// no heir rows filled.
			for ( int i = 0; i < p.相続人明細.Count; i++ ) {
				p.相続人明細[i].居住用家屋取得相続人_フリガナ.Value = this.DummyMaxString( 20 );
				p.相続人明細[i].居住用家屋取得相続人_氏名.Value = this.DummyMaxFullString( 20 );
				p.相続人明細[i].居住用家屋取得相続人_住所.Value = this.DummyMaxFullString( 40 );
				p.相続人明細[i].相続の開始の時の持分A_家屋_分子 = this.DummyMaxDecimal( 7 );
				p.相続人明細[i].相続の開始の時の持分A_家屋_分母 = this.DummyMaxDecimal( 7 );
				p.相続人明細[i].相続の開始の時の持分B_敷地等_分子 = this.DummyMaxDecimal( 7 );
				p.相続人明細[i].相続の開始の時の持分B_敷地等_分母 = this.DummyMaxDecimal( 7 );
				p.相続人明細[i].相続の開始の時の持分C_敷地等_分子 = this.DummyMaxDecimal( 7 );
				p.相続人明細[i].相続の開始の時の持分C_敷地等_分母 = this.DummyMaxDecimal( 7 );
				p.相続人明細[i].譲渡年月日 = baseDate;
				p.相続人明細[i].譲渡の対価の額 = this.DummyMaxDecimal( 9 );
			}
		}
		#endregion
	}
}
