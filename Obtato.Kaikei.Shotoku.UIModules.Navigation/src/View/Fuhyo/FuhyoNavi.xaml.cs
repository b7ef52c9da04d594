/*
 * Code-behind for the Fuhyo navigation view; the constructor that takes a presenter links the view
 * and the presenter to each other.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Fuhyo
{
    /// <summary>
    /// FuhyoNavi.xaml の相互作用ロジック
    /// </summary>
    public partial class FuhyoNavi : UserControl, IFuhyoNavi
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FuhyoNavi() { InitializeComponent(); }

        /// <summary>
        /// コンストラクタ（本体）
        /// </summary>
        /// <param name="presenter"></param>
        public FuhyoNavi(FuhyoNaviPresenter presenter)
            : this()
        {
            // this() has already run InitializeComponent; the DataContext lets the XAML bind to
            // presenter members such as ChangeViewCommand.
            this.DataContext = presenter;
            presenter.View = this;
        }

        #endregion   
    }
}
