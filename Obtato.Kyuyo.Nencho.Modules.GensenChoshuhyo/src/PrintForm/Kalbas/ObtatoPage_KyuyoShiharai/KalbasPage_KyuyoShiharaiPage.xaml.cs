using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharai
{
    /// <summary>
    /// Print page of the page-printer salary payment report, made by
    /// KalbasPage_KyuyoShiharaiPageForm.
    /// </summary>
    public partial class KalbasPage_KyuyoShiharaiPage : GensenChosyuhyoPrintPageBase
    {
        public override PrintPage PrintPage
        {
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
            this.KalbasPageStaticLayerNendoLeft.Visibility = isvisible ? Visibility.Visible : Visibility.Collapsed;
            this.KalbasPageStaticLayerNendoRight.Visibility = isvisible ? Visibility.Visible : Visibility.Collapsed;
        }

        public KalbasPage_KyuyoShiharaiPage()
        {
            InitializeComponent();
        }
    }
}
