/*
 * A COM-visible holder implementing IJournalPreview in which every field is a string, amounts
 * included, so callers store already-formatted text. The debit and credit sides mirror each other
 * field for field, followed by Tekiyo and the two invoice fields.
 */
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.KantanTorihiki
{
	using Obtato.Kaikei.Dao;
	using Obtato.Kaikei.Base;

	[ComVisible(true)]
	[GuidAttribute("097BB717-ED10-4AD4-A25F-BDB09DF86695")]
	public class JournalPreview : IJournalPreview {
		public string DebitKanjo {
			set;
			get;
		}
		public string DebitHojo {
			set;
			get;
		}
		public string DebitBumon {
			set;
			get;
		}
		/// <summary>
		/// Because amounts are strings, nothing here totals, rounds or balances them.
		/// </summary>
		public string DebitAmount {
			set;
			get;
		}
		public string DebitTaxAmount {
			set;
			get;
		}
		public string DebitZeiKBN {
			set;
			get;
		}
		public string DebitZeiKeisanKBN {
			set;
			get;
		}
		public string CreditKanjo {
			set;
			get;
		}
		public string CreditHojo {
			set;
			get;
		}
		public string CreditBumon {
			set;
			get;
		}
		public string CreditAmount {
			set;
			get;
		}
		public string CreditTaxAmount {
			set;
			get;
		}
		public string CreditZeiKBN {
			set;
			get;
		}
		public string CreditZeiKeisanKBN {
			set;
			get;
		}
		public string Tekiyo {
			set;
			get;
		}
		public string InvoiceKBN {
			set;
			get;
		}
		public string InvoiceRateKBN {
			set;
			get;
		}
	}
}
