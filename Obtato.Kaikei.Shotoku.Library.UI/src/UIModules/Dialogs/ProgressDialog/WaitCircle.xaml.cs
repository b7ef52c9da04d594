/*
 * A control that starts the rotateStoryboard resource on itself as soon as it is constructed, once
 * InitializeComponent has loaded that resource.
 */
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Obtato.Kaikei.Shotoku.UIModules.Dialogs.ProgressDialog
{
    /// <summary>
    /// 円のようなものをアニメーション表示する画面ウィジット。
    /// </summary>
    public partial class WaitCircle
        : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaitCircle()
        {
            InitializeComponent();
            (Resources["rotateStoryboard"] as Storyboard).Begin(this);
        }
    }
}
