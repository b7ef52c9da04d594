/*
 * Placeholder print target: it reports "Empty" as description and screen name, offers no formats
 * and ignores selection updates; only Hikae keeps a value.
 */
using System.Collections.Generic;
using Obtato.CommonApp.Print.Window;

namespace Obtato.Kaikei.Shotoku.Interface
{
    /// <summary>
    /// 空の印刷対象
    /// </summary>
    public class EmptyPrintTarget : IKaikeiPrintTarget
    {
        #region IPrintTarget メンバ

        public string Description { get { return "Empty"; } }

        public Dictionary<string, IEnumerable<PrintTaishoItem>> ShoshikiList
        {
            // A new empty dictionary is built on each read, so changes a caller makes to it are
            // not kept.
            get { return new Dictionary<string, IEnumerable<PrintTaishoItem>>(); }
        }

        public void UpdateSelection(string shoshiki, IEnumerable<bool> selectedList)
        {
        }

        public List<bool> SetHikaeInsatsu(string shoshiki, bool hikae, List<bool> oldSelections)
        {
            // Returns null, not oldSelections, so callers must allow for a null result.
            return null;
        }

        #endregion

        #region IKaikeiPrintTarget メンバ

        public string ScreenName { get { return "Empty"; } }

        public bool Hikae { get; set; }

        #endregion
    }
}
