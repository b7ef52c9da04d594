using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の最大値（但し含まず）制約クラスを表します。
	/// </summary>
	public class MaxExclusiveConstraint
		: Constraint
	{
		/// <summary>
		/// 最大値（但し含まず）を取得します。
		/// </summary>
		/// <value>
		/// 最大値（但し含まず）。
		/// </value>
		public decimal Value
		{
			// With several exclusive maxima the smallest is used, for example 100 and 50 giving
			// 50.
			get { return this.Source.Select(s => decimal.Parse(s)).Min(); }
		}


		/// <summary>
		/// 文字列の最大値（但し含まず）制約クラスの新しいインスタンスを生成します。
		/// <param name="source">
		/// 最大値（但し含まず）制約を持つXmlSchemaMaxExclusiveFacetのコレクション。
		/// </param>
		/// </summary>
		public MaxExclusiveConstraint(IEnumerable<XmlSchemaMaxExclusiveFacet> source)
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
			// Input that is not a number raises FormatException, which Validate turns into
			// Unknown.
			return (decimal.Parse(value) < this.Value);
		}
	}
}
