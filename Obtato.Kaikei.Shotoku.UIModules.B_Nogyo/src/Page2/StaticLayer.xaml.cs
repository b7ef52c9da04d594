// The plainest working static layer of page 2: bound to the statement the page shows.
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View.Page2
{
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プレゼンターのバインディングソースをデータコンテキストにします。
        /// </summary>
        public void BindData(B_NogyoPage2Presenter presenter)
        {
            this.DataContext = presenter.BindData;
        }
    }
}
