/*
 * Exposes a simple type's restriction facets as typed constraint objects, with one property per
 * XSD facet such as enumeration, pattern, length and digit limits, plus Fixed for a fixed value.
 */
namespace Obtato.Kaikei.eTax
{
	public interface IXmlSchemaSimpleTypeRestrictionCrucker
	{
		EnumerationConstraint Enumeration { get; }
		FractionDigitsConstraint FractionDigits { get; }
		LengthConstraint Length { get; }
		MaxExclusiveConstraint MaxExclusive { get; }
		MaxInclusiveConstraint MaxInclusive { get; }
		MaxLengthConstraint MaxLength { get; }
		MinExclusiveConstraint MinExclusive { get; }
		MinInclusiveConstraint MinInclusive { get; }
		MinLengthConstraint MinLength { get; }
		PatternConstraint Pattern { get; }
		TotalDigitsConstraint TotalDigits { get; }
		FixedConstraint Fixed { get;}
	}
}
