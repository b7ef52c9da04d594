/*
 * Code-behind for the page 1 static layer, which only sets its data context to the presenter's
 * model so its bindings show the same data as the input layer.
 */
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page1
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer
    {
        public StaticLayer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// データを連結します
        /// </summary>
        /// <param name="presenter">プレゼンタ</param>
        public void BindData(B_IppanPage1Presenter presenter)
        {
            this.DataContext = presenter.BindData;
        }
    }

} 
