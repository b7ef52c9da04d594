/*
 * Adds a test for elements that are self-closing or whose text content is empty.
 */
using System.Xml.Linq;

namespace Obtato.Kaikei.eTax
{
    static class XElementExtension
    {
        public static bool IsEmptyString(this XElement e)
        {
            return e.IsEmpty || e.Value.Length == 0;
        }
    }
}
