/*
 * Print form control for the monthly breakdown report. Its constant name also serves as the print
 * config's default title.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Controls {

    public partial class HouteiTsukibetsuPrintFormControl {

        public const string NORMAL_FORM_NAME = "法定調書合計表内訳（月別）";

        private readonly IUnityContainer _container;

        public HouteiTsukibetsuPrintFormControl(string path, IUnityContainer container)
            : base(path) {

            _container = container;
            InitializeComponent();

            // This must come after InitializeComponent, because the named panel is only assigned
            // once the XAML has loaded.
            RootStackPanel.Children.Add(PrintScaleContentControl);
        }

        private void KyuyoPrintFormControlBase_Loaded(object sender, RoutedEventArgs e) {
        }

        public override void InitControl(bool isLimited) {

            base.InitControl(isLimited);
        }
    }
}
