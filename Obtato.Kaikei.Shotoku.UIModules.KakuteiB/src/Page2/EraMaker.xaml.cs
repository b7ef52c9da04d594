/*
 * User control with two dependency properties for binding: IsReiwaEnabled, defaulting to true, and
 * Date, a nullable date with no default metadata, so it starts as null; the code-behind only wraps
 * them as CLR properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page2
{
    /// <summary>
    /// EraMaker.xaml の相互作用ロジック
    /// </summary>
    public partial class EraMaker : UserControl
    {
        public static readonly DependencyProperty IsReiwaEnabledProperty =
            DependencyProperty.Register("IsReiwaEnabled", typeof(bool), typeof(EraMaker), new PropertyMetadata(true));

        public static readonly DependencyProperty DateProperty =
            DependencyProperty.Register("Date", typeof(DateTime?), typeof(EraMaker));

        public EraMaker()
        {
            this.InitializeComponent();
        }

        public bool IsReiwaEnabled
        {
            get { return (bool)GetValue(IsReiwaEnabledProperty); }
            set { SetValue(IsReiwaEnabledProperty, value); }
        }

        public DateTime? Date
        {
            get { return (DateTime?)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }
    }
}
