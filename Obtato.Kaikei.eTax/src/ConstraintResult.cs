namespace Obtato.Kaikei.eTax
{
	/// <summary>値の制約を評価する際の値を表現する列挙型です。</summary>
	/// <remarks>
	/// <para><see cref="ConstraintResult"/> 列挙型は値の制約を評価した時の検証結果を表す値。</para>
	/// </remarks>
	public enum ConstraintResult
	{
		/// <summary>有効な値であると評価された時に検証されます。</summary>
		Valid,

		/// <summary>無効な値であると評価された時に検証されます。</summary>
		Failed,

		/// <summary>検証不可の値であると評価された時に検証されます。</summary>
		Unknown
	}
}
