/*
 * Runs a WPF navigation panel that walks the user through seven phase expanders, with four step
 * expanders and their input check lists under phase two. The cursor is moved by giving one
 * expander a non-negative CursorIndex and setting every other expander to -1. Hyperlink clicks and
 * check-list changes call Save, which packs the cursor position and expand states into a B表ナビ
 * record and passes it to the presenter. When the control becomes visible during a navigation
 * change, Load reads that record back and merges it into the presenter's NaviData. The isLoading
 * flag makes Save do nothing while state is being restored. Two bool dependency properties, fed
 * from dynamic resources, show or hide the third- and fourth-sheet sections and renumber the phase
 * titles.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Models;
using Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.KakuteiB
{
    /// <summary>
    /// KakuteiBNaviの相互作用ロジック
    /// </summary>
    public partial class KakuteiBNavi : UserControl, IKakuteiBNavi
    {
        #region Field

        /// <summary>
        /// Set only by the constructor that takes a presenter; OnPropertyChanged, Save, Load and
        /// the click handlers all go through it to reach NaviTransitionModel and NaviData.
        /// </summary>
        private KakuteiBNaviPresenter _presenter;
        /// <summary>
        /// Holds the seven phase expanders in display order; Save uses Array.Find on this array, so
        /// if several expanders had a non-negative cursor, the earliest one here would be recorded.
        /// </summary>
        private NaviExpander[] naviExpList;

        /// <summary>
        /// When true, Save returns without writing. Load, the expand reset in OnPropertyChanged and
        /// the presenter's NaviReloadStart/NaviReloadFinished events set it, so cursor and
        /// IsExpanded changes made while restoring do not save a half-restored state through the
        /// change handlers.
        /// </summary>
        private bool isLoading = false;
        
        #endregion

        #region DependencyProperty

        /// <summary>
        /// No default value is supplied, so the bool starts as false until the resource value below
        /// is applied; every change runs Page3PropertyChanged.
        /// </summary>
        private static DependencyProperty Page3Property = DependencyProperty.Register(
            "Page3", typeof(bool), typeof(KakuteiBNavi),
            new PropertyMetadata(new PropertyChangedCallback(Page3PropertyChanged)));

        /// <summary>
        /// Mirrors Page3Property for the fourth-sheet section; changes run Page4PropertyChanged.
        /// </summary>
        private static DependencyProperty Page4Property = DependencyProperty.Register(
            "Page4", typeof(bool), typeof(KakuteiBNavi),
            new PropertyMetadata(new PropertyChangedCallback(Page4PropertyChanged)));

        #endregion
        
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KakuteiBNavi()
        {
            // Must run first: the named expanders and text blocks used below are created here and
            // are null before this call.
            InitializeComponent();
            // The order here is the order Save scans to find the expander that holds the cursor.
            naviExpList = new NaviExpander[] { 
                kakuteiBNavi_phase1, 
                kakuteiBNavi_phase2, 
                kakuteiBNavi_phase3,
                kakuteiBNavi_phase4,
                kakuteiBNavi_phase4_5,
                kakuteiBNavi_phase5,
                kakuteiBNavi_phase6
            };

            // Merges the application resources into this control's dictionary so the keys
            // KakuteiBPage3Visible and KakuteiBPage4Visible can be resolved from this control.
            this.Resources.MergedDictionaries.Add(
                System.Windows.Application.Current.Resources);

            // ProvideValue yields a dynamic resource reference, and storing it with SetValue ties
            // Page3 to the resource, so a later change of that resource runs Page3PropertyChanged
            // again.
            this.SetValue(
                KakuteiBNavi.Page3Property, 
                new DynamicResourceExtension("KakuteiBPage3Visible").ProvideValue(new ServiceProvider())
            );

            this.SetValue(
                KakuteiBNavi.Page4Property,
                new DynamicResourceExtension("KakuteiBPage4Visible").ProvideValue(new ServiceProvider())
            );
            
            // Numbers the titles from the grid visibility at this point; the property-changed
            // callbacks renumber them whenever a section is shown or hidden.
            SetPhaseLinkTitleWithKouban(this);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presenter"></param>
        public KakuteiBNavi(KakuteiBNaviPresenter presenter)
            : this()
        {
            this._presenter = presenter;
            // Makes the presenter the binding source for the XAML and for the DataContext casts in
            // the Loaded and Unloaded handlers.
            this.DataContext = presenter;
            // Gives the presenter a way back to this view through the IKakuteiBNavi interface.
            presenter.View = this;
            // The reload events raise and clear isLoading, so Save stays silent while the
            // presenter is reloading its data.
            this._presenter.NaviTransitionModel.NaviReloadStart += this.NaviReloadStart;
            this._presenter.NaviTransitionModel.NaviReloadFinished += this.NaviReloadFinished;
            // Renumbers the titles again after the presenter is attached; the numbering depends
            // only on the two page grids' visibility.
            SetPhaseLinkTitleWithKouban(this);
        }
        #endregion

        /// <summary>
        /// Shows or collapses the third-sheet grid. If the section is hidden while phase 3 holds
        /// the cursor, the cursor moves to phase 1 at index 0 and is saved; for example, a cursor
        /// at phase 3 index 0 followed by a false value leaves kakuteiBNavi_phase1 at 0 in the
        /// saved record.
        /// </summary>
        protected static void Page3PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = d as KakuteiBNavi;
            // The callback is static and shared, so the instance is taken from the sender; any
            // other object type is ignored.
            if (self != null)
            {
                // 第三表の表示制御
                self.kakuteiBNavi_page3grid.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;

                // ナビ制御の切り替え
                if (!(bool)e.NewValue && self.kakuteiBNavi_phase3.CursorIndex >= 0)
                {
                    // Clearing phase 3 before setting phase 1 leaves only one expander with a
                    // non-negative index for Save to find.
                    self.kakuteiBNavi_phase3.CursorIndex = -1;
                    self.kakuteiBNavi_phase1.CursorIndex = 0;

                    // ナビの値を保存
                    self.Save();
                }

                // Runs after the Visibility change above, because the numbering reads that
                // Visibility.
                SetPhaseLinkTitleWithKouban(self);
            }
        }

        /// <summary>
        /// Same rule as Page3PropertyChanged, applied to the fourth-sheet grid and phase 4.
        /// </summary>
        protected static void Page4PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = d as KakuteiBNavi;
            if (self != null)
            {
                // 第四表の表示制御
                self.kakuteiBNavi_page4grid.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;

                // ナビ制御の切り替え
                if (!(bool)e.NewValue && self.kakuteiBNavi_phase4.CursorIndex >= 0)
                {
                    // Clearing phase 4 before setting phase 1 leaves only one expander with a
                    // cursor for Save to pick up.
                    self.kakuteiBNavi_phase4.CursorIndex = -1;
                    self.kakuteiBNavi_phase1.CursorIndex = 0;

                    // ナビの値を保存
                    self.Save();
                }

                // Runs after the grid visibility update so phase 4 is counted or skipped
                // correctly.
                SetPhaseLinkTitleWithKouban(self);
            }
        }

        /// <summary>
        /// Numbers the visible phase titles consecutively; the counter advances only for shown
        /// sections. For example, with page 3 hidden and page 4 visible, the titles run 1, 2, then
        /// phase 4 gets 3, phase 4_5 gets 4, phase 5 gets 5 and phase 6 gets 6; with both visible
        /// the last title is 7.
        /// </summary>
        private static void SetPhaseLinkTitleWithKouban(KakuteiBNavi kakuteiBNavi)
        {
            int number = 0;

            ++number;
            kakuteiBNavi.KakuteiBNavi_phase1_linkTitle.Text = number + ". 提出する書類を確認しよう";

            ++number;
            kakuteiBNavi.KakuteiBNavi_phase2_linkTitle.Text = number + ". 第一表・第二表を作成しよう";

            if (kakuteiBNavi.kakuteiBNavi_page3grid.Visibility == System.Windows.Visibility.Visible)
            {
                ++number;
                kakuteiBNavi.KakuteiBNavi_phase3_linkTitle.Text = number + ". 第三表を作成しよう";
            }
            else
            {
                // A hidden section gets an empty title and no number, so the later phases close
                // the gap.
                kakuteiBNavi.KakuteiBNavi_phase3_linkTitle.Text = "";
            }

            if (kakuteiBNavi.kakuteiBNavi_page4grid.Visibility == System.Windows.Visibility.Visible)
            {
                ++number;
                kakuteiBNavi.KakuteiBNavi_phase4_linkTitle.Text = number + ". 第四表を作成しよう";
            }
            else
            {
                kakuteiBNavi.KakuteiBNavi_phase4_linkTitle.Text = "";
            }

            ++number;
            kakuteiBNavi.KakuteiBNavi_phase4_5_linkTitle.Text = number + ". 還付される税金の受取場所を入力しよう";

            ++number;
            kakuteiBNavi.KakuteiBNavi_phase5_linkTitle.Text = number + ". 住所や氏名、生年月日、個人番号を確認しよう";

            ++number;
            kakuteiBNavi.KakuteiBNavi_phase6_linkTitle.Text = number + ". 作成は完了です！申告しよう";
        }

        /// <summary>
        /// プロパティが変化したときに呼び出されます。
        /// </summary>
        /// <param name="e">プロパティ変化イベント。</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Acts only when IsVisible turns true while the presenter reports that navigation is
            // changing; every other property change goes straight to the base class.
            if (e.Property == UIElement.IsVisibleProperty
                && (bool)e.NewValue
                && this._presenter.NaviTransitionModel.IsNaviChanging)
            {
                // データ復元
                this.Load();

                // With initialized data, the step expanders are collapsed and their check lists
                // expanded, then the initial view is shown; without it, the content board is
                // deactivated instead.
                if (this._presenter.IsDataInitialized)
                {
                    // 入力チェックリストを非表示
                    this.isLoading = true;
                    // These eight assignments run under isLoading, so the IsExpandedChanged
                    // handler's Save call does nothing; ShowInitialNaviView then saves once after
                    // the flag is cleared.
                    this.kakuteiBNavi_phase2_step1.IsExpanded = false;
                    this.kakuteiBNavi_phase2_step1_check.IsExpanded = true;
                    this.kakuteiBNavi_phase2_step2.IsExpanded = false;
                    this.kakuteiBNavi_phase2_step2_check.IsExpanded = true;
                    this.kakuteiBNavi_phase2_step3.IsExpanded = false;
                    this.kakuteiBNavi_phase2_step3_check.IsExpanded = true;
                    this.kakuteiBNavi_phase2_step4.IsExpanded = false;
                    this.kakuteiBNavi_phase2_step4_check.IsExpanded = true;
                    this.isLoading = false;

                    // 画面の初期状態を表示
                    this.ShowInitialNaviView();
                }
                else
                {
                    // Runs only when the presenter reports its data is not initialized, and the
                    // cursor state restored by Load is left as it is.
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(string.Empty);
                }

                // Clearing the flag stops later visibility changes from reloading and resetting
                // the panel again.
                this._presenter.NaviTransitionModel.IsNaviChanging = false;
            }

            // The base class is called after any restore, so other IsVisible handling sees the
            // restored state.
            base.OnPropertyChanged(e);
        }

        /// <summary>
        /// 画面の初期状態を表示します。
        /// </summary>
        private void ShowInitialNaviView()
        {
            // カーソル非表示のため、Indexを-1にする
            foreach (var naviExp in this.naviExpList)
            {
                // A CursorIndex of -1 means the expander shows no cursor.
                naviExp.CursorIndex = -1;
            }

            // 最初のナビゲーションを表示（申告書を選択）
            this.kakuteiBNavi_phase1.CursorIndex = 0;
            // Sets the cursor on phase 1 before opening the "ShinkokushoSelect" content board; the
            // Save below then records kakuteiBNavi_phase1 at index 0.
            this._presenter.NaviTransitionModel.OpenContentBordCommand.Execute("ShinkokushoSelect");

            // ナビの値を保存
            this.Save();
        }

        /// <summary>
        /// ナビゲーション情報を保存します。
        /// </summary>
        private void Save()
        {
            // Skips writing while state is being restored or the presenter is reloading.
            if (this.isLoading)
            {
                return;
            }

            // Returns the first expander in naviExpList order with a non-negative cursor; if none
            // has one, nothing is saved and the presenter keeps its previous record.
            var cursorExpander = Array.Find(this.naviExpList, e => e.CursorIndex >= 0);
            if (cursorExpander != null)
            {
                // The cursor is stored by element Name so Load can find it again with FindName.
                // Expand states come from the controls, while each check list is taken from the
                // presenter's NaviData, so _B表ナビ and its four steps must already exist there.
                var data = new Obtato.Kaikei.Shotoku.Data.操作ナビ.B表ナビ()
                {
                    カーソル_ID = cursorExpander.Name,
                    カーソル_Index = cursorExpander.CursorIndex,
                    ステップ1 = new Data.操作ナビ.申告ステップ()
                    {
                        展開状態 = this.kakuteiBNavi_phase2_step1.IsExpanded,
                        入力チェックリスト = new Data.操作ナビ.入力チェックリスト()
                        {
                            展開状態 = this.kakuteiBNavi_phase2_step1_check.IsExpanded,
                            チェックリスト = this._presenter.NaviData._B表ナビ.ステップ1.入力チェックリスト.チェックリスト
                        }
                    },
                    ステップ2 = new Data.操作ナビ.申告ステップ()
                    {
                        展開状態 = this.kakuteiBNavi_phase2_step2.IsExpanded,
                        入力チェックリスト = new Data.操作ナビ.入力チェックリスト()
                        {
                            展開状態 = this.kakuteiBNavi_phase2_step2_check.IsExpanded,
                            チェックリスト = this._presenter.NaviData._B表ナビ.ステップ2.入力チェックリスト.チェックリスト
                        }
                    },
                    ステップ3 = new Data.操作ナビ.申告ステップ()
                    {
                        展開状態 = this.kakuteiBNavi_phase2_step3.IsExpanded,
                        入力チェックリスト = new Data.操作ナビ.入力チェックリスト()
                        {
                            展開状態 = this.kakuteiBNavi_phase2_step3_check.IsExpanded,
                            チェックリスト = this._presenter.NaviData._B表ナビ.ステップ3.入力チェックリスト.チェックリスト
                        }
                    },
                    ステップ4 = new Data.操作ナビ.申告ステップ()
                    {
                        展開状態 = this.kakuteiBNavi_phase2_step4.IsExpanded,
                        入力チェックリスト = new Data.操作ナビ.入力チェックリスト()
                        {
                            展開状態 = this.kakuteiBNavi_phase2_step4_check.IsExpanded,
                            チェックリスト = this._presenter.NaviData._B表ナビ.ステップ4.入力チェックリスト.チェックリスト
                        }
                    }
                };

                // Passes the record to the presenter; where it is stored is up to the presenter.
                this._presenter.Save(data);
            }
        }

        /// <summary>
        /// ナビゲーション情報を復元します。
        /// </summary>
        private void Load()
        {
            // Stays true for the whole restore, so the cursor and IsExpanded changes below do not
            // trigger Save.
            this.isLoading = true;

            var isFind = false;
            // A null record skips the restore and falls through to clearing every cursor.
            var data = this._presenter.Load();
            if (data != null)
            {
                // Looks up the saved Name in this control's name scope; a missing name or a
                // non-NaviExpander leaves isFind false, but the step data below is still restored.
                var expander = this.FindName(data.カーソル_ID) as NaviExpander;
                if (expander != null)
                {
                    foreach (var naviExp in this.naviExpList)
                    {
                        // Gives the saved index to the found expander and -1 to all the others.
                        naviExp.CursorIndex = naviExp == expander ? data.カーソル_Index : -1;
                    }

                    isFind = true;
                }

                // Without a _B表ナビ in NaviData there is nothing to merge into, so step data and
                // step expand states are not restored.
                if (this._presenter.NaviData._B表ナビ != null)
                {
                    this.Restore申告ステップ(data.ステップ1, this._presenter.NaviData._B表ナビ.ステップ1,
                        this.kakuteiBNavi_phase2_step1, this.kakuteiBNavi_phase2_step1_check);
                    this.Restore申告ステップ(data.ステップ2, this._presenter.NaviData._B表ナビ.ステップ2,
                        this.kakuteiBNavi_phase2_step2, this.kakuteiBNavi_phase2_step2_check);
                    this.Restore申告ステップ(data.ステップ3, this._presenter.NaviData._B表ナビ.ステップ3,
                        this.kakuteiBNavi_phase2_step3, this.kakuteiBNavi_phase2_step3_check);
                    this.Restore申告ステップ(data.ステップ4, this._presenter.NaviData._B表ナビ.ステップ4,
                        this.kakuteiBNavi_phase2_step4, this.kakuteiBNavi_phase2_step4_check);
                }
            }

            // 要素がひとつも取得できなかった場合はすべてのエクスパンダーを未選択状態に更新
            if (!isFind)
            {
                // Runs for a null record or an unresolved cursor name, leaving no expander with a
                // cursor.
                foreach (var naviExp in this.naviExpList)
                {
                    naviExp.CursorIndex = -1;
                }
            }

            // Cleared only at the end, so no partial state is saved during the restore.
            this.isLoading = false;
        }

        /// <summary>
        /// 申告ステップデータをロードします。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        /// <param name="stepExp"></param>
        /// <param name="chkList"></param>
        private void Restore申告ステップ(Data.操作ナビ.申告ステップ source, Data.操作ナビ.申告ステップ dest, StepExpander stepExp, InputCheckList chkList)
        {
            // Needs both the saved step and the presenter's step. It copies answers and check
            // states into the presenter's live data, then the step's expand state onto its
            // control; the check list's expand state is applied only when the saved step has a
            // check list.
            if (source != null && dest != null)
            {
                this.Restore申告診断(source.申告診断, dest.申告診断);
                this.Restore入力チェックリスト(source.入力チェックリスト, dest.入力チェックリスト);
                stepExp.IsExpanded = source.展開状態;

                if (source.入力チェックリスト != null)
                {
                    chkList.IsExpanded = source.入力チェックリスト.展開状態;
                }
            }
        }

        /// <summary>
        /// 申告診断データをロードします。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        private void Restore申告診断(Data.操作ナビ.申告診断 source, Data.操作ナビ.申告診断 dest)
        {
            // Merges by key: keys present only in the saved data are ignored, and keys present
            // only in the presenter's data keep their current 回答状態. For example, saved keys A and
            // B against live keys B and C update only B.
            if (source != null && source.回答リスト != null
                && dest != null && dest.回答リスト != null)
            {
                foreach (var chk in source.回答リスト)
                {
                    if (dest.回答リスト.ContainsKey(chk.Key))
                    {
                        dest.回答リスト[chk.Key].回答状態 = chk.Value.回答状態;
                    }
                }
            }
        }

        /// <summary>
        /// 入力チェックリストデータをロードします。
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        private void Restore入力チェックリスト(Data.操作ナビ.入力チェックリスト source, Data.操作ナビ.入力チェックリスト dest)
        {
            // Uses the same key-by-key merge as Restore申告診断, copying 入力状態; live entries with no
            // saved counterpart keep their current state.
            if (source != null && source.チェックリスト != null
                && dest != null && dest.チェックリスト != null)
            {
                foreach (var chk in source.チェックリスト)
                {
                    if (dest.チェックリスト.ContainsKey(chk.Key))
                    {
                        dest.チェックリスト[chk.Key].入力状態 = chk.Value.入力状態;
                    }
                }
            }
        }

        /// <summary>
        /// Hyperlink が Click されたときに呼び出されるイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // If the sender matches none of the links, target stays null, the loop below clears
            // every cursor and Save then finds nothing to write.
            NaviExpander target = null;
            int targetIndex = -1;

            if (sender == kakuteiBNavi_phase1_link1)
            {
                target = kakuteiBNavi_phase1;
                targetIndex = 0;
            }
            else if (sender == kakuteiBNavi_phase2_link1)
            {
                target = kakuteiBNavi_phase2;
                targetIndex = 0;
            }
            else if (sender == kakuteiBNavi_phase2_step1_link1)
            {
                // Each step link puts the cursor on phase 2 at the index matching its step number,
                // 1 to 4, and expands that step; index 0 is the phase 2 link itself.
                target = kakuteiBNavi_phase2;
                targetIndex = 1;
                kakuteiBNavi_phase2_step1.IsExpanded = true;
            }
            else if (sender == kakuteiBNavi_phase2_step2_link1)
            {
                target = kakuteiBNavi_phase2;
                targetIndex = 2;
                kakuteiBNavi_phase2_step2.IsExpanded = true;
            }
            else if (sender == kakuteiBNavi_phase2_step3_link1)
            {
                target = kakuteiBNavi_phase2;
                targetIndex = 3;
                kakuteiBNavi_phase2_step3.IsExpanded = true;
            }
            else if (sender == kakuteiBNavi_phase2_step4_link1)
            {
                target = kakuteiBNavi_phase2;
                targetIndex = 4;
                kakuteiBNavi_phase2_step4.IsExpanded = true;
            }
            else if (sender == kakuteiBNavi_phase3_link1)
            {
                target = kakuteiBNavi_phase3;
                targetIndex = 0;
                // Links for phases 3 through 6 also deactivate the content board, but only when
                // the command allows it.
                if (this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.CanExecute(string.Empty))
                {
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(null);
                }
            }
            else if (sender == kakuteiBNavi_phase4_link1)
            {
                target = kakuteiBNavi_phase4;
                targetIndex = 0;
                if (this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.CanExecute(string.Empty))
                {
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(null);
                }
            }
            else if (sender == kakuteiBNavi_phase4_5_link1)
            {
                target = kakuteiBNavi_phase4_5;
                targetIndex = 0;
                if (this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.CanExecute(string.Empty))
                {
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(null);
                }
            }
            else if (sender == kakuteiBNavi_phase5_link1)
            {
                target = kakuteiBNavi_phase5;
                targetIndex = 0;
                if (this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.CanExecute(string.Empty))
                {
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(null);
                }
            }
            else if (sender == kakuteiBNavi_phase6_link1)
            {
                target = kakuteiBNavi_phase6;
                targetIndex = 0;
                if (this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.CanExecute(string.Empty))
                {
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(null);
                }
            }

            // カーソルを移動
            foreach (var naviExp in this.naviExpList)
            {
                // Moves the cursor by giving the target its index and every other expander -1.
                naviExp.CursorIndex = naviExp == target ? targetIndex : -1;
            }

            // ナビの値を保存
            this.Save();
        }

        /// <summary>
        /// Step1上の Hyperlink が Click されたときに呼び出されるイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Step1Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            // Reacts only when the click came from a Hyperlink instance; exact type comparison
            // also excludes subclasses. Passing the step link as the sender reuses the phase 2,
            // index 1 mapping in Hyperlink_Click, and the content board is deactivated afterwards.
            if (e.OriginalSource.GetType() == typeof(Hyperlink))
            {
                Hyperlink_Click(kakuteiBNavi_phase2_step1_link1, e);

                if (this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.CanExecute(string.Empty))
                {
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(string.Empty);
                }
            }
        }

        /// <summary>
        /// Step2上の Hyperlink が Click されたときに呼び出されるイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Step2Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource.GetType() == typeof(Hyperlink))
            {
                // Same path as Step1Hyperlink_Click, mapping to phase 2 at index 2.
                Hyperlink_Click(kakuteiBNavi_phase2_step2_link1, e);

                if (this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.CanExecute(string.Empty))
                {
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(string.Empty);
                }
            }
        }

        /// <summary>
        /// Step3上の Hyperlink が Click されたときに呼び出されるイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Step3Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource.GetType() == typeof(Hyperlink))
            {
                // Same path as Step1Hyperlink_Click, mapping to phase 2 at index 3.
                Hyperlink_Click(kakuteiBNavi_phase2_step3_link1, e);

                if (this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.CanExecute(string.Empty))
                {
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(string.Empty);
                }
            }
        }

        /// <summary>
        /// Step4上の Hyperlink が Click されたときに呼び出されるイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Step4Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource.GetType() == typeof(Hyperlink))
            {
                // Same path as Step1Hyperlink_Click, mapping to phase 2 at index 4.
                Hyperlink_Click(kakuteiBNavi_phase2_step4_link1, e);

                if (this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.CanExecute(string.Empty))
                {
                    this._presenter.NaviTransitionModel.DeactivateContentBoardCommand.Execute(string.Empty);
                }
            }
        }

        /// <summary>
        /// Loaded イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KakuteiBNavi_Loaded(object sender, EventArgs e)
        {
            // Requires the DataContext to be a KakuteiBNaviPresenter; the subscription made here
            // is removed in KakuteiBNavi_Unloaded, so the two handlers must stay paired.
            var viewModel = (KakuteiBNaviPresenter)this.DataContext;
            viewModel.NaviTransitionModel.StepHighlightSet +=
                this.NaviTransitionModel_StepHighlightSet;

            // ツールチップ表示などで明細画面へのフォーカス移動を抑止するため
            this.kakuteiBNavi_phase1_link1.Focus();
        }

        /// <summary>
        /// Unloaded イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KakuteiBNavi_Unloaded(object sender, EventArgs e)
        {
            // Removes the handler added in KakuteiBNavi_Loaded, so an unloaded control no longer
            // reacts to highlight events.
            var viewModel = (KakuteiBNaviPresenter)this.DataContext;
            viewModel.NaviTransitionModel.StepHighlightSet -=
                this.NaviTransitionModel_StepHighlightSet;
        }

        /// <summary>
        /// StepHighlightSet イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NaviTransitionModel_StepHighlightSet(
            object sender, 
            StepHighlightSetEventArgs e)
        {
            // The highlight is shown only when the status is set and the four steps together have
            // no input items; the blink storyboard starts only when IsEffect is true. Otherwise
            // the rectangle is Hidden, which keeps its layout space.
            if (e.Status && this.GetStepInputItemCount() == 0)
            {
                this.highlightRect.Visibility = Visibility.Visible;
                if (e.IsEffect)
                {
                    ((System.Windows.Media.Animation.Storyboard)this.Resources["highlightBlink"]).Begin(this.highlightRect);
                }
            }
            else
            {
                this.highlightRect.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// ステップの入力項目数を取得する
        /// </summary>
        /// <returns></returns>
        private int GetStepInputItemCount()
        {
            // Sums InputItemCount over the four phase-two steps; the result is used only to test
            // for zero.
            var steps = new StepExpander[] { 
                kakuteiBNavi_phase2_step1,
                kakuteiBNavi_phase2_step2, 
                kakuteiBNavi_phase2_step3, 
                kakuteiBNavi_phase2_step4 };

            int count = 0;
            foreach (var step in steps)
            {
                count += step.InputItemCount;
            }
            return count;
        }

        /// <summary>
        /// InputCheckItem の StatusChanged イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputCheckItem_StatusChanged(object sender, RoutedEventArgs e)
        {
            // ナビの値を保存
            this.Save();
        }

        /// <summary>
        /// InputCheckList の IsExpandedChanged イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InputCheckList_IsExpandedChanged(object sender, RoutedEventArgs e)
        {
            // Expand changes raised before the control is loaded, for example while XAML sets
            // initial values, do not trigger a save.
            if (this.IsLoaded)
            {
                // ナビの値を保存
                this.Save();
            }
        }

        /// <summary>
        /// Presenter Load開始の通知。
        /// </summary>
        private void NaviReloadStart(object sender, EventArgs e)
        {
            // Raised by the presenter's NaviTransitionModel; it suppresses Save until
            // NaviReloadFinished.
            this.isLoading = true;
        }

        /// <summary>
        /// Presenter Load完了の通知。
        /// </summary>
        private void NaviReloadFinished(object sender, EventArgs e)
        {
            // Re-enables Save after the presenter reload ends.
            this.isLoading = false;
        }

        /// <summary>
        /// DynamicResource 解決用のサービスプロバイダ
        /// </summary>
        private class ServiceProvider : IServiceProvider, IProvideValueTarget
        {
            /// <summary>
            /// Stays null unless SetData is called; this class is only handed to
            /// DynamicResourceExtension.ProvideValue in the constructor.
            /// </summary>
            public object TargetObject { get; private set; }

            public object TargetProperty { get; private set; }

            /// <summary>
            /// Answers only IProvideValueTarget requests, with itself; every other service type
            /// returns null.
            /// </summary>
            public object GetService(Type serviceType)
            {
                if (serviceType == typeof(IProvideValueTarget))
                {
                    return this;
                }
                return null;
            }

            /// <summary>
            /// Fills TargetObject and TargetProperty.
            /// </summary>
            internal void SetData(object targetObject, object targetProperty)
            {
                this.TargetObject = targetObject;
                this.TargetProperty = targetProperty;
            }
        }
    }
}
