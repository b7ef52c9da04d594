using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の列挙制約クラスを表します。
	/// </summary>
	public class EnumerationConstraint
		: Constraint
	{
		/// <summary>
		/// 文字列の列挙制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// Enumeration制約をもつXmlSchemaEnumerationFacetのコレクション。
		/// </param>
		public EnumerationConstraint(IEnumerable<XmlSchemaEnumerationFacet> source)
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
			// Matching is exact and case-sensitive, with no whitespace normalisation, so " A" does
			// not match "A".
			return (this.Source.Contains(value));
		}
	}
}
