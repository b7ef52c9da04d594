/*
 * Code-behind for a content-board step that binds to its presenter and reacts to its own
 * visibility. When it becomes visible it shows a left arrow, starts it blinking and turns the
 * navigation step highlight on. When it stops being visible it hides the arrow and turns the
 * highlight off.
 */
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.ContentBoard
{
    /// <summary>
    /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ KakuteiBNagareContentコンテンツ
    /// </summary>
    public partial class KakuteiBNagareContent : UserControl, IKakuteiBNagareContent
    {
        /// <summary>
        /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ KakuteiBNagareContentコンテンツのデフォルトコンストラクタです。
        /// </summary>
        public KakuteiBNagareContent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ｺﾝﾃﾝﾂﾀﾞｲｱﾛｸﾞ KakuteiBNagareContentコンテンツのコンストラクタです。
        /// </summary>
        public KakuteiBNagareContent(KakuteiBNagareContentPresenter presenter)
            : this()
        {
            // Both links are needed: XAML bindings read from the presenter, the presenter reaches
            // this view through View, and OnPropertyChanged later casts DataContext back to this
            // presenter type.
            this.DataContext = presenter;
            presenter.View = this;
        }

        /// <summary>
        /// プロパティが変更されたときに実行されるメソッドです。
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // 表示判定されたときに処理を実行する。
            if (e.Property == IsVisibleProperty)
            {
                // NewValue is true when the control has just become visible and false when it has
                // left view.
                if ((bool)e.NewValue)
                {
                    this.leftArrow.Visibility = Visibility.Visible;
                    // The storyboard is looked up by key in this control's own resources and run
                    // against the arrow element.
                    var arrowBlink = this.Resources["arrowBlink"] as System.Windows.Media.Animation.Storyboard;
                    arrowBlink.Begin(this.leftArrow);
                    ((KakuteiBNagareContentPresenter)this.DataContext).NaviTransitionModel.SetStepHighlight(new StepHighlightSetEventArgs(true));
                }
                else
                {
                    // Hidden, unlike Collapsed, keeps the arrow's layout space, so the content
                    // does not shift.
                    this.leftArrow.Visibility = Visibility.Hidden;
                    ((KakuteiBNagareContentPresenter)this.DataContext).NaviTransitionModel.SetStepHighlight(new StepHighlightSetEventArgs(false));
                }
            }

            // Runs after the visibility handling so the base class still processes every property
            // change, including IsVisible.
            base.OnPropertyChanged(e);
        }
    }
}
