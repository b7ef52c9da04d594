/*
 * Serializable record of a type, a daiKBN and four integer KBN values. IsEqualKBN compares four of
 * these fields and leaves out type and gokeiKBN.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.Shotoku.Data
{
	[DataContract]
	public class KamokuGroupContract
	{
		[DataMember]
		public int chuKBN { get; set; }

		[DataMember]
		public DaiKBNType daiKBN { get; set; }

		[DataMember]
		public int gokeiKBN { get; set; }

		[DataMember]
		public int shoKBN { get; set; }

		[DataMember]
		public int tokubetsuKBN { get; set; }

		[DataMember]
		public KamokuType type { get; set; }

		public KamokuGroupContract()
		{
		}

		/// <summary>
		/// shoKBN_SP is stored in tokubetsuKBN. gokeiKBN is not set here and keeps its default of
		/// 0.
		/// </summary>
		public KamokuGroupContract(KamokuType type, DaiKBNType daiKBN, int chuKBN, int shoKBN, int shoKBN_SP)
		{
			this.type = type;
			this.daiKBN = daiKBN;
			this.chuKBN = chuKBN;
			this.shoKBN = shoKBN;
			this.tokubetsuKBN = shoKBN_SP;
		}

		/// <summary>
		/// Two groups with different type or gokeiKBN still count as equal here. A null src throws
		/// NullReferenceException.
		/// </summary>
		public bool IsEqualKBN(KamokuGroupContract src)
		{
			return this.daiKBN == src.daiKBN && this.chuKBN == src.chuKBN && this.shoKBN == src.shoKBN && this.tokubetsuKBN == src.tokubetsuKBN;
		}
	}
}
