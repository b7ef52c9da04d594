/*
 * Snapshots five filing settings from the settings adapter. Initializer keeps the last snapshot
 * and compares it with a fresh one; any difference in year, kind or the three flags makes it shut
 * the shell down and reset the facade.
 */
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
	internal class ShinkokuJohoCache
	{
		/// <summary>
		/// Initial value only; the constructor always overwrites it.
		/// </summary>
		static readonly decimal EmptyShinkokuNendo = decimal.MinusOne;
		private decimal shinkokuNendo = EmptyShinkokuNendo;
		private CommonDef.ShinkokuKind shinkokuKind = CommonDef.ShinkokuKind.SHINKOKU_KIND_KAKUTEI;
		private bool useSeizoGenka = false;
		private bool isFudosanKengyo = false;
		private bool isKojin = false;
		public ShinkokuJohoCache(IJigyoshoSetteiAdapter jigyoshoSetteiAdapter)
		{
			// The converted year must have a value, since Nullable.Value throws when it is empty.
			this.shinkokuNendo = DateUtility.DateToSeirekiNendo(jigyoshoSetteiAdapter.BOP).Value;
			this.shinkokuKind = jigyoshoSetteiAdapter.ShinkokuKind;
			this.useSeizoGenka = jigyoshoSetteiAdapter.UseSeizoGenka;
			this.isFudosanKengyo = jigyoshoSetteiAdapter.IsFudosanKengyo;
			this.isKojin = jigyoshoSetteiAdapter.IsKojin;
		}
		/// <summary>
		/// Casts without a type check, so any non-ShinkokuJohoCache argument throws
		/// InvalidCastException.
		/// </summary>
		public override bool Equals(object obj)
		{
			return Equals((ShinkokuJohoCache)obj);
		}

		/// <summary>
		/// XORs the same five fields that Equals compares, so equal snapshots hash equally.
		/// </summary>
		public override int GetHashCode()
		{
			return this.shinkokuNendo.GetHashCode() ^ this.shinkokuKind.GetHashCode() ^ this.useSeizoGenka.GetHashCode() ^ this.isFudosanKengyo.GetHashCode() ^ this.isKojin.GetHashCode();
		}

		public bool Equals(ShinkokuJohoCache obj)
		{
			return this.shinkokuNendo == obj.shinkokuNendo &&
					this.shinkokuKind == obj.shinkokuKind &&
					this.useSeizoGenka == obj.useSeizoGenka &&
					this.isFudosanKengyo == obj.isFudosanKengyo &&
					this.isKojin == obj.isKojin;
		}
		public override string ToString()
		{
			return string.Format("shinkokuNendo={0}, shinkokuKind={1}, useSeizoGenka={2}, isFudosanKengyo={3}, isKojin={4}",
									this.shinkokuNendo,
									this.shinkokuKind,
									this.useSeizoGenka,
									this.isFudosanKengyo,
									this.isKojin);
		}
	}
}
