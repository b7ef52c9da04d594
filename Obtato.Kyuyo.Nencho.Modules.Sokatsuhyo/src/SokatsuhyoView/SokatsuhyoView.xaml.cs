/*
 * WPF view for the 総括表 screen. It hands its Loaded event to the presenter, binds the view model to
 * both itself and GridLayer, and turns off scrolling and mouse-wheel zoom.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.SokatsuhyoView
{
    /// <summary>
    /// 給与支払報告書・総括表の画面を表現します。
    /// </summary>
    public partial class SokatsuhyoView : KyuyoViewBase, ISokatsuhyoView
    {
        #region フィールド

        /// <summary>
        /// このビューのプレゼンター
        /// </summary>
        private readonly SokatsuhyoPresenter _presenter;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presenter">プレゼンター</param>
        public SokatsuhyoView(SokatsuhyoPresenter presenter) : base(presenter)
        {
            InitializeComponent();

            _presenter = presenter;

            // WPF can raise Loaded again when the view re-enters the visual tree, and each time
            // ViewLoaded re-initializes and rebinds.
            Loaded += SokatsuhyoView_Loaded;
        }

        #endregion

        #region オーバーライド

        public override System.Windows.Controls.ScrollBarVisibility ScrollBarVisibility
        {
            get
            {
                // The screen does not scroll; scrollbars are disabled.
                return System.Windows.Controls.ScrollBarVisibility.Disabled;
            }
        }

        public override bool IsEnableMouseWheelScaleUpDown
        {
            // Mouse-wheel zoom is turned off for this screen.
            get { return false; }
        }

        #endregion

        #region イベント

        /// <summary>
        /// ビューの初期化
        /// </summary>
        private void SokatsuhyoView_Loaded(object sender, RoutedEventArgs e)
        {
            _presenter.ViewLoaded();
        }

        #endregion

        /// <summary>
        /// 画面にViewModelをバインドする
        /// </summary>
        /// <param name="viewModel">バインドするビューモデル</param>
        public void BindViewData(SokatsuhyoViewModel viewModel)
        {
            this.DataContext = viewModel;

            // GridLayer gets the same view model set explicitly as well.
            this.GridLayer.DataContext = viewModel;

        }

        /// <summary>
        /// ズーム時の対象となるコンテンツ
        /// </summary>
        public override FrameworkElement ScaleUpDownTarget
        {
            get
            {
                // Zoom applies to the grid layer only, not to the whole view.
                return this.GridLayer;
            }
        }
    }
}
