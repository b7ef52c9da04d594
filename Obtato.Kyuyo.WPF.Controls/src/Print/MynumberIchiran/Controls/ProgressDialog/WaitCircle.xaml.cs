/*
 * Rotating wait-circle icon whose constructor loads the XAML and then starts the storyboard stored
 * under the resource key rotateStoryboard, so the spinning begins as soon as the control exists.
 */
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Runtime.InteropServices;


namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Controls.ProgressDialog
{
    /// <summary>
    /// 回転している待機用円状アイコン
    /// </summary>
    [ComVisible( false )]
    public partial class WaitCircle : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitCircle()
        {
            this.InitializeComponent();
            ( this.Resources["rotateStoryboard"] as Storyboard ).Begin();
        }
    }
}
