/*
 * Handles input on page 1 of the form. BindData must run before any handler, because the handlers
 * read the presenter, its view model and Page; SakimonoMeisaiPage1View does this in its
 * constructor. Focus goes to 事業所得用 when the layer loads and each time it becomes visible. Clicking
 * 氏名 or pressing Space on it opens the basic-settings board through the presenter. Enter moves
 * focus forward, and Shift+Enter moves it back. Clicking or pressing Space on an income-category
 * control sets the view model's 所得区分 from that control's name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// This is assigned only by BindData, and the event handlers call through it.
        /// </summary>
        private SakimonoMeisaiPage1PagePresenter _presenter;
        /// <summary>
        /// SakimonoMeisaiPage1View sets this, and its Paper is passed to the settings board.
        /// </summary>
        public SakimonoMeisaiPage1View Page { get; set; }

        public InputLayer()
        {
            InitializeComponent();
        }
        public void BindData(SakimonoMeisaiPage1PagePresenter presenter)
        {
            _presenter = presenter;
            DataContext = _presenter.BindData;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // This reacts to every change of IsVisible to true, not only the first load, so focus
            // is reset whenever the page is shown again.
            if (e.Property == IsVisibleProperty && (bool)e.NewValue)
            {
                Keyboard.Focus(事業所得用);
            }
        }

        #region イベントハンドラー

        /// <summary>
        /// 初期設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //フォーカスを設定
            事業所得用.Focus();
        }

        /// <summary>
        /// 基本設定画面を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 氏名MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The element that raised the event is passed to the board together with this layer.
            FrameworkElement fe = e.Source as FrameworkElement;
            _presenter.ShowKihonSetteiBoard(
                Page.Paper,
                fe,
                this
                );
        }

        /// <summary>
        /// 基本設定画面を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 氏名PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Setting e.Handled after opening the board keeps the Space key from reaching the
            // control as typed input.
            if (ImeHelper.IsSpaceKey(e))
            {
                FrameworkElement fe = e.Source as FrameworkElement;
                _presenter.ShowKihonSetteiBoard(
                    Page.Paper,
                    fe,
                    this
                    );
                e.Handled = true;
            }

            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                FrameworkElement fe = e.Source as FrameworkElement;
                if (fe != null)
                {
                    //Shift+Enter
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0)
                        ? FocusNavigationDirection.Previous
                        : FocusNavigationDirection.Next;
                    fe.MoveFocus(new TraversalRequest(direction));
                    // Marking the event handled stops Enter from being processed further once
                    // focus has moved.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// マウスで所得区分を選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectShotokuKubun_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            (sender as System.Windows.Shapes.Rectangle).Focus();
            //クリックしたコントロールの名前を取得
            var fe = e.Source as FrameworkElement;

            //選択された所得区分を変更
            SelectShotokuKubun(fe.Name);
        }

        /// <summary>
        /// キーボードで所得区分を選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectShotokuKubun_KeyDown(object sender, KeyEventArgs e)
        {
            // Space selects the focused category; marking it handled keeps the key from being
            // processed further.
            if (ImeHelper.IsSpaceKey(e))
            {
                //クリックしたコントロールの名前を取得
                var fe = e.Source as FrameworkElement;

                //選択された所得区分を変更
                SelectShotokuKubun(fe.Name);

                e.Handled = true;
            }

            // Enter navigation here works the same as in 氏名PreviewKeyDown.
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                FrameworkElement fe = e.Source as FrameworkElement;
                if (fe != null)
                {
                    //Shift+Enter
                    FocusNavigationDirection direction = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0)
                        ? FocusNavigationDirection.Previous
                        : FocusNavigationDirection.Next;
                    fe.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// 所得区分の選択を制御
        /// </summary>
        /// <param name="controlName"></param>
        private void SelectShotokuKubun(string controlName)
        {
            // DataContext holds the SakimonoMeisaiPage1ViewModel that BindData assigned.
            var presenter = (SakimonoMeisaiPage1ViewModel)DataContext;

            // Each control name must equal the enum member name. For example, when 所得区分 is already
            // 譲渡所得用 and the 譲渡所得用 control is chosen, nothing is assigned.
            if (presenter.所得区分.ToString() == controlName)
                return;

            // A name that matches none of the three cases leaves 所得区分 unchanged.
            switch (controlName)
            {
                case "事業所得用":
                    presenter.所得区分 = 先物取引計算明細書所得区分.事業所得用;
                    break;
                case "譲渡所得用":
                    presenter.所得区分 = 先物取引計算明細書所得区分.譲渡所得用;
                    break;
                case "雑所得用":
                    presenter.所得区分 = 先物取引計算明細書所得区分.雑所得用;
                    break;
            }
        }
    }
}
