using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の固定制約クラスを表します。
	/// </summary>
	public class FixedConstraint
		: Constraint
	{
		/// <summary>
		/// 固定文字列を取得します。
		/// </summary>
		/// <value>
		/// 固定文字列。
		/// </value>
		public string Value
		{
			// The first fixed facet wins when several exist.
			get { return this.Source.First(); }
		}


		/// <summary>
		/// 文字列の固定制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// Fixed制約をもつXmlSchemaFacet。
		/// </param>
		public FixedConstraint(IEnumerable<XmlSchemaFacet> source)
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
			// Ordinal comparison, so differences in case or whitespace give NG.
			return (value == this.Value);
		}
	}
}
