/*
 * Code-behind for the list screen, which hands its work to the presenter. The presenter
 * constructor joins the grid layer to the presenter and resolves the sort/filter bar model from
 * the presenter's container. On Loaded, the presenter is told first and then the sort/filter bar
 * is set up with that model and the presenter's employee selector. BindViewData binds the view
 * model and gives it the same bar model, and Unloaded makes the presenter reset its totals.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// 過不足税額一覧画面のView
    /// </summary>
    public partial class KafusokuZeigakuView : KyuyoViewBase, IKafusokuZeigakuView
    {
        /// <summary>
        /// presenter
        /// </summary>
        private KafusokuZeigakuIchiranPresenter _presenter;

        /// <summary>
        /// 従業員抽出・並び替え部品用viewModel
        /// </summary>
        private EmployeeSortFilterBarViewModel _employeeSortFilterBarModel;

        #region コンストラクタ

        /// <summary>
        /// デザイナ専用
        /// </summary>
        public KafusokuZeigakuView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// presenter付きの初期化
        /// </summary>
        /// <param name="presenter"></param>
        public KafusokuZeigakuView(KafusokuZeigakuIchiranPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
            this._presenter = presenter;
            this.GridLayer.Presenter = this._presenter;
            // This is the instance that is later passed to the sort/filter bar and stored on the
            // view model.
            this._employeeSortFilterBarModel = _presenter.Container.Resolve<EmployeeSortFilterBarViewModel>();
        }

        #endregion

        /// <summary>
        /// スクロールバーの表示・非表示
        /// </summary>
        public override ScrollBarVisibility ScrollBarVisibility
        {
            // Always turns scroll bars off for this view.
            get { return ScrollBarVisibility.Disabled; }
        }

        /// <summary>
        /// Turns off zooming with the mouse wheel on this screen.
        /// </summary>
        public override bool IsEnableMouseWheelScaleUpDown
        {
            get { return false; }
        }

        #region IScaleUpDownable メンバー

        /// <summary>
        /// 拡大・縮小の対象となる要素
        /// </summary>
        public override FrameworkElement ScaleUpDownTarget
        {
            get
            {
                // If CanPrint is anything but true, the not-selected placeholder is scaled instead
                // of the grid.
                if (this._presenter.ViewModel.CanPrint == true)
                {
                    return this.GridLayer;
                }
                else
                {
                    return this.EmployeeNotSelected;
                }

            }
        }

        #endregion

        /// <summary>
        /// View がロードされたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KyuyoViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            // The presenter's load step runs before the sort/filter bar is set up.
            this._presenter.ViewLoaded();
            this.SortFilterBar.Initialize(this._employeeSortFilterBarModel, this._presenter.EmployeeSelector);
        }

        #region IKafusokuZeigakuView メンバー

        /// <summary>
        /// 画面を作成する
        /// </summary>
        public void BindViewData(KafusokuZeigakuViewModel viewModel)
        {
            this.DataContext = viewModel;
            // The grid layer gets the same view model set directly.
            this.GridLayer.DataContext = viewModel;

            // The flag is set before the model is handed to the view model, so it is already in
            // place when the view model sees it.
            this._employeeSortFilterBarModel.IsUnSummarized = true;
            viewModel.SortFilterBarModel = this._employeeSortFilterBarModel;
        }

        /// <summary>
        /// 集計行の固定設定を更新する
        /// </summary>
        public void FixTotalizeRecord()
        {
            // Hands the fixing of the total row position to the grid layer.
            this.GridLayer.FixedTotalRecordLocation();
        }

        #endregion

        private void KyuyoViewBase_Unloaded(object sender, RoutedEventArgs e)
        {
            // Clears the presenter's totals whenever the view leaves the visual tree.
            _presenter.Reset集計();
        }

    }
}
