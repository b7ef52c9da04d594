/*
 * Mask layer of page one; its only logic binds it to the presenter's shared data object.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.Controls;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer : UserControl
    {
  
        public MaskLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プレゼンターに基づいたデータバインディングを行います。
        /// </summary>
        /// <param name="presenter">プレゼンター</param>
        public void BindData(B_FudosanPage1Presenter presenter)
        {
            // This is the same BindData instance the input and static layers use.
            this.DataContext = presenter.BindData;
        }

    }
}
