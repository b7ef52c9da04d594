/*
 * A COM-visible data holder implementing IHitCountTable that pairs an integer Id with an integer
 * HitCount, with no validation.
 */
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.KantanTorihiki
{
	using Obtato.Kaikei.Dao;
	using Obtato.Kaikei.Base;

	[ComVisible(true)]
	[GuidAttribute("85DE1086-B9B1-48D2-9868-30CB29418824")]
	public class ComHitCountTable : IHitCountTable {
		public int Id {
			set;
			get;
		}
		public int HitCount {
			set;
			get;
		}
	}
}
