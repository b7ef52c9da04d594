/*
 * Exposes a print page and its form and static layers to the GensenChosyuhyoPrintPageBase contract
 * by returning controls that InitializeComponent creates. It also lets callers show or collapse
 * the year element on the form layer.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_Gensen
{
    /// <summary>
    /// KalbasPage_GensenPage.xaml の相互作用ロジック
    /// </summary>
    public partial class KalbasPage_GensenPage : GensenChosyuhyoPrintPageBase
    {
        public override PrintPage PrintPage
        {
            // Returns a named element that stays null until the constructor's InitializeComponent
            // call has run.
            get { return this.KalbasPage; }
        }
        public override UserControl FormLayer
        {
            get { return this.KalbasPageFormLayer; }
        }
        public override UserControl StaticLayer
        {
            get { return this.KalbasPageStaticLayer; }
        }

		public override void SetNenbunVisibility(bool isvisible)
		{
			// Collapsed rather than Hidden, so a hidden year element also gives up its layout
			// space.
			this.KalbasPageFormLayerNendo.Visibility = isvisible ? Visibility.Visible : Visibility.Collapsed;
		}

        public KalbasPage_GensenPage()
        {
            InitializeComponent();
        }

        private void KalbasPageStaticLayer_Loaded(object sender, RoutedEventArgs e)
        {

        }

    }
}
