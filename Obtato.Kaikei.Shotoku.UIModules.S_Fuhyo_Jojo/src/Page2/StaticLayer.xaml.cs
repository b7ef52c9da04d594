/*
 * Read-only layer of page 2 that uses the presenter's BindData as its DataContext, the same object
 * the input layer binds to.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        FuhyoPage2PagePresenter _presenter;

        #region コンストラクタ
        public StaticLayer()
        {
            InitializeComponent();
        }
        #endregion

        #region データバインド
        public void BindData(FuhyoPage2PagePresenter presenter)
        {
            this._presenter = presenter;
            // Called from the FuhyoPage2View constructor; until then, the bindings in this layer
            // have no source.
            this.DataContext = this._presenter.BindData;
        }
        #endregion
    }
}
