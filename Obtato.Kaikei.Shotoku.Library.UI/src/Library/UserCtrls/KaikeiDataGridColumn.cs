using Microsoft.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// Base of the grid columns that build their own display and editing elements from the
    /// column's binding (amounts, text and codes).
    /// </summary>
    public abstract class KaikeiDataGridColumn : DataGridBoundColumn
    {
    }
}
