/*
 * Starts the rotate storyboard from the control's own resources as soon as it is constructed, so
 * the spinner is already animating when it appears.
 */
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog
{
    /// <summary>
    /// WaitCircle.xaml の相互作用ロジック
    /// </summary>
    public partial class WaitCircle : UserControl
    {
        public WaitCircle()
        {
            InitializeComponent();

            var sb = ((Storyboard)Resources["rotateStoryboard"]);
            sb.Begin();
        }
    }
}
