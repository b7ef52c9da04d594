/*
 * Code-behind for the print page layout; the constructor copies the grid's row and header heights
 * and fixed margins into the repeating page. The repeating page uses these values to work out how
 * many records fit on a page.
 */
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.PrintForm
{
    public partial class HouteiJyugyoinbetsuPrintPage : Page, IFlexiblePrintPage
    {
        public bool CreatesAsPreview { get; set; }

        public KyuyoPrintRepeatPageEx PrintPageData { get { return RepeatPage; } }

        public HouteiJyugyoinbetsuPrintPage()
        {
            InitializeComponent();

            // The grid's cell and label heights define record and grid-header heights, so XAML
            // changes to them alter the number of records per page.
            PrintPageData.RecordSize = xamDataGrid.FieldSettings.CellHeight;
            PrintPageData.GridHeaderSize = xamDataGrid.FieldSettings.LabelHeight;
            PrintPageData.RecordMarginLeft = 1;     // ビューに境界線があるので他の列とそろえるため、1ミリ分表示位置を移動する
            PrintPageData.HeaderSize = header.Height;
            PrintPageData.UpperLeftMargin = 0;
            PrintPageData.FooterSize = 0;
            PrintPageData.LowerRightMargin = 50;
        }
    }
}
