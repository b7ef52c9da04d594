/*
 * A navigation panel with seven expandable phase sections whose hyperlinks mark a single cursor
 * position, which the panel keeps between showings. Clicking a link sets the chosen expander's
 * CursorIndex, sets every other expander to -1, then calls Save. Save finds the expander with a
 * non-negative index and passes its name and index to the presenter. Each time the control becomes
 * visible, Load gets the stored setting from the presenter, finds the expander by name and
 * restores its index, or clears all of them when nothing matches.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.B_Ippan
{
	/// <summary>
	/// B_IppanNavi.xaml の相互作用ロジック
	/// </summary>
	public partial class B_IppanNavi : System.Windows.Controls.UserControl, IB_IppanNavi
	{
		B_IppanNaviPresenter _presenter = null;
		/// <summary>
		/// Fixed list of the seven phase expanders; Save, Load and Hyperlink_Click all walk it, so
		/// a new phase expander must be added here too.
		/// </summary>
		Controls.NaviExpander[] naviExpList;

		public B_IppanNavi()
		{
			this.InitializeComponent();
			this.naviExpList = new Controls.NaviExpander[] { 
				this.b_ippanNavi_phase1,
				this.b_ippanNavi_phase2,
				this.b_ippanNavi_phase3,
				this.b_ippanNavi_phase4,
				this.b_ippanNavi_phase5,
				this.b_ippanNavi_phase6,
				this.b_ippanNavi_phase7,
			};
		}

		/// <summary>
		/// 引数をとるコンストラクタ
		/// </summary>
		public B_IppanNavi(B_IppanNaviPresenter presenter)
			: this()
		{
			this._presenter = presenter;

			// Makes the presenter the binding source for this control and gives the presenter a
			// back reference to this view.
			this.DataContext = presenter;
			presenter.View = this;
		}


		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			// Only the hidden-to-visible change triggers Load; hiding the control does nothing.
			if (e.Property == System.Windows.UIElement.IsVisibleProperty && (bool)e.NewValue)
			{
				Load();
			}
			base.OnPropertyChanged(e);
		}

		private void Save()
		{
			// Hyperlink_Click and Load leave at most one expander at a value other than -1, so the
			// first non-negative one found is the selection; if there is none, nothing is saved.
			Controls.NaviExpander expander = Array.Find(this.naviExpList, _ => _.CursorIndex >= 0);
			if (expander != null)
			{
				var setting = new Data.操作ナビ.ナビBase()
				{
					カーソル_ID = expander.Name,
					カーソル_Index = expander.CursorIndex
				};
				this._presenter.Save(setting);
			}
		}

		private void Load()
		{
			bool foundOne = false;
			var setting = this._presenter.Load();
			if (setting != null)
			{
				// FindName looks up the stored name in this control's name scope; a name that
				// matches no NaviExpander gives null, and all cursors are cleared below.
				var expander = this.FindName(setting.カーソル_ID) as Controls.NaviExpander;
				if (expander != null)
				{
					foreach (var item in this.naviExpList)
					{
						item.CursorIndex = item == expander ? setting.カーソル_Index : -1;
					}
					foundOne = true;
				}
			}
			if (!foundOne)
			{
				foreach (var item in this.naviExpList)
				{
					item.CursorIndex = -1;
				}
			}
		}

		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			Controls.NaviExpander expander = null;
			int cursor = -1;
			// Each link maps to an expander and a cursor value; most use 0, while phase3 and
			// phase5 use 1 and 2. Example: phase3_link2 gives phase3 with cursor 2, so the loop
			// sets phase3 to 2 and the other six to -1. A sender that matches no link leaves
			// expander null, which clears all seven, and Save then stores nothing.
			if (sender == b_ippanNavi_phase1_link1) { expander = b_ippanNavi_phase1; cursor = 0; }
			else if (sender == b_ippanNavi_phase2_link1) { expander = b_ippanNavi_phase2; cursor = 0; }
			else if (sender == b_ippanNavi_phase3_link1) { expander = b_ippanNavi_phase3; cursor = 1; }
			else if (sender == b_ippanNavi_phase3_link2) { expander = b_ippanNavi_phase3; cursor = 2; }
			else if (sender == b_ippanNavi_phase4_link1) { expander = b_ippanNavi_phase4; cursor = 0; }
			else if (sender == b_ippanNavi_phase5_link1) { expander = b_ippanNavi_phase5; cursor = 1; }
			else if (sender == b_ippanNavi_phase5_link2) { expander = b_ippanNavi_phase5; cursor = 2; }
			else if (sender == b_ippanNavi_phase6_link1) { expander = b_ippanNavi_phase6; cursor = 0; }
			else if (sender == b_ippanNavi_phase7_link1) { expander = b_ippanNavi_phase7; cursor = 0; }

			foreach (var item in this.naviExpList)
			{
				item.CursorIndex = item == expander ? cursor : -1;
			}
			// Runs after the loop so Save sees the new cursor.
			Save();
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Gives keyboard focus to the first link once the control has loaded.
			this.b_ippanNavi_phase1_link1.Focus();
		}
	}
}
