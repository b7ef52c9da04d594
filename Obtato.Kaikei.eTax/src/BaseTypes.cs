/*
 * Internal enum naming four XSD simple types, four Gen-prefixed kinds and a catch-all Other.
 */
namespace Obtato.Kaikei.eTax
{
	internal enum BaseTypes
	{
		XsdString,
		XsdNonNegativeInteger,
		XsdLong,
		XsdDecimal,
		GenAccount,
		GenKoza,
		GenKigobango1,
		GenKigobango2,
		Other
	}
}
