using System;
using System.Windows;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls
{
    /// <summary>
    /// ヘッダ・フッタ: the panel where the title, page numbering, company name and creation date
    /// of the printed header are set.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class KyuyoPrintHeaderFooterControl : PrintControlBase
    {
        private readonly HeaderFooterModel viewModel;

        public KyuyoPrintHeaderFooterControl(HeaderFooterModel model, IPrintControlContext context)
            : base(context)
        {
            if (model == null)
            {
                throw new ArgumentException("model is null", "model");
            }
            viewModel = model;
            InitializeComponent();
        }

        /// <summary>
        /// Loads the saved settings into the model; they are written back when the print
        /// settings are saved.
        /// </summary>
        public void InitControls()
        {
            DataContext = viewModel;
            viewModel.LoadConfig();
            UpdateSetting += viewModel.SaveToConfigFile;
            if (viewModel.DateType == DateType.本日)
            {
                TodayRadioButton.IsChecked = true;
            }
            else
            {
                AppointedDayRadioButton.IsChecked = true;
            }
        }

        private void DayTypeRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            viewModel.DateType = sender == TodayRadioButton ? DateType.本日 : DateType.指定日;
        }
    }
}
