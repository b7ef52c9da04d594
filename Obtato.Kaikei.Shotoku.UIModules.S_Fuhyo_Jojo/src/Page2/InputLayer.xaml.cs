/*
 * Input layer of page 2, bound to the presenter's 申告書B. A click on a field opens the
 * HonnenKurikoshiSonshitsuSlidingBoard for block 第三表, and so does the Space key. Enter moves focus
 * instead, and Shift+Enter moves it backwards. FuhyoPage2View must call BindData and set Page
 * before any handler fires.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard;
using HonnenKurikoshiSonshitsuSlidingBoard = Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKurikoshiSonshitsuSlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        FuhyoPage2PagePresenter _presenter;

        /// <summary>
        /// Set by FuhyoPage2View; OpenSBHKuriSon casts it to FuhyoPage2View to reach Paper.
        /// </summary>
        public IFuhyoPage2View Page { get; set; }

        #region コンストラクタ
        public InputLayer()
        {
            InitializeComponent();
        }
        #endregion

        #region データバインド
        public void BindData(FuhyoPage2PagePresenter presenter)
        {
            this._presenter = presenter;
            // XAML bindings in this layer resolve against the shared 申告書B object.
            this.DataContext = this._presenter.BindData;
        }
        #endregion

        #region スライドパネル

        #region ブロック①
        /// <summary>
        /// e.Source is passed so the board is anchored to the element that was clicked.
        /// </summary>
        private void OpenSBHKuriSonJoujou(object sender, MouseButtonEventArgs e)
        {
            this.OpenSBHKuriSon(e.Source, HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType.第三表);
        }

        private void OpenSBHKuriSonJoujou(object sender, KeyEventArgs e)
        {
            OpenSBHKuriSon_KeyDown(sender, e, HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType.第三表);
        }

        /// <summary>
        /// The Space and Enter checks are independent.
        /// </summary>
        private void OpenSBHKuriSon_KeyDown(object sender, KeyEventArgs e, HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType blockType)
        {
            if (ImeHelper.IsSpaceKey(e))
            {
                this.OpenSBHKuriSon(e.Source, blockType);
                e.Handled = true;
            }

            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                // If the source is not a FrameworkElement, the key is left unhandled.
                if ((e.Source as FrameworkElement) != null)
                {
                    FocusNavigationDirection fnd = Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    (e.Source as FrameworkElement).MoveFocus(new TraversalRequest(fnd));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The presenter receives the page's Paper, the anchor element (null if it is not a
        /// FrameworkElement), this layer and the block type.
        /// </summary>
        private void OpenSBHKuriSon(object element, HonnenKurikoshiSonshitsuSlidingBoard.HonnenKurikoshiSonshitsuBlockType blockType)
        {
            this._presenter.ShowHonnenKurikoshiSonshitsuSlidingBoard((this.Page as FuhyoPage2View).Paper, element as FrameworkElement, this, blockType);
        }
        #endregion

        #endregion
    }
}
