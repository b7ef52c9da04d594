/*
 * Code-behind for a sliding board whose DataGrid edits the 証明書記載事項 rows of the presenter's view
 * model. Initialize must be called with a KihukinKojoPresenter before the handlers run, since they
 * use _presenter and ViewModel. The add and delete buttons change the row collection directly.
 * Commit pushes the pending cell edit, validates and calls the presenter's Save. Cancel_Change
 * asks before discarding edits, and Ctrl+Enter requests slide-out instead of acting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Windows.Controls;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard
{
	public partial class KihukinKojoSlidingBoard : SlidingBoardCtrlBase, IKihukinKojoView
	{
		//---Fields
		private KihukinKojoPresenter _presenter;

		//---Properties
		private KihukinKojoViewModel ViewModel { get; set; }

		//---Constructors
		public KihukinKojoSlidingBoard()
		{
			InitializeComponent();
		}

		//---Methods
		public void Initialize(IBasePresenter presenter)
		{
			// The as cast yields null for any other presenter type, so the next line needs a
			// KihukinKojoPresenter.
			_presenter = presenter as KihukinKojoPresenter;
			ViewModel = _presenter.ViewModel;
			DataContext = _presenter.ViewModel;

			// The delete button and menu are enabled only while at least one row is selected.
			_dg.SelectionChanged += (s, e) => {
				bool isEnabled = _dg.SelectedItems.Count > 0;
				明細削除Button.IsEnabled = isEnabled;
				明細削除Menu.IsEnabled = isEnabled;
			};
		}

		#region Event
		private void 明細追加(object sender, RoutedEventArgs e)
		{
			// Clicks are ignored while a message box is already open.
			if(_messageBox.IsShowing)
			{
				return;
			}

			// Ctrl + Enter はバブリングさせてモーダルを閉じる
			if (HandleKeyDownCtrlEnter())
			{
				e.Handled = true;
				return;
			}

			// Rows are capped at 100; at that count a warning is shown and nothing is added.
			if (ViewModel.証明書記載事項.Count == 100) {
				_messageBox.Show(Window.GetWindow(this), "登録できる件数は" + 100 + "件までです。", Title,
									MessageBoxButton.OK, MessageBoxImage.Warning);
			} else {
				// New rows default to 種類 "特定" and get focus in column 0.
				var p = new 寄附金受領証明書 { 種類 = "特定" };
				ViewModel.証明書記載事項.Add(p);
				FocusMeisaiCell(p, 0);
			}
		}

		private void 明細削除(object sender, RoutedEventArgs e)
		{
			if(_messageBox.IsShowing)
			{
				return;
			}

			// Ctrl + Enter はバブリングさせてモーダルを閉じる
			if (HandleKeyDownCtrlEnter())
			{
				e.Handled = true;
				return;
			}

			// SelectedItems is copied first because removing rows from the bound collection
			// changes the selection while it would be enumerated.
			var removes = new List<寄附金受領証明書>(_dg.SelectedItems.Cast<寄附金受領証明書>());
			if (removes.Count == 0) {
				return;
			}

			// The prompt defaults to No, and answering No leaves every row in place.
			if (_messageBox.Show(Window.GetWindow(this), "選択した" + removes.Count + "件を削除します。よろしいですか？", Title,
					MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) ==
				MessageBoxResult.No) {
				return;
			}

			foreach (var item in removes) {
				ViewModel.証明書記載事項.Remove(item);
			}
		}


		private void _dg_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return || e.Key == Key.Enter)
			{
				// Only Enter with Ctrl held is intercepted; plain Enter keeps the grid's own
				// handling.
				if ((Keyboard.Modifiers & ModifierKeys.Control) > 0)
				{
					e.Handled = HandleKeyDownCtrlEnter();
				}
			}
		}

		private bool HandleKeyDownCtrlEnter()
		{
			// Returns true after requesting a non-cancel slide-out when Ctrl+Enter is held, so
			// callers mark the event handled and stop.
			if (KeyboardHelper.IsPressedKeyCtrlEnter())
			{
				// Ctrl + Enter はバブリングさせてモーダルを閉じる
				OnRequestSlideOut(false);
				return true;
			}
			return false;
		}

		#endregion

		#region implement IChangeContent
		public bool Commit()
		{
			if (_messageBox.IsShowing) {
				return false;
			}

			//未入力チェック前にフォーカス移動してデータを確定する
			FocusUtility.MoveKeyboardFocusToNext(this);
			// A failed validation returns false before Save, so nothing reaches the form.
			if (!Validate()) {
				return false;
			}
			_presenter.Save();
			return true;
		}

		private bool Validate()
		{
			try {
				ViewModel.Validate();
			} catch (KihukinKojoInputValidationException ex) {
				_messageBox.Show(Window.GetWindow(this), "必須項目が入力されていません。", Title,
					MessageBoxButton.OK, MessageBoxImage.Warning);

				// Property names map to grid columns: 寄附年月日 1, 所在地 2, 名称 3, 金額 4; 種類 has no
				// branch, so for it only the warning is shown.
				if (ex.InvalidProperty == "寄附年月日") {
					FocusMeisaiCell(ex.InvalidItem, 1);
				} else if (ex.InvalidProperty == "所在地") {
					FocusMeisaiCell(ex.InvalidItem, 2);
				} else if (ex.InvalidProperty == "名称") {
					FocusMeisaiCell(ex.InvalidItem, 3);
				} else if (ex.InvalidProperty == "金額") {
					FocusMeisaiCell(ex.InvalidItem, 4);
				}
				return false;
			}

			return true;
		}

		private void FocusMeisaiCell(寄附金受領証明書 item, int column)
		{
			// Ends any open cell edit before CurrentCell moves, then selects the row that has
			// become current.
			_dg.CommitEdit();
			_dg.Focus();
			_dg.CurrentCell = new Microsoft.Windows.Controls.DataGridCellInfo(item, _dg.Columns[column]);
			_dg.SelectedItem = _dg.CurrentItem;
		}

		public void Cancel()
		{

		}
		#endregion

		public void OnLoad()
		{
			提出省略チェック.Focus();
		}

		/// <summary>
		/// Also serves as the caption of each message box shown by this board.
		/// </summary>
		public string Title
		{
			get { return "寄附金控除額"; }
		}

		#region IRequestableContent

		public event EventHandler<CancelEventArgs> RequestSlideOut;

		protected void OnRequestSlideOut(bool isCancel)
		{
			// Raised with isCancel false by the Ctrl+Enter handling.
			if (RequestSlideOut != null)
				this.RequestSlideOut(this, new CancelEventArgs(isCancel));
		}
		#endregion

		#region implement IBoardContent
		public bool HasHelpAction
		{
			get { return true; }
		}

		public void ExecuteHelpAction()
		{
			_presenter.ShowHelp();
		}


		public bool Cancel_Change()
		{
			//編集中のデータに対してキャンセルすると
			//証明書記載事項を確定しえない値に変更されるので
			//データを確定しておく
			_dg.CommitEdit();

			// Returns true at once when nothing changed; otherwise a No-default prompt decides,
			// with No returning false.
			if (ViewModel.HasChanges() == false) {
				return true;
			}

			if (_messageBox.Show(Window.GetWindow(this), 
				"［反映せず閉じる］がクリックされました。\n\n" +
				"このまま閉じると、「寄附金受領証明書の金額」の変更は破棄され、帳票に反映されません。よろしいですか？\n\n" +
				"変更内容を反映させる場合は、［いいえ］を選択して［帳票に反映］をクリックしてください。",
				Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No) {
				return false;
			}
			return true;
		}

		#endregion
	}
}
