/*
 * Code-behind and view model for an editable list of social insurance payment certificate rows,
 * with a total, a row limit and validation. Initialize takes the view model from the presenter and
 * binds to it. The view model copies the original 社会保険料情報 into its own rows and recomputes 支払保険料合計
 * as rows change. Commit and Cancel_Change run the view model's Validate and HasChanges before
 * anything is saved or discarded. Only ApplyChanges writes the edited values back onto the
 * original object. Ctrl+Enter on the grid or the row buttons raises RequestSlideOut with Cancel
 * set to false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard
{
	/// <summary>
	/// SyakaihokenryoKojoSlidingBoard.xaml の相互作用ロジック
	/// </summary>
    public partial class SyakaihokenryoKojoSlidingBoard : SlidingBoardCtrlBase, ISyakaihokenryoKojoView
	{
		/// <summary>
		/// コンストラクタ<br />
		/// </summary>
		public SyakaihokenryoKojoSlidingBoard()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 初期化<br />
		/// </summary>
        public void Initialize(IBasePresenter presenter)
        {
            // The cast requires a SyakaihokenryoKojoPresenter; any other IBasePresenter throws
            // InvalidCastException.
            _presenter = (SyakaihokenryoKojoPresenter)presenter;
            ViewModel = _presenter.ViewModel;
            this.DataContext = _presenter.ViewModel;
            //選択行有無により削除ボタン活性/非活性
            _dg.SelectionChanged += (s, e) =>
                {
                    var isValid = _dg.SelectedItems.Count > 0;
                    _明細削除Button.IsEnabled = isValid;
                    _明細削除Menu.IsEnabled = isValid;
                };
        }

        private SyakaihokenryoKojoViewModel ViewModel
        {
            get;
            set;
        }

        private SyakaihokenryoKojoPresenter _presenter;

        #region イベント処理

        /// <summary>
        /// Adds one blank row and moves the cursor to its first column. If Ctrl+Enter is held, the
        /// board closes instead and no row is added.
        /// </summary>
        private void 明細追加(object sender, RoutedEventArgs e)
        {
            if (_messageBox.IsShowing)
                return;
            if (this.HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }
            // With 100 rows already present, a warning is shown and no row is added.
            const int 明細の行数 = 100;
            if (ViewModel.証明書記載事項.Count == 明細の行数)
            {
                _messageBox.Show(Window.GetWindow(this), string.Format("登録できる件数は{0}件までです。", 明細の行数), Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            var newMeisai = new 社会保険料支払証明書();
            ViewModel.証明書記載事項.Add(newMeisai);
            this.FocusMeisaiCell(newMeisai, 0);
        }
        /// <summary>
        /// Deletes the selected rows after the user confirms. The default answer is No.
        /// </summary>
        private void 明細削除(object sender, RoutedEventArgs e)
        {
            if (_messageBox.IsShowing)
                return;
            if (this.HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }
            // The selection is copied to a list first, because removing items from the collection
            // changes _dg.SelectedItems while the loop runs.
            var deleteItems = new List<社会保険料支払証明書>(_dg.SelectedItems.Cast<社会保険料支払証明書>());
            if (deleteItems.Count == 0)
            {
                return;
            }
            if (_messageBox.Show(Window.GetWindow(this), string.Format("選択した{0}件を削除します。よろしいですか？", deleteItems.Count), Title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) == MessageBoxResult.No)
            {
                return;
            }
            foreach (var item in deleteItems)
            {
                ViewModel.証明書記載事項.Remove(item);
            }
        }

        /// <summary>
        /// PreviewKeyDown tunnels, so this handler runs before the DataGrid's own Enter handling.
        /// Handled is set only when the slide-out request is actually raised.
        /// </summary>
        private void _dg_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //Ctrl+EnterはDataGridのデフォルト動作を抑止する
            if ((e.Key == Key.Enter || e.Key == Key.Return) && (Keyboard.Modifiers & ModifierKeys.Control) > 0)
            {
                e.Handled = HandleKeyDownCtrlEnter();
            }
        }

        /// <summary>
        /// Ctrl + Enterが押されていたら閉じるネゴシエーションを開始
        /// </summary>
        /// <returns></returns>
        private bool HandleKeyDownCtrlEnter()
        {
            // Raises the slide-out with Cancel false and returns true. The caller then stops its
            // own work and marks the event handled.
            if (KeyboardHelper.IsPressedKeyCtrlEnter())
            {
                this.OnRequestSlideOut(false);
                return true;
            }
            return false;
        }
        #endregion
        
        #region ISyakaihokenryoKojoView メンバ

        /// <summary>
        /// データを保存し、スライドパネルを閉じるべきならtrueを返す<br />
        /// </summary>
        /// <returns>保存に成功した場合:true/保存に失敗した場合:false</returns>
        public bool Commit()
        {
            // Returns false while a message box is open, so a second commit cannot start on top of
            // it.
            if (_messageBox.IsShowing) return false;
            //フォーカスが移っていないとデータバインディング元が更新されないので。
            提出省略チェック.Focus();
            // The presenter's Save runs only after validation passes. A validation failure returns
            // false and keeps the board open.
            if (!Validate())
            {
                return false;
            }
            this._presenter.Save();
            return true;
        }

        /// <summary>
        /// Turns the first exception from the view model's Validate into a message and a focus
        /// move. Returns false for every error code.
        /// </summary>
        private bool Validate()
        {
            try
            {
                ViewModel.Validate();
            }
            catch (SyakaihokenryoKojoException ex)
            {
                switch (ex.Error)
                { 
                    case SyakaihokenryoKojoError.明細件数超過:
                        _messageBox.Show(Window.GetWindow(this), "明細の登録件数が、6件を超えています。第三者作成書類の提出省略できません。", Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        提出省略チェック.Focus();
                        return false;
                    case SyakaihokenryoKojoError.未入力項目あり:
                        _messageBox.Show(Window.GetWindow(this), "必須項目が入力されていません。", Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        // The invalid property name picks the grid column: 種類 goes to column 0 and
                        // 支払保険料 to column 1.
                        if (ex.InvalidProperty == "種類")
                        {
                            this.FocusMeisaiCell(ex.InvalidItem, 0);
                        }
                        else if (ex.InvalidProperty == "支払保険料")
                        {
                            this.FocusMeisaiCell(ex.InvalidItem, 1);
                        }
                        return false;
                    default:
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// CommitEdit runs first so any pending cell edit is written before the current cell
        /// changes. The row holding the new current cell is then selected.
        /// </summary>
        private void FocusMeisaiCell(社会保険料支払証明書 item, int column)
        {
            _dg.CommitEdit();
            _dg.Focus();
            _dg.CurrentCell = new Microsoft.Windows.Controls.DataGridCellInfo(item, _dg.Columns[column]);
            _dg.SelectedItem = _dg.CurrentItem;
        }

        /// <summary>
        /// キャンセル処理を行う<br />
        /// </summary>
        public void Cancel()
        {
        }

        public void OnLoad()
        {
            FocusUtility.ForceFocus(firstElement);
        }

        /// <summary>
        /// スライド要求<br />
        /// </summary>
        public event EventHandler<CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// isCancel becomes CancelEventArgs.Cancel. Within this class it is only ever false.
        /// </summary>
        protected void OnRequestSlideOut(bool isCancel)
        {
            if (this.RequestSlideOut != null)
                this.RequestSlideOut(this, new CancelEventArgs(isCancel));
        }
        #endregion

        #region IBaseView メンバ

        #region Title 
        /// <summary>
        /// Titleを参照する
        /// </summary>
        public string Title
        {
            get
            {
                return "社会保険料控除額";
            }
        }
        #endregion

        #region IBaseView メンバ

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            this._presenter.ShowHelp();
        }

        #endregion

        #endregion

        #region IChangeContent メンバ

        /// <summary>
        /// Returns true when the board may close without saving. Pending grid edits are committed
        /// first, so HasChanges sees them.
        /// </summary>
        public new bool Cancel_Change()
        {
            _dg.CommitEdit();
            //変更がある場合は、ユーザーに明細変更を破棄することを確認
            if (ViewModel.HasChanges())
            {
                if (_messageBox.Show(Window.GetWindow(this), 
                                "［反映せず閉じる］がクリックされました。\n\nこのまま閉じると、「社会保険料の明細」の変更は破棄され、帳票に反映されません。よろしいですか？\n\n変更内容を反映させる場合は、［いいえ］を選択して［帳票に反映］をクリックしてください。",  
                                Title, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) 
                    == MessageBoxResult.No)
                    return false;
            }
            return true;
        }
        #endregion
	}

	/// <summary>
	/// The view model is a 社会保険料情報 that holds editable copies of the original rows. It keeps a
	/// reference to the original for HasChanges and ApplyChanges.
	/// </summary>
	public class SyakaihokenryoKojoViewModel : 社会保険料情報
	{
		private 社会保険料情報 _original;
		public SyakaihokenryoKojoViewModel(社会保険料情報 original)
		{
			// The handler is attached before the original rows are copied in, so copied rows and
			// blank rows also recompute the total when their properties change.
			this.証明書記載事項.CollectionChanged += (s, e) =>
			{
				if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
				{
					foreach (社会保険料支払証明書 item in e.NewItems)
					{
						item.PropertyChanged += (s1, e1) =>
						{
							this.Sumup();
						};
					}
				}
				else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
				{
					this.Sumup();
				}
			};
			this._original = original;
			this.提出省略 = original.提出省略;
			this.源泉徴収票の金額 = original.源泉徴収票の金額;
			foreach (var item in original.証明書記載事項)
			{
				this.証明書記載事項.Add(new 社会保険料支払証明書()
				{
					種類 = item.種類,
					支払保険料 = item.支払保険料
				});
			}
			// Pads the list to at least 3 rows. For example, an original with 1 row gets 2 blank
			// rows, and one with 5 rows gets none.
			while (this.証明書記載事項.Count < 3)
			{
				this.証明書記載事項.Add(new 社会保険料支払証明書());
			}
			this.Sumup();
		}

		/// <summary>
		/// The Any check keeps the total null when no row has an amount; Sum alone would give 0 in
		/// that case. For example, amounts 1000, null and 2500 total 3500, while all-null amounts
		/// leave the total null.
		/// </summary>
		private void Sumup()
		{
			if (this.証明書記載事項.Any(x => x.支払保険料.HasValue))
			{
				this.支払保険料合計 = this.証明書記載事項.Sum(x => x.支払保険料);
			}
			else
			{
				this.支払保険料合計 = null;
			}
		}

		private decimal? _支払保険料合計;

		public decimal? 支払保険料合計
		{
			get
			{
				return this._支払保険料合計;
			}
			set
			{
				// The setter raises PropertyChanged only when the value actually changes.
				if (this._支払保険料合計 == value) return;
				this._支払保険料合計 = value;
				this.OnPropertyChanged("支払保険料合計");
			}
		}

		/// <summary>
		/// Throws on the first rule broken, checked in this order: the 6-row limit when 提出省略 is
		/// set, then each non-empty row in list order. Within a row, 種類 is checked before 支払保険料.
		/// </summary>
		public void Validate()
		{
			if (this.提出省略)
			{
				//提出省略時は明細合計6行以下
				if (this.証明書記載事項.Count(x => !x.IsEmpty()) > 6)
				{
					throw new SyakaihokenryoKojoException()
					{
						Error = SyakaihokenryoKojoError.明細件数超過
					};
				}
			}
			foreach (var item in this.証明書記載事項)
			{
				if (!item.IsEmpty())
				{
					if (string.IsNullOrEmpty(item.種類))
					{
						throw new SyakaihokenryoKojoException()
						{
							Error = SyakaihokenryoKojoError.未入力項目あり,
							InvalidItem = item,
							InvalidProperty = "種類"
						};
					}
					else if (item.支払保険料.HasValue == false)
					{
						throw new SyakaihokenryoKojoException()
						{
							Error = SyakaihokenryoKojoError.未入力項目あり,
							InvalidItem = item,
							InvalidProperty = "支払保険料"
						};
					}
				}
			}
		}

		/// <summary>
		/// Compares the filled rows by position with the original rows. A blank row in between does
		/// not count as a change. Only 種類 and 支払保険料 are compared.
		/// </summary>
		public bool HasChanges()
		{
			var current = this.証明書記載事項.Where(x => !x.IsEmpty()).ToList();
			var original = this._original.証明書記載事項;
			if (current.Count != original.Count)
				return true;
			for (int i = 0; i < current.Count; i++)
			{
				if (current[i].種類 != original[i].種類) return true;
				if (current[i].支払保険料 != original[i].支払保険料) return true;
			}
			return false;
		}

		/// <summary>
		/// Clears the original list and copies only the rows that are not blank. The original
		/// therefore never keeps an empty row.
		/// </summary>
		public void ApplyChanges()
		{
			this._original.提出省略 = this.提出省略;
			this._original.源泉徴収票の金額 = this.源泉徴収票の金額;
			this._original.証明書記載事項.Clear();
			foreach (社会保険料支払証明書 item in this.証明書記載事項)
			{
				if (string.IsNullOrEmpty(item.種類) && item.支払保険料.HasValue == false)
					continue;
				this._original.証明書記載事項.Add(new 社会保険料支払証明書
				{
					種類 = item.種類,
					支払保険料 = item.支払保険料
				});
			}
		}
	}

	/// <summary>
	/// Carries the error code and, for missing input, the row and the property name that Validate
	/// uses to place the cursor.
	/// </summary>
	[Serializable]
	class SyakaihokenryoKojoException : System.ApplicationException
	{
		public SyakaihokenryoKojoError Error { get; set; }
		public 社会保険料支払証明書 InvalidItem { get; set; }
		public string InvalidProperty { get; set; }
	}

	static class 社会保険料支払証明書記載事項Extension
	{
		/// <summary>
		/// A row is empty only when 種類 is null or empty and 支払保険料 has no value. A row with just an
		/// amount is not empty.
		/// </summary>
		internal static bool IsEmpty(this 社会保険料支払証明書 target)
		{
			return string.IsNullOrEmpty(target.種類) && target.支払保険料.HasValue == false;
		}
	}
}
