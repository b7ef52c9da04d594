/*
 * Code-behind for a navigation panel of seven NaviExpander sections, which keeps a cursor in at
 * most one section at a time. A hyperlink click sets the clicked link's expander to a fixed
 * CursorIndex and resets the rest to -1. Save then hands the expander's name and index to the
 * presenter. Each time the control becomes visible, Load reads that pair back and applies it
 * again. Save and Load both go through _presenter, so the control needs the presenter constructor
 * for either of them to work.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.W_Fudosan
{
    /// <summary>
    /// W_FudosanNavi.xaml の相互作用ロジック
    /// </summary>
    public partial class W_FudosanNavi : UserControl, IW_FudosanNavi
    {
        W_FudosanNaviPresenter _presenter = null;

        /// <summary>
        /// NaviExpanderのリスト
        /// </summary>
        private NaviExpander[] naviExpList = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public W_FudosanNavi()
        {
            InitializeComponent();

            // This has to run after InitializeComponent, because the named expander fields are
            // only assigned there. The array order is also the order in which Save searches for
            // the cursor.
            naviExpList = new NaviExpander[] { 
                                w_fudosanNavi_phase1,
                                w_fudosanNavi_phase2,
                                w_fudosanNavi_phase3,
                                w_fudosanNavi_phase4,
                                w_fudosanNavi_phase5,
                                w_fudosanNavi_phase6,
                                w_fudosanNavi_phase7
                            };
        }

        /// <summary>
        /// プレゼンター
        /// </summary>
        public W_FudosanNavi(W_FudosanNaviPresenter presenter)
            : this()
        {
            _presenter = presenter;

            // The presenter becomes the binding source for the XAML, for example for
            // SideViewCommand. It also gets a back-reference to this view.
            this.DataContext = presenter;
            presenter.View = this;
        }

        #region UI操作

        #region プロパティ

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {

            // This runs on every switch to visible, not only the first, so the saved cursor is
            // applied again whenever the panel is shown.
            if (e.Property == UserControl.IsVisibleProperty && (bool)e.NewValue)
            {

                Load();
            }

            base.OnPropertyChanged(e);
        }

        #endregion

        #region 操作ナビ 保存/戻す

        /// <summary>
        /// 操作ナビ  保存
        /// </summary>
        private void Save()
        {
            //カーソルが存在するExpanderを検索
            NaviExpander exp = Array.Find(naviExpList, (NaviExpander e) => { return e.CursorIndex >= 0; });

            // When no expander holds a cursor (all at -1), nothing is saved and the previously
            // stored state stays as it was.
            if (exp != null)
            {
                //ナビの状態を保存する
                var naviBase = new Obtato.Kaikei.Shotoku.Data.操作ナビ.ナビBase
                {
                    カーソル_ID = exp.Name,
                    カーソル_Index = exp.CursorIndex
                };

                _presenter.Save(naviBase);
            }
        }

        /// <summary>
        /// 操作ナビ  戻す
        /// </summary>
        private void Load()
        {
            var isCursorSet = false;

            Data.操作ナビ.ナビBase naviBase = _presenter.Load();

            if (naviBase != null)
            {
                // The saved ID is the expander's XAML name, as written by Save. If an expander is
                // renamed, older saved state no longer resolves here and falls through to clearing
                // every cursor.
                var exp = this.FindName(naviBase.カーソル_ID) as NaviExpander;

                if (exp != null)
                {
                    foreach (NaviExpander targetExp in naviExpList)
                    {
                        // The stored index is applied as it is, without a range check against the
                        // expander's links.
                        targetExp.CursorIndex = (targetExp == exp) ? naviBase.カーソル_Index : -1;
                    }
                    isCursorSet = true;
                }
            }

            // This covers both cases: no saved state, or a saved name that does not resolve to a
            // NaviExpander.
            if (isCursorSet == false)
            {
                //カーソルをセットしていなかった時は、カーソルを一旦クリアする
                foreach (NaviExpander targetExp in naviExpList)
                {
                    targetExp.CursorIndex = -1;
                }
            }
        }

        #endregion
        #endregion

        #region イベント登録
        /// <summary>
        /// クリックされた時の処理
        /// </summary>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {

            NaviExpander expander = null;
            int cursorIndex = -1;

            // Each link maps to a fixed expander and index. Phases 3 and 5 have two links at
            // indices 1 and 2; every other phase has one link at index 0.
            if (sender == w_fudosanNavi_phase1_link1)
            {
                expander = w_fudosanNavi_phase1;
                cursorIndex = 0;
            }
            else if (sender == w_fudosanNavi_phase2_link1)
            {
                expander = w_fudosanNavi_phase2;
                cursorIndex = 0;
            }
            else if (sender == w_fudosanNavi_phase3_link1)
            {
                expander = w_fudosanNavi_phase3;
                cursorIndex = 1;
            }
            else if (sender == w_fudosanNavi_phase3_link2)
            {
                expander = w_fudosanNavi_phase3;
                cursorIndex = 2;
            }
            else if (sender == w_fudosanNavi_phase4_link1)
            {
                expander = w_fudosanNavi_phase4;
                cursorIndex = 0;
            }
            else if (sender == w_fudosanNavi_phase5_link1)
            {
                expander = w_fudosanNavi_phase5;
                cursorIndex = 1;
            }
            else if (sender == w_fudosanNavi_phase5_link2)
            {
                expander = w_fudosanNavi_phase5;
                cursorIndex = 2;
            }
            else if (sender == w_fudosanNavi_phase6_link1)
            {
                expander = w_fudosanNavi_phase6;
                cursorIndex = 0;
            }
            else if (sender == w_fudosanNavi_phase7_link1)
            {
                expander = w_fudosanNavi_phase7;
                cursorIndex = 0;
            }

            // For example, clicking phase3_link2 sets phase3 to 2 and the other six to -1. An
            // unmatched sender leaves expander null, so all seven become -1 and Save then stores
            // nothing.
            foreach (NaviExpander e1 in naviExpList)
            {
                e1.CursorIndex = e1 == expander ? cursorIndex : -1;
            }
            Save();
        }

        /// <summary>
        /// 画面読み込み時にフォーカスセット
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Initial keyboard focus goes to the first phase's link when the control loads.
            this.w_fudosanNavi_phase1_link1.Focus();
        }
        #endregion
    }
}
