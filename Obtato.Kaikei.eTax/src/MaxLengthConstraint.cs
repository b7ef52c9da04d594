using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の最大長制約クラスを表します。
	/// </summary>
	public class MaxLengthConstraint
		: Constraint
	{
		/// <summary>
		/// 最大長さを取得します。
		/// </summary>
		/// <value>
		/// 最大長さ。
		/// </value>
		public int Value
		{
			// With several maximum lengths the smallest is used, for example 10 and 20 giving 10.
			get { return this.Source.Select(s => int.Parse(s)).Min(); }
		}


		/// <summary>
		/// 文字列の最大長制約クラスの新しいインスタンスを生成します。
		/// <param name="source">
		/// 最大長制約を持つXmlSchemaMaxLengthFacetのコレクション。
		/// </param>
		/// </summary>
		public MaxLengthConstraint(IEnumerable<XmlSchemaMaxLengthFacet> source)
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
			// Length is counted in UTF-16 code units, so a surrogate pair counts as two.
			return (value.Length <= this.Value);
		}
	}
}
