/*
 * Print page for the KafusokuZeigaku list. After loading its XAML, it copies the grid's cell and
 * label heights and the header height into the repeat page data, which handles paging. The margins
 * and footer size are fixed values.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.PrintForm
{
	/// <summary>
	/// KafusokuZeigakuPrintPage.xaml の相互作用ロジック
	/// </summary>
	public partial class KafusokuZeigakuPrintPage : Page, IFlexiblePrintPage
	{
        public bool CreatesAsPreview { get; set; }

        public KyuyoPrintRepeatPageEx PrintPageData
        {
            get
            {
                return RepeatPage;
            }
        }

		public KafusokuZeigakuPrintPage()
		{
			this.InitializeComponent();

            // These sizes come from the xamDataGrid field settings and the header element.
            // Changing them in XAML therefore changes how records are fitted onto each page.
            PrintPageData.RecordSize = this.xamDataGrid.FieldSettings.CellHeight;
            PrintPageData.GridHeaderSize = this.xamDataGrid.FieldSettings.LabelHeight;
            PrintPageData.RecordMarginLeft = 1;
            PrintPageData.HeaderSize = this.header.Height;
            PrintPageData.UpperLeftMargin = 0;
            PrintPageData.FooterSize = 0;
            PrintPageData.LowerRightMargin = 50;
        }
    }
}
