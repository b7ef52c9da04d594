/*
 * Mask layer of page 1; its only job is to take the presenter's data object as its DataContext.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer : UserControl
    {

        #region 変数
        FuhyoPage1PagePresenter _presenter; 
        #endregion

        #region コンストラクタ

        public MaskLayer()
        {
            this.InitializeComponent();
        }

        #endregion

        #region メソッド

        public void BindData(FuhyoPage1PagePresenter presenter)
        {
            this._presenter = presenter;

            // This is called from FuhyoPage1View's constructor, and until then the layer has no
            // DataContext.
            this.DataContext = this._presenter.BindData;
        }

        #endregion



    }
}
