/*
 * Code-behind for a page that reuses its host window's DataContext, moves focus to BtnNotRemake on
 * load, and shows a tooltip with a TextBlock's full text only while that block is too narrow to
 * display it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.WaitingDialogPage
{
    /// <summary>
    /// OfficeNameMismatchPage.xaml の相互作用ロジック
    /// </summary>
    public partial class OfficeNameMismatchPage : Page
    {
        public OfficeNameMismatchPage()
        {
            this.InitializeComponent();
        }
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            Window parentWindow = Window.GetWindow(this);
            this.DataContext = parentWindow.DataContext;
            // フォーカスを変更する
            this.BtnNotRemake.Focus();
        }

        // テキストブロックのサイズが変更されたらツールチップを切り替え
        private void TextBlock_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            TextBlock txtStatus = (TextBlock)sender;
            // Measures the text's natural single-line width with the block's own font settings and
            // the current DPI scale, so it can be compared directly with ActualWidth.
            FormattedText f_text = new FormattedText(
                                                    txtStatus.Text,
                                                    System.Globalization.CultureInfo.CurrentCulture,
                                                    FlowDirection.LeftToRight,
                                                    new Typeface(txtStatus.FontFamily, txtStatus.FontStyle, txtStatus.FontWeight,txtStatus.FontStretch),
                                                    txtStatus.FontSize,
                                                    txtStatus.Foreground,
                                                    VisualTreeHelper.GetDpi(this).PixelsPerDip
                                                    );
            // For example, text needing 300 units in a block 200 wide gets a tooltip, and once the
            // block grows to 320 the tooltip is cleared.
            if (txtStatus.ActualWidth < f_text.Width)
            {
                TextBlock toolTip = new TextBlock();
                toolTip.Text = txtStatus.Text;
                txtStatus.ToolTip = toolTip;
            }
            else
            {
                txtStatus.ToolTip = null;
            }
        }


    }
}
