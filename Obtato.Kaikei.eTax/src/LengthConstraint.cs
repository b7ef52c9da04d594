using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の長さ制約クラスを表します。
	/// </summary>
	public class LengthConstraint
		: Constraint
	{
		/// <summary>
		/// 長さを取得します。
		/// </summary>
		/// <value>
		/// 長さ。
		/// </value>
		public int Value
		{
			// Only the first length facet counts, which is the most derived one given the
			// traversal order.
			get { return this.Source.Select(s => int.Parse(s)).First(); }
		}


		/// <summary>
		/// 文字列の長さ制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// 長さ制約をもつXmlSchemaLengthFacetのコレクション。
		/// </param>
		public LengthConstraint(IEnumerable<XmlSchemaLengthFacet> source)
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
			// Length is counted in UTF-16 code units, so a character outside the BMP counts as
			// two.
			return (value.Length == this.Value);
		}
	}
}
