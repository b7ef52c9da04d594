using System.Windows.Input;
using Microsoft.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// The grid of the sliding boards' detail lists; its columns are the Kaikei grid columns and
    /// the toolkit's columns. Enter commits the cell and moves to the next row, as in the toolkit
    /// grid, unless a cell's drop-down has suspended it.
    /// </summary>
    public class KaikeiDataGrid : DataGrid
    {
        /// <summary>
        /// True while a combo box in a cell has its drop-down open: Enter then only closes the
        /// drop-down and the grid keeps the current cell.
        /// </summary>
        public bool SuspendMoveFocus { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (SuspendMoveFocus && (e.Key == Key.Enter))
            {
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
