/*
 * Checks text against a table of characters allowed in e-Tax output. The static constructor
 * deserializes a BitArray from an embedded resource, accepting no other type, and each char is
 * looked up by its UTF-16 code unit. String checks treat null or empty as valid. ValidateEtaxChars
 * scans the leaf elements of an XML document and throws an exception holding the offending
 * elements. That exception turns them into Message elements that name the form, page and item
 * through TagDictionary.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using Obtato.Kaikei.eTax.Properties;
using IO = System.IO;

#endregion

namespace Obtato.Kaikei.eTax
{
	internal static class EtaxCharValidator
	{
		static EtaxCharValidator()
		{
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Binder = new BitArrayBinder();
			// 読み込み
			using (IO.MemoryStream s = new IO.MemoryStream(Res.UnicodeTable))
			{
				_table = (BitArray)formatter.Deserialize(s);
			}
		}

		public static bool IsInvalidEtaxChar(this char ch)
		{
			return !ch.IsValidEtaxChar();
		}

		public static bool IsValidEtaxChar(this char ch)
		{
			// The index is the UTF-16 code unit, so each half of a surrogate pair is checked on
			// its own.
			return _table[(int)ch];
		}

		public static bool IsInvalidEtaxString(this string str)
		{
			if (!string.IsNullOrEmpty(str))
			{
				return str.Any(ch => ch.IsInvalidEtaxChar());
			}
			return false;
		}

		public static bool IsValidEtaxString(this string str)
		{
			return !str.IsInvalidEtaxString();
		}

		public static void ValidateEtaxChars(this XDocument xtx)
		{
			// Only elements with no child elements are tested, so text is checked once at the leaf
			// that holds it.
			var invalidCharElements = from e in xtx.Root.DescendantsAndSelf()
									  where !e.HasElements && !e.IsEmptyString() && e.Value.IsInvalidEtaxString()
									  select e;
			// The exception receives the query itself, not a copy, so it is evaluated again
			// whenever FriendlyMessages is read.
			if(0 < invalidCharElements.Count())
			{
				throw new EtaxCharValidationException(invalidCharElements);
			}
		}

		private static readonly BitArray _table;

		/// <summary>
		/// BitArray 以外の型の逆シリアル化を拒否します。
		/// </summary>
		private sealed class BitArrayBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Only the full type name is compared; the assembly name is ignored.
				if (typeName == typeof(BitArray).FullName)
				{
					return typeof(BitArray);
				}
				throw new SerializationException(typeName);
			}
		}
	}

	internal class EtaxCharValidationException : EtaxOutputException
	{
		private IEnumerable<XElement> _invalidateElements;

		public EtaxCharValidationException(IEnumerable<XElement> invalidateElements)
		{
			_invalidateElements = invalidateElements;
		}

		public override Severities Severity
		{
			get
			{
				return Severities.Error;
			}
		}

		public override string MessageBoxText
		{
			get
			{
				return Res.Emsg_Chohyo_Error;
			}
		}

		public override XElement FriendlyMessages
		{
			get
			{
				// Each invalid element gives one Message with Process, ChohyoName, PageName,
				// ElementName and a Msg whose Severity attribute is Error, the shape
				// EtaxErrorLog.Write reads.
				var errorMessages = from e in _invalidateElements
									select new { Element = e, tdic = TagDictionary.Find(e) }
										into a
				select new XElement("Message",
					new XElement("Process", Res.Process_Validation),
					new XElement("ChohyoName", a.tdic.帳票名),
					new XElement("PageName", a.tdic.ページ名),
					new XElement("ElementName", a.tdic.項目名),
					new XElement("Msg", new XAttribute("Severity", "Error"), Res.Err_InvalidChar)
				);
				return new XElement("Messages", errorMessages);
			}
		}
	}
}
