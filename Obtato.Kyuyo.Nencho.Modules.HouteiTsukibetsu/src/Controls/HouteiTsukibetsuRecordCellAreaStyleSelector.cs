/*
 * Picks a row style in the grid: only rows whose model is marked as a summary (the subtotal and
 * total rows) get RecordStyle. Every other case returns null, which leaves the default style.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Controls {

    public class HouteiTsukibetsuRecordCellAreaStyleSelector : StyleSelector 
    {
        public override Style SelectStyle(object item, DependencyObject container) {

            var recordCellArea = (DataRecordCellArea)container;

            if (recordCellArea == null || recordCellArea.Record == null) {
                return null;
            }

            var model = recordCellArea.Record.DataItem as HouteiTsukibetsuModel;

            if (model == null) {
                return null;
            }

            string styleKey;

            if (model.IsSummary) {
                styleKey = "RecordStyle";
            } else {
                return null;
            }

            // FindResource looks upward from the cell area and throws when the key is not found.
            return (Style)((FrameworkElement)container).FindResource(styleKey);
        }
    }
}
