/*
 * Read-only view of one schema validation failure: its element and type names, the offending
 * value, its ExceptionIds code, and flags on that value's content.
 */
using System.Xml;

namespace Obtato.Kaikei.eTax
{
	public interface IXmlSchemaExceptionCrucker
	{
		XmlQualifiedName ElementName { get; }
		ExceptionIds ExceptionId { get; }
		bool HasComma { get; }
		bool HasCrLf { get; }
		bool HasMinus { get; }
		bool HasPeriod { get; }
		bool HasPlus { get; }
		bool HasTab { get; }
		bool IsEmpty { get; }
		bool IsNaN { get; }
		bool HasInvalidChar { get; }
		XmlQualifiedName TypeName { get; }
		string Value { get; }
	}
}
