/*
 * Adapts a XAML page to GensenChosyuhyoPrintPageBase by exposing its named elements as the
 * printable page, the form layer and the static layer. Shared form code can then reach these parts
 * without knowing this layout.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH24.ObtatoPage
{
    /// <summary>
    /// KalbasPageH24Page.xaml の相互作用ロジック
    /// </summary>
    public partial class KalbasPageH24Page : GensenChosyuhyoPrintPageBase
    {
        /// <summary>
        /// The getters return elements that InitializeComponent creates, so they are only filled
        /// once the constructor has run.
        /// </summary>
        public override PrintPage PrintPage
        {
            get
            {
                return this.KalbasH24Page;
            }
        }

        public override UserControl FormLayer
        {
            get
            {
                return this.KalbasH24PageFormLayer;
            }
        }

        public override UserControl StaticLayer
        {
            get
            {
                return this.KalbasH24PageStaticLayer;
            }
        }

        public KalbasPageH24Page()
        {
            InitializeComponent();
        }
    }
}
