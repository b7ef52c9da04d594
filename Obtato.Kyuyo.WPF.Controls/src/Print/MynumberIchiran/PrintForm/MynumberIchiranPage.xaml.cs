/*
 * Code-behind for the page that carries the repeat-page element and passes its layout sizes to it.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls;
using Microsoft.Practices.Unity;
using System.Windows.Media.Effects;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.PropertyPanel.Grouping;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintForm {
    /// <summary>
    /// MynumberIchiranPage.xaml の相互作用ロジック
    /// </summary>
    public partial class MynumberIchiranPage : Page, IFlexiblePrintPage {

        public bool CreatesAsPreview { get; set; }

        /// <summary>
        /// Returns the RepeatPage element declared in the page's markup.
        /// </summary>
        public KyuyoPrintRepeatPageEx PrintPageData {
            get { return this.RepeatPage; }
        }

        public MynumberIchiranPage() {
            // InitializeComponent has to run first, because the lines below read xamDataGrid and
            // header, which it creates. The cell height becomes RecordSize and the label height
            // becomes GridHeaderSize. FooterSize is 0, and LowerRightMargin reserves 50 in every
            // fit test.
            this.InitializeComponent();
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
