/*
 * Code-behind for a navi screen of eight NaviExpander phases that keeps at most one cursor across
 * them. A link click puts the cursor on a fixed phase and index, clears all other phases, and
 * saves the pair through W_IppanNaviPresenter. Each time the view becomes visible, the saved pair
 * is restored, or all cursors are cleared when nothing usable was saved.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.W_Ippan
{
	using System;
	using System.Windows;
	using Obtato.Kaikei.Shotoku.Data;
	using Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls;
	/// <summary>
	/// 個人番号提出書類ナビ画面の XAML
	/// </summary>
	public partial class W_IppanNavi : System.Windows.Controls.UserControl, IW_IppanNavi
	{
		private W_IppanNaviPresenter _presenter;
		// フェーズ毎のNaviExpanderの配列(表示対象のNaviExpanderに対する設定を、形式的に同じ仕組みにしてあります)
		private NaviExpander[] naviExpList;

		/// <summary>
		/// 個人番号提出書類ナビ画面の 新しいインスタンスを初期化します。
		/// </summary>
		public W_IppanNavi()
		{
			InitializeComponent();

			// Built after InitializeComponent so that the named phase expanders already exist;
			// Save, Load and Hyperlink_Click all walk this list.
			naviExpList = new NaviExpander[] {
				this.w_ippanNavi_phase1,
				this.w_ippanNavi_phase2,
				this.w_ippanNavi_phase3,
				this.w_ippanNavi_phase4,
				this.w_ippanNavi_phase5,
				this.w_ippanNavi_phase6,
				this.w_ippanNavi_phase7,
				this.w_ippanNavi_phase8,
			};
		}

		public W_IppanNavi(W_IppanNaviPresenter presenter)
			: this()
		{
			// Load and Save read _presenter, so this constructor is needed before the view is
			// first shown.
			this._presenter = presenter;
			DataContext = presenter;
			presenter.View = this;
		}

		/// <summary>
		/// 表示状態が変化したときに実行される処理です。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			if (e.Property == UIElement.IsVisibleProperty)
			{
				// この画面が表示された際にカーソル位置を復帰
				if ((bool)e.NewValue)
				{
					Load();
				}
			}

			base.OnPropertyChanged(e);
		}

		public void Save()
		{
			// Takes the first expander whose cursor is 0 or above; Load and Hyperlink_Click set
			// every other expander to -1, so this is the single active one. If no expander has a
			// cursor, nothing is saved.
			NaviExpander current = Array.Find(naviExpList, e => e.CursorIndex >= 0);
			if (current != null)
			{
				操作ナビ.ナビBase _naviData = new 操作ナビ.ナビBase()
				{
					カーソル_ID = current.Name,
					カーソル_Index = current.CursorIndex,
				};
				this._presenter.Save(_naviData);
			}
		}

		private void Load()
		{
			// 復帰対象あり
			bool isLoaded = false;
			// 画面再表示の場合、カーソル位置を復帰する
			操作ナビ.ナビBase _naviData = this._presenter.Load();
			if (_naviData != null)
			{
				// The saved ID is an expander's Name, resolved back here by FindName; an ID that
				// does not resolve to a NaviExpander falls through to the reset below.
				NaviExpander target = FindName(_naviData.カーソル_ID) as NaviExpander;
				if (target != null)
				{
					foreach (NaviExpander item in naviExpList)
					{
						// カーソルIDに合致するNaviExpander以外の対象ナビのカーソルは初期化して飛ばす
						item.CursorIndex = (item == target ? _naviData.カーソル_Index : -1);
					}
					// 復帰を実行
					isLoaded = true;
				}
			}
			if (!isLoaded)
			{
				foreach (NaviExpander item in naviExpList)
				{
					// すべてのナビのカーソルを初期化する
					item.CursorIndex = -1;
				}
			}
		}

		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			NaviExpander target = null;
			int cursorIndex = -1;
			// Each link maps to a phase and a cursor index. For example, phase3_link2 gives phase
			// 3 and index 2, which Save stores as that expander's Name and 2. An unmatched sender
			// leaves target null, so every cursor becomes -1 and Save stores nothing.
			if (sender == this.w_ippanNavi_phase1_link1)
			{
				target = this.w_ippanNavi_phase1;
				cursorIndex = 0;
			}
			else if (sender == this.w_ippanNavi_phase2_link1)
			{
				target = this.w_ippanNavi_phase2;
				cursorIndex = 0;
			}
			else if (sender == this.w_ippanNavi_phase3_link1)
			{
				target = this.w_ippanNavi_phase3;
				cursorIndex = 1;
			}
			else if (sender == this.w_ippanNavi_phase3_link2)
			{
				target = this.w_ippanNavi_phase3;
				cursorIndex = 2;
			}
			else if (sender == this.w_ippanNavi_phase4_link1)
			{
				target = this.w_ippanNavi_phase4;
				cursorIndex = 1;
			}
			else if (sender == this.w_ippanNavi_phase4_link2)
			{
				target = this.w_ippanNavi_phase4;
				cursorIndex = 2;
			}
			else if (sender == this.w_ippanNavi_phase5_link1)
			{
				target = this.w_ippanNavi_phase5;
				cursorIndex = 0;
			}
			else if (sender == this.w_ippanNavi_phase6_link1)
			{
				target = this.w_ippanNavi_phase6;
				cursorIndex = 1;
			}
			else if (sender == this.w_ippanNavi_phase7_link1)
			{
				target = this.w_ippanNavi_phase7;
				cursorIndex = 0;
			}
			else if (sender == this.w_ippanNavi_phase8_link1)
			{
				target = this.w_ippanNavi_phase8;
				cursorIndex = 0;
			}
			foreach (var item in naviExpList)
			{
				// 対象ナビ以外のカーソルは初期化する
				item.CursorIndex = (item == target ? cursorIndex : -1);
			}
			// カーソル位置を保存しておく
			Save();
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// 初期フォーカス
			this.w_ippanNavi_phase1_link1.Focus();
		}
	}
}
