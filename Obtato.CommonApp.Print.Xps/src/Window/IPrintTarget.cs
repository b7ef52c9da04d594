/*
 * Supplies a description and PrintTaishoItem rows keyed by string; UpdateSelection and
 * SetHikaeInsatsu take one key plus selection flags.
 */
namespace Obtato.CommonApp.Print.Window
{
    using System.Collections.Generic;

    public interface IPrintTarget
    {
        string Description { get; }

        Dictionary<string, IEnumerable<PrintTaishoItem>> ShoshikiList { get; }

        void UpdateSelection(string shoshiki, IEnumerable<bool> selectedList);

        List<bool> SetHikaeInsatsu(string shoshiki, bool hikae, List<bool> oldSelections);
    }
}
