/*
 * Backing code for the mask layer; its only job is to take the page presenter's view model as its
 * DataContext through BindData.
 */
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        private SakimonoMeisaiPage1PagePresenter _presenter;

        public MaskLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SakimonoMeisaiPage1View calls this together with the other two layers, so all three
        /// share one view model.
        /// </summary>
        public void BindData(SakimonoMeisaiPage1PagePresenter presenter)
        {
            _presenter = presenter;
            DataContext = _presenter.BindData;
        }
    }
}
