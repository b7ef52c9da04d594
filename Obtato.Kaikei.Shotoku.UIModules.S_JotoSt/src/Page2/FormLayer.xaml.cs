/*
 * Code-behind for a XAML user control that only loads its markup; it holds no state and gets no
 * presenter or data context here.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UI;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.CommonApp.WPF.Control.Types.LED;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2
{
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer : UserControl
    {
        /// <summary>
        /// WPFデザイナ用デフォルトコンストラクタ
        /// </summary>
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
