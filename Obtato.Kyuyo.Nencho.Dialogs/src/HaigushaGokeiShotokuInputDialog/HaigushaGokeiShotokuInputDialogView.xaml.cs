/*
 * Hosts a modal window where the total income of the user and of the spouse is entered. Initialize
 * links the window and a presenter both ways and binds the window to the model's 配偶者控除 object;
 * ShowView then picks the starting tab and blocks in ShowDialog until OK or Cancel sets
 * DialogResult. OK, Cancel, F1, the help button and field focus loss are passed to the presenter
 * or model, while the KeyDown handlers replace the default Tab order based on the model's
 * manual-entry flags. Initialize must run before ShowView or any handler, since they all use the
 * presenter.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.BizService.Models.HaigushaKojoShinkokushoModel;

namespace Obtato.Kyuyo.Nencho.Dialogs.HaigushaGokeiShotokuInputDialog
{
    /// <summary>
    /// 配偶者合計所得金額入力ダイアログのビューです。
    /// </summary>
    public partial class HaigushaGokeiShotokuInputDialogView : Window, IHaigushaGokeiShotokuInputDialogView
    {
        #region **プロパティ**

        /// <summary>
        /// 配偶者合計所得金額入力プレゼンターを取得または設定します
        /// </summary>
        protected IHaigushaGokeiShotokuInputDialogPresenter presenter;

        #endregion

        #region **コンストラクタ**

        /// <summary>
        /// アイテム画面のビュー（インスタンス生成用）
        /// （ここでやろうとしている事：以下のURL
        /// http://msdn.microsoft.com/ja-jp/library/bb613552.aspx）
        /// </summary>
        public HaigushaGokeiShotokuInputDialogView()
        {
            // InitializeComponent creates the XAML-declared tab, buttons and input fields that the
            // handlers below reference by name, so it must run before any of them are used.
            this.InitializeComponent();
        }

        #endregion

        #region **IHaigushaGokeiShotokuInputDialogView メンバ**

        /// <summary>
        /// プレゼンター等を初期化します
        /// </summary>
        /// <param name="presenter">Presenter.</param>
        public void Initialize(IHaigushaGokeiShotokuInputDialogPresenter presenter)
        {
            // Storing the presenter here and handing it this view on the next line makes the link
            // two-way, so the presenter can reach the window it serves.
            this.presenter = presenter;
            this.presenter.View = this;
            // XAML bindings resolve against this 配偶者控除 object, and the Tab handlers read its
            // manual-entry flags back from DataContext, so it must be set before the window is
            // shown.
            this.DataContext = this.presenter.Model.配偶者控除;
            this.Title = this.presenter.Model.GetTitle();
        }

        /// <summary>
        /// 選択されたタブインデックスに応じて、
        /// 起動時にあなたの所得か配偶者の所得を表示するか決定する
        /// </summary>
        /// <param name="isHaigusha">Is haigusha.</param>
        /// <returns>Nullable bool.</returns>
        public Nullable<bool> ShowView(Window ownerWindow, bool isHaigusha)
        {
            // Setting Owner before ShowDialog ties the dialog to the calling window.
            this.Owner = ownerWindow;

            // Index 1 opens the spouse tab and index 0 the user's own tab, so the dialog starts on
            // the side the caller asked for.
            if (isHaigusha)
            {
                // 配偶者
                this.GokeiShotokuInfoTab.SelectedIndex = 1;
            }
            else
            {
                // あなた
                this.GokeiShotokuInfoTab.SelectedIndex = 0;
            }

            // The presenter is notified before the window appears; in the presenter shown, Show
            // has an empty body.
            this.presenter.Show();

            // ShowDialog blocks until the window closes and returns the DialogResult set by the OK
            // or Cancel handler.
            return this.ShowDialog();
        }

        #endregion

        #region **WPF 標準のイベント ハンドラ**

        /// <summary>
        /// 「OK」ボタンのクリック時実行するイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発信元</param>
        /// <param name="e">イベント引数</param>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Assigning DialogResult closes the modal window and makes ShowView return whatever
            // Save returned.
            this.DialogResult = this.presenter.Save();
        }

        /// <summary>
        /// 「Cancel」ボタンのクリック時実行するイベントハンドラです
        /// </summary>
        /// <param name="sender">イベント発信元。</param>
        /// <param name="e">イベント引数。</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel is reported to the presenter first, then DialogResult false closes the window
            // so ShowView returns false.
            this.presenter.Cancel();
            this.DialogResult = false;
        }

        /// <summary>
        /// ウィンドウプレビューキーダウンイベントです。
        /// Enterキーを押した際にOKボタンにフォーカスを当てます。F1キーを押した際はヘルプを表示します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enterキーの場合
            if (e.Key == Key.Return)
            {
                // PreviewKeyDown runs on the window before the focused control, so Enter in any
                // field only moves focus to OK; it does not press OK or close the dialog.
                this.okButton.Focus();
                return;
            }

            // F1キーの場合
            if (e.Key == Key.F1)
            {
                // The F1 key is not marked handled, so after help opens the key still continues on
                // to the focused control.
                this.presenter.ShowHelp();
            }
        }
        
        /// <summary>
        /// 入力フィールドからフォーカスが外れたとき、またはチェック状態が変わったときに
        /// 入力内容をチェックして更新します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void Input_LostFocus(object sender, RoutedEventArgs e)
        {
            // Running the model's check on each focus loss keeps its values current as the user
            // moves between fields, before Save is reached.
            this.presenter.Model.CheckAndUpdate();
        }
        #endregion

        #region **親画面のイベントハンドラ**

        /// <summary>
        /// ヘルプボタンクリック時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            this.presenter.ShowHelp();
        }

        #region Tabで選択を移動するイベントハンドラ

        /// <summary>
        /// あなたの一から六以外の所得_必要経費等_KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void あなたの一から六以外の所得_必要経費等_KeyDown(object sender, KeyEventArgs e)
        {
            // The as cast yields null when DataContext is unset or of another type, and the
            // handler then leaves the key to WPF's default behaviour.
            if ((this.DataContext as 配偶者控除Model) == null)
            {
                return;
            }

            // Tabキーの場合
            if (e.Key != Key.Tab)
            {
                // Keys other than Tab reach the control unchanged.
                return;
            }

            // Marking Tab handled stops WPF's own focus move, so only the explicit Focus calls
            // below take effect.
            e.Handled = true;

            // Shiftキーが押されていないとき
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
            {
                // 所得金額を直接入力する場合
                if ((this.DataContext as 配偶者控除Model).あなたの一から六以外の所得_手入力区分)
                {
                    // With the manual-entry flag on, forward Tab goes from expenses to the income
                    // amount field; with it off, that field is skipped and focus goes to the
                    // retirement income manual-entry control.
                    this.あなたの一から六以外の所得_所得金額.Focus();
                    return;
                }

                // それ以外の場合
                this.あなたの退職所得_手入力区分.Focus();
                return;
            }

            // Shift + Tab キーの場合
            this.あなたの一から六以外の所得_必要経費等_うち特別控除額.Focus();
        }

        /// <summary>
        /// 配偶者の一から六以外の所得_必要経費等_KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 配偶者の一から六以外の所得_必要経費等_KeyDown(object sender, KeyEventArgs e)
        {
            // Mirrors the user's expenses handler above, using the spouse tab's controls and the
            // spouse's manual-entry flag.
            if ((this.DataContext as 配偶者控除Model) == null)
            {
                return;
            }

            // Tabキーの場合
            if (e.Key != Key.Tab)
            {
                return;
            }

            e.Handled = true;

            // Shiftキーが押されていないとき
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
            {
                // 所得金額を直接入力する場合
                if ((this.DataContext as 配偶者控除Model).配偶者の一から六以外の所得_手入力区分)
                {
                    this.配偶者の一から六以外の所得_所得金額.Focus();
                    return;
                }

                // それ以外の場合
                this.配偶者の退職所得_手入力区分.Focus();
                return;
            }

            // Shift + Tab キーの場合
            this.配偶者の一から六以外の所得_必要経費等_うち特別控除額.Focus();
        }

        /// <summary>
        /// あなたの一から六以外の所得_所得金額_KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void あなたの一から六以外の所得_所得金額_KeyDown(object sender, KeyEventArgs e)
        {
            // Tabキーの場合
            if (e.Key != Key.Tab)
            {
                return;
            }

            e.Handled = true;

            // Shiftキーが押されていないとき
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
            {
                // From the income amount field, forward Tab always goes to the retirement income
                // manual-entry control and Shift+Tab back to expenses, without checking the flag.
                this.あなたの退職所得_手入力区分.Focus();
                return;
            }

            // Shift + Tab キーの場合
            this.あなたの一から六以外の所得_必要経費等.Focus();
        }

        /// <summary>
        /// 配偶者の一から六以外の所得_所得金額_KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 配偶者の一から六以外の所得_所得金額_KeyDown(object sender, KeyEventArgs e)
        {
            // Tabキーの場合
            if (e.Key != Key.Tab)
            {
                return;
            }

            e.Handled = true;

            // Shiftキーが押されていないとき
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
            {
                // Same fixed route as the user's income amount handler, on the spouse tab.
                this.配偶者の退職所得_手入力区分.Focus();
                return;
            }

            // Shift + Tab キーの場合
            this.配偶者の一から六以外の所得_必要経費等.Focus();
        }

        /// <summary>
        /// あなたの一から六以外の所得_手入力区分_KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void あなたの一から六以外の所得_手入力区分_KeyDown(object sender, KeyEventArgs e)
        {
            // Tabキーの場合
            if (e.Key != Key.Tab)
            {
                return;
            }

            e.Handled = true;

            // Shiftキーが押されていないとき
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
            {
                // Forward Tab from the manual-entry flag jumps straight to OK, and Shift+Tab goes
                // back to the retirement income manual-entry control.
                this.okButton.Focus();
                return;
            }

            // Shift + Tab キーの場合
            this.あなたの退職所得_手入力区分.Focus();
        }

        /// <summary>
        /// 配偶者の一から六以外の所得_手入力区分_KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 配偶者の一から六以外の所得_手入力区分_KeyDown(object sender, KeyEventArgs e)
        {
            // Tabキーの場合
            if (e.Key != Key.Tab)
            {
                return;
            }

            e.Handled = true;

            // Shiftキーが押されていないとき
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
            {
                // Same route as the user's manual-entry handler, on the spouse tab.
                this.okButton.Focus();
                return;
            }

            // Shift + Tab キーの場合
            this.配偶者の退職所得_手入力区分.Focus();
        }

        /// <summary>
        /// okButton_KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void okButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift + Tabキーの場合
            if (e.Key == Key.Tab && (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                e.Handled = true;

                // Shift+Tab from OK returns to the manual-entry flag of the user's or spouse's
                // side according to whether EmployeeItem is selected; plain Tab is left to WPF.
                if (this.EmployeeItem.IsSelected)
                {
                    this.あなたの一から六以外の所得_手入力区分.Focus();
                }
                else
                {
                    this.配偶者の一から六以外の所得_手入力区分.Focus();
                }
            }
        }

        /// <summary>
        /// あなたの退職所得_手入力区分_KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void あなたの退職所得_手入力区分_KeyDown(object sender, KeyEventArgs e)
        {
            if ((this.DataContext as 配偶者控除Model) == null)
            {
                return;
            }

            if (e.Key == Key.Tab &&
               (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                e.Handled = true;

                // Shift+Tab must undo whichever forward path was taken: with the flag on the path
                // is expenses, income amount, retirement, so focus returns to income amount; with
                // it off the path is expenses, retirement, so focus returns to expenses.
                if ((this.DataContext as 配偶者控除Model).あなたの一から六以外の所得_手入力区分)
                {
                    this.あなたの一から六以外の所得_所得金額.Focus();
                }
                else
                {
                    this.あなたの一から六以外の所得_必要経費等.Focus();
                }
            }
        }

        /// <summary>
        /// 配偶者の退職所得_手入力区分_KeyDownイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void 配偶者の退職所得_手入力区分_KeyDown(object sender, KeyEventArgs e)
        {
            if ((this.DataContext as 配偶者控除Model) == null)
            {
                return;
            }

            if (e.Key == Key.Tab &&
               (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                e.Handled = true;

                // Same reverse routing as the user's retirement handler, driven by the spouse's
                // manual-entry flag.
                if ((this.DataContext as 配偶者控除Model).配偶者の一から六以外の所得_手入力区分)
                {
                    this.配偶者の一から六以外の所得_所得金額.Focus();
                }
                else
                {
                    this.配偶者の一から六以外の所得_必要経費等.Focus();
                }
            }
        }

        #endregion

        #endregion
    }
}
