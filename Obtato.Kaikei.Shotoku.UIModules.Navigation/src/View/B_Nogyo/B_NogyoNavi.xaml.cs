/*
 * A user control that lists seven NaviExpander sections and keeps a cursor position in at most one
 * of them, storing that position through B_NogyoNaviPresenter. Clicking a section's link puts the
 * cursor in that section, clears the other sections and saves the result. Each time the control
 * becomes visible, the saved cursor is loaded and applied, or every cursor is cleared if nothing
 * usable was stored. The presenter-taking constructor must be used for Save and Load to work,
 * because it sets _presenter, the DataContext and presenter.View.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Nogyo
{
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using Obtato.Kaikei.Shotoku.Data;
	using Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls;

	/// <summary>
	/// B_NogyoNavi.xaml の相互作用ロジック
	/// </summary>
	public partial class B_NogyoNavi : UserControl, IB_NogyoNavi
	{
		private B_NogyoNaviPresenter _presenter;
		/// <summary>
		/// Fixed order of the seven expanders; Save takes the first one in this order that has a
		/// cursor.
		/// </summary>
		private NaviExpander[] naviExpList;

		public B_NogyoNavi()
		{
			this.InitializeComponent();
			naviExpList = new[] 
			{
				b_nogyoNavi_phase1,
				b_nogyoNavi_phase2,
				b_nogyoNavi_phase3,
				b_nogyoNavi_phase4,
				b_nogyoNavi_phase5,
				b_nogyoNavi_phase6,
				b_nogyoNavi_phase7,
			};
		}
		/// <summary>
		/// 対象プレゼンターを関連付けたインスタンスを生成します。
		/// </summary>
		/// <param name="presenter"></param>
		public B_NogyoNavi(B_NogyoNaviPresenter presenter)
			: this()
		{
			_presenter = presenter;
			this.DataContext = presenter;
			presenter.View = this;
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			// Runs Load on every change of IsVisible to true, so the cursor is restored each time
			// the navigation is shown again.
			if (e.Property == IsVisibleProperty && (bool)e.NewValue == true)
			{
				Load();
			}
			base.OnPropertyChanged(e);
		}
		/// <summary>
		/// ナビ側の状態をセーブします。
		/// </summary>
		private void Save()
		{
			// A CursorIndex of -1 means no cursor. If no expander has a cursor, nothing is saved
			// and the previously stored state stays as it was.
			var expList = Array.Find(naviExpList, e => e.CursorIndex >= 0);
			if (expList != null)
			{
				var changeSideView = new 操作ナビ.ナビBase
				{
					カーソル_ID = expList.Name,
					カーソル_Index = expList.CursorIndex,
				};
				_presenter.Save(changeSideView);
			}
		}

		/// <summary>
		/// ナビ側の状態をロードします。
		/// </summary>
		private void Load()
		{
			bool isMatch = false;
			var changeSideView = _presenter.Load();
			if (changeSideView != null)
			{
				// The saved cursor ID is an element name. If no NaviExpander has that name,
				// isMatch stays false and all cursors are cleared below.
				var expList = this.FindName(changeSideView.カーソル_ID) as NaviExpander;
				if (expList != null)
				{
					foreach (var exp in naviExpList)
					{
						// Only the matched expander gets the saved index; every other expander is
						// set to -1.
						exp.CursorIndex = (exp == expList) ? changeSideView.カーソル_Index : -1;
					}
					isMatch = true;
				}
			}

			if (!isMatch)
			{
				foreach (var exp in naviExpList)
				{
					exp.CursorIndex = -1;
				}
			}
		}
		
		/// <summary>
		/// Maps each link to its expander and cursor index. Phase 5 uses index 1 and the others use
		/// 0. An unknown sender leaves expList null, so the loop clears every cursor and Save then
		/// stores nothing.
		/// </summary>
		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			NaviExpander expList = null;
			int cursorIndex = -1;
			if (sender == b_nogyoNavi_phase1_link1)
			{
				expList = b_nogyoNavi_phase1;
				cursorIndex = 0;
			}
			else if (sender == b_nogyoNavi_phase2_link1)
			{
				expList = b_nogyoNavi_phase2;
				cursorIndex = 0;
			}
			else if (sender == b_nogyoNavi_phase3_link1)
			{
				expList = b_nogyoNavi_phase3;
				cursorIndex = 0;
			}
			else if (sender == b_nogyoNavi_phase4_link1)
			{
				expList = b_nogyoNavi_phase4;
				cursorIndex = 0;
			}
			else if (sender == b_nogyoNavi_phase5_link1)
			{
				expList = b_nogyoNavi_phase5;
				cursorIndex = 1;
			}
			else if (sender == b_nogyoNavi_phase6_link1)
			{
				expList = b_nogyoNavi_phase6;
				cursorIndex = 0;
			}
			else if (sender == b_nogyoNavi_phase7_link1)
			{
				expList = b_nogyoNavi_phase7;
				cursorIndex = 0;
			}

			foreach (var exp in naviExpList)
			{
				exp.CursorIndex = (exp == expList) ? cursorIndex : -1;
			}
			Save();
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Gives keyboard focus to the first section's link once the control is loaded.
			b_nogyoNavi_phase1_link1.Focus();
		}
	}
}
