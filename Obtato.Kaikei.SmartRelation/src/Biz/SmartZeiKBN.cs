/*
 * Pairs a converted tax category code with its rate code, both plain integers.
 */
namespace Obtato.Kaikei.SmartRelation.Biz
{
	/// <summary>
	/// 互換側の税区分を表す構造体
	/// </summary>
	internal struct SmartZeiKBN
	{
		public int zeiKBN;
		
		public int rateKBN;

		public SmartZeiKBN(int zeiKBN, int rateKBN)
		{
			this.zeiKBN = zeiKBN;
			this.rateKBN = rateKBN;
		}
	}

}
