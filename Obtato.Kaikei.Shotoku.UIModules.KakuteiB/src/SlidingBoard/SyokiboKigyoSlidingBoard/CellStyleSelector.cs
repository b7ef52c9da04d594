/*
 * Chooses the cell style for a data grid cell by the position of its record. The first record gets
 * ComboBoxStyle and every other record gets TextBoxStyle.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

using Infragistics.Windows.DataPresenter;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyokiboKigyoSlidingBoard
{
    public class CellStyleSelector : StyleSelector
    {
        public Style ComboBoxStyle { set; get; }
        public Style TextBoxStyle { set; get; }

        public override Style SelectStyle( object item, DependencyObject container )
        {
            var editStyle = TextBoxStyle;
            var cvp = container as CellValuePresenter;
            // DataItemIndex is the record's position in the data source, so index 0 is the first
            // data row.
            var index = cvp.Record.DataItemIndex;

            // 1 行目(イラン気もするが、一応)だけコンボにする
            if ( index == 0 )
            {
                editStyle = ComboBoxStyle;
            }

            // Returns null when the selected style property was never set.
            return editStyle;
        }
    }
}
