/*
 * Builds the print form control for this screen. It removes the frame of the base class's root
 * group box (border, header and margin) and puts the scaled print content straight into the root
 * stack panel. It keeps the Unity container it is given, and checks the default radio button when
 * its Loaded handler runs.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.Controls
{
    /// <summary>
    /// 年調明細個人で使うPrintFormControl
    /// </summary>
    public partial class NenchoMeisaiKojinPrintControl : KyuyoPrintFormControlBase
    {
        /// <summary>
        /// 普通紙用の帳票名
        /// </summary>
        public const string NormalFormName = "年調明細個人(普通紙)";

        /// <summary>
        /// ローカルのUnityContainer
        /// </summary>
        private IUnityContainer localContainer;

        public NenchoMeisaiKojinPrintControl(IUnityContainer container, string path)
            : base(path)
        {
            this.InitializeComponent();

            this.localContainer = container;
            // These layout changes only work after InitializeComponent, because the group box,
            // content control and stack panel are created from the XAML.
            this._rootGroupBox.BorderThickness = new Thickness(0);
            this._rootGroupBox.Header = string.Empty;
            this._rootGroupBox.Margin = new Thickness(0);
            this.PrintScaleContentControl.Padding = new Thickness(0);
            this.RootStackPanel.Children.Add(this.PrintScaleContentControl);
        }

        public override void InitControl(bool isLimited)
        {
            base.InitControl(isLimited);
        }

        private void KyuyoPrintFormControlBase_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The default radio button is checked each time this handler runs, so a choice is
            // already selected when the form appears.
            this.defaultRadioButton.IsChecked = true;
        }
    }
}
