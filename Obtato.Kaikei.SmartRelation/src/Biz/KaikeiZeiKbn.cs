namespace Obtato.Kaikei.SmartRelation.Biz
{
	/// <summary>
	/// 会計ソフトの税区分を表す構造体
	/// </summary>
	internal struct KaikeiZeiKBN
	{
		/// <summary>
		/// Same numbering as the KazeiKBN enum; both copies have to change together.
		/// </summary>
		public int kazeiKBN;
		public int jigyoKBN;	// 0	事業区分不明
								// 1	第一種
								// 2	第二種
								// 3	第三種
								// 4	第四種
								// 5	第五種
								// 6	第六種
		public int rateKBN;

		/// <summary>
		/// Field order is tax category, business type, rate, and the map's keys are written in that
		/// order.
		/// </summary>
		public KaikeiZeiKBN(int kazeiKBN, int jigyoKBN, int rateKBN)
		{
			this.kazeiKBN = kazeiKBN;
			this.jigyoKBN = jigyoKBN;
			this.rateKBN = rateKBN;
		}
	}
}
