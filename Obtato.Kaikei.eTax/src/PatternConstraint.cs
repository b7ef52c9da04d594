using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の正規表現制約クラスを表します。
	/// </summary>
	public class PatternConstraint
		: Constraint
	{
		/// <summary>
		/// 数値のみの正規表現であるかどうかを取得します。
		/// </summary>
		/// <value>
		/// 数値のみの正規表現であるかどうか。
		/// </value>
		public bool IsNumericOnly
		{
			// True when any one pattern looks numeric-only, even if other patterns are not.
			get { return this.Source.Any(s => IsNumericOnlyPattern(s)); }
		}


		/// <summary>
		/// 文字列の正規表現制約クラスを表します。
		/// </summary>
		/// <param name="source">
		/// Pattern制約を持つXmlSchemaPatternFacetのコレクション。
		/// </param>
		public PatternConstraint(IEnumerable<XmlSchemaPatternFacet> source)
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
			// Every pattern must match; each is tested as a .NET Regex, whose syntax is not the
			// same as XML Schema regular expressions.
			return this.Source
				.All(pattern =>
				{
					//マッチの検査において開始位置を指定できない問題の回避策を適用する。
					Match m = Regex.Match(value, @"\A(?:" + pattern + @")\z");
					// The pattern is anchored to the whole input, as XML Schema patterns are.
					return m.Success;
				});
		}


		/// <summary>
		/// 指定された正規表現が数値のみの正規表現であるかどうかを取得します。
		/// </summary>
		/// <param name="pattern">
		/// 正規表現の文字列。
		/// </param>
		/// <returns>
		/// 数値のみの正規表現であるかどうか。
		/// </returns>
		public static bool IsNumericOnlyPattern(string pattern)
		{
			// [値指定].||[数値指定].|[数値指定].||[値指定].|||[数値指定]
			return (Regex.IsMatch(pattern, @"^(\[\\?\-\])?\??((\\d|\[0\-9\])(\?|\*)?)*(\[\.\])?((\\d|\[0\-9\])(\?|\*)?)*$")) ||
				(Regex.IsMatch(pattern, @"^\[[0-9](\-[0-9])*\](\|\[[0-9](\-[0-9])*\])*$"));
		}
	}
}
