/*
 * Code-behind for the report's print page. After the XAML loads, the constructor copies the grid's
 * row and label heights and the header's height into the repeat page, then sets fixed margins and
 * no footer. The repeat page uses these sizes to lay out records. The print form sets
 * CreatesAsPreview and binds the data before yielding PrintPageData.
 */
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.PrintForm
{
    /// <summary>
    /// 印刷帳票「法定調書合計表内訳（月別）」のUI。
    /// </summary>
    public partial class HouteiTsukibetsuPrintPage : IFlexiblePrintPage
    {
        /// -------------------------------------------------
        /// <summary>
        ///     プレビューとして作成するかどうかのフラグ。(2008/03/11) </summary>
        /// <history>
        ///     2008/03/11
        /// </history>
        /// -------------------------------------------------
        public bool CreatesAsPreview { get; set; }

        /// -------------------------------------------------
        /// <summary>
        ///   PrintPageをビルドするためのプロパティ。
        /// </summary>
        /// <history>
        ///     2008/08/11
        /// </history>
        /// -------------------------------------------------
        public KyuyoPrintRepeatPageEx PrintPageData
        {
            // RepeatPage is the element declared in the XAML. All layout settings below go to it,
            // and it is the object the print form yields.
            get { return this.RepeatPage; }
        }

        #region コンストラクタ

        public HouteiTsukibetsuPrintPage()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since the grid and header exist only after the XAML
            // loads. Using the grid's cell height keeps the page's record size in step with the
            // grid's row height.
            this.PrintPageData.RecordSize = this.xamDataGrid.FieldSettings.CellHeight;
            this.PrintPageData.GridHeaderSize = this.xamDataGrid.FieldSettings.LabelHeight;
            this.PrintPageData.RecordMarginLeft = 1; 

            //ヘッダーフッターが加わった分用紙をはみ出してしまったので、余白を追加
            this.PrintPageData.HeaderSize = this.header.Height;
            this.PrintPageData.UpperLeftMargin = 0;

            this.PrintPageData.FooterSize = 0;
            // Upper-left margin 0, lower-right 50, and no footer space.
            this.PrintPageData.LowerRightMargin = 50;
        }
        #endregion
    }
}
