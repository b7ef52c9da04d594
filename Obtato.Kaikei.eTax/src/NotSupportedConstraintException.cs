/*
 * Declares the exception that marks a restriction facet the message builders cannot handle, plus
 * extensions that classify a schema type by walking its base-type chain to the first type found in
 * a fixed list of XSD built-ins and e-Tax general types. The position of the matching list entry
 * is cast directly to BaseTypes. If the chain ends without a match, the result is Other.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Obtato.Kaikei.eTax
{
    class NotSupportedConstraintException : Exception
    {
        public NotSupportedConstraintException(string message) : base(message)
        {
 
        }
 
        public NotSupportedConstraintException(string message,Exception innerException)
            : base(message, innerException)
        {
          
        }
    }

    static class Extensions
    {
        /// <summary>
        /// The index of each name is cast to BaseTypes, so inserting or reordering entries changes
        /// which builder MessageBuilder selects.
        /// </summary>
        static XmlQualifiedName[] _types = new XmlQualifiedName[] { new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"),
            new XmlQualifiedName("nonNegativeInteger", "http://www.w3.org/2001/XMLSchema"),
            new XmlQualifiedName("long", "http://www.w3.org/2001/XMLSchema"),
            new XmlQualifiedName("decimal", "http://www.w3.org/2001/XMLSchema"),
            new XmlQualifiedName("account", "http://xml.e-tax.nta.go.jp/XSD/general"),
            new XmlQualifiedName("koza", "http://xml.e-tax.nta.go.jp/XSD/general"),
            new XmlQualifiedName("kigobango1", "http://xml.e-tax.nta.go.jp/XSD/general"),
            new XmlQualifiedName("kigobango2", "http://xml.e-tax.nta.go.jp/XSD/general") 
        };

        /// <summary>
        /// Returns the type itself or its nearest ancestor found in the list, or null when the
        /// chain ends first. Example: a restriction of xsd:long stops at the "long" entry at index
        /// 2.
        /// </summary>
        private static XmlSchemaType Traverse(this XmlSchemaType type)
        {
            if (_types.Contains(type.QualifiedName))
            {
                return type;
            }

            XmlSchemaType baseType = type.BaseXmlSchemaType;
            if (baseType == null)
            {
                return null;
            }

            if (_types.Contains(baseType.QualifiedName))
            {
                return baseType;
            }

            // The recursion starts again from the base type, so a type found in _types itself is
            // matched as well as its ancestors.
            return Traverse(type.BaseXmlSchemaType);
        }

        public static BaseTypes GetBaseType(this XmlSchemaType _t)
        {
            var result = Traverse(_t);

            if (result == null)
            {
                return BaseTypes.Other;
            }

            return (BaseTypes)Array.IndexOf(_types, result.QualifiedName);
        }


        public static BaseTypes GetBaseType(this IXmlSchemaInfo psvi)
        {
           // An anonymous type has an empty qualified name, so the element's own name is tried
           // against the list first. If that misses, the type's base-type chain is walked as
           // usual.
           if (  psvi != null && psvi.SchemaType != null && psvi.SchemaType.QualifiedName == XmlQualifiedName.Empty)
            {
                XmlSchemaElement ele = psvi.SchemaElement;
                if (ele != null && _types.Contains(ele.QualifiedName))
                {
                    return (BaseTypes)Array.IndexOf(_types, ele.QualifiedName);
                }
            }

            return psvi.SchemaType.GetBaseType();
        }
    }
}
