/*
 * Chooses the style for the cell area of each grid record. Only rows whose data item is a total
 * model get the RecordStyle resource, found from the container; any other row, or a container
 * without a record, gets null, so the default style applies.
 */
namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using Infragistics.Windows.DataPresenter;
    using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;

    /// <summary>
    /// レコードの各セル領域に適用するスタイルを返します
    /// </summary>
    public class HouteiJyugyoinbetsuRecordCellAreaStyleSelector : StyleSelector
    {
        /// <summary>
        /// スタイルを返します
        /// </summary>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            // The direct cast throws if the container is not a DataRecordCellArea, so the null
            // check below only catches a null container or a missing record.
            var drca = (DataRecordCellArea)container;
            if (drca == null || drca.Record == null)
            {
                return null;
            }

            // レコード行に装飾用のスタイルを適用する
            if (drca.Record.DataItem is HouteiJyugyoinbetsuTotalModel)
            {
                string stylekey = "RecordStyle";
                // FindResource searches up the element tree from the container and throws if no
                // resource with this key is found.
                return (Style)((FrameworkElement)container).FindResource(stylekey);
            }
            return null;
        }
    }
}
