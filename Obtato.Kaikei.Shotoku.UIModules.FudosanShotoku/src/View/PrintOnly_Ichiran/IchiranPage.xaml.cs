/*
 * Code-behind for the list-style print grid that picks a field layout per row, so subtotal and
 * grand-total rows print with their own layouts while other rows keep the default.
 */
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Editors;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Ichiran
{
    public partial class IchiranPage : UserControl
    {
        public IchiranPage()
        {
            InitializeComponent();

			xamDataGrid1.AssigningFieldLayoutToItem += _AssigningFieldLayoutToItem;
        }

		void _AssigningFieldLayoutToItem(object sender, Infragistics.Windows.DataPresenter.Events.AssigningFieldLayoutToItemEventArgs e)
		{
			var item = e.Item as IchiranPrintEntity;
			if (!string.IsNullOrEmpty(item.小計件数))
			{
				e.FieldLayout = xamDataGrid1.FieldLayouts["forSyoukei"];
			}
			// Checked after the subtotal test, so a row with both counts filled ends up with the
			// grand-total layout.
			if (!string.IsNullOrEmpty(item.合計件数))
			{
				e.FieldLayout = xamDataGrid1.FieldLayouts["forGoukei"];
			}
		}
	}
}
