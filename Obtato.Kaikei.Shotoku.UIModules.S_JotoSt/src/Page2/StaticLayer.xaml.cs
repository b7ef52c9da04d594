/*
 * Code-behind for a display layer whose only logic is binding: BindData stores the presenter and
 * sets DataContext to the presenter's BindData object so the XAML bindings read it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        /// <summary>
        /// Xaml用デフォルトコントラスタ 
        /// </summary>
        public StaticLayer()
        {
            InitializeComponent();
        }

        private TochiTatePage2PagePresenter _presenter;

        /// <summary>
        /// プレゼンタモデルをViewにバインドします。
        /// </summary>
        /// <param name="presenter">プレゼンタ</param>
        public void BindData(TochiTatePage2PagePresenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }
    }
}
