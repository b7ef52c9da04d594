/*
 * Holds settable taxpayer, address, phone and office fields as strings and ints. It also offers
 * SearchJISAreaCode, which takes an address string and returns a code as a string.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public interface IEtaxSetteiAdapter : IDisposable
	{
		String SearchJISAreaCode(String strAddress);

		String TaxpayerName { set; get; }
		String furigana { set; get; }
		/// <summary>
		/// Zip and phone parts are strings, so leading zeros survive; the prefecture and office
		/// codes further down are plain ints.
		/// </summary>
		String zipCode1 { set; get; }
		String zipCode2 { set; get; }
		String addr { set; get; }
		String jisAreaCode { set; get; }
		String telNo1 { set; get; }
		String telNo2 { set; get; }
		String telNo3 { set; get; }
		String kyokushoCode { set; get; }
		String userCode { set; get; }
		int prefCode { set; get; }
		int zeimushoCode { set; get; }
		int notifyShohiKanpu { set; get; }
		int notifyShohiKasan { set; get; }
		int notifvelleVexKanpu { set; get; }
		int notifvelleVexYotei { set; get; }
		int notifvelleVexKasan { set; get; }
		String softNM { set; get; }
	}
}
