/*
 * Numeric grid column that applies the Style property to each display element its base creates.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    public class KaikeiDataGridColorNumColumn : KaikeiDataGridNumColumn
    {

        public Style Style { get; set; }

        protected override FrameworkElement GenerateElement(Microsoft.Windows.Controls.DataGridCell cell, object dataItem)
        {
            // Requires the base to return a NumBlock; any other element makes the cast throw.
            FrameworkElement fe = (Obtato.CommonApp.WPF.Control.Misc.NumBlock)base.GenerateElement(cell, dataItem);
            fe.Style = this.Style;
            return fe;
        }
    }
}
