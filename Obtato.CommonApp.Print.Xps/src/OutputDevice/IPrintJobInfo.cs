/*
 * Exposes a print job's page range and PageMaxCountInJob, both read-only.
 */
namespace Obtato.CommonApp.Print.OutputDevice
{
    using System.Collections.Generic;

    public interface IPrintJobInfo
    {
        IEnumerable<int> PrintRange { get; }
        int PageMaxCountInJob { get; }
    }
}
