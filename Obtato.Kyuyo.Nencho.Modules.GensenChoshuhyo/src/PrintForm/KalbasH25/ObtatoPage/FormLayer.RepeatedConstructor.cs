using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH25.ObtatoPage
{
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer : UserControl
    {
        /// <summary>
        /// Empty layer; the XAML defines no form artwork.
        /// </summary>
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
