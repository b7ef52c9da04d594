/*
 * Job state for a print page control: a settable page range, plus read-only job indexes and
 * counts.
 */
namespace Obtato.CommonApp.Print.Window
{
    using System.Collections.Generic;

    public interface IPrintPageControlJobInfo
    {
        IEnumerable<int> PrintRange { get; set; }

        int PageMaxCountInJob { get; }

        int LastJobIndex { get; }

        int CurrentJobIndex { get; }

        int PageCount { get; }
    }
}
