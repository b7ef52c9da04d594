/*
 * Collects XML schema validation failures for an e-Tax document and turns each failing element
 * into a user-facing Message element. Add records the validator's message text and annotates each
 * failing element with its exception. FriendlyMessages later passes each recorded element to
 * MessageBuilder, which reads the element's schema info, climbs to the parent when the element has
 * no schema type, looks up form, page and item names in TagDictionary, and dispatches on the XSD
 * base type to a type-specific builder. Each builder tests restriction facets or exception ids in
 * a fixed order, returns the first matching resource text, and falls back to
 * CommonErrMessageBuilder, which checks characters first and then exception ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Schema;
using Obtato.Kaikei.eTax.Properties;

namespace Obtato.Kaikei.eTax
{
    class EtaxValidationException : EtaxOutputException
    {
        XElement Root { get; set; }
        /// <summary>
        /// A set, so identical validator messages appear once in Message.
        /// </summary>
        HashSet<string> _messages = new HashSet<string>();
        List<XElement> _elements = new List<XElement>();

        /// <summary>
        /// The root must be non-null; it is stored but not read by the members below.
        /// </summary>
        public EtaxValidationException(XElement root)
        {
           if (root == null)
           {
               throw new ArgumentNullException("root");
           }
           Root = root;
        }

        /// <summary>
        /// An attribute or other non-element object adds only message text, not a friendly message.
        /// An element is annotated so that MessageBuilder can recover its exception later.
        /// </summary>
        public void Add(XObject o, XmlSchemaValidationException ex)
        {
            _messages.Add(ex.Message);
            var element = o as XElement;
            if (element != null)
            {
                element.AddAnnotation(ex);
                _elements.Add(element);
            }

        }

        public override XElement FriendlyMessages
        {
            get
            {
                // XNodeEqualityComparer compares nodes by structure, so two failing elements that
                // produce identical Message elements yield a single entry.
                var comparer = new XNodeEqualityComparer();
                return new XElement("Messages",(_elements.Select(element => MessageBuilder.CreateMessage(element))
                                        .Cast<XNode>())
                                        .Distinct(comparer));
            }
        }

        #region プロパティ
        public override Severities Severity
        {
            get { return Severities.Error; }
        }

        public override string MessageBoxText
        {
            get { return Res.Emsg_Chohyo_Error; }
        }
        #endregion


        public override string Message
        {
            get
            {
                // One line per distinct message; HashSet enumeration order is not guaranteed to
                // match the order the messages were added.
                return _messages.Aggregate(new StringBuilder(), (builder, s) => builder.AppendLine(s)).ToString();
            }
        }
    }

    static class MessageBuilder
    {
        public static XElement CreateMessage(XElement element)
        {
            // GetSchemaInfo returns the post-schema-validation info, which is present only if the
            // tree was validated with schema info added; otherwise psvi is null.
            var psvi = element.GetSchemaInfo();
            // Only failing elements are accepted; a Valid element is rejected with
            // ArgumentException.
            if (psvi.Validity == XmlSchemaValidity.Valid)
            {
                throw new ArgumentException("Validity is Valid", "psvi");
            }

            // An element without a schema type, such as one the schema does not declare, is
            // reported against its parent. The exception annotation is copied up when the parent
            // has none, and the recursion stops at an ancestor with a schema type; that ancestor
            // must not be Valid, or the check above throws.
            if (psvi.SchemaType == null && element.Parent != null)
            {
                if (element.Parent.Annotation<XmlSchemaValidationException>() == null)
                {
                    element.Parent.AddAnnotation(element.Annotation<XmlSchemaValidationException>());
                }
                return CreateMessage(element.Parent);

            }

            // Without a dictionary entry the message carries a generic internal-error text and no
            // form, page or item names.
            TagDictionary dict = TagDictionary.Find(element);
            if (dict == null)
            {
                return new XElement("Message",
                    new XElement("Process", Res.Process_Validation),
                    new XElement("Msg",
                        new XAttribute("Severity", "Error"),
                        Res.Err_Internal));
            }

            XmlSchemaValidationException ex = element.Annotation<XmlSchemaValidationException>();
            var message = CreateMessage(psvi, ex);

            return new XElement("Message",
                new XElement("Process", Res.Process_Validation),
                new XElement("ChohyoName", dict.帳票名),
                new XElement("PageName", dict.ページ名),
                new XElement("ElementName", dict.項目名),
                new XElement("Msg",
                    new XAttribute("Severity", "Error"),
                    message));
        }

        /// <summary>
        /// Chooses a builder from the base type that GetBaseType finds in the Extensions list. A
        /// psvi without a schema type, which can happen for a root element with no parent to climb
        /// to, is rejected here.
        /// </summary>
        static string CreateMessage(IXmlSchemaInfo psvi, XmlSchemaValidationException ex)
        {
            if (psvi == null || psvi.SchemaType == null)
            {
                throw new ArgumentNullException("psvi");
            }

            // Both helpers are built before the switch, so a constraint the restriction helper
            // cannot handle surfaces as NotSupportedConstraintException inside the try.
            var ec = new XmlSchemaExceptionCrucker(ex);
            var rc = new XmlSchemaSimpleTypeRestrictionCrucker(psvi.SchemaType);
            try
            {
                switch (psvi.GetBaseType())
                {

                    case BaseTypes.XsdString:
                        return StringErrMessageBuilder.CreateMessage(ec, rc);

                    case BaseTypes.XsdNonNegativeInteger:
                    case BaseTypes.XsdLong:
                    case BaseTypes.XsdDecimal:
                        return NumericErrMessageBuilder.CreateMessage(ec, rc);

                    case BaseTypes.GenAccount:
                        return GenAccountErrMessageBuilder.CreateMessage(ec);

                    case BaseTypes.GenKoza:
                        return GenKozaErrMessageBuilder.CreateMessage(ec, rc);

                    case BaseTypes.GenKigobango1:
                    case BaseTypes.GenKigobango2:
                        return GenkigobangoErrMessageBuilder.CreateMessage(ec, rc);

                    default:
                        return CommonErrMessageBuilder.CreateMessage(ec);
                }
            }
            catch (NotSupportedConstraintException)
            {
                // A facet the builders cannot evaluate falls back to the character and
                // exception-id message.
                return CommonErrMessageBuilder.CreateMessage(ec);
            }
        }
    }

    

    

    static class StringErrMessageBuilder
    {
        public static string CreateMessage(IXmlSchemaExceptionCrucker ec, IXmlSchemaSimpleTypeRestrictionCrucker rc)
        {
            // A null value is treated as empty so the length facets can still be tested.
            var value = ec.Value ?? string.Empty;

            if (rc == null)
            {
                rc = new XmlSchemaSimpleTypeRestrictionCrucker();
            }

            // Facets are tested in the order length, maxLength, minLength, enumeration, fixed,
            // pattern, and the first failure decides. Example: "abcdef" against maxLength 5 gives
            // Err_TooLong formatted with 5.
            if (ConstraintResult.Failed == rc.Length.Validate(value))
            {
                return string.Format(Res.Err_InvalidLength, rc.Length.Value);
            }

            if (ConstraintResult.Failed == rc.MaxLength.Validate(value))
            {
                return string.Format(Res.Err_TooLong, rc.MaxLength.Value);
            }

            if (ConstraintResult.Failed == rc.MinLength.Validate(value))
            {
                return GetMessage_Sch_MinLengthConstraintFailed(ec, rc);
            }

            if (ConstraintResult.Failed == rc.Enumeration.Validate(value))
            {
                return Res.Err_InvalidValue;
            }

            if (ConstraintResult.Failed == rc.Fixed.Validate(value))
            {
                return Res.Err_InvalidValue;
            }

            // A pattern failure gets its own text only for an empty value or a digits-only
            // pattern; otherwise control falls through to the common builder.
            if (ConstraintResult.Failed == rc.Pattern.Validate(value))
            {
                if (ec.IsEmpty)
                {
                    return Res.Err_Empty;
                }

                if (rc.Pattern.IsNumericOnly)
                {
                    return Res.Err_NumericOnly;
                }

            }

            return CommonErrMessageBuilder.CreateMessage(ec);
        }

        static string GetMessage_Sch_MinLengthConstraintFailed(IXmlSchemaExceptionCrucker ec, IXmlSchemaSimpleTypeRestrictionCrucker rc)
        {
            if (ec.IsEmpty)
            {
                return string.Format(Res.Err_EmptyLength, rc.MinLength.Value);
            }

            return string.Format(Res.Err_TooShort, rc.MinLength.Value);
        }
    }

    static class NumericErrMessageBuilder
    {
        public static string CreateMessage(IXmlSchemaExceptionCrucker ec, IXmlSchemaSimpleTypeRestrictionCrucker rc)
        {
            if (rc == null)
            {
                rc = new XmlSchemaSimpleTypeRestrictionCrucker();
            }

            // Parse errors from XmlConvert are reported before any facet is checked, so "12a"
            // gives Err_NotANumber even if a range facet exists.
            switch (ec.ExceptionId)
            {
                case ExceptionIds.XmlConvert_BadFormat:
                    return Res.Err_NotANumber;

                case ExceptionIds.XmlConvert_Overflow:
                    return Res.Err_Overflow;
            }

            return CreateFriendlyErrorMessage(ec, rc);
        }

        private static string CreateFriendlyErrorMessage(IXmlSchemaExceptionCrucker ec, IXmlSchemaSimpleTypeRestrictionCrucker rc)
        {
            var value = ec.Value ?? string.Empty;

            if (rc == null)
            {
                throw new ArgumentNullException("rc");
            }

            // Facets are tested from enumeration and fixed, through the range and length facets,
            // to fractionDigits and pattern; the first failure returns.
            if (ConstraintResult.Failed == rc.Enumeration.Validate(value))
            {
                return Res.Err_InvalidValue;
            }

            if (ConstraintResult.Failed == rc.Fixed.Validate(value))
            {
                return Res.Err_InvalidValue;
            }

            if (ConstraintResult.Failed == rc.MaxExclusive.Validate(value))
            {
                return string.Format(Res.Err_MaxExclusive, rc.MaxExclusive.Value);
            }

            if (ConstraintResult.Failed == rc.MaxInclusive.Validate(value))
            {
                return string.Format(Res.Err_MaxInclusive, rc.MaxInclusive.Value);
            }

            if (ConstraintResult.Failed == rc.MinExclusive.Validate(value))
            {
                return string.Format(Res.Err_MinExclusive, rc.MinExclusive.Value);
            }

            if (ConstraintResult.Failed == rc.MinInclusive.Validate(value))
            {
                return GetMessage_Sch_MinInclusiveConstraintFailed(rc);
            }

            if (ConstraintResult.Failed == rc.TotalDigits.Validate(value))
            {
                return string.Format(Res.Err_TotalDigits, rc.TotalDigits.Value);
            }

            if (ConstraintResult.Failed == rc.MaxLength.Validate(value))
            {
                return string.Format(Res.Err_MaxLength, rc.MaxLength.Value);
            }

            if (ConstraintResult.Failed == rc.MinLength.Validate(value))
            {
                return GetMessage_MinLengthConstraintFailed(ec, rc);
            }

            //XsdDecimal
            if (ConstraintResult.Failed == rc.FractionDigits.Validate(value))
            {
                return GetMessage_Sch_FractionDigitsConstraintFailed(rc);
            }

            if (ConstraintResult.Failed == rc.Pattern.Validate(value))
            {
                return GetMessage_Sch_PatternConstraintFailed(ec);
            }

            return CommonErrMessageBuilder.CreateMessage(ec);
        }



        static string GetMessage_Sch_MinInclusiveConstraintFailed(IXmlSchemaSimpleTypeRestrictionCrucker rc)
        {
            // A lower bound of 0 is worded as a negative-number error. Example: "-5" with
            // minInclusive 0 gives Err_Negative, and "0" with minInclusive 1 gives
            // Err_MinInclusive formatted with 1.
            if (rc.MinInclusive.Value == 0)
            {
                return Res.Err_Negative;
            }

            return string.Format(Res.Err_MinInclusive, rc.MinInclusive.Value);
        }

        static string GetMessage_MinLengthConstraintFailed(IXmlSchemaExceptionCrucker ec, IXmlSchemaSimpleTypeRestrictionCrucker rc)
        {
            if (ec.IsEmpty)
            {
                return string.Format(Res.Err_EmptyNumber, rc.MinLength.Value);
            }

            return string.Format(Res.Err_MinLength, rc.MinLength.Value);
        }

        static string GetMessage_Sch_FractionDigitsConstraintFailed(IXmlSchemaSimpleTypeRestrictionCrucker rc)
        {
            // Zero allowed fraction digits is worded as integers only. Example: "1.5" with
            // fractionDigits 0 gives Err_IntegerOnly, and "1.555" with fractionDigits 2 gives
            // Err_MaxFraction formatted with 2.
            if (rc.FractionDigits.Value == 0)
            {
                return Res.Err_IntegerOnly;
            }

            return string.Format(Res.Err_MaxFraction, rc.FractionDigits.Value);
        }

        /// <summary>
        /// Character checks run in the order minus, period, plus, comma, so "-1,000" gives
        /// Err_Negative and "1,000" gives Err_Comma.
        /// </summary>
        static string GetMessage_Sch_PatternConstraintFailed(IXmlSchemaExceptionCrucker ec)
        {
            if (ec.IsEmpty)
            {
                return Res.Err_Empty;
            }

            if (ec.HasMinus)
            {
                return Res.Err_Negative;
            }
            if (ec.HasPeriod)
            {
                return Res.Err_IntegerOnly;
            }

            if (ec.HasPlus)
            {
                return Res.Err_Plus;
            }

            if (ec.HasComma)
            {
                return Res.Err_Comma;
            }

            // A NaN value and the final fallback return the same text.
            if (ec.IsNaN)
            {
                return Res.Err_NotANumber;
            }

            return Res.Err_NotANumber;
        }


    }

    static class CommonErrMessageBuilder
    {
        public static string CreateMessage(IXmlSchemaExceptionCrucker ec)
        {
            // Character problems take precedence over the exception id, so a value containing a
            // tab gets Err_Tab whatever the id.
            if (ec.HasInvalidChar)
            {
                return Res.Err_InvalidChar;
            }

            if (ec.HasCrLf)
            {
                return Res.Err_CrLf;
            }

            if (ec.HasTab)
            {
                return Res.Err_Tab;
            }

            var id = ec.ExceptionId;
            // Missing-content and attribute ids map to the required-element text, content-model
            // ids to the invalid-element text, and every other id to the internal-error text.
            switch (id)
            {
                case ExceptionIds.Sch_IncompleteContentExpecting:
                case ExceptionIds.XmlSchema_UndeclaredAttribute:
                case ExceptionIds.XmlSchema_RequiredAttributeMissing:
                case ExceptionIds.XmlSchema_RequiredElementMissing:
                    return Res.Err_RequiredElement;

                case ExceptionIds.XmlSchema_NotOptionalAttribute:
                case ExceptionIds.XmlSchema_InvalidElementInSimpleContent:
                case ExceptionIds.XmlSchema_InvalidElementInContent:
                case ExceptionIds.XmlSchema_UnexpectedElementInContentModel:
                    return Res.Err_InvalidElement;


                default:
                    return Res.Err_Internal;
            }
        }

    }

    static class GenAccountErrMessageBuilder
    {
        /// <summary>
        /// Content-model ids get a text of their own; every other id goes through the common
        /// builder.
        /// </summary>
        public static string CreateMessage(IXmlSchemaExceptionCrucker ec)
        {
            var id = ec.ExceptionId;

            switch (id)
            {
                case ExceptionIds.XmlSchema_NotOptionalAttribute:
                case ExceptionIds.XmlSchema_InvalidElementInSimpleContent:
                case ExceptionIds.XmlSchema_InvalidElementInContent:
                case ExceptionIds.XmlSchema_UnexpectedElementInContentModel:
                    return Res.Err_OneAccountAllowed;


                default:
                    return CommonErrMessageBuilder.CreateMessage(ec);
            }
        }

    }

    static class GenKozaErrMessageBuilder
    {
        public static string CreateMessage(IXmlSchemaExceptionCrucker ec, IXmlSchemaSimpleTypeRestrictionCrucker rc)
        {
            // rc is never null when this is called from MessageBuilder. A null value skips the
            // maxLength check and goes straight to the numeric builder.
            var value = ec.Value;
            if (value != null)
            {
                if (ConstraintResult.Failed == rc.MaxLength.Validate(value))
                {
                    return string.Format(Res.Err_AccountNumerLength, rc.MaxLength.Value); ;
                }
            }
            return NumericErrMessageBuilder.CreateMessage(ec, rc);
        }

    }

    static class GenkigobangoErrMessageBuilder
    {
        public static string CreateMessage(IXmlSchemaExceptionCrucker ec, IXmlSchemaSimpleTypeRestrictionCrucker rc)
        {
            if (rc == null)
            {
                rc = new XmlSchemaSimpleTypeRestrictionCrucker();
            }
            // Any failed length facet gives one fixed text with no number; every other id goes
            // through the numeric builder.
            switch (ec.ExceptionId)
            {
                case ExceptionIds.Sch_LengthConstraintFailed:
                case ExceptionIds.Sch_MaxLengthConstraintFailed:
                case ExceptionIds.Sch_MinLengthConstraintFailed:
                    return Res.Err_KigoBango;
            }

            return NumericErrMessageBuilder.CreateMessage(ec, rc);

        }
    }
}
