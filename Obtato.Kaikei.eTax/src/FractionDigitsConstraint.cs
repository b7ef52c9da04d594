using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Text.RegularExpressions;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 文字列の有効小数桁数制約クラスを表します。
	/// </summary>
	public class FractionDigitsConstraint
		: Constraint
	{
		/// <summary>
		/// 有効小数桁数を取得します。
		/// </summary>
		/// <value>
		/// 有効小数桁数。
		/// </value>
		public int Value
		{
			get { return this.Source.Select(s => int.Parse(s)).Min(); }
		}


		/// <summary>
		/// 文字列の有効小数桁数制約クラスの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// 有効小数桁数をもつXmlSchemaFractionDigitsFacetのコレクション。
		/// </param>
		public FractionDigitsConstraint(IEnumerable<XmlSchemaFractionDigitsFacet> source)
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
			// Formatting again keeps trailing zeros that decimal retains, so "1.50" still has two
			// fraction digits.
			value = decimal.Parse(value).ToString();
			Match m = Regex.Match(value, @"\.\d+");
			// An integer value has no decimal point and has zero fraction digits, so it passes
			// here.
			if (!m.Success)
			{
				return true;
			}
			// The match includes the point, so with a limit of 2 ".25" (length 3) passes and
			// ".255" gives NG.
			return (m.Length <= (this.Value + 1));
		}
	}
}
