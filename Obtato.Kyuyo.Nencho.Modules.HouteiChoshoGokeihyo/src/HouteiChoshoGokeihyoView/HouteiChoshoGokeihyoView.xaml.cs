/*
 * Code-behind that wires the screen to its presenter. It binds DataContext to the presenter's view
 * model and gives the OCR layer the same model instance. On Loaded it puts the OCR layer in screen
 * mode and lets the presenter load the data, and only then hands the input layer the presenter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Common;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;
using Obtato.Kyuyo.Nencho.BizService.Models.ShowTable;
using System.Windows.Input.Manipulations;
using Obtato.Kyuyo.Nencho.BizService.PayArchive;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.提出用;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.提出用.InputBase.Commons;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.HouteiChoshoGokeihyoView
{
    /// <summary>
    /// HouteiChoshoGokeihyoView.xaml の相互作用ロジック
    /// </summary>
    public partial class HouteiChoshoGokeihyoView : KyuyoViewBase, IHouteiChoshoGokeihyoView
    {
        private readonly HouteiChoshoGokeihyoPresenter _presenter;

        public HouteiChoshoGokeihyoView(
            HouteiChoshoGokeihyoPresenter presenter)
            : base(presenter)
        {
            this.InitializeComponent();

            this._presenter = presenter;

            this.DataContext = this._presenter.ViewModel;


            // Shares the model object with the view model, so values the presenter loads appear in
            // this layer without any separate assignment.
            this._ocrLayer.Model = presenter.ViewModel.Model;
            this.Loaded += new RoutedEventHandler(HouteiChoshoGokeihyoView_Loaded);
        }

        private void HouteiChoshoGokeihyoView_Loaded(object sender, RoutedEventArgs e)
        {
            this._ocrLayer.IsScreen = true;
            this._presenter.ViewLoaded();

            // Assigned after ViewLoaded, so the input layer receives the presenter only once the
            // model has been initialized.
            this._inputLayer.Presenter = this._presenter;


        }
    }
}
