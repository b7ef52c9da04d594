/*
 * Input layer of this screen. BindData stores the view model and makes it the DataContext, which
 * lets the XAML bindings read from it. The Presenter property can be set from outside but is not
 * read here.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView.Model;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView
{
    /// <summary>
    /// 年調明細個人の入力レイヤー
    /// </summary>
    public partial class InputLayer : UserControl
    {
        private NenchoMeisaiKojinViewModel _viewModel;

        public NenchoMeisaiKojinPresenter Presenter
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputLayer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 表示しているモデルをセットする。
        /// </summary>
        /// <param name="viewModel"></param>
        public void BindData(NenchoMeisaiKojinViewModel viewModel)
        {
            this._viewModel = viewModel;
            // The DataContext is assigned while a DummyFocusManager built for checkBox1 is in
            // scope. That object is disposed as soon as the assignment ends.
            using (new DummyFocusManager(this.checkBox1))
            {
                this.DataContext = this._viewModel;
            }
        }
    }
}
