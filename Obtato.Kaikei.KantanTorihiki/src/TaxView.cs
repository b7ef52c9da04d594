/*
 * A COM-visible holder implementing ITaxView whose Title, TaxAmount and TotalAmount are all
 * strings, so amounts arrive preformatted and unchecked.
 */
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.KantanTorihiki
{
	using Obtato.Kaikei.Dao;
	using Obtato.Kaikei.Base;

	[ComVisible(true)]
	[GuidAttribute("C5DB6753-B8C2-4D40-BECB-65B8A583758A")]
	public class TaxView : ITaxView {
		public string Title {
			set;
			get;
		}
		public string TaxAmount {
			set;
			get;
		}
		public string TotalAmount {
			set;
			get;
		}
	}
}
