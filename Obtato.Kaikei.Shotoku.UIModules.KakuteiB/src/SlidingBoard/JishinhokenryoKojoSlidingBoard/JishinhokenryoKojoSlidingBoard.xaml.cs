/*
 * Provides a WPF sliding board for editing earthquake insurance premium deduction certificates.
 * Initialize must run before any other member, because it takes the presenter's view model and
 * binds it as DataContext, and every handler relies on it. The add and delete handlers change the
 * view model's certificate collection directly. Commit validates the collection and only then
 * saves through the presenter, while Cancel_Change asks before discarding changes. Each handler
 * returns at once while a message box is already showing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JishinhokenryoKojoSlidingBoard
{
	/// <summary>
	/// 地震保険料控除額ｽﾗｲﾃﾞｨﾝｸﾞﾎﾞｰﾄﾞ.xaml の相互作用ロジック
	/// </summary>
	public partial class JishinhokenryoKojoSlidingBoard : SlidingBoardCtrlBase, IJishinhokenryoKojoView
	{
		private JishinhokenryoKojoPresenter _presenter;

		private JishinhokenryoKojoViewModel ViewModel { get; set; }

		public JishinhokenryoKojoSlidingBoard()
		{
			InitializeComponent();
		}

		public void Initialize(IBasePresenter presenter)
		{
			// The presenter must be a JishinhokenryoKojoPresenter, or the `as` cast yields null
			// and the next line throws.
			this._presenter = presenter as JishinhokenryoKojoPresenter;
			this.ViewModel = this._presenter.ViewModel;
			this.DataContext = this.ViewModel;
		}

		private void 明細追加(object sender, RoutedEventArgs e)
		{
			if (_messageBox.IsShowing) return;

			// The equality check blocks the 101st row, so rows added here stop at 100.
			if (ViewModel.証明書記載事項.Count == 100)
			{
				_messageBox.Show(Window.GetWindow(this), string.Format("登録できる件数は{0}件までです。", 100), Title, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			ViewModel.証明書記載事項.Add(new 地震保険料控除証明書_V12());
		}

		private void 明細削除(object sender, RoutedEventArgs e)
		{
			if (_messageBox.IsShowing) return;

			// The selection is copied first because removing rows from the bound collection
			// changes the grid's SelectedItems while the loop runs.
			var selectedItems = new List<地震保険料控除証明書>(this._dg.SelectedItems.Cast<地震保険料控除証明書>());
			if (selectedItems.Count == 0)
			{
				return;
			}
			// No is the default button, so deletion goes ahead only on an explicit Yes.
			if (this._messageBox.Show(Window.GetWindow(this), string.Format("選択した{0}件を削除します。よろしいですか？", selectedItems.Count),
				this.Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.No)
			{
				return;
			}
			foreach (var item in selectedItems)
			{
				ViewModel.証明書記載事項.Remove(item);
			}
		}

		#region Implementation of IRequestableContent

		public bool Commit()
		{
			if (_messageBox.IsShowing) return false;

			// Pending cell edits are pushed into the view model so Validate checks the last typed
			// value.
			this._dg.CommitEdit();
			try
			{
				ViewModel.Validate();
			}
			catch (JishinhokenryoKojoException e)
			{
				_messageBox.Show(Window.GetWindow(this), "必須項目が入力されていません。", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
				// Selecting the invalid row shows the user where the missing input is.
				this._dg.SelectedItem = e.InvalidItem;
				return false;
			}

			this._presenter.Save();
			return true;
		}

		public void Cancel()
		{
		}

		public void OnLoad()
		{
			源泉徴収票の入力CheckBox.Focus();
		}

		public event EventHandler<CancelEventArgs> RequestSlideOut;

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
			get { return "地震保険料控除額"; }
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

		/// <summary>
		/// 反映せずに閉じるとき、明細の変更があれば破棄してよいか確かめる
		/// </summary>
		public bool Cancel_Change()
		{
			this._dg.CommitEdit();
			// When nothing has changed, closing is allowed without asking.
			if (this.ViewModel.HasChanges() == false) return true;

			// Returns true only when the user chooses Yes to discard the changes.
			return this._messageBox.Show(Window.GetWindow(this),
				"［反映せず閉じる］がクリックされました。\n\nこのまま閉じると、「地震保険料の明細」の変更は破棄され、帳票に反映されません。よろしいですか？",
				this.Title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) != MessageBoxResult.No;
		}
	}

	// 保険契約の区分登録数エラー
	public enum 保険契約の区分登録数エラー
	{
		/// <summary>
		/// The default value エラーなし means the registration count is within limits.
		/// </summary>
		エラーなし,
		地震保険料過多,
		旧長期損害保険料過多,
	}

	// 必須項目エラー
	public enum 必須項目エラー
	{
		/// <summary>
		/// The default value エラーなし means all required fields are filled.
		/// </summary>
		エラーなし,
		保険会社等の名称未入力,
		地震保険料未入力,
		旧長期損害保険料未入力
	}

}
