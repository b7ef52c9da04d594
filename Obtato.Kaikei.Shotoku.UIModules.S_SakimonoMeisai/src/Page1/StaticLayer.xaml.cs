/*
 * Code-behind for page 1's static layer, whose XAML bindings resolve against the data object
 * exposed by the presenter it receives.
 */
#region

using System.Windows.Controls;

#endregion

#pragma warning disable 1591

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        private SakimonoMeisaiPage1PagePresenter _presenter;

        public StaticLayer()
        {
            this.InitializeComponent();
        }

        public void BindData(
            SakimonoMeisaiPage1PagePresenter presenter)
        {
            this._presenter = presenter;
            // The DataContext takes the object BindData returns at this moment. If the presenter
            // later exposes a different object, the control only picks it up when BindData is
            // called again.
            this.DataContext = this._presenter.BindData;
        }
    }
}
#pragma warning restore 1591
