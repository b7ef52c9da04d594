/*
 * A print-form control built from a path handed to its base class. The constructor removes the
 * root group box's border, header text and margin, and places the scaled print content inside the
 * root stack panel.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Controls
{
    public partial class NenchoMeisaiIchiranPrintControl : KyuyoPrintFormControlBase
    {
        public const string NormalFormName = "年調明細一覧(普通紙)";

        private IUnityContainer localContainer;

        public NenchoMeisaiIchiranPrintControl(IUnityContainer container, string path)
            : base(path)
        {
            InitializeComponent();
            localContainer = container;

            _rootGroupBox.BorderThickness = new Thickness(0);
            _rootGroupBox.Header = string.Empty;
            _rootGroupBox.Margin = new Thickness(0);
            PrintScaleContentControl.Padding = new System.Windows.Thickness(0);
            // WPF throws if PrintScaleContentControl already has a logical parent when it is added
            // here.
            this.RootStackPanel.Children.Add(this.PrintScaleContentControl);
        }

        private void KyuyoPrintFormControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is re-shown, so each load resets the choice
            // to the default radio button.
            defaultRadioButton.IsChecked = true;
        }

        public override void InitControl(bool isLimited)
        {
            base.InitControl(isLimited);
        }
    }
}
