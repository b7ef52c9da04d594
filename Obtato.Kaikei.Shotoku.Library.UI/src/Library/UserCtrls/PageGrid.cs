/*
 * Declares a Grid subclass that adds no behavior beyond Grid's.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    public class PageGrid : Grid
    {
        public PageGrid()
            : base()
        {
        }
    }
}
