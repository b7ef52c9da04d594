/*
 * Lays out a row of caller-supplied pages in a horizontally scrolling grid, keeps the selected
 * page centred, and hosts a category menu and a guide panel beside it. Every way of selecting a
 * page ends in CategorySelect: a left click on a page, Ctrl+PageUp or Ctrl+PageDown, the routed
 * category event, or a new CurrentItem. CategorySelect stores the index, updates CurrentItem,
 * notifies the host and starts a one-shot timer whose tick animates the scroll offset. Offsets
 * come from the scroll viewer's extent and viewport, which exist only after layout, so the first
 * selection waits for the first ScrollChanged. The guide panel's shown state is kept in the
 * registry, and guide buttons reach bound ICommands through routed events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Win32;

namespace Obtato.CommonApp.Navi
{
    /// <summary>
    /// ナビコントロール
    /// </summary>
    public partial class BaseNaviControl : UserControl
    {
        //ガイドパネル表示状態レジストリキー名(REG_DWORD型)
        private const string REG_KEY_SHOW_GUIDE_PANEL = "ShowGuidePanel";
        //ガイドパネル表示状態レジストリキー 表示状態値
        private const int REG_VALUE_SHOW_GUIDE_PANEL_EXPANDED = 1;    //展開
        //ガイドパネル表示状態レジストリキー 非表示状態値
        private const int REG_VALUE_SHOW_GUIDE_PANEL_CLOSED = 0;    //非表示

        //ガイドコントロール用ビューモデル
        private ViewModels.GuidePanelViewModel _guideviewModel;

        //カテゴリメニュー用ビューモデル
        private ViewModels.CategoryMenuViewModel _categoryViewModel;

        //スクロールタイマー
        private System.Windows.Threading.DispatcherTimer _timer;

        //ガイドコントロール用ビュー
        private Views.GuidePanelControl _guidePanel;

        //カテゴリメニュー用ビュー
        private Views.CategoryMenuControl _categoryMenu;

        //コンテンツ末端の余白
        private readonly double _contentMargin = 10.0;

        // アニメーション時間
        private readonly double _animetionTime = 100;

        // 初回引数選択済みフラグ
        private bool _isfirstOffsetMove = true;

        // 選択中カテゴリIndex
        private int _selectIndex = -1;

        // ページアップ/ダウンによる移動フラグ
        private bool _isPageMoveMode = false;


        /// <summary>
        /// Horizontal offset the next animation runs to. CategorySelect and SetHorizontalOffSet
        /// write it, and AnimetionTimer_Tick reads it as the animation's end value.
        /// </summary>
        private double _targetOffset;

        /// <summary>
        /// Trial flag remembered from the five-argument InitGuideContents so the four-argument
        /// overload can pass it on again. It is false until that overload has run once.
        /// </summary>
        private bool _trialMode;
        /// <summary>
        /// Runs the parameterless constructor first and then replaces the margin placed on each
        /// side of a page. The margin is read only when SetNaviControl builds columns, so it
        /// affects only pages added afterwards.
        /// </summary>
        public BaseNaviControl(Double childMargin)
            : this()
        {
            // A readonly field may still be assigned in a constructor; this assignment overrides
            // the 10.0 initialiser.
            this._contentMargin = childMargin;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseNaviControl()
        {
            // Must run before the lines below, which reach NaviScrollView, NaviGrid and
            // CategoryMenu, elements created from the XAML.
            InitializeComponent();

            // タイマー初期化
            _timer = new System.Windows.Threading.DispatcherTimer();
            // A zero interval means the tick runs as soon as the dispatcher reaches it after
            // Start, once the current input or layout work has finished, and not after a real
            // delay.
            _timer.Interval = TimeSpan.FromMilliseconds(0);

            // The recentring ScrollChanged handler is attached only when the control loads, so a
            // resize can only recentre once a visual tree exists.
            Loaded += BaseNaviControl_Loaded;

            // Focus leaving the scroll viewer for a category button is passed to the category menu
            // (see NaviScrollView_LostKeyboardFocus).
            NaviScrollView.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(NaviScrollView_LostKeyboardFocus);
            // Blocks automatic bring-into-view scrolling inside the page grid, so only this
            // control's code moves the offset.
            NaviGrid.RequestBringIntoView += new RequestBringIntoViewEventHandler(NaviGrid_RequestBringIntoView);

            // The control listens to its own bubbling routed events, so elements inside it that
            // raise them reach these handlers: category selection and page focus here, guide
            // buttons below.
            this.SendSelectCategoryEventHandle1 += SelectCate;
            this.SendNaviPanelFocusEventHandle += FocusCate;
            
            // Each guide routed event is turned into a call of the matching ICommand dependency
            // property.
            this.SendMovieGuideEventHandle += SendMovieGuide;
            this.SendSmartRelationGuideEventHandle += SendSmartRelationGuide;
            this.SendShohyoKanriGuideEventHandle += SendShohyoKanriGuide;
            this.SendInvoiceSeidoTaioEventHandle += SendInvoiceSeidoTaioGuide;
            this.SendFactoringServiceEventHandle += SendFactoringServiceGuide;
            this.SendYoshinKanriServiceEventHandle += SendYoshinKanriServiceGuide;
            //カテゴリビューモデル生成、セット
            _categoryViewModel = new ViewModels.CategoryMenuViewModel();
            // The category menu view and its view model are created once here. SetCatgoryMenu
            // later only replaces the items and colour on the same view model.
            _categoryMenu = new Views.CategoryMenuControl(_categoryViewModel);
            CategoryMenu.Children.Add(_categoryMenu);
        }

        /// <summary>
        /// Any stored value other than 1 hides the panel, so 0 or 2 both give false. Assigning
        /// IsGuideVisible fires its change callback, which writes the value back: reading 0 while
        /// the property is true writes 0 again, and reading 1 while it is already true writes
        /// nothing, because the callback runs only on a change.
        /// </summary>
        public void GetGuideVisibleRegistryValue()
        {
            int regValue;
            // The expanded value passed as the last argument is the value to use when the key
            // cannot be read.
            RegistryUtils.TryReadRegistryKey<int>(ShowGuidePanelRegistryPath, REG_KEY_SHOW_GUIDE_PANEL, out regValue, REG_VALUE_SHOW_GUIDE_PANEL_EXPANDED);

            //レジストリキー値に従って表示・非表示判定
            if (regValue == REG_VALUE_SHOW_GUIDE_PANEL_EXPANDED)
            {
                IsGuideVisible = true;
            }
            else
            {
                IsGuideVisible = false;
            }

        }
        /// <summary>
        /// Writes 1 for visible and 0 for hidden under ShowGuidePanelRegistryPath. The
        /// IsGuideVisible change callback calls it, so every toggle is stored at once.
        /// </summary>
        public void SetGuideVisibleRegistryValue()
        {
            //プロパティ変更、レジストリキー値を保存
            RegistryUtils.WriteRegistryKey<int>(ShowGuidePanelRegistryPath, REG_KEY_SHOW_GUIDE_PANEL,
                IsGuideVisible ? REG_VALUE_SHOW_GUIDE_PANEL_EXPANDED : REG_VALUE_SHOW_GUIDE_PANEL_CLOSED);
        }

        /// <summary>
        /// Arrow-key focus movement that stays among the navigation buttons. Focus moves only when
        /// the element predicted in that direction is a BaseNaviItemButton; otherwise, or when
        /// nothing keyboard-focused is a UIElement, focus stays where it is.
        /// </summary>
        private void TryMoveFocus(FocusNavigationDirection direction)
        {
            var element = Keyboard.FocusedElement as UIElement;
            UIElement current = FocusManager.GetFocusedElement(element) as UIElement;
            if (element != null)
            {
                UIElement predict = element.PredictFocus(direction) as UIElement;
                if (predict != null && predict is BaseNaviItemButton)
                {
                    element.MoveFocus(new TraversalRequest(direction));
                }
            }

        }

        /// <summary>
        /// ナビコントロール表示セットコマンド
        /// </summary>
        /// <param name="naviControl">セットするコントロールの配列</param>
        /// <param name="selectCate">カレントカテゴリを設定する場合は番号を指定する。</param>
        public void SetNaviControl(UserControl[] naviControl, int selectCate = 0)
        {
            // A null array leaves the existing pages in place, but NaviInit below still runs, so
            // the selection is reset to selectCate against the current pages.
            if (naviControl != null)
            {
                if (NaviGrid.Children.Count > 0)
                {
                    // Detaches the click handler before removing the old pages, so they stop
                    // selecting categories if reused elsewhere. The cast expects each child to be
                    // a UserControl, as this method adds.
                    foreach (var item in NaviGrid.Children)
                    {
                        UserControl controlItem = (UserControl)item;
                        controlItem.PreviewMouseUp -= new MouseButtonEventHandler(BaseNaviChildControl_MouseUp);
                    }
                    NaviGrid.Children.Clear();
                    // Columns are cleared together with the children so that column i keeps
                    // holding page i when the grid is rebuilt.
                    NaviGrid.ColumnDefinitions.Clear();
                }

                //個数分の列を作る
                for (int i = 0; i < naviControl.Length; i++)
                {
                    // Left and right margin of every page. With the default of 10, each page's
                    // slot is its width plus 20.
                    Thickness thickness = new Thickness(_contentMargin, 0.0, _contentMargin, 0.0);
                    // The caller's control is added directly, so it must not already have a
                    // parent; WPF rejects an element that is already a child of another element.
                    UserControl childControlItem = naviControl[i];
                    //列を追加
                    NaviGrid.ColumnDefinitions.Add(new ColumnDefinition
                    {
                        Width = new GridLength(1, GridUnitType.Auto)
                    });
                    //コントロールを追加
                    NaviGrid.Children.Add(childControlItem);

                    //列番号を割り当て
                    childControlItem.SetValue(Grid.ColumnProperty, i);

                    //末端余白拡張
                    if (i == naviControl.Length - 1)
                    {
                        // The last page's right margin becomes its own Width plus 3 ×
                        // _contentMargin. This adds roughly one page of empty space at the end, so
                        // the last page can still be scrolled to the centre. NaviContentWidth
                        // relies on this and divides the extent by Count + 1. A page whose Width
                        // is not set (NaN) is measured to obtain its desired width instead.
                        double childWidth = childControlItem.Width;
                        if (double.IsNaN(childWidth))
                        {
                            childControlItem.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                            childWidth = childControlItem.DesiredSize.Width;
                        }
                        // For example, Width 300 with margin 10 gives a right margin of 330, so
                        // the last page takes 10 + 300 + 330 = 640 in its Auto column, against 320
                        // for each other page.
                        thickness.Right = childWidth + (_contentMargin * 3);
                    }
                    childControlItem.SetValue(MarginProperty, thickness);
                    //クリックイベント設定
                    childControlItem.PreviewMouseUp += BaseNaviChildControl_MouseUp;
                }
            }

            //初期化処理
            NaviInit(selectCate);
        }


        /// <summary>
        /// 下メニュー設定メソッド
        /// </summary>
        /// <param name="caption">ボタンのキャプション</param>
        /// <param name="textBlockName">テキストベースのネーム</param>
        /// <param name="targetButton">対象のボタン</param>
        private void SetNaviButtonMenu(string caption, string textBlockName, FrameworkElement targetButton)
        {
            //対象のボタンの子供の要素を探索
            var children = Utils.FindVisualChildren<TextBlock>(targetButton);
            // With no TextBlock under the button, nothing changes: it keeps its text and its
            // visibility.
            if (children == null || children.Count() == 0)
            {
                return;
            }
            //対象子供の要素のうち、テキストブロック
            var re = children.FirstOrDefault(i => i.Name == textBlockName);
            // The TextBlock is found by its Name; if none has that name, the button stays as it
            // is.
            if (re != null)
            {
                re.Text = caption;
                // Hidden keeps the button's layout space, unlike Collapsed. A null or empty
                // caption hides it.
                targetButton.Visibility = string.IsNullOrEmpty(caption) ? Visibility.Hidden : Visibility.Visible;

                // The bottom margin grows by 45 on every call with a caption and is never reduced,
                // and left, top and right are reset to 0. Setting both menus from a margin of 0
                // gives 90, and setting one again adds another 45.
                if (!string.IsNullOrEmpty(caption))
                {
                    //ボタン表示時は縦スクロールバーにマージンをセット
                    CateVerticalScrollBar.Margin = new Thickness(
                        0,
                        0,
                        0,
                        CateVerticalScrollBar.Margin.Bottom + 45
                    );
                }
            }
        }
        /// <summary>
        /// 下メニュー1を設定する
        /// </summary>
        /// <param name="caption"></param>
        public void SetNaviBottomMenu1(string caption)
        {
            // Sets the caption of the first bottom button. CategoryButton_Click1 raises
            // SendActionMesBottomMenuEvent_Parent1 with category -1.
            SetNaviButtonMenu(caption, "CateBottomMenuName1", this.CategoryButton1);
        }

        /// <summary>
        /// 下メニュー2を設定する
        /// </summary>
        /// <param name="caption"></param>
        public void SetNaviBottomMenu2(string caption)
        {
            // Sets the caption of the second bottom button. CategoryButton_Click2 raises
            // SendActionMesBottomMenuEvent_Parent2 with category -1.
            SetNaviButtonMenu(caption, "CateBottomMenuName2", this.CategoryButton2);
        }
        /// <summary>
        /// オフセットへのアニメーション
        /// </summary>
        /// <param name="new_offset">移動先のオフセット</param>
        private void SetHorizontalOffSet(double new_offset)
        {
            //アニメーション用にtargetを更新
            _targetOffset = new_offset;

            //カレントコンテンツを更新
            this.SetCurrentItem();

            // Jumps without animation. The resize handler uses this so the selected page stays
            // centred while the viewport width changes.
            NaviScrollView.ScrollToHorizontalOffset(new_offset);
        }

        /// <summary>
        /// インデックスからオフセットを計算
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>オフセット位置</returns>
        private double GetHorizontalOffsetFromIndex(int index)
        {
            // Offset that centres page index: SideMoveOffSet + NaviContentWidth × (index − 1),
            // which equals W × index − (V − W) / 2 for page slot width W and viewport width V.
            if (NaviGrid.Children.Count > 0)
            {
                // With W = 320 and V = 800, SideMoveOffSet is 80. Index 2 gives 80 + 320 = 400, so
                // the view spans 400–1200 and centres on 800, the middle of page 2's slot 640–960.
                // Index 0 gives 80 − 320 = −240, which is clamped to 0.
                double ret = this.SideMoveOffSet + this.NaviContentWidth * (index - 1);
                if (ret > 0)
                { return ret; }
                else
                { return 0; }
            }
            // No pages gives −1, which CategorySelect still stores as the animation target.
            return -1;
        }

        /// <summary>
        /// カテゴリを指定して、アニメーションしながら指定カテゴリへスクロールする
        /// </summary>
        /// <param name="categoryNo"></param>
        private void CategorySelect(int categoryNo)
        {
            //アニメーション用に目的のオフセットを参照する
            _targetOffset = this.GetHorizontalOffsetFromIndex(categoryNo);

            //セレクト値を参照する
            _selectIndex = categoryNo;

            //カレントコンテンツを更新
            this.SetCurrentItem();

            //親へカテゴリセレクトイベントを追加する
            SelectedCategory(categoryNo);

            // アニメーション開始
            if (!_timer.IsEnabled)
            {
                // The tick handler stops the timer, which makes each selection a one-shot
                // animation. The handler is attached once, replacing any earlier subscription.
                _timer.Tick -= AnimetionTimer_Tick;
                _timer.Tick += AnimetionTimer_Tick;
                // If the timer is already running, this call only updates _targetOffset and
                // _selectIndex, and the pending tick reads the latest values. Rapid selections
                // therefore become one animation to the last target.
                _timer.Start();
            }
        }

        /// <summary>
        /// カレントアイテム(DataContext)を設定する
        /// </summary>
        private void SetCurrentItem()
        {
            // セレクトインデックスが有効範囲かつ、
            if (_selectIndex >= 0 && _selectIndex < NaviGrid.Children.Count)
            {
                // CurrentItemを設定する
                SetCurrentValue(CurrentItemProperty, ((FrameworkElement)NaviGrid.Children[_selectIndex]).DataContext);
            }
            else
            {
                // 無効な場合はnull
                SetCurrentValue(CurrentItemProperty, null);
            }
        }

        /// <summary>
        /// カレント表示中カテゴリにフォーカスを返す
        /// </summary>
        /// <param name="categoryNo"></param>
        private void SetChildControlFocus(int categoryNo)
        {
            // categoryNo must be a valid page index; the collection indexer is used here with no
            // range check.
            var lst = Utils.FindVisualChildren<Control>(NaviGrid.Children[categoryNo]);
            if (lst != null)
            {
                //表示中カテゴリのタブストップがtrueのコントロールのうち、TabIndexが0に一番近い値
                Control setFocusObj = lst.FirstOrDefault(i => i.Focusable == true && i.IsTabStop == true && i.TabIndex == lst.Min(j => j.TabIndex));
                // The minimum TabIndex is taken over every control found, including those that
                // cannot take focus. A control is chosen only if it is a focusable tab stop that
                // carries that lowest value.
                if (setFocusObj != null)
                {
                    Keyboard.Focus(setFocusObj);
                }
                else
                {
                    // When nothing in the page qualifies, the current index (not categoryNo) goes
                    // to the category menu's view model with true, the same argument the tick
                    // handler passes outside page-move mode.
                    _categoryViewModel.SetActiveCategory(_selectIndex, true);
                }
            }
        }

        /// <summary>
        /// ナビカテゴリ
        /// </summary>
        /// <param name="categoryMenuItem">コントロールの配列</param>
        /// <param name="color">フォーカスの色 nullの場合色は初期値が割り当てられる</param>
        public void SetCatgoryMenu(CategoryMenuItem[] categoryMenuItem, Brush color = null)
        {
            //メニューを作成する
            _categoryViewModel.categoryItem = categoryMenuItem;
            //フォーカスの色の変更
            if (color != null)
            {
                // A null brush keeps whatever focus colour the view model already has; the items
                // are replaced either way.
                _categoryViewModel.SetActiveColor(color);
            }
        }

        /// <summary>
        /// ガイドパネル初期化（体験版）
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="mode"></param>
        /// <param name="supportUrl"></param>
        /// <param name="adviserAction"></param>
        public void InitGuideContents(IntPtr parent, int mode, string supportUrl, string adviserAction)
        {
            // Reuses the trial flag from the last five-argument call, or false if there has been
            // none.
            InitGuideContents(parent, mode, supportUrl, adviserAction, this._trialMode);
        }

        /// <summary>
        /// ガイドパネル初期化（互換性保守）
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="mode"></param>
        /// <param name="supportUrl"></param>
        /// <param name="adviserAction"></param>
        /// <param name="trialMode">体験版起動中の場合の対応</param> 
        public void InitGuideContents(IntPtr parent, int mode, string supportUrl, string adviserAction, bool trialMode)
        {
            // Every call builds a new view model and panel. _guideviewModel and _guidePanel then
            // refer to the newest pair, which SetHintContents works on.
            _guideviewModel = new ViewModels.GuidePanelViewModel(parent);
            _guidePanel = new Views.GuidePanelControl(_guideviewModel);

            //シナリオモードのメッセージを入れる
            if (mode == 1)
            {
                // Mode 1 shows shiwakeVisible, guideSmartRelationVisible and
                // guideShohyoKanriVisible. Mode 2 shows only gyomuVisible. Mode 3 shows the
                // invoice, factoring and yoshin flags. Mode 4 matches mode 1 except that
                // shiwakeVisible is false. Every other mode, including the 0 passed from the
                // SupportUrl callback, hides everything.
                this._guideviewModel.shiwakeVisible = true;
                this._guideviewModel.gyomuVisible = false;

                // スマートリレーション案内ボタン
                this._guideviewModel.guideSmartRelationVisible = true;
                // 証憑管理案内ボタン
                this._guideviewModel.guideShohyoKanriVisible = true;
                //今回は、インボイスのナビを表示しない
                // インボイス制度対応案内ボタン
                this._guideviewModel.invoiceSeidoTaioVisible = false;
                // ファクタリング案内ボタン
                this._guideviewModel.factoringServiceVisible = false;
                // 与信管理案内ボタン
                this._guideviewModel.yoshinKanriServiceVisible = false;
            }
            else if (mode == 2)
            {
                // Mode 2 shows only the gyomu section; every guide button is hidden.
                this._guideviewModel.shiwakeVisible = false;
                this._guideviewModel.gyomuVisible = true;

                // スマートリレーション案内ボタン
                this._guideviewModel.guideSmartRelationVisible = false;
                // 証憑管理案内ボタン
                this._guideviewModel.guideShohyoKanriVisible = false;
                //今回は、インボイスのナビを表示しない
                // インボイス制度対応案内ボタン
                this._guideviewModel.invoiceSeidoTaioVisible = false;
                // ファクタリング案内ボタン
                this._guideviewModel.factoringServiceVisible = false;
                // 与信管理案内ボタン
                this._guideviewModel.yoshinKanriServiceVisible = false;
            }
            //サービス接続用
            else if (mode == 3)
            {
                // Mode 3 shows only the three service buttons.
                this._guideviewModel.shiwakeVisible = false;
                this._guideviewModel.gyomuVisible = false;

                // スマートリレーション案内ボタン
                this._guideviewModel.guideSmartRelationVisible = false;
                // 証憑管理案内ボタン
                this._guideviewModel.guideShohyoKanriVisible = false;
                // インボイス制度対応案内ボタン
                this._guideviewModel.invoiceSeidoTaioVisible = true;
                // ファクタリング案内ボタン
                this._guideviewModel.factoringServiceVisible = true;
                // 与信管理案内ボタン
                this._guideviewModel.yoshinKanriServiceVisible = true;
            }
            //体験の起動の場合はサポートのみ
            else if (mode == 4)
            {
                // Mode 4 differs from mode 1 only in keeping shiwakeVisible false.
                this._guideviewModel.shiwakeVisible = false;
                this._guideviewModel.gyomuVisible = false;

                // スマートリレーション案内ボタン
                this._guideviewModel.guideSmartRelationVisible = true;
                // 証憑管理案内ボタン
                this._guideviewModel.guideShohyoKanriVisible = true;
                //この案内機能は接続サービスのみ表示
                // インボイス制度対応案内ボタン
                this._guideviewModel.invoiceSeidoTaioVisible = false;
                // ファクタリング案内ボタン
                this._guideviewModel.factoringServiceVisible = false;
                // 与信管理案内ボタン
                this._guideviewModel.yoshinKanriServiceVisible = false;

            }
            else
            {
                // Any mode other than 1 to 4 sets all seven flags to false.
                this._guideviewModel.shiwakeVisible = false;
                this._guideviewModel.gyomuVisible = false;

                // スマートリレーション案内ボタン
                this._guideviewModel.guideSmartRelationVisible = false;
                // 証憑管理案内ボタン
                this._guideviewModel.guideShohyoKanriVisible = false;
                // インボイス制度対応案内ボタン
                this._guideviewModel.invoiceSeidoTaioVisible = false;
                // ファクタリング案内ボタン
                this._guideviewModel.factoringServiceVisible = false;
                // 与信管理案内ボタン
                this._guideviewModel.yoshinKanriServiceVisible = false;
            }

            // These values are set for every mode, after the visibility flags.
            this._guideviewModel.adviserAction = adviserAction;
            this._guideviewModel.supportUrl = supportUrl;
            // Stored so that a later four-argument call, such as the one from the SupportUrl
            // callback, keeps this trial flag.
            this._trialMode = trialMode;
            this._guideviewModel.trialMode = trialMode;

            // The new panel is appended to GuidContent after its view model has been fully
            // configured.
            GuidContent.Children.Add(_guidePanel);
        }
        /// <summary>
        /// ヒント案内をセット
        /// </summary>
        /// <param name="hintItem">ヒント案内の配列 nullが渡された場合は初期化</param>
        public void SetHintContents(HintItem[] hintItem)
        {
            // InitGuideContents must have run first, because both branches dereference
            // _guidePanel.
            if (hintItem != null)
            {
                _guideviewModel.hintItem = hintItem;
                _guidePanel.HintLabel.Visibility = System.Windows.Visibility.Visible;
                _guidePanel.HintList.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                //初期化
                _guidePanel.HintLabel.Visibility = System.Windows.Visibility.Collapsed;
                // Passing null only collapses the hint label and list; the previous hintItem stays
                // on the view model.
                _guidePanel.HintList.Visibility = System.Windows.Visibility.Collapsed;
            }
        }


        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="selectCate">初期表示カテゴリ番号</param>
        private void NaviInit(int selectCate)
        {
            //最初一度きりのみ、SelectCateパラメータの数値にオフセットを合わせる
            _isfirstOffsetMove = true;
            // The index is not range-checked here. SetCurrentItem turns an out-of-range value into
            // a null CurrentItem, and the first ScrollChanged after this call, once layout has
            // given the viewer its widths, runs CategorySelect with it.
            _selectIndex = selectCate;

            // カレントコンテンツを更新
            this.SetCurrentItem();

            //スクロールビュー表示が完了したと思われる段階で初期移動関数を登録
            ScrollChangedEvent += FirstMove_ScrollChangedEvent;
        }

        /// <summary>
        /// 選択子カテゴリ番号を親に伝える
        /// </summary>
        /// <param name="activeCateNo">選択カテゴリ番号</param>
        private void SelectedCategory(int activeCateNo)
        {
            // The host is told through SendActionMesEvent_Parent, a different event from
            // SendActionMesEvent. SelectCate is not subscribed to it, so raising it does not
            // select again.
            var evArg = new Navi.Controls.SendSelectCategoryEventArgs(BaseNaviControl.SendActionMesEvent_Parent, activeCateNo);
            this.RaiseEvent(evArg);
        }

        #region プロパティ

        /// <summary>
        /// ナビコントロールのカテゴリメニューのアイテム
        /// </summary>
        public System.Collections.IEnumerable MenuItems
        {
            get
            {
                return (System.Collections.IEnumerable)this.GetValue(BaseNaviControl.MenuItemsProperty);
            }
            set
            {
                this.SetValue(BaseNaviControl.MenuItemsProperty, value);
            }
        }

        /// <summary>
        /// Bindable category menu items. A change is passed to SetCatgoryMenu by the callback
        /// below.
        /// </summary>
        public static readonly DependencyProperty MenuItemsProperty = DependencyProperty.Register(
            "MenuItems", typeof(System.Collections.IEnumerable), typeof(BaseNaviControl), new FrameworkPropertyMetadata((System.Collections.IEnumerable)null, FrameworkPropertyMetadataOptions.AffectsRender, OnMenuItemsPropertyChanged));

        private static void OnMenuItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BaseNaviControl obj = (BaseNaviControl)d;

            // Only sequences of CategoryMenuItem are applied. Any other value, or null, leaves the
            // current menu unchanged.
            var newValue = e.NewValue as IEnumerable<CategoryMenuItem>;
            if (e.NewValue != null && newValue != null)
            {
                // ToArray copies the items at this moment, so later changes to a bound collection
                // are not seen until the property is set again.
                obj.SetCatgoryMenu(newValue.ToArray(), null);
            }
        }

        /// <summary>
        /// ナビコントロールのナビゲーション対象コントロールのコレクション
        /// </summary>
        public System.Collections.IEnumerable NavigationItems
        {
            get
            {
                return (System.Collections.IEnumerable)this.GetValue(BaseNaviControl.NavigationItemsProperty);
            }
            set
            {
                this.SetValue(BaseNaviControl.NavigationItemsProperty, value);
            }
        }

        public static readonly DependencyProperty NavigationItemsProperty = DependencyProperty.Register(
            "NavigationItems", typeof(System.Collections.IEnumerable), typeof(BaseNaviControl), new FrameworkPropertyMetadata((System.Collections.IEnumerable)null, FrameworkPropertyMetadataOptions.AffectsRender, OnNavigationItemsPropertyChanged));

        private static void OnNavigationItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BaseNaviControl obj = (BaseNaviControl)d;

            // Only sequences of UserControl are applied, and a null value keeps the current pages.
            var newValue = e.NewValue as IEnumerable<UserControl>;
            if (e.NewValue != null && newValue != null)
            {
                // Every new page set is copied and rebuilt with page 0 as the initial selection.
                obj.SetNaviControl(newValue.ToArray(), 0);
            }
        }

        /// <summary>
        /// ナビコントロールの サポートURL
        /// </summary>
        public string SupportUrl
        {
            get
            {
                return (string)this.GetValue(BaseNaviControl.SupportUrlProperty);
            }
            set
            {
                this.SetValue(BaseNaviControl.SupportUrlProperty, value);
            }
        }

        /// <summary>
        /// Bindable support address. Each non-null value rebuilds the guide panel.
        /// </summary>
        public static readonly DependencyProperty SupportUrlProperty = DependencyProperty.Register(
            "SupportUrl", typeof(string), typeof(BaseNaviControl), new FrameworkPropertyMetadata((string)null, OnSupportUrlPropertyChanged));

        private static void OnSupportUrlPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BaseNaviControl obj = (BaseNaviControl)d;

            if (e.NewValue != null)
            {
                // Rebuilds the guide with a zero parent handle, mode 0 (every guide button
                // hidden), an empty adviser action and the stored trial flag.
                obj.InitGuideContents(IntPtr.Zero, 0, e.NewValue.ToString(), "");
            }
        }

        /// <summary>
        /// ちょっと使い方マスターから開くコマンド
        /// </summary>
        public ICommand MovieCommand
        {
            get
            {
                return (ICommand)this.GetValue(MovieCommandProperty);
            }
            set
            {
                this.SetValue(MovieCommandProperty, value);
            }
        }

        public static readonly DependencyProperty MovieCommandProperty = DependencyProperty.Register(
            "MovieCommand", typeof(ICommand), typeof(BaseNaviControl), new FrameworkPropertyMetadata((ICommand)null, OnMovieUrlCommandPropertyChanged));

        /// <summary>
        /// Empty callback: the command is read when the guide event fires, in SendMovieGuide, so a
        /// change needs no action here.
        /// </summary>
        private static void OnMovieUrlCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }


        /// <summary>
        /// スマートリレーション案内を開くコマンド
        /// </summary>
        public ICommand SmartRelationCommand
        {
            get
            {
                return (ICommand)this.GetValue(SmartRelationCommandProperty);
            }
            set
            {
                this.SetValue(SmartRelationCommandProperty, value);
            }
        }

        /// <summary>
        /// Run by SendSmartRelationGuide when SendSmartRelationGuideEvent arrives.
        /// </summary>
        public static readonly DependencyProperty SmartRelationCommandProperty = DependencyProperty.Register(
            "SmartRelationCommand", typeof(ICommand), typeof(BaseNaviControl), new FrameworkPropertyMetadata((ICommand)null, OnSmartRelationCommandPropertyChanged));

        private static void OnSmartRelationCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// 証憑管理案内を開くコマンド
        /// </summary>
        public ICommand InvoiceCommand
        {
            get
            {
                return (ICommand)this.GetValue(InvoiceCommandProperty);
            }
            set
            {
                this.SetValue(InvoiceCommandProperty, value);
            }
        }

        /// <summary>
        /// InvoiceCommand is the one SendShohyoKanriGuide runs for SendShohyoKanriGuideEvent.
        /// </summary>
        public static readonly DependencyProperty InvoiceCommandProperty = DependencyProperty.Register(
            "InvoiceCommand", typeof(ICommand), typeof(BaseNaviControl), new FrameworkPropertyMetadata((ICommand)null, OnInvoiceUrlCommandPropertyChanged));

        private static void OnInvoiceUrlCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// インボイス制度対応案内を開くコマンド
        /// </summary>
        public ICommand InvoiceSeidoTaioCommand
        {
            get
            {
                return (ICommand)this.GetValue(InvoiceSeidoTaioCommandProperty);
            }
            set
            {
                this.SetValue(InvoiceSeidoTaioCommandProperty, value);
            }
        }

        /// <summary>
        /// Run by SendInvoiceSeidoTaioGuide for SendInvoiceSeidoTaioEvent.
        /// </summary>
        public static readonly DependencyProperty InvoiceSeidoTaioCommandProperty = DependencyProperty.Register(
            "InvoiceSeidoTaioCommand", typeof(ICommand), typeof(BaseNaviControl), new FrameworkPropertyMetadata((ICommand)null, OnInvoiceSeidoTaioUrlCommandPropertyChanged));

        private static void OnInvoiceSeidoTaioUrlCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// ファクタリングサービス案内を開くコマンド
        /// </summary>
        public ICommand FactoringServiceCommand
        {
            get
            {
                return (ICommand)this.GetValue(FactoringServiceCommandProperty);
            }
            set
            {
                this.SetValue(FactoringServiceCommandProperty, value);
            }
        }

        /// <summary>
        /// Run by SendFactoringServiceGuide for SendFactoringServiceEvent.
        /// </summary>
        public static readonly DependencyProperty FactoringServiceCommandProperty = DependencyProperty.Register(
            "FactoringServiceCommand", typeof(ICommand), typeof(BaseNaviControl), new FrameworkPropertyMetadata((ICommand)null, OnFactoringServiceUrlCommandPropertyChanged));

        private static void OnFactoringServiceUrlCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// 与信管理サービス案内を開くコマンド
        /// </summary>
        public ICommand YoshinKanriServiceCommand
        {
            get
            {
                return (ICommand)this.GetValue(YoshinKanriServiceCommandProperty);
            }
            set
            {
                this.SetValue(YoshinKanriServiceCommandProperty, value);
            }
        }

        /// <summary>
        /// Run by SendYoshinKanriServiceGuide for SendYoshinKanriServiceEvent.
        /// </summary>
        public static readonly DependencyProperty YoshinKanriServiceCommandProperty = DependencyProperty.Register(
            "YoshinKanriServiceCommand", typeof(ICommand), typeof(BaseNaviControl), new FrameworkPropertyMetadata((ICommand)null, OnYoshinKanriServiceUrlCommandPropertyChanged));

        private static void OnYoshinKanriServiceUrlCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// ガイドパネルレジストリーパス
        /// </summary>
        public string ShowGuidePanelRegistryPath
        {
            get
            {
                return (string)this.GetValue(BaseNaviControl.ShowGuidePanelRegistryPathProperty);
            }
            set
            {
                this.SetValue(BaseNaviControl.ShowGuidePanelRegistryPathProperty, value);
            }
        }

        /// <summary>
        /// Setting the path reads the stored visibility at once. Writes use whatever path is
        /// current, so the path should be set before IsGuideVisible is changed.
        /// </summary>
        public static readonly DependencyProperty ShowGuidePanelRegistryPathProperty = DependencyProperty.Register(
            "ShowGuidePanelRegistryPath", typeof(string), typeof(BaseNaviControl), new FrameworkPropertyMetadata((string)null, FrameworkPropertyMetadataOptions.None, OnShowGuidePanelRegistryPathPropertyChanged));

        private static void OnShowGuidePanelRegistryPathPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BaseNaviControl obj = (BaseNaviControl)d;

            if (e.NewValue != null)
            {
                obj.GetGuideVisibleRegistryValue();
            }
        }

        /// <summary>
        /// ガイドパネルが表示状態かどうか
        /// </summary>
        public bool IsGuideVisible
        {
            get
            {
                return (bool)this.GetValue(BaseNaviControl.IsGuideVisibleProperty);
            }
            set
            {
                this.SetValue(BaseNaviControl.IsGuideVisibleProperty, value);
            }
        }

        /// <summary>
        /// Defaults to true (panel shown). A change re-measures this control and its parent.
        /// </summary>
        public static readonly DependencyProperty IsGuideVisibleProperty = DependencyProperty.Register(
            "IsGuideVisible", typeof(bool), typeof(BaseNaviControl), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender, OnIsGuideVisiblePropertyChanged));

        private static void OnIsGuideVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BaseNaviControl obj = (BaseNaviControl)d;

            // A bool property's new value is never null, so every change stores the state in the
            // registry.
            if (e.NewValue as bool? != null)
            {
                obj.SetGuideVisibleRegistryValue();
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// ナビコンテンツのスクロール変更イベント
        /// </summary>
        public event ScrollChangedEventHandler ScrollChangedEvent
        {
            // Subscriptions go straight to NaviScrollView.ScrollChanged, so handlers get the
            // scroll viewer as sender and its event arguments. Removal needs the same delegate
            // instance.
            add
            {
                NaviScrollView.ScrollChanged += value;
            }
            remove
            {
                NaviScrollView.ScrollChanged -= value;
            }
        }

        /// <summary>
        /// 選択番号を取得する
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // −1 until NaviInit runs. After that it holds the last requested index, which may
                // be outside the page range.
                return _selectIndex;
            }
        }

        /// <summary>
        /// ナビバーコンテンツの幅を返す
        /// </summary>
        public double NaviContentWidth
        {
            get
            {
                if (NaviGrid.Children.Count > 0)
                {
                    // The extent is divided by Count + 1 because the last page's right margin adds
                    // about one more page slot. Three pages 300 wide with margin 10 give 320 + 320
                    // + 640 = 1280, and 1280 / 4 = 320, one page slot.
                    return NaviScrollView.ExtentWidth / (NaviGrid.Children.Count + 1);
                }
                return 0.0;
            }
        }

        /// <summary>
        /// サイドにあるカレント表示していないコンテンツの表示幅
        /// </summary>
        public double SideNaviContentVisibleWidth
        {
            get
            {
                // Width left on each side of a centred page: a viewport of 800 with slots of 320
                // leaves (800 − 320) / 2 = 240. A viewport narrower than a slot gives 0.
                var visibleWidth = NaviScrollView.ViewportWidth - NaviContentWidth;
                if (visibleWidth > 0)
                {
                    return visibleWidth / 2;
                }
                return 0.0;
            }
        }

        /// <summary>
        /// 中央のコントロールをアクティブにする為のサイド移動オフセット量
        /// </summary>
        public double SideMoveOffSet
        {
            get
            {
                // Offset that puts page 1 in the middle: 320 − 240 = 80, so the view spans 80–880
                // around the slot 320–640, both centred on 480.
                return NaviContentWidth - SideNaviContentVisibleWidth;
            }
        }

        private void SendMovieGuide(object sender, RoutedEventArgs args)
        {
            // Runs only when a command is bound and CanExecute(null) allows it; with no command
            // bound, the event does nothing. The handlers below follow the same pattern.
            if (MovieCommand != null && MovieCommand.CanExecute(null))
            {
                MovieCommand.Execute(null);
            }
        }

        private void SendSmartRelationGuide(object sender, RoutedEventArgs args)
        {
            // Null or disabled command: the event is ignored.
            if (SmartRelationCommand != null && SmartRelationCommand.CanExecute(null))
            {
                SmartRelationCommand.Execute(null);
            }
        }

        private void SendShohyoKanriGuide(object sender, RoutedEventArgs args)
        {
            // The receipt guide event runs InvoiceCommand, not a command with a matching name.
            if (InvoiceCommand != null && InvoiceCommand.CanExecute(null))
            {
                InvoiceCommand.Execute(null);
            }
        }

        private void SendInvoiceSeidoTaioGuide(object sender, RoutedEventArgs args)
        {
            if (InvoiceSeidoTaioCommand != null && InvoiceSeidoTaioCommand.CanExecute(null))
            {
                InvoiceSeidoTaioCommand.Execute(null);
            }
        }

        private void SendFactoringServiceGuide(object sender, RoutedEventArgs args)
        {
            if (FactoringServiceCommand != null && FactoringServiceCommand.CanExecute(null))
            {
                FactoringServiceCommand.Execute(null);
            }
        }

        private void SendYoshinKanriServiceGuide(object sender, RoutedEventArgs args)
        {
            if (YoshinKanriServiceCommand != null && YoshinKanriServiceCommand.CanExecute(null))
            {
                YoshinKanriServiceCommand.Execute(null);
            }
        }

        /// <summary>
        /// 選択カテゴリ変更イベント
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void SelectCate(object sender, Navi.Controls.SendSelectCategoryEventArgs e)
        {
            // Handles SendActionMesEvent raised from inside the control and selects the page with
            // the carried index.
            CategorySelect(e.categoryNo);
        }
        /// <summary>
        /// カテゴリ内コントロールにフォーカスセットイベント
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void FocusCate(object sender, Navi.Controls.SendSelectCategoryEventArgs e)
        {
            // Moves focus into the page given by the event; the index must be a valid page.
            SetChildControlFocus(e.categoryNo);
        }

        /// <summary>
        /// カテゴリ選択イベント(カスタムイベント)
        /// </summary>
        public event SendSelectCategoryEventHandler SendSelectCategoryEventHandle1
        {
            // The handler is added on this element, so it receives SendActionMesEvent raised here
            // or bubbled up from any descendant.
            add { AddHandler(BaseNaviControl.SendActionMesEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendActionMesEvent, value); }
        }

        /// <summary>
        /// ちょっと使い方マスターから開くコマンド
        /// </summary>
        public event SendMovieGuideEventHandler SendMovieGuideEventHandle
        {
            // The constructor subscribes SendMovieGuide here; other handlers can be added in the
            // same way.
            add { AddHandler(BaseNaviControl.SendMovieGuideEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendMovieGuideEvent, value); }
        }

        /// <summary>
        /// スマートリレーション案内を開くコマンド
        /// </summary>
        public event SendSmartRelationGuideEventHandler SendSmartRelationGuideEventHandle
        {
            add { AddHandler(BaseNaviControl.SendSmartRelationGuideEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendSmartRelationGuideEvent, value); }
        }

        /// <summary>
        /// 証憑管理案内を開くコマンド
        /// </summary>
        public event SendShohyoKanriGuideEventHandler SendShohyoKanriGuideEventHandle
        {
            add { AddHandler(BaseNaviControl.SendShohyoKanriGuideEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendShohyoKanriGuideEvent, value); }
        }

        /// <summary>
        /// インボイス制度対応案内を開くコマンド
        /// </summary>
        public event SendInvoiceSeidoTaioEventHandler SendInvoiceSeidoTaioEventHandle
        {
            add { AddHandler(BaseNaviControl.SendInvoiceSeidoTaioEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendInvoiceSeidoTaioEvent, value); }
        }

        /// <summary>
        /// ファクタリングサービス案内を開くコマンド
        /// </summary>
        public event SendFactoringServiceEventHandler SendFactoringServiceEventHandle
        {
            add { AddHandler(BaseNaviControl.SendFactoringServiceEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendFactoringServiceEvent, value); }
        }

        /// <summary>
        /// 与信管理サービス案内を開くコマンド
        /// </summary>
        public event SendYoshinKanriServiceEventHandler SendYoshinKanriServiceEventHandle
        {
            add { AddHandler(BaseNaviControl.SendYoshinKanriServiceEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendYoshinKanriServiceEvent, value); }
        }
        #region カスタムイベント

        /// <summary>
        /// Raised by SelectedCategory with the new index on every CategorySelect, including the
        /// deferred first selection.
        /// </summary>
        public event SendSelectCategoryEventHandler SendSelectCategoryEventHandle_Parent
        {
            add { AddHandler(BaseNaviControl.SendActionMesEvent_Parent, value); }
            remove { RemoveHandler(BaseNaviControl.SendActionMesEvent_Parent, value); }
        }

        /// <summary>
        /// Raised by CategoryButton_Click1 with category −1.
        /// </summary>
        public event SendSelectCategoryEventHandler SendClickBottomMenuEventHandle_Parent1
        {
            add { AddHandler(BaseNaviControl.SendActionMesBottomMenuEvent_Parent1, value); }
            remove { RemoveHandler(BaseNaviControl.SendActionMesBottomMenuEvent_Parent1, value); }
        }

        /// <summary>
        /// Raised by CategoryButton_Click2 with category −1.
        /// </summary>
        public event SendSelectCategoryEventHandler SendClickBottomMenuEventHandle_Parent2
        {
            add { AddHandler(BaseNaviControl.SendActionMesBottomMenuEvent_Parent2, value); }
            remove { RemoveHandler(BaseNaviControl.SendActionMesBottomMenuEvent_Parent2, value); }
        }

        /// <summary>
        /// The constructor subscribes FocusCate, which moves keyboard focus into the page with the
        /// carried index.
        /// </summary>
        public event SendSelectCategoryEventHandler SendNaviPanelFocusEventHandle
        {
            add { AddHandler(BaseNaviControl.SendNaviPanelFocusEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendNaviPanelFocusEvent, value); }
        }

        /// <summary>
        /// Raised once at the end of every scroll animation.
        /// </summary>
        public event SendNaviRedrawEventHandler SendNaviRedrawEventHandle
        {
            add { AddHandler(BaseNaviControl.SendNaviRedrawEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendNaviRedrawEvent, value); }
        }

        /// <summary>
        /// Raised by NaviButton_Click after the toggle, carrying the new visibility.
        /// </summary>
        public event SendGuideVisibleEventHandler SendGuideVisible
        {
            add { AddHandler(BaseNaviControl.SendGuideVisibleEvent, value); }
            remove { RemoveHandler(BaseNaviControl.SendGuideVisibleEvent, value); }
        }
        #endregion
        #endregion

        #region コントロールイベント

        private void NaviButton_Click(object sender, RoutedEventArgs e)
        {
            // The change callback has already written the registry by the time the event below is
            // raised, so listeners see the stored state.
            if (IsGuideVisible == true)
            {
                IsGuideVisible = false;
            }
            else
            {
                IsGuideVisible = true;
            }

            var evArg = new Navi.Controls.SendGuideVisibleEventArgs(BaseNaviControl.SendGuideVisibleEvent, IsGuideVisible);
            this.RaiseEvent(evArg);
        }

        /// <summary>
        /// ロード時に実行するイベント
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void BaseNaviControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribed on load, so recentring on resize starts only once the control is in a
            // visual tree.
            NaviScrollView.ScrollChanged += NaviScrollView_ScrollChanged;
        }

        /// <summary>
        /// BringIntoView 禁止処理 レイアウト変更に伴うコンテンツ表示位置変更を禁止
        /// </summary>
        private void NaviGrid_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops the ScrollViewer from scrolling a focused or newly
            // laid-out page into view on its own.
            e.Handled = true;
        }

        private void NaviScrollView_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Focus moving from the pages to a CategoryButton lets the category menu set up its
            // own focus state.
            if (e.NewFocus is Controls.CategoryButton)
            { _categoryMenu.SetCategoryMenuFocus(); }
        }

        /// <summary>
        /// マウスアップ時に発生するイベント
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void BaseNaviChildControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            UserControl contents = (UserControl)sender;
            // Only a left-button release selects the clicked page; other buttons fall through
            // without changing the selection.
            if (e.ChangedButton == MouseButton.Left)
            {
                // A page's index in the grid's children equals its column, so it serves directly
                // as the category number.
                int no = NaviGrid.Children.IndexOf(contents);
                CategorySelect(no);
            }

            // Left unhandled so controls inside the page still get their own mouse-up.
            e.Handled = false;
            // The flag is cleared after every click on a page, whichever button was used;
            // AnimetionEnd clears it as well.
            NaviAction.IsSuppressSetFocus = false;
        }

        /// <summary>
        /// 最初だけ必要な処理
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void FirstMove_ScrollChangedEvent(object sender, ScrollChangedEventArgs e)
        {
            // Runs once after NaviInit, when the first scroll change shows that the extent and
            // viewport exist and offsets can be computed.
            if (_isfirstOffsetMove)
            {
                CategorySelect(this._selectIndex);
                _isfirstOffsetMove = false;
            }
            // Removed whether or not it acted, so later scroll changes never repeat the initial
            // move.
            ScrollChangedEvent -= FirstMove_ScrollChangedEvent;
        }

        /// <summary>
        /// ScrollViewContent幅変更時などにカレント位置を変更
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void NaviScrollView_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Only a viewport width change recentres. Offset changes from the animation report a
            // zero width change, so they cannot feed back into this handler.
            if (e.ViewportWidthChange != 0.0)
            {
                // Same formula as GetHorizontalOffsetFromIndex. With no pages, the slot width is 0
                // and SideMoveOffSet is −V/2, so the result is clamped to 0.
                double new_offset = this.SideMoveOffSet + this.NaviContentWidth * (this._selectIndex - 1);
                if (new_offset < 0)
                {
                    new_offset = 0;
                }
                SetHorizontalOffSet(new_offset);
            }
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void AnimetionTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so each Start yields exactly one animation.
            _timer.Stop();

            DoubleAnimation animatonEvent = new DoubleAnimation();
            // Starts from the current offset, so an animation that is cut short continues from
            // where the view is.
            animatonEvent.From = NaviScrollView.HorizontalOffset;
            animatonEvent.To = _targetOffset;
            // The first 20% of the time accelerates and the last 20% decelerates; the middle runs
            // at constant speed.
            animatonEvent.AccelerationRatio = 0.2;
            animatonEvent.DecelerationRatio = 0.2;
            // Every move takes 100 ms, however far it goes.
            animatonEvent.Duration = new Duration(TimeSpan.FromMilliseconds(_animetionTime));

            Storyboard st = new Storyboard
            {
                Children = 
                {
                    animatonEvent
                }
            };

            Storyboard.SetTarget(animatonEvent, NaviScrollView);
            // HorizontalOffset on a ScrollViewer is read-only, so the animation targets this
            // property on the viewer instead.
            Storyboard.SetTargetProperty(animatonEvent, new PropertyPath(Navi.Controls.AnimetionScrollViewer.CurrentHorizontalOffsetProperty));

            // When the move completes, AnimetionEnd handles page focus and the redraw notice.
            st.Completed += AnimetionEnd;
            st.Begin();

            // The menu is updated when the animation starts. Page-move mode passes false because
            // focus goes into the page once the animation ends.
            _categoryViewModel.SetActiveCategory(_selectIndex, !_isPageMoveMode);
        }

        /// <summary>
        /// 表示コンテンツのスクロール終了時に呼ばれる
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void AnimetionEnd(object sender, EventArgs e)
        {
            // ページアップ/ダウン移動なら表示コンテンツにフォーカス
            if (_isPageMoveMode)
            {
                // After a Ctrl+PageUp or Ctrl+PageDown move, focus goes into the new page, and the
                // flag is cleared so mouse and event selections do not do this.
                SetChildControlFocus(_selectIndex);
                _isPageMoveMode = false;
            }

            // 表示内容再描画通知
            RoutedEventArgs evArg = new RoutedEventArgs(BaseNaviControl.SendNaviRedrawEvent);
            // Hosts are told on every completed move so they can redraw the shown page.
            this.RaiseEvent(evArg);

            NaviAction.IsSuppressSetFocus = false;
        }
        #endregion

        /// <summary>
        /// コントロールキー同時押しのキー操作
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Control bit is tested, so Ctrl together with Shift or Alt also counts as
            // Ctrl.
            var ctrlKey = Keyboard.Modifiers & ModifierKeys.Control;

            if (ctrlKey != ModifierKeys.Control)
            {
                // Without Ctrl, these keys are swallowed in the tunnelling phase so the scroll
                // viewer cannot move the pages by itself.
                if (e.Key == Key.Home || e.Key == Key.End || e.Key == Key.PageUp || e.Key == Key.PageDown)
                {
                    e.Handled = true;
                }
                return;
            }

            //Ctrlキーと同時にPageUpキーが押されたとき、上段のカテゴリへ
            if (e.Key == Key.PageUp)
            {
                // At page 0 nothing moves, but the key is still handled.
                if (this._selectIndex != 0)
                {
                    this._isPageMoveMode = true;
                    this.CategorySelect(_selectIndex - 1);
                }
                e.Handled = true;

            }
            //Ctrlキーと同時にPageDownキーが押されたとき、下段のカテゴリへ
            else if (e.Key == Key.PageDown)
            {
                // On the last page nothing moves; for example, with 3 pages and index 2, 3 < 3
                // fails.
                if (this._selectIndex + 1 < NaviGrid.Children.Count)
                {
                    this._isPageMoveMode = true;
                    this.CategorySelect(_selectIndex + 1);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// カテゴリボタンのPreviewキーダウンイベント
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void NaviGrid_PreviousKeyDown(object sender, KeyEventArgs e)
        {
            // Left and Right are always marked handled, even when focus cannot move, so the scroll
            // viewer never scrolls on arrow keys.
            if (e.Key == Key.Right)
            {
                this.TryMoveFocus(FocusNavigationDirection.Right);
                e.Handled = true;
            }
            else if (e.Key == Key.Left)
            {
                this.TryMoveFocus(FocusNavigationDirection.Left);
                e.Handled = true;
            }
        }
        private void CategoryButton_Click1(object sender, RoutedEventArgs e)
        {
            // −1 shows that the click came from a bottom menu, not from a page.
            var evArg = new Navi.Controls.SendSelectCategoryEventArgs(BaseNaviControl.SendActionMesBottomMenuEvent_Parent1, -1);
            this.RaiseEvent(evArg);
        }

        private void CategoryButton_Click2(object sender, RoutedEventArgs e)
        {
            // Same as the first bottom button but on its own routed event.
            var evArg = new Navi.Controls.SendSelectCategoryEventArgs(BaseNaviControl.SendActionMesBottomMenuEvent_Parent2, -1);
            this.RaiseEvent(evArg);
        }

        /// <summary>
        /// CurrentItemの内容が変更された場合に、データコンテキストのオブジェクトと合致する表示コンテンツのカテゴリを再描画する
        /// </summary>
        /// <param name="d">DependencyObject</param>
        /// <param name="e">EventArgs</param>
        private static void OnCurrentItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Fires both for host bindings and for SetCurrentItem; the early return below stops
            // SetCurrentItem's own update from selecting again.
            var obj = (BaseNaviControl)d;

            int? selectCate = null;

            if (e.NewValue != null)
            {
                // The page already selected owns this item, so there is nothing to select.
                if (obj._selectIndex >= 0 && obj._selectIndex < obj.NaviGrid.Children.Count
                    && ((FrameworkElement)obj.NaviGrid.Children[obj._selectIndex]).DataContext == e.NewValue)
                {
                    return;
                }

                // Compares by reference and takes the first page whose DataContext is the very
                // same object.
                for (int i = 0; i < obj.NaviGrid.Children.Count; i++)
                {
                    if (((FrameworkElement)obj.NaviGrid.Children[i]).DataContext == e.NewValue)
                    {
                        selectCate = i;
                        break;
                    }
                }

                // If no page holds the item, nothing is selected, yet CurrentItem keeps the new
                // value. A null value does nothing either.
                if (selectCate.HasValue)
                {
                    obj.CategorySelect(selectCate.Value);
                }
            }
        }/// <summary>
         /// ViewModelのオブジェクトとの依存関係バインド時に利用するプロパティ CurrentItem
         /// </summary>
        public object CurrentItem
        {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }

        /// <summary>
        /// BindsTwoWayByDefault is not set, so a binding needs Mode=TwoWay to receive the page
        /// chosen by the user. SetCurrentItem uses SetCurrentValue, which keeps such bindings in
        /// place.
        /// </summary>
        public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register(
            "CurrentItem", typeof(object), typeof(BaseNaviControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnCurrentItemPropertyChanged));

        /// <summary>
        /// 表示状態変更
        /// </summary>
        public static readonly RoutedEvent SendGuideVisibleEvent = EventManager.RegisterRoutedEvent("SendGuideVisibleEvent", RoutingStrategy.Bubble, typeof(SendGuideVisibleEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// ちょっと使い方マスターから開くコマンド
        /// </summary>
        public static readonly RoutedEvent SendMovieGuideEvent = EventManager.RegisterRoutedEvent("SendStartUpGuideEventArgs", RoutingStrategy.Bubble, typeof(SendMovieGuideEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// スマートリレーション案内を開くコマンド
        /// </summary>
        public static readonly RoutedEvent SendSmartRelationGuideEvent = EventManager.RegisterRoutedEvent("SendSmartRelationGuideEventArgs", RoutingStrategy.Bubble, typeof(SendSmartRelationGuideEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// 証憑管理案内を開くコマンド
        /// </summary>
        public static readonly RoutedEvent SendShohyoKanriGuideEvent = EventManager.RegisterRoutedEvent("SendShohyoKanriGuideEventArgs", RoutingStrategy.Bubble, typeof(SendShohyoKanriGuideEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// インボイス制度対応案内を開くコマンド
        /// </summary>
        public static readonly RoutedEvent SendInvoiceSeidoTaioEvent = EventManager.RegisterRoutedEvent("SendInvoiceSeidoTaioEventArgs", RoutingStrategy.Bubble, typeof(SendInvoiceSeidoTaioEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// ファクタリングサービス案内を開くコマンド
        /// </summary>
        public static readonly RoutedEvent SendFactoringServiceEvent = EventManager.RegisterRoutedEvent("SendFactoringServiceEventArgs", RoutingStrategy.Bubble, typeof(SendFactoringServiceEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// 与信管理サービス案内を開くコマンド
        /// </summary>
        public static readonly RoutedEvent SendYoshinKanriServiceEvent = EventManager.RegisterRoutedEvent("SendYoshinKanriServiceEventArgs", RoutingStrategy.Bubble, typeof(SendYoshinKanriServiceEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// カテゴリ選択
        /// </summary>
        public static readonly RoutedEvent SendActionMesEvent = EventManager.RegisterRoutedEvent("SendSelectCategoryEventArgs", RoutingStrategy.Bubble, typeof(SendSelectCategoryEventHandler), typeof(BaseNaviControl));

        #region カスタムイベント定義

        /// <summary>
        /// カテゴリ選択
        /// </summary>
        public static readonly RoutedEvent SendActionMesEvent_Parent = EventManager.RegisterRoutedEvent("SendSelectCategoryEventArgs_Parent", RoutingStrategy.Bubble, typeof(SendSelectCategoryEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// 下メニュー1選択
        /// </summary>
        public static readonly RoutedEvent SendActionMesBottomMenuEvent_Parent1 = EventManager.RegisterRoutedEvent("SendActionMesBottomMenuEvent_Parent1", RoutingStrategy.Bubble, typeof(SendSelectCategoryEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// 下メニュー2選択
        /// </summary>
        public static readonly RoutedEvent SendActionMesBottomMenuEvent_Parent2 = EventManager.RegisterRoutedEvent("SendActionMesBottomMenuEvent_Parent2", RoutingStrategy.Bubble, typeof(SendSelectCategoryEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// カテゴリ内容ページにフォーカス
        /// </summary>
        public static readonly RoutedEvent SendNaviPanelFocusEvent = EventManager.RegisterRoutedEvent("SendNaviPanelFocusEventArgs", RoutingStrategy.Bubble, typeof(SendSelectCategoryEventHandler), typeof(BaseNaviControl));

        /// <summary>
        /// 表示内容再描画通知
        /// </summary>
        public static readonly RoutedEvent SendNaviRedrawEvent = EventManager.RegisterRoutedEvent("SendNaviRedrawEventArgs", RoutingStrategy.Bubble, typeof(SendNaviRedrawEventHandler), typeof(BaseNaviControl));
        #endregion
        /// <summary>
        /// Represents the method that will handle the SendSelectCategoryEvent routed event raised by this element.
        /// </summary>
        public delegate void SendSelectCategoryEventHandler(object sender, Navi.Controls.SendSelectCategoryEventArgs e);
        /// <summary>
        /// Delegate types for the routed events above. The guide-button and redraw events carry
        /// plain RoutedEventArgs with no data.
        /// </summary>
        public delegate void SendMovieGuideEventHandler(object sender, RoutedEventArgs e);
        public delegate void SendSmartRelationGuideEventHandler(object sender, RoutedEventArgs e);
        public delegate void SendShohyoKanriGuideEventHandler(object sender, RoutedEventArgs e);
        public delegate void SendInvoiceSeidoTaioEventHandler(object sender, RoutedEventArgs e);
        public delegate void SendFactoringServiceEventHandler(object sender, RoutedEventArgs e);
        public delegate void SendYoshinKanriServiceEventHandler(object sender, RoutedEventArgs e);
        public delegate void SendGuideVisibleEventHandler(object sender, Navi.Controls.SendGuideVisibleEventArgs e);
        public delegate void SendNaviRedrawEventHandler(object sender, RoutedEventArgs e);
    }



}
