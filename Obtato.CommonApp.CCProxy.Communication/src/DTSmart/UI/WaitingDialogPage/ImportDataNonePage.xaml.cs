/*
 * Code-behind for a page that owns no view model: when it loads, it takes the DataContext of its
 * hosting WaitingDialog so its bindings read the dialog's data, and the cast throws if the host is
 * any other window type.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;
using System.Windows.Forms;
using System.Windows.Resources;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.WaitingDialogPage
{
    /// <summary>
    /// ImportDataNonePage.xaml の相互作用ロジック
    /// </summary>
    public partial class ImportDataNonePage : Page
    {
        public ImportDataNonePage()
        {
            this.InitializeComponent();
        }
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            WaitingDialog parentWindow = (WaitingDialog)Window.GetWindow(this);
            this.DataContext = parentWindow.DataContext;
        }
    }
}
