/*
 * Reads values from an XML file whose path is set by Setup, reloading the file on each call.
 */
using System.Linq;
using System.Xml.Linq;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    public class RawXMLReader : IRawXMLReader
	{
		private string path;
		public void Setup(string path)
		{
			this.path = path;
		}

		public string GetAttribute(string localeName, string attributeName)
		{
			// Returns the attribute of the first matching element whose value is non-empty; First
			// throws if none match.
			return XDocument.Load(path).Descendants(localeName)
				.Where(val => val.Attribute(attributeName).Value != string.Empty)
				.First().Attribute(attributeName).Value;
		}
		public string GetTagValue(string localeName)
		{
			return XDocument.Load(path).Descendants(localeName)
				.Select(val => val)
				.First().Value;

		}
	}
}
