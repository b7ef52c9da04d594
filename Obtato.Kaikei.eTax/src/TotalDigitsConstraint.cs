using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Text.RegularExpressions;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の全桁数制約クラスを表します。
	/// </summary>
	public class TotalDigitsConstraint
		: Constraint
	{
		/// <summary>
		/// 全桁数を取得します。
		/// </summary>
		/// <value>
		/// 全桁数。
		/// </value>
		public int Value
		{
			get { return this.Source.Select(s => int.Parse(s)).Min(); }
		}


		/// <summary>
		/// 文字列の全桁数制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// 全桁数制約をもつXmlSchemaTotalDigitsFacetのコレクション。
		/// </param>
		public TotalDigitsConstraint(IEnumerable<XmlSchemaTotalDigitsFacet> source)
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
			// Parsing and formatting again drops a leading plus sign and leading zeros, for
			// example "+007" giving "7", using the current culture.
			value = decimal.Parse(value).ToString();
			// Only the first digit run is counted, so for "12.345" the integer part "12" is
			// measured, not all five digits.
			Match m = Regex.Match(value, @"\d+");
			if (!m.Success)
			{
				return false;
			}
			// The comparison allows equality, so with a limit of 5 a five-digit run passes and a
			// six-digit run gives NG.
			return (m.Length <= this.Value);
		}
	}
}
