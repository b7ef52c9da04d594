using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// XMLスキーマ単純型制約要素クラーカーを表します。
	/// </summary>
	public class XmlSchemaSimpleTypeRestrictionCrucker
		: IXmlSchemaSimpleTypeRestrictionCrucker
	{
		/// <summary>
		/// Holds a lazily evaluated query, so every read of Facets or a facet-specific property
		/// walks the schema type chain again.
		/// </summary>
		private IEnumerable<XmlSchemaFacet> _facets;

		/// <summary>
		/// 制約を取得します。
		/// </summary>
		/// <value>
		/// 制約。
		/// </value>
		private IEnumerable<XmlSchemaFacet> Facets
		{
			get
			{
				return this._facets;
			}
		}
		/// <summary>
		/// Set from the schema type given to the constructor, so it holds that type's own code
		/// whether or not Facets has been enumerated.
		/// </summary>
		private XmlTypeCode TypeCode { get; set; }


		/// <summary>
		/// この文字列の値を文字列として返します。
		/// </summary>
		/// <returns>
		/// 文字列。
		/// </returns>
		public override string ToString()
		{
			var _sb = new StringBuilder();
			foreach (var _facet in this.Facets)
			{
				// Each facet is listed by its runtime type name and value, comma-terminated, so an
				// empty facet list gives an empty string.
				_sb.Append(string.Format("{0}.Value={1},", _facet.GetType(), _facet.Value));
			}
			return _sb.ToString();
		}


		/// <summary>
		/// XMLスキーマ単純型クラーカーの新しいインスタンスを生成します。
		/// </summary>
		public XmlSchemaSimpleTypeRestrictionCrucker()
		{
			// An empty sequence makes every constraint built from this instance report Unknown
			// rather than throwing.
			this._facets = Enumerable.Empty<XmlSchemaFacet>();
		}

		/// <summary>
		/// XMLスキーマ単純型クラーカーの新しいインスタンスを生成します。
		/// </summary>
		/// <param name="psviSchemaType">
		/// XmlSchemaTypeのインスタンス。
		/// </param>
		public XmlSchemaSimpleTypeRestrictionCrucker(XmlSchemaType psviSchemaType)
		{
			// Nothing is enumerated here, so TraverseSchemaSimpleTypeRestrictions runs only when a
			// caller enumerates Facets.
			if (psviSchemaType != null)
			{
				this.TypeCode = psviSchemaType.TypeCode;
			}
			this._facets =
				TraverseSchemaSimpleTypeRestrictions(psviSchemaType)
					.Where(r => r != null);
		}

		/// <summary>
		/// XMLスキーマ型から単純型の制約を走査します。
		/// </summary>
		/// <param name="schemaType">
		/// XmlSchemaType。
		/// </param>
		/// <returns>
		/// XmlSchemaFacetのコレクション。
		/// </returns>
		private IEnumerable<XmlSchemaFacet> TraverseSchemaSimpleTypeRestrictions(XmlSchemaType schemaType)
		{
			// A null type, and the end of the BaseXmlSchemaType chain, both stop the recursion
			// here.
			if (schemaType == null)
			{
				yield break;
			}

			// Complex型
			var complexType = schemaType as XmlSchemaComplexType;
			// A complex type contributes facets only when its content model is a simple-content
			// restriction; other content models add nothing but still recurse to the base type.
			if (complexType != null)
			{
				// TypeCodeを保存
				if (this.TypeCode == XmlTypeCode.None)
				{
					this.TypeCode = complexType.TypeCode;
				}

				// SimpleContentであれば、
				var restriction =
					complexType.ContentModel != null ? complexType.ContentModel.Content as XmlSchemaSimpleContentRestriction : null;
				// Facets here belong to the derived type itself and come before those of its base
				// types.
				if (restriction != null)
				{
					// 自身の制約要素を全て返す
					foreach (XmlSchemaFacet facet in restriction.Facets)
					{
						yield return facet;
					}
				}
			}

			// Simple型
			var simpleType = schemaType as XmlSchemaSimpleType;
			// Only restriction content yields facets; list and union simple types add none at this
			// level.
			if (simpleType != null)
			{
				// TypeCodeを保存
				if (this.TypeCode == XmlTypeCode.None)
				{
					this.TypeCode = simpleType.TypeCode;
				}

				// SimpleTypeRestriction
				var simpleRestriction = simpleType.Content as XmlSchemaSimpleTypeRestriction;
				if (simpleRestriction != null)
				{
					// 自身の制約要素を全て返す
					foreach (XmlSchemaFacet facet in simpleRestriction.Facets)
					{
						yield return facet;
					}
				}
			}

			// 規定される型の制約要素も返す
			foreach (XmlSchemaFacet facet in TraverseSchemaSimpleTypeRestrictions(schemaType.BaseXmlSchemaType))
			{
				yield return facet;
			}
		}

		/// <summary>
		/// 制約のうちLengthのもののみ取得します。
		/// </summary>
		/// <value>
		/// Lengthの制約。
		/// </value>
		private IEnumerable<XmlSchemaLengthFacet> LengthFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaLengthFacet>();
			}
		}

		/// <summary>
		/// 制約のうちMinLengthのもののみ取得します。
		/// </summary>
		/// <value>
		/// MinLengthの制約。
		/// </value>
		private IEnumerable<XmlSchemaMinLengthFacet> MinLengthFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaMinLengthFacet>();
			}
		}

		/// <summary>
		/// 制約のうちMaxLengthのもののみ取得します。
		/// </summary>
		/// <value>
		/// MaxLengthの制約。
		/// </value>
		private IEnumerable<XmlSchemaMaxLengthFacet> MaxLengthFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaMaxLengthFacet>();
			}
		}

		/// <summary>
		/// 制約のうちPatternのもののみ取得します。
		/// </summary>
		/// <value>
		/// Patternの制約。
		/// </value>
		private IEnumerable<XmlSchemaPatternFacet> PatternFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaPatternFacet>();
			}
		}

		/// <summary>
		/// 制約のうちEnumerationのもののみ取得します。
		/// </summary>
		/// <value>
		/// Enumerationの制約。
		/// </value>
		private IEnumerable<XmlSchemaEnumerationFacet> EnumerationFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaEnumerationFacet>();
			}
		}

		/// <summary>
		/// 制約のうちMaxInclusiveのもののみ取得します。
		/// </summary>
		/// <value>
		/// MaxInclusiveの制約。
		/// </value>
		private IEnumerable<XmlSchemaMaxInclusiveFacet> MaxInclusiveFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaMaxInclusiveFacet>();
			}
		}

		/// <summary>
		/// 制約のうちMaxExclusiveのもののみ取得します。
		/// </summary>
		/// <value>
		/// MaxExclusiveの制約。
		/// </value>
		private IEnumerable<XmlSchemaMaxExclusiveFacet> MaxExclusiveFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaMaxExclusiveFacet>();
			}
		}

		/// <summary>
		/// 制約のうちMinInclusiveのもののみ取得します。
		/// </summary>
		/// <value>
		/// MinInclusiveの制約。
		/// </value>
		private IEnumerable<XmlSchemaMinInclusiveFacet> MinInclusiveFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaMinInclusiveFacet>();
			}
		}

		/// <summary>
		/// 制約のうちMinExclusiveのもののみ取得します。
		/// </summary>
		/// <value>
		/// MinExclusiveの制約。
		/// </value>
		private IEnumerable<XmlSchemaMinExclusiveFacet> MinExclusiveFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaMinExclusiveFacet>();
			}
		}

		/// <summary>
		/// 制約のうちFractionDigitsのもののみ取得します。
		/// </summary>
		/// <value>
		/// FractionDigitsの制約。
		/// </value>
		private IEnumerable<XmlSchemaFractionDigitsFacet> FractionDigitsFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaFractionDigitsFacet>();
			}
		}

		/// <summary>
		/// 制約のうちTotalDigitsのもののみ取得します。
		/// </summary>
		/// <value>
		/// TotalDigitsの制約。
		/// </value>
		private IEnumerable<XmlSchemaTotalDigitsFacet> TotalDigitsFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaTotalDigitsFacet>();
			}
		}

		/// <summary>
		/// 制約のうちWhiteSpaceのもののみ取得します。
		/// </summary>
		/// <value>
		/// WhiteSpaceの制約。
		/// </value>
		private IEnumerable<XmlSchemaWhiteSpaceFacet> WhiteSpaceFacets
		{
			get
			{
				return this.Facets
					.OfType<XmlSchemaWhiteSpaceFacet>();
			}
		}
		
		/// <summary>
		/// 制約のうちFixedのもののみ取得します。
		/// </summary>
		/// <value>
		/// Fixedの制約。
		/// </value>
		private IEnumerable<XmlSchemaFacet> FixedFacets
		{
			get
			{
				// Any facet kind can carry IsFixed, so this mixes values from different facet
				// types into one sequence.
				return this.Facets
					.OfType<XmlSchemaFacet>()
					.Where(f => f.IsFixed);
			}
		}
		/// <summary>
		/// 制約のうちLengthのもののみ取得します。
		/// </summary>
		/// <value>
		/// Lengthの制約。
		/// </value>
		public LengthConstraint Length
		{
			get { return new LengthConstraint(LengthFacets); }
		}

		/// <summary>
		/// 制約のうちMinLengthのもののみ取得します。
		/// </summary>
		/// <value>
		/// MinLengthの制約。
		/// </value>
		public MinLengthConstraint MinLength
		{
			get { return new MinLengthConstraint(MinLengthFacets); }
		}

		/// <summary>
		/// 制約のうちMaxLengthのもののみ取得します。
		/// </summary>
		/// <value>
		/// MaxLengthの制約。
		/// </value>
		public MaxLengthConstraint MaxLength
		{
			get { return new MaxLengthConstraint(MaxLengthFacets); }
		}

		/// <summary>
		/// 制約のうちPatternのもののみ取得します。
		/// </summary>
		/// <value>
		/// Patternの制約。
		/// </value>
		public PatternConstraint Pattern
		{
			get { return new PatternConstraint(PatternFacets); }
		}

		/// <summary>
		/// 制約のうちEnumerationのもののみ取得します。
		/// </summary>
		/// <value>
		/// Enumerationの制約。
		/// </value>
		public EnumerationConstraint Enumeration
		{
			get { return new EnumerationConstraint(EnumerationFacets); }
		}

		/// <summary>
		/// 制約のうちMaxInclusiveのもののみ取得します。
		/// </summary>
		/// <value>
		/// MaxInclusiveの制約。
		/// </value>
		public MaxInclusiveConstraint MaxInclusive
		{
			get { return new MaxInclusiveConstraint(MaxInclusiveFacets); }
		}

		/// <summary>
		/// 制約のうちMaxExclusiveのもののみ取得します。
		/// </summary>
		/// <value>
		/// MaxExclusiveの制約。
		/// </value>
		public MaxExclusiveConstraint MaxExclusive
		{
			get { return new MaxExclusiveConstraint(MaxExclusiveFacets); }
		}

		/// <summary>
		/// 制約のうちMinInclusiveのもののみ取得します。
		/// </summary>
		/// <value>
		/// MinInclusiveの制約。
		/// </value>
		public MinInclusiveConstraint MinInclusive
		{
			// Only MinInclusive receives the type code, so that built-in nonNegativeInteger and
			// positiveInteger lower bounds apply even when no facet says so.
			get { return new MinInclusiveConstraint(MinInclusiveFacets, this.TypeCode); }
		}

		/// <summary>
		/// 制約のうちMinExclusiveのもののみ取得します。
		/// </summary>
		/// <value>
		/// MinExclusiveの制約。
		/// </value>
		public MinExclusiveConstraint MinExclusive
		{
			get { return new MinExclusiveConstraint(MinExclusiveFacets); }
		}

		/// <summary>
		/// 制約のうちFractionDigitsのもののみ取得します。
		/// </summary>
		/// <value>
		/// FractionDigitsの制約。
		/// </value>
		public FractionDigitsConstraint FractionDigits
		{
			get { return new FractionDigitsConstraint(FractionDigitsFacets); }
		}

		/// <summary>
		/// 制約のうちTotalDigitsのもののみ取得します。
		/// </summary>
		/// <value>
		/// TotalDigitsの制約。
		/// </value>
		public TotalDigitsConstraint TotalDigits
		{
			get { return new TotalDigitsConstraint(TotalDigitsFacets); }
		}

		/// <summary>
		/// 制約のうちFixedのもののみ取得します。
		/// </summary>
		/// <value>
		/// Fixedの制約。
		/// </value>
		public FixedConstraint Fixed
		{
			// FixedConstraint compares against the first fixed facet only, whatever its kind.
			get { return new FixedConstraint(FixedFacets); }
		}
	}
}
