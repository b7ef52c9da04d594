using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の最小長制約クラスを表します。
	/// </summary>
	public class MinLengthConstraint
		: Constraint
	{
		/// <summary>
		/// 最小長さを取得します。
		/// </summary>
		/// <value>
		/// 最小長さ。
		/// </value>
		public int Value
		{
			// With several minimum lengths the largest is used, so the strictest bound applies,
			// for example 2 and 5 giving 5.
			get { return this.Source.Select(s => int.Parse(s)).Max(); }
		}


		/// <summary>
		/// 文字列の最小長制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// 最小長制約を持つXmlSchemaMinLengthFacetのコレクション。
		/// </param>
		public MinLengthConstraint(IEnumerable<XmlSchemaMinLengthFacet> source)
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
			// An empty string passes only when the effective minimum is 0.
			return (this.Value <= value.Length);
		}
	}
}
