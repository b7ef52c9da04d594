using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の最大値（但し含む）制約クラスを表します。
	/// </summary>
	public class MaxInclusiveConstraint
		: Constraint
	{
		/// <summary>
		/// 最大値（但し含む）を取得します。
		/// </summary>
		/// <value>
		/// 最大値（但し含む）。
		/// </value>
		public decimal Value
		{
			// With several inclusive maxima the smallest is used, for example 999 and 500 giving
			// 500.
			get { return this.Source.Select(s => decimal.Parse(s)).Min(); }
		}


		/// <summary>
		/// 文字列の最大値（但し含む）制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// 最大値（但し含む）制約を持つXmlSchemaMaxInclusiveFacetのコレクション。
		/// </param>
		public MaxInclusiveConstraint(IEnumerable<XmlSchemaMaxInclusiveFacet> source)
			: base(source.Select(s => s.Value))
		{
		}


		/// <summary>
		/// 派生クラスでオーバーライドされた場合、指定された文字列が制約を満たしているかどうかを判定します。
		/// </summary>
		/// <param name="value">
		/// 検査対象の文字列。
		/// </param>
		/// <returns>
		/// true：制約を満たしている／false：制約を満たしていない。
		/// </returns>
		protected override bool IsValid(string value)
		{
			// decimal.Parse uses the current culture, so separators are those of the running
			// machine.
			return (decimal.Parse(value) <= this.Value);
		}
	}
}
