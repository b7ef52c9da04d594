using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.PrintForm
{
    /// <summary>
    /// One printed sheet of the statutory report totals: the form (unless it is on the paper), the
    /// sheet's name, the figures and the payer's part, bound to the view model.
    /// </summary>
    public partial class HouteiChoshoGokeihyoPrintPage : Page
    {
        public PrintPage PrintPage { get { return this._printPage; } }

        public HouteiChoshoGokeihyoPrintPage()
        {
            InitializeComponent();
        }

        public HouteiChoshoGokeihyoPrintPage(HouteiChoshoGokeihyoViewModel viewModel, string sheetName, bool isColor, bool printsForm)
            : this()
        {
            var formLayerModel = new HouteiChoshoGoukeihyoFormLayerModel(isColor);
            this._formLayer.DataContext = formLayerModel;
            this._sheetName.Text = sheetName;
            this._sheetName.Foreground = formLayerModel.TeisyutsuColor;
            if (!printsForm)
            {
                this._formLayer.Visibility = Visibility.Collapsed;
                this._sheetName.Visibility = Visibility.Collapsed;
            }
            this._ocrLayer.Model = viewModel.Model;
            this._printPage.DataContext = viewModel;
        }
    }
}
