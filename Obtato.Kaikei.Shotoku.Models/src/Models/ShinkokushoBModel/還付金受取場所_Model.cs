/*
 * Copies the refund receipt place entered on a return onto the page-1 fields. SumUp converts the
 * data and calls 転記, which is static and can also be called on its own. Each branch of 受取場所区分
 * writes the same set of page-1 fields and empties or nulls the ones it does not use. This keeps
 * values from an earlier choice from lingering. If 還付金受取場所 is null, or 受取場所区分 matches none of the
 * four branches, page 1 is left unchanged.
 */
using System;
using System.Windows;

using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel {
	public class 還付金受取場所_Model : ShinkokushoBSumUpModelBase {
		public override SumupResult SumUp( 申告書B_V2_0 data , 外部データ_Model_Base kessanData ) {
			転記( data.AsV100() );
			return SumupResult.NoError;
		}

		public static void 転記( 申告書B_V10 data ) {
			還付金受取場所 f = data.還付金受取場所;
			// A null receipt place leaves page 1 as it is.
			if ( f == null ) {
				return;
			}
			申告書BPage1_V11 p1 = data.Page1.AsV110();

			if ( f.受取場所区分 == 還付金受取場所区分.銀行等 ) {
				p1.銀行名 = f.金融機関名;
				p1.銀行区分 = f.金融機関区分;
				p1.本支店名 = f.支店名;
				p1.本支店区分 = f.本支店区分;
				switch ( f.預金種類 ) {
					case Data.還付金受取場所預金種類.普通:
					case Data.還付金受取場所預金種類.当座:
					case Data.還付金受取場所預金種類.貯蓄:
					case Data.還付金受取場所預金種類.納税準備:
						// Enum.Parse matches on the member name, so each of these four names must
						// also exist in 申告書BPage1預金種類, or the call throws ArgumentException.
						p1.預金種類 = (申告書BPage1預金種類)Enum.Parse( typeof( 申告書BPage1預金種類 ) , f.預金種類.ToString() );
						p1.預金種類_その他 = String.Empty;
						break;
					case Data.還付金受取場所預金種類.その他:
						p1.預金種類 = 申告書BPage1預金種類.その他;
						p1.預金種類_その他 = f.預金種類名;
						break;
					// Any other value is shown as その他, with the enum member's name written as its
					// text.
					default:
						p1.預金種類 = 申告書BPage1預金種類.その他;
						p1.預金種類_その他 = f.預金種類.ToString();
						break;
				}
				p1.口座記号番号 = f.口座番号;
				p1.郵便局名 = String.Empty;
				// Bank accounts keep the registration flag as entered, but 公金受取口座利用 is always
				// cleared here.
				p1.公金受取口座登録 = f.公金受取口座登録;
				p1.公金受取口座利用 = false;
			} else if ( f.受取場所区分 == Data.還付金受取場所区分.ゆうちょ銀行 ) {
				p1.銀行名 = String.Empty;
				p1.銀行区分 = null;
				p1.本支店名 = String.Empty;
				p1.本支店区分 = null;
				p1.預金種類 = null;
				p1.預金種類_その他 = String.Empty;
				// For example, 貯金記号 "12345" and 貯金番号 "678" give "12345-678"; a null part formats
				// as empty, leaving only the hyphen around it.
				p1.口座記号番号 = String.Format( "{0}-{1}" , f.貯金記号 , f.貯金番号 );
				p1.郵便局名 = String.Empty;
				p1.公金受取口座登録 = f.公金受取口座登録;
				p1.公金受取口座利用 = false;
			} else if ( f.受取場所区分 == Data.還付金受取場所区分.ゆうちょ窓口 ) {
				p1.銀行名 = String.Empty;
				p1.銀行区分 = null;
				p1.本支店名 = String.Empty;
				p1.本支店区分 = null;
				p1.預金種類 = null;
				p1.預金種類_その他 = String.Empty;
				p1.口座記号番号 = String.Empty;
				p1.郵便局名 = f.郵便局名等;
				// Unlike the two account branches, counter receipt forces the registration flag
				// off instead of copying it.
				p1.公金受取口座登録 = false;
				p1.公金受取口座利用 = false;
			} else if ( f.受取場所区分 == Data.還付金受取場所区分.公金受取口座 ) {
				p1.銀行名 = String.Empty;
				p1.銀行区分 = null;
				p1.本支店名 = String.Empty;
				p1.本支店区分 = null;
				p1.預金種類 = null;
				p1.預金種類_その他 = String.Empty;
				p1.口座記号番号 = String.Empty;
				p1.郵便局名 = String.Empty;
				p1.公金受取口座登録 = false;
				// This is the only branch that sets 公金受取口座利用, and it clears every bank and
				// post-office field.
				p1.公金受取口座利用 = true;
			}
		}
	}
}
