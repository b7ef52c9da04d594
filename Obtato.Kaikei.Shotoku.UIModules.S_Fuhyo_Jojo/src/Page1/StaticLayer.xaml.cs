/*
 * Static print layer of page 1; BindData stores the presenter and sets the layer's DataContext to
 * the presenter's data object.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.Expression.BizLogic;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {

        #region 変数

        FuhyoPage1PagePresenter _presenter;

        #endregion
        #region コンストラクタ

        public StaticLayer()
        {
            this.InitializeComponent();
        }

        #endregion

        #region メソッド

        public void BindData(FuhyoPage1PagePresenter presenter)
        {
            this._presenter = presenter;

            // The input and mask layers set this same property as their DataContext, so all three
            // layers bind to one data object.
            this.DataContext = this._presenter.BindData;
        }

        #endregion
    }
}
