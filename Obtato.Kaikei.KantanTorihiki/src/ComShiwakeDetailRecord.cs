/*
 * A COM-visible record implementing IShiwakeDetailRecord that holds debit and credit fields side
 * by side, each side as a kanjo id, hojo id and double amount, plus Id, SerialNo, DeleteDate and
 * Tekiyo.
 */
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.KantanTorihiki
{
	using Obtato.Kaikei.Dao;
	using Obtato.Kaikei.Base;

	[ComVisible(true)]
	[GuidAttribute("FEF5DF50-02F8-4EA5-A048-8D46851CA871")]
	public class ComShiwakeDetailRecord : IShiwakeDetailRecord {
		public int Id {
			set;
			get;
		}
		/// <summary>
		/// DeleteDate is a plain string, and no date format is parsed or enforced here.
		/// </summary>
		public string DeleteDate {
			set;
			get;
		}
		public int SerialNo {
			set;
			get;
		}
		public int DebitKanjoId {
			set;
			get;
		}
		public int DebitHojoId {
			set;
			get;
		}
		public double DebitAmount {
			set;
			get;
		}
		public int CreditKanjoId {
			set;
			get;
		}
		public int CreditHojoId {
			set;
			get;
		}
		public double CreditAmount {
			set;
			get;
		}
		public string Tekiyo {
			set;
			get;
		}
	}
}
