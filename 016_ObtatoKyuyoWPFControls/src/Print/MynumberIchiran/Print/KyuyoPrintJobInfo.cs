using System.Collections.Generic;
using Obtato.CommonApp.Print.OutputDevice;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print
{
    /// <summary>
    /// One print job of the list: the most pages a job holds and the pages chosen to print.
    /// </summary>
    public class KyuyoPrintJobInfo : IPrintJobInfo
    {
        public int PageMaxCountInJob { get; set; }

        public IEnumerable<int> PrintRange { get; set; }
    }
}
