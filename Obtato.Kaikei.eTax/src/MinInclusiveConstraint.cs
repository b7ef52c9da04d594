using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Diagnostics;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の最小値（但し含む）制約クラスを表します。
	/// </summary>
	public class MinInclusiveConstraint
		: Constraint
	{
		/// <summary>
		/// 最小値（但し含む）を取得します。
		/// </summary>
		/// <value>
		/// 最小値（但し含む）。
		/// </value>
		public decimal Value
		{
			// The implied bound added by AddDefaultMin takes part in Max, so a schema minimum of
			// -5 on nonNegativeInteger gives 0.
			get { return this.Source.Select(s => decimal.Parse(s)).Max(); }
		}


		/// <summary>
		/// 文字列の最小値（但し含む）制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// 最小値（但し含む）制約を持つXmlSchemaMinInclusiveFacetのコレクション。
		/// </param>
		public MinInclusiveConstraint(IEnumerable<XmlSchemaMinInclusiveFacet> source)
			: this(source, XmlTypeCode.None)
		{
		}


		/// <summary>
		/// 文字列の最小値（但し含む）制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// 最小値（但し含む）制約を持つXmlSchemaMinInclusiveFacetのコレクション。
		/// </param>
		/// <param name="type">
		/// スキーマ型の表すXmlTypeCode列挙型の値。
		/// </param>
		public MinInclusiveConstraint(IEnumerable<XmlSchemaMinInclusiveFacet> source, XmlTypeCode type)
			: base(AddDefaultMin(source.Select(s => s.Value), type))
		{ 
		}


		/// <summary>
		/// 制約の判定に用いる文字列のソースに、スキーマに無い制約を追加します。
		/// </summary>
		/// <param name="source">
		/// 制約の判定に用いる文字列のソース。
		/// </param>
		/// <param name="type">
		/// スキーマ型の表すXmlTypeCode列挙型の値。
		/// </param>
		/// <returns>
		/// 制約の判定に用いる文字列のソース。
		/// </returns>
		private static IEnumerable<string> AddDefaultMin(IEnumerable<string> source, XmlTypeCode type)
		{
			// Adding an implied bound makes the constraint active even when the schema has no
			// minInclusive facet, so such types never give Unknown for a numeric value.
			switch (type)
			{
				case XmlTypeCode.NonNegativeInteger:
					// nonNegativeInteger allows zero, so the implied inclusive minimum is 0.
					return source.Concat(Enumerable.Repeat("0", 1));
				case XmlTypeCode.PositiveInteger:
					// positiveInteger excludes zero, so the implied inclusive minimum is 1.
					return source.Concat(Enumerable.Repeat("1", 1));
				default:
					return source;
			}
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
			// A negative value such as -1 gives NG for a nonNegativeInteger type even without a
			// facet.
			return (this.Value <= decimal.Parse(value));
		}


		/// <summary>
		/// デバッグ時にデータを列挙します。
		/// </summary>
		/// <param name="source">
		/// 対象のデータ。
		/// </param>
		[Conditional("DEBUG")]
		private static void VerifySource(IEnumerable<string> source)
		{
			// Enumerating the sequence runs any deferred query in debug builds; the body is empty
			// on purpose.
			foreach (var s in source)
			{
			}
		}
	}
}
