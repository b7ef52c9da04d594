/*
 * Handles input on the editable layer of the 第四表（二） page. It uses the presenter's 申告書B object as
 * its data context, and when shown it puts keyboard focus on the control named first unless the
 * view presenter forbids it. Mouse clicks and Space presses on form items become presenter calls
 * that open the basic settings, 雑損控除 and 本年繰越損失額 boards, while Enter and Shift+Enter move focus
 * forward or back. BindData and the Page property must both be set before any board handler runs,
 * because each handler reads the presenter and casts Page to KakuteiBPage4_2 to get its Paper.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsusonKojoSlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_2
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// Null until BindData runs; both focus handlers check for that and then do nothing.
        /// </summary>
        private KakuteiBPage4_2Presenter _presenter;

        /// <summary>
        /// Set by the owning page's constructor; the board handlers cast it to KakuteiBPage4_2, so
        /// it must be that concrete page type.
        /// </summary>
        public IKakuteiBPage4_2 Page { get; set; }
        public InputLayer()
        {
            InitializeComponent();
        }
        public void BindData(KakuteiBPage4_2Presenter presenter)
        {
            _presenter = presenter;
            // The data context is the presenter's 申告書B object, the same object the page's mask and
            // static layers bind to.
            DataContext = _presenter.BindData;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Only a change to visible counts; hiding the layer leaves focus alone.
            if (e.Property == UIElement.IsVisibleProperty && (bool)e.NewValue)
            {
                if (_presenter == null || _presenter.Container == null)
                    return;
                // The view presenter is resolved from the container each time, so its current
                // DenyFocusControl value is read on every show.
                var viewPresenter = _presenter.Container.Resolve<IKakuteiBViewPresenter>();
                if (!viewPresenter.DenyFocusControl)
                {
                    Keyboard.Focus(first);
                }
            }
        }
        /// <summary>
        /// Applies the same focus rule when the control is loaded, returning early if BindData has
        /// not yet supplied a presenter with a container.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (_presenter == null || _presenter.Container == null)
                return;
            var viewPresenter = _presenter.Container.Resolve<IKakuteiBViewPresenter>();
            if (!viewPresenter.DenyFocusControl)
            {
                first.Focus();
            }
        }
        #region 基本設定
        /// <summary>
        /// 基本設定ダイアログ表示作成メソッド
        /// </summary>
        /// <param名="sender">UIオブジェクト</param>
        /// <param名="e">イベント引数</param>
        [SuppressMessage("Microsoft.Globalizaton", "CA1303:リテラル文字列は、Microsoft.Globalization.Localizable 機能属性が True に設定されて、UI リソースに適用されなければなりません。"
            , Justification = "フィールド名でのラベル参照。")]
        void Canvas_MouseLeftButtonDown_OpenKihonSetteiDialog(object sender, MouseButtonEventArgs e)
        {
            var sourceControl = e.Source as FrameworkElement;
            // Passes the page's Paper, the element that raised the event and this layer to the
            // presenter, which opens the basic settings board.
            _presenter.ShowKihonSetteiBoard((this.Page as KakuteiBPage4_2).Paper, sourceControl, this);
        }
        /// <summary>
        /// キーボード操作による基本設定ダイアログ表示作成メソッド
        /// </summary>
        /// <param名="sender">UIオブジェクト</param>
        /// <param名="e">キーイベント引数</param>
        [SuppressMessage("Microsoft.Globalizaton", "CA1303:リテラル文字列は、Microsoft.Globalization.Localizable 機能属性が True に設定されて、UI リソースに適用されなければなりません。"
            , Justification = "フィールド名でのラベル参照。")]
        void Canvas_PreviewKeyDown_OpenKihonSetteiDialog(object sender, KeyEventArgs e)
        {
            // Space, as ImeHelper.IsSpaceKey judges it, opens the board and is marked handled so
            // the key goes no further.
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                var sourceControl = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard((this.Page as KakuteiBPage4_2).Paper, sourceControl, this);

                e.Handled = true;
            }
            // Enter moves focus instead of opening anything: with Shift held, Keyboard.Modifiers &
            // Shift is nonzero and the direction is Previous; without it the direction is Next.
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                var image = e.Source as FrameworkElement;
                if (image != null)
                {
                    var direction = ((ModifierKeys.Shift & Keyboard.Modifiers) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    image.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region 雑損控除の計算明細
        /// <summary>
        /// 雑損控除額ダイアログ表示メソッド
        /// </summary>
        /// <param名="sender">UIオブジェクト</param>
        /// <param名="e">マウスイベント引数</param>
        [SuppressMessage("Microsoft.Globalizaton", "CA1303:リテラル文字列は、Microsoft.Globalization.Localizable 機能属性が True に設定されて、UI リソースに適用されなければなりません。"
            , Justification = "フィールド名でのラベル参照。")]
        void Canvas_MouseLeftButtonDown_OpenZatsusonKojoBoard(object sender, MouseButtonEventArgs e)
        {
            var sourceControl = e.Source as FrameworkElement;

            var paper = (this.Page as KakuteiBPage4_2).Paper;
            var visual = e.OriginalSource as System.Windows.Media.Visual;
            // The clicked visual's point (-10, -10) is mapped into Paper coordinates and passed to
            // the presenter as the board point; if OriginalSource is not a Visual, (0, 0) of the
            // paper is used.
            var point = (visual == null) ? new Point(0, 0) : visual.TransformToVisual(paper).Transform(new Point(-10, -10));

            // The whole layer is disabled while the board is open, and the callback given to the
            // presenter undoes this and returns focus to the clicked element.
            this.IsEnabled = false;
            // The presenter and view interface types choose the board, and sourceControl.Tag is
            // handed to it as an argument.
            this._presenter.ShowKakuteiBSlidingBoard<IZatsusonKojoPresenter, IZatsusonKojoView>(paper, point, sourceControl.Tag, () =>
            {
                this.IsEnabled = true;
                if (sourceControl != null)
                    sourceControl.Focus();
            });
        }
        /// <summary>
        /// キーボードによる雑損控除額ダイアログ表示メソッド
        /// </summary>
        /// <param名="sender">UIオブジェクト</param>
        /// <param名="e">キーイベント引数</param>
        [SuppressMessage("Microsoft.Globalizaton", "CA1303:リテラル文字列は、Microsoft.Globalization.Localizable 機能属性が True に設定されて、UI リソースに適用されなければなりません。"
            , Justification = "フィールド名でのラベル参照。")]
        void Canvas_PreviewKeyDown_OpenZatsusonKojoBoard(object sender, KeyEventArgs e)
        {
            var sourceControl = e.Source as FrameworkElement;

            var paper = (this.Page as KakuteiBPage4_2).Paper;
            var visual = e.OriginalSource as System.Windows.Media.Visual;
            // The board point is worked out before the key is checked, in the same way as for a
            // click.
            var point = (visual == null) ? new Point(0, 0) : visual.TransformToVisual(paper).Transform(new Point(-10, -10));

            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                // On Space the board opens at the computed point; its callback only returns focus
                // to the item.
                this._presenter.ShowKakuteiBSlidingBoard<IZatsusonKojoPresenter, IZatsusonKojoView>(paper, point, sourceControl.Tag, () =>
                {
                    if (sourceControl != null)
                        sourceControl.Focus();
                });
            }
            // Enter and Shift+Enter move focus next or previous, as in the basic settings key
            // handler.
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                var image = e.Source as FrameworkElement;
                if (image != null)
                {
                    var direction = ((ModifierKeys.Shift & Keyboard.Modifiers) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    image.MoveFocus(new TraversalRequest(direction));
                }
            }
        }
        #endregion

        #region 本年繰越損失額 計算明細ボード

        /// <summary>
        /// 本年繰越損失額：本年分の純損失 ボードオープン
        /// </summary>
        /// <param名="sender"></param>
        /// <param名="e"></param>
        void OpenSBHKuriSonHonnen(object sender, MouseButtonEventArgs e)
        {
            // Each mouse and keyboard pair below differs only in the
            // HonnenKurikoshiSonshitsuBlockType it passes on to the presenter.
            this.OpenSBHKuriSon(e.Source, HonnenKurikoshiSonshitsuBlockType.第一表);
        }
        void OpenSBHKuriSonHonnen(object sender, KeyEventArgs e)
        {
            this.OpenSBHKuriSon_KeyDown(sender, e, HonnenKurikoshiSonshitsuBlockType.第一表);
        }

        /// <summary>
        /// 本年繰越損失額：変更前の特定純損失の繰越額の計算 ボードオープン
        /// </summary>
        /// <param名="sender"></param>
        /// <param名="e"></param>
        void OpenSBHKuriSonTokutei(object sender, MouseButtonEventArgs e)
        {
            this.OpenSBHKuriSon(e.Source, HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等);
        }
        void OpenSBHKuriSonTokutei(object sender, KeyEventArgs e)
        {
            this.OpenSBHKuriSon_KeyDown(sender, e, HonnenKurikoshiSonshitsuBlockType.第一表_上場株式等);
        }

        /// <summary>
        /// 本年繰越損失額：常用現場労務者給与所得控除額 ボードオープン
        /// </summary>
        /// <param名="sender"></param>
        /// <param名="e"></param>
        void OpenSBHKuriSonJoujou(object sender, MouseButtonEventArgs e)
        {
            this.OpenSBHKuriSon(e.Source, HonnenKurikoshiSonshitsuBlockType.第三表);
        }
        void OpenSBHKuriSonJoujou(object sender, KeyEventArgs e)
        {
            this.OpenSBHKuriSon_KeyDown(sender, e, HonnenKurikoshiSonshitsuBlockType.第三表);
        }

        /// <summary>
        /// 本年繰越損失額：先物取引等の事業所得の金額の計算 ボードオープン
        /// </summary>
        /// <param名="sender"></param>
        /// <param名="e"></param>
        void OpenSBHKuriSonSakimono(object sender, MouseButtonEventArgs e)
        {
            this.OpenSBHKuriSon(e.Source, HonnenKurikoshiSonshitsuBlockType.第四表);
        }
        void OpenSBHKuriSonSakimono(object sender, KeyEventArgs e)
        {
            this.OpenSBHKuriSon_KeyDown(sender, e, HonnenKurikoshiSonshitsuBlockType.第四表);
        }

        /// <summary>
        /// 本年繰越損失額計算明細ボードのオープンキー操作ハンドラ
        /// </summary>
        /// <param名="sender"></param>
        /// <param名="e"></param>
        /// <param名="blockType"></param>
        void OpenSBHKuriSon_KeyDown(object sender, KeyEventArgs e, HonnenKurikoshiSonshitsuBlockType blockType)
        {
            if (Obtato.CommonApp.WPF.Control.Misc.ImeHelper.IsSpaceKey(e))
            {
                this.OpenSBHKuriSon(e.Source, blockType);
                e.Handled = true;
            }
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                var image = e.Source as FrameworkElement;
                if (image != null)
                {
                    var direction = ((ModifierKeys.Shift & Keyboard.Modifiers) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    image.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 本年繰越損失額の計算明細ボードをオープンするヘルパーメソッド
        /// </summary>
        /// <param名="element">送信元要素</param>
        /// <param名="blockType">ブロック</param>
        private void OpenSBHKuriSon(object element, HonnenKurikoshiSonshitsuBlockType blockType)
        {
            // element is cast with as, so a source that is not a FrameworkElement reaches the
            // presenter as null.
            this._presenter.ShowHonnenKurikoshiSonshitsuSlidingBoard((this.Page as KakuteiBPage4_2).Paper, element as FrameworkElement, this, blockType);
        }
        #endregion
    }
}
