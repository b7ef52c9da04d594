/*
 * Code-behind for the check-mark image. The checked state exists only as the visibility of the
 * CheckOn and CheckOff elements, and once loaded into an HwndSource the control forces software
 * rendering.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// CheckMarkControl.xaml の相互作用ロジック
    /// </summary>
    public partial class CheckMarkControl : UserControl
    {
        /// <summary>
        /// チェックマークのオン／オフ状態を取得、設定します。
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this.CheckOn.Visibility == Visibility.Visible ? true : false;
            }
            set
            {
                // The two images are kept opposite: true shows CheckOn and collapses CheckOff, and
                // false does the reverse, while the getter reads CheckOn alone.
                this.CheckOn.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                this.CheckOff.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public CheckMarkControl()
        {
            InitializeComponent();

            this.IsChecked = false;

            this.Loaded += new RoutedEventHandler(CheckMarkControl_Loaded);
        }

        /// <summary>
        /// The control must be hosted in an HwndSource, as CheckMark does, or FromVisual yields
        /// null here.
        /// </summary>
        void CheckMarkControl_Loaded(object sender, RoutedEventArgs e)
        {
            ((HwndSource)HwndSource.FromVisual(this)).CompositionTarget.RenderMode = RenderMode.SoftwareOnly;
        }
    }
}
