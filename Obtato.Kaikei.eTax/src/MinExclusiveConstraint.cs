using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の最小値（但し含まず）制約クラスを表します。
	/// </summary>
	public class MinExclusiveConstraint
		: Constraint
	{
		/// <summary>
		/// 最小値（但し含まず）を取得します。
		/// </summary>
		/// <value>
		/// 最小値（但し含まず）。
		/// </value>
		public decimal Value
		{
			// With several exclusive minima the largest is used, for example 0 and 10 giving 10.
			get { return this.Source.Select(s => decimal.Parse(s)).Max(); }
		}
	

		/// <summary>
		/// 文字列の最小値（但し含まず）制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// 最小値（但し含まず）制約を持つXmlSchemaMinExclusiveFacetのコレクション。
		/// </param>
		public MinExclusiveConstraint(IEnumerable<XmlSchemaMinExclusiveFacet> source)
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
			// Non-numeric or out-of-range input is reported as Unknown by Validate, never NG.
			return (this.Value < decimal.Parse(value));
		}
	}
}
