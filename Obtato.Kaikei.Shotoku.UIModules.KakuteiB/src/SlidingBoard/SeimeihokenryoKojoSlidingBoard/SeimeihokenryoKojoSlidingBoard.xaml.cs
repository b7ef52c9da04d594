/*
 * View for the 生命保険料控除額 sliding board, bound to the presenter's ViewModel. It edits the 証明書記載事項
 * list in the _dg grid, adding rows up to 100 and deleting selected rows after a confirmation.
 * Commit validates through ViewModel.Validate before Save, and SeimeihokenryoKojoException errors
 * become a message plus focus on the offending control or cell. Ctrl+Enter on the buttons or the
 * grid asks for a slide-out with cancel false instead of running the action. Cancel_Change commits
 * grid edits and asks before changes are discarded.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard.Control;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using MW = Microsoft.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard
{
	/// <summary>
	/// 生命保険料控除額ｽﾗｲﾃﾞｨﾝｸﾞﾎﾞｰﾄﾞ.xaml の相互作用ロジック
	/// </summary>
	public partial class SeimeihokenryoKojoSlidingBoard : SlidingBoardCtrlBase, ISeimeihokenryoKojoView
	{
		private SeimeihokenryoKojoPresenter _presenter;

		private SeimeihokenryoKojoViewModel ViewModel { get; set; }

		public SeimeihokenryoKojoSlidingBoard()
		{
			InitializeComponent();
		}

		public void Initialize(IBasePresenter presenter)
		{
			this._presenter = presenter as SeimeihokenryoKojoPresenter;
			this.ViewModel = this._presenter.ViewModel;

			this.DataContext = this._presenter.ViewModel;

            // The delete button and menu are enabled only while at least one row is selected.
            this._dg.SelectionChanged += (s, e) =>
            {
                bool enabled = this._dg.SelectedItems.Count > 0;
                this.明細削除Button.IsEnabled = enabled;
                this.明細削除Menu.IsEnabled = enabled;
            };
		}

		private void 明細追加(object sender, RoutedEventArgs e)
		{
            // Clicks are ignored while a message box is already showing.
            if (_messageBox.IsShowing) return;

            // If Ctrl+Enter triggered the button, the press becomes a slide-out request and no row
            // is added.
            if (HandleKeyDownCtrlEnter()) {
                e.Handled = true;
                return;
            }

			// The limit is 100 rows: with 99 a row is added, bringing the count to 100; with 100
			// the warning is shown and nothing is added.
			if (ViewModel.証明書記載事項.Count == 100)
			{
                _messageBox.Show(Window.GetWindow(this), string.Format("登録できる件数は{0}件までです。", 100), Title, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			var item = new 生命保険料控除証明書();
			ViewModel.証明書記載事項.Add(item);

			// Column 0 of the new row gets focus so typing starts there.
			FocusMeisaiCell(item, 0);
		}

		private void 明細削除(object sender, RoutedEventArgs e)
		{
            if (_messageBox.IsShowing) return;

            if (HandleKeyDownCtrlEnter()) {
                e.Handled = true;
                return;
            }

			// SelectedItems is copied into a list first, because removing rows from the source
			// changes the grid's selection while the loop runs.
			var selectedItems = new List<生命保険料控除証明書>(this._dg.SelectedItems.Cast<生命保険料控除証明書>());
			if (selectedItems.Count == 0)
			{
				return;
			}

            // No is the default button; any answer other than No goes on to delete.
            if (this._messageBox.Show(Window.GetWindow(this),
                                      string.Format("選択した{0}件を削除します。よろしいですか？"
                                                    , selectedItems.Count),
                                      this.Title,
                                      MessageBoxButton.YesNo,
                                      MessageBoxImage.Warning,
                                      MessageBoxResult.No) ==
                MessageBoxResult.No) {
                return;
            }

			foreach (Data.生命保険料控除証明書 item in selectedItems)
			{
                ViewModel.証明書記載事項.Remove(item);
			}
		}

        private void _dg_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Enter || e.Key == Key.Return) &&
                (Keyboard.Modifiers & ModifierKeys.Control) > 0) {
                // The key is marked handled only when KeyboardHelper confirms Ctrl+Enter and a
                // slide-out was requested.
                e.Handled = HandleKeyDownCtrlEnter();
            }
        }

        private bool HandleKeyDownCtrlEnter()
        {
            if (KeyboardHelper.IsPressedKeyCtrlEnter()) {
                // Passing false raises RequestSlideOut with Cancel false.
                OnRequestSlideOut(false);
                return true;
            }
            return false;
        }

		#region Implementation of IRequestableContent

        /// <summary>
        /// 登録を実行します。
        /// </summary>
        /// <returns>成功時は true。</returns>
		public bool Commit()
		{
			// Commit fails while a message box is open, so nothing is validated or saved under it.
			if (_messageBox.IsShowing) return false;

            // フォーカスを、次のコントロールに移動。
            FocusUtility.MoveKeyboardFocusToNext(this);

			// Save runs only after validation succeeds; on failure the board stays open with focus
			// on the problem.
			if (Validate() == false)
			{
				return false;
			}

            this._presenter.Save();

			return true;
		}

		private bool Validate()
		{
			try
			{
				ViewModel.Validate();
			}
            catch (SeimeihokenryoKojoException e)
            {
				// Too many undeclared rows for one category: the message names the category and
				// focus moves to 提出省略チェック.
				if (e.Error == SeimeihokenryoKojoError.明細件数超過)
				{
					string message = string.Format("年末調整等で未申告の「{0}」の明細が5件を超えています。第三者作成書類の提出省略はできません。", e.生命保険料の区分);
                    this._messageBox.Show(Window.GetWindow(this), message, Title, MessageBoxButton.OK, MessageBoxImage.Information);
					提出省略チェック.Focus();
					return false;
				}
				else if (e.Error == SeimeihokenryoKojoError.未入力項目あり)
				{
                    this._messageBox.Show(Window.GetWindow(this), "必須項目が入力されていません。", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
					// A missing 保険会社の名称 focuses column 2 and a missing 支払保険料 column 3. Any other
					// missing property shows the message without moving focus.
					if (e.InvalidProperty == "保険会社の名称")
					{
						FocusMeisaiCell(e.InvalidItem, 2);
					}
					else if (e.InvalidProperty == "支払保険料")
					{
						FocusMeisaiCell(e.InvalidItem, 3);
					}

					return false;
				}
				else
				{
					// Other error kinds fail validation without a message.
					return false;
				}
            }
			return true;
		}

		private void FocusMeisaiCell(生命保険料控除証明書 item, int column)
		{
            // Committing the edit first keeps any pending cell value before the current cell
            // changes.
            this._dg.CommitEdit();
            // フォーカスが外れないと、CurrentCell で指定した列にいかないので、やむなし
            this._dg.Focus();
            this._dg.CurrentCell = new MW.DataGridCellInfo(item, this._dg.Columns[column]);
            // Selecting the current item highlights the row that now holds the focused cell.
            this._dg.SelectedItem = this._dg.CurrentItem;
		}

        /// <summary>
        /// 登録せずに終了する際に、呼出しを行います。
        /// </summary>
        public void Cancel()
        {
        }

        /// <summary>
        /// コンテンツで表示された時に、呼出しを行います。
        /// </summary>
        public void OnLoad()
        {
            源泉徴収票の入力CheckBox.Focus();
        }

		/// <summary>
		/// ｺﾝﾃﾝﾂからｽﾗｲﾄﾞｱｳﾄ（閉じて欲しい）要求を受けた時に呼び出されます。
		/// </summary>
        public event EventHandler<CancelEventArgs> RequestSlideOut;

		/// <summary>
		/// ｽﾗｲﾄﾞｱｳﾄ（閉じて欲しい）要求のｲﾍﾞﾝﾄを発行する時に、呼ばれます。
		/// </summary>
		/// <param name="isCancel">ｷｬﾝｾﾙ時は true</param>
		protected void OnRequestSlideOut(bool isCancel)
		{
			if (RequestSlideOut != null)
			{
				RequestSlideOut(this, new CancelEventArgs(isCancel));
			}
		}

		#endregion

		#region IBaseView メンバ

        public string Title
        {
            get { return "生命保険料控除額"; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            this._presenter.ShowHelp();
        }

		#endregion

        #region Implementation of ISeimeihokenryoKojoView

        /// <summary>
        /// スライディングボードを閉じる時に表示する確認メッセージ用<br/>
        /// </summary>
        /// <returns>
        /// 　　<see langword="true">：変更がないか、閉じても構わない</see>
        /// <br />　　<see langword="false">：閉じない</see></returns>
        public bool Cancel_Change()
        {
            // 修正後の入力値をVMにセットしてからViewModel.HasChanges()で比較する。
            this._dg.CommitEdit();

            // 変更がなければ何もしない
            if (this.ViewModel.HasChanges() == false) return true;

            // 変更があれば、メッセージで確認する
            if (this._messageBox.Show(Window.GetWindow(this),
                                      "［反映せず閉じる］がクリックされました。\n\nこのまま閉じると、「控除証明書の金額」の変更は破棄され、帳票に反映されません。よろしいですか？\n\n" + 
                                                "変更内容を反映させる場合は、［いいえ］を選択して［帳票に反映］をクリックしてください。"
                                      , this.Title
                                      , MessageBoxButton.YesNo
                                      , MessageBoxImage.Warning
                                      , MessageBoxResult.No
                                     ) ==
                MessageBoxResult.No)
            {
                // Returning false keeps the board open so the changes can still be applied.
                return false;
            }

            return true;
        }
        #endregion
    }
}
