/*
 * Code-behind for the sliding board that edits foreign tax credit amounts, where a pair of radio
 * buttons chooses between the 外国税額控除 and 分配時調整 calculation types. Initialize sets the presenter's
 * view model as DataContext and applies its current type. Set種別 stores the type in the view model,
 * switches which rows are shown and asks the presenter to recalculate; every amount box does the
 * same when it loses focus. Commit checks that 外国税額控除等 and the type's calculation items are
 * entered together before calling Save. Otherwise it shows a message and focuses the box at fault.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.GaikokuZeigakuKojoSlidingBoard
{
    /// <summary>
    /// 外国税額控除等の金額スライディングボード
    /// </summary>
    public partial class GaikokuZeigakuKojoSlidingBoard : SlidingBoardCtrlBase, IGaikokuZeigakuKojoView
    {
        #region メンバ変数 

        /// <summary>
        /// Set by Initialize. Commit, Set種別, ExecuteHelpAction and NumBox_LostFocus all dereference
        /// it.
        /// </summary>
        GaikokuZeigakuKojoPresenter _presenter;

        #endregion

        #region Definition

        // エラーメッセージ
        private const string message_外国税額控除等なし = "外国税額控除等が入力されていません。";
        /// <summary>
        /// Commit shows both messages, using Title as the message box caption.
        /// </summary>
        private const string message_計算項目なし = "税額の計算の項目が入力されていません。";

        #endregion 

        #region Property 

        public string Title
        {
            get { return "外国税額控除等の金額"; }
        }

        /// <summary>
        /// Always true; ExecuteHelpAction is the handler, and it forwards to the presenter's
        /// ShowHelp.
        /// </summary>
        public bool HasHelpAction
        {
            get { return true; }
        }

        #endregion 

        #region Constractor

        public GaikokuZeigakuKojoSlidingBoard()
        {
            InitializeComponent();
        }

        #endregion

        #region Event

        /// <summary>
        /// スライディングボード初期化処理
        /// </summary>
        public void Initialize(IBasePresenter presenter)
        {
            //バインドの設定
            _presenter = presenter as GaikokuZeigakuKojoPresenter;
            // The presenter must be a GaikokuZeigakuKojoPresenter: for any other type the as cast
            // yields null and this line throws. Set種別 then runs Calculate, so the computed rows
            // are filled as soon as the board is initialized.
            this.DataContext = this._presenter.ViewModel;

            // 種別の初期化
            this.Set種別(this._presenter.ViewModel.種別);
        }

        /// <summary>
        /// ウィンドウクローズ時にバインドの解除
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Bindings on all descendants are cleared first, and only then are the children
            // removed.
            VisualUtility.RemoveChildsBindings<DependencyObject>(this);
            VisualUtility.RemoveChildren(this);
        }

        /// <summary>
        /// スライディングボード保存処理
        /// </summary>
        public bool Commit()
        {
            // Moving focus off the field being edited first lets a field that updates its binding
            // on losing focus push its value to the view model before Validate reads it.
            FocusUtility.MoveKeyboardFocusToNext(this);

            string message = "";
            FrameworkElement element = null;
            // On failure the board stays open: false is returned and Save is never reached.
            if (false == this.Validate(ref message, ref element))
            {
                this._messageBox.Show(Window.GetWindow(this), message, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // フォーカスセット
                if (element != null)
                    SetFocus(element);
                return false;
            }

            // Save's result is ignored; the board reports success once validation has passed.
            _presenter.Save();
            return true;
        }

        /// <summary>
        /// スライディングボードキャンセル処理
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// スライディングボード ロード処理
        /// </summary>
        public void OnLoad()
        {
            外国税額控除ラジオボタン.Focus();
        }

        /// <summary>
        /// スライドアウトイベント
        /// </summary>
        public event EventHandler<System.ComponentModel.CancelEventArgs> RequestSlideOut;
        /// <summary>
        /// Raises RequestSlideOut with Cancel already set to true, so subscribers receive true as
        /// the starting value.
        /// </summary>
        protected void OnRequestSlideOut()
        {
            // イベント発行
            if (this.RequestSlideOut != null)
                this.RequestSlideOut(this, new System.ComponentModel.CancelEventArgs(true));
        }

        /// <summary>
        /// ヘルプメニュー
        /// </summary>
        public void ExecuteHelpAction()
        {
            _presenter.ShowHelp();
        }

        /// <summary>
        /// 金額でフォーカスがなくなった際に共通処理
        /// </summary>
        private void NumBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Recalculates on every focus loss of an amount box, whether or not the value changed.
            _presenter.Calculate();
        }

        /// <summary>
        /// フォーカスを移動
        /// </summary>
        private void SetFocus(FrameworkElement element)
        {
            // Focusable is forced to true only for the Focus call and left false afterwards,
            // whatever it was before.
            element.Focusable = true;
            element.Focus();
            element.Focusable = false;
        }

        /// <summary>
        /// Set種別 sets IsChecked on both buttons, which can raise Checked again. Set種別 writes the
        /// view model's 種別 before doing that, so comparing against it here stops the handler from
        /// calling Set種別 a second time.
        /// </summary>
        private void 種別選択_Checked(object sender, RoutedEventArgs e)
        {
            GaikokuZeigakuKojoViewModel viewModel = (GaikokuZeigakuKojoViewModel)this.DataContext;
            if (sender == 外国税額控除ラジオボタン)
            {
                if (viewModel.種別 != 外国税額控除等種別.外国税額控除)
                    this.Set種別(外国税額控除等種別.外国税額控除);
            }
            else if (sender == 分配時調整ラジオボタン)
            {
                if (viewModel.種別 != 外国税額控除等種別.分配時調整)
                    this.Set種別(外国税額控除等種別.分配時調整);
            }
        }

        #endregion 

        #region Method

        /// <summary>
        /// 種別による表示/非表示
        /// </summary>
        private void Set種別(外国税額控除等種別 _種別)
        {
            ((GaikokuZeigakuKojoViewModel)DataContext).種別 = _種別;
            // Any 種別 other than 外国税額控除 is treated as 分配時調整 and checks the second button.
            bool isChecked = (_種別 == 外国税額控除等種別.外国税額控除);
            外国税額控除ラジオボタン.IsChecked = isChecked;
            分配時調整ラジオボタン.IsChecked = !isChecked;

            // visible applies to the 外国税額控除 rows (items 1, 14, 16又は17, 2 and 15, plus their
            // intermediate and final results). visible2 applies to the 分配時調整 rows (items 7 and 9).
            // Each 定額減税 row and each difference row has one border per type.
            Visibility visible = (isChecked ? Visibility.Visible : Visibility.Collapsed);
            Visibility visible2 = (!isChecked ? Visibility.Visible : Visibility.Collapsed);
            所得税_1_Border1.Visibility = visible;
            所得税_1_Border2.Visibility = visible;
            所得税_1_Border3.Visibility = visible;
            所得税_14_Border1.Visibility = visible;
            所得税_14_Border2.Visibility = visible;
            所得税_14_Border3.Visibility = visible;
            所得税_16又は17_Border1.Visibility = visible;
            所得税_16又は17_Border2.Visibility = visible;
            所得税_16又は17_Border3.Visibility = visible;
            所得税_7_Border1.Visibility = visible2;
            所得税_7_Border2.Visibility = visible2;
            所得税_7_Border3.Visibility = visible2;
            所得税_中間結果_Border1.Visibility = visible;
            所得税_中間結果_Border2.Visibility = visible;
            所得税_中間結果_Border3.Visibility = visible;

            定額減税_Border_外国税額控除.Visibility = visible;
            定額減税_Border_分配時調整.Visibility = visible2;

            所得税_中間結果_定額減税_差分_Border1_外国税額控除.Visibility = visible;
            所得税_中間結果_定額減税_差分_Border1_分配時調整.Visibility = visible2;
            所得税_中間結果_定額減税_差分_Border2_外国税額控除.Visibility = visible;
            所得税_中間結果_定額減税_差分_Border2_分配時調整.Visibility = visible2;
            所得税計算結果_Border1.Visibility = visible;
            所得税計算結果_Border2.Visibility = visible;
            所得税計算結果_Border3.Visibility = visible;
            復興特別所得税_2_Border1.Visibility = visible;
            復興特別所得税_2_Border2.Visibility = visible;
            復興特別所得税_2_Border3.Visibility = visible;
            復興特別所得税_15_Border1.Visibility = visible;
            復興特別所得税_15_Border2.Visibility = visible;
            復興特別所得税_15_Border3.Visibility = visible;
            復興特別所得税_9_Border1.Visibility = visible2;
            復興特別所得税_9_Border2.Visibility = visible2;
            復興特別所得税_9_Border3.Visibility = visible2;
            復興特別所得税_計算結果_Border1.Visibility = visible;
            復興特別所得税_計算結果_Border2.Visibility = visible;
            復興特別所得税_計算結果_Border3.Visibility = visible;
            復興特別所得税_計算結果_Border_外国税額控除.Visibility = visible;
            復興特別所得税_計算結果_Border_分配時調整.Visibility = visible2;

            // Recalculating after the switch fills the totals using the formula of the newly
            // chosen type.
            _presenter.Calculate();
        }

        /// <summary>
        /// 検査
        /// </summary>
        private bool Validate(ref string message, ref FrameworkElement element)
        {
            GaikokuZeigakuKojoViewModel viewModel = (GaikokuZeigakuKojoViewModel)this.DataContext;
            // Each type passes when its calculation items and 外国税額控除等 are both empty or both
            // entered. For example, under 外国税額控除 with only 所得税_14 = 1000 entered, AllNull is
            // false, so a missing 外国税額控除等 fails with the 外国税額控除等なし message.
            if (viewModel.種別 == 外国税額控除等種別.外国税額控除)
            {
                if (AllNull_外国税額控除(viewModel))
                {
                    if (viewModel.外国税額控除等.HasValue)
                    {
                        // 計算項目がすべて未入力の場合
                        message = message_計算項目なし;
                        // Focus goes to the first item box of the chosen type: 所得税_1 here, and
                        // 所得税_7 in the 分配時調整 branch.
                        element = 所得税_1NumBox;
                        return false;
                    }
                }
                else
                {
                    if (false == viewModel.外国税額控除等.HasValue)
                    {
                        // 外国税額控除等で値がない場合
                        message = message_外国税額控除等なし;
                        element = 外国税額控除等NumBox;
                        return false;
                    }
                }
            }
            else
            {
                // Any 種別 other than 外国税額控除 is checked against the 分配時調整 items.
                if (AllNull_分配時調整(viewModel))
                {
                    if (viewModel.外国税額控除等.HasValue)
                    {
                        // 計算項目がすべて未入力の場合
                        message = message_計算項目なし;
                        element = 所得税_7NumBox;
                        return false;
                    }
                }
                else
                {
                    if (false == viewModel.外国税額控除等.HasValue)
                    {
                        // 外国税額控除等で値がない場合
                        message = message_外国税額控除等なし;
                        element = 外国税額控除等NumBox;
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 外国税額控除で計算項目集計値判定（値がない場合true）
        /// </summary>
        private bool AllNull_外国税額控除(GaikokuZeigakuKojoViewModel viewModel)
        {
            // True only when none of the five items has a value. These are the same items that
            // Sumup_外国税額控除 in the view model reads.
            return (viewModel.所得税_1.HasValue     // 1
                || viewModel.所得税_14.HasValue     // 14
                || viewModel.所得税_16又は17.HasValue   // 16又は17
                || viewModel.復興特別所得税_2.HasValue  // 2
                || viewModel.復興特別所得税_15.HasValue // 15
                ) == false;
        }

        /// <summary>
        /// 分配時調整で計算項目集計値判定（値がない場合true）
        /// </summary>
        private bool AllNull_分配時調整(GaikokuZeigakuKojoViewModel viewModel)
        {
            // Only items 7 and 9 count for 分配時調整, matching the fields that Sumup_分配時調整 reads.
            return (viewModel.所得税_7.HasValue     // 7
                || viewModel.復興特別所得税_9.HasValue  // 9
                ) == false;
        }

        #endregion 

    }

}
