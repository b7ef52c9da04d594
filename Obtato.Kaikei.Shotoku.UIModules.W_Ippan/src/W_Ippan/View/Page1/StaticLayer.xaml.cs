/*
 * Gives this layer the presenter's BindData as its DataContext, the same object InputLayer binds
 * to; apart from that, its Loaded handler is empty.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page1
{
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        private void CondensedText_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        /// <summary>
        /// バインドを設定
        /// </summary>
        /// <param name="presenter"></param>
        public void BindData(W_IppanPage1Presenter presenter)
        {
            this.DataContext = presenter.BindData;
        }
    }
}
