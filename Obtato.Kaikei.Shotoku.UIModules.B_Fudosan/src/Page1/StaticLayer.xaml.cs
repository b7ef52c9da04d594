/*
 * Static layer of page one; it only binds to the presenter's shared data.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        /// <summary>
        /// ユーザーコントロールのコンストラクタです。
        /// </summary>
        public StaticLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プレゼンターに基づいたデータバインディングを行います。
        /// </summary>
        /// <param name="presenter">プレゼンター</param>
        public void BindData(B_FudosanPage1Presenter presenter)
        {
            // This shares BindData with the input and mask layers.
            this.DataContext = presenter.BindData;
        }
    }
}
