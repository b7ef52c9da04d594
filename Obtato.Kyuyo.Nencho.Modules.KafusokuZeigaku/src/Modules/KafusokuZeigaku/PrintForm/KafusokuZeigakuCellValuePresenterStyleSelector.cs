/*
 * Picks the style for each cell of the list grid by looking up a resource key on the cell itself.
 * Rows that are not the total row get a style by column: "氏名" gets the base style, "精算方法" gets
 * centred text, and every other column gets the number style. On the total row, cells whose value
 * is exactly a decimal get the number summary style, and all other cells get the centred summary
 * style.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models;
using Infragistics.Windows.DataPresenter;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.PrintForm
{
    /// <summary>
    /// 過不足税額一覧のセルのスタイルを選択する
    /// </summary>
    public class KafusokuZeigakuCellValuePresenterStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            // A container that is not a CellValuePresenter makes this cast throw, so the selector
            // only suits cell value presenters.
            CellValuePresenter presenter = (CellValuePresenter)container;
            var key = "";
            // The as-cast gives null for any other data item type; a null model is styled like an
            // ordinary row.
            var model = ((DataItemPresenter)presenter).Record.DataItem as KafusokuZeigakuModel;
            if(model == null || !model.IsTotalModel)
            {
                var fieldName = ((DataItemPresenter)presenter).Field.Name;
                if (fieldName == "氏名")
                {
                    key = "CellValueBaseStyle";
                }
                else if (fieldName == "精算方法")
                {
                    key = "TextCenterCellStyle";
                }
                else
                {
                    key = "NumberCellStyle";
                }
            }
            else
            {
                // This is an exact type match on the boxed value, so a null value or any other
                // numeric type falls to the centred summary style.
                if (item != null && item.GetType() == typeof(decimal))
                {
                    key = "NumberSummaryCellStyle";
                }
                else
                {
                    key = "TextCenterSummaryCellStyle";
                }
            }
            // FindResource searches up from the cell, and it throws if no resource with the key is
            // found.
            return (Style)((FrameworkElement)container).FindResource(key);
        }
    }
}
