/*
 * Code-behind for an admin window whose left pane is a tree menu in a XamTreeGrid, sitting in a
 * grid column (colDef) that a splitter resizes. The constructor creates an AdminViewModel as
 * DataContext and hands it InvokeTreeMenuClick, so the view model can trigger a menu click by item
 * ids. On the first Loaded the system menu is disabled, the column width is capped and menu depth
 * levels are assigned. Clicking a leaf entry clears IsChecked across the tree and checks the leaf
 * and its ancestors, while clicking a parent entry toggles its expansion. The menu field width
 * follows the column width, but only once a splitter drag has finished. Closing can be vetoed
 * through ICloseGuard.
 */
using Infragistics.Windows;
using Infragistics.Windows.DataPresenter;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Obtato.Drive.Client.Common.Logging;
using Obtato.Drive.Client.Model.Interfaces;
using Obtato.Drive.Client.Presentation.View.Controls;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// AdminView.xaml の相互作用ロジック
    /// </summary>
    public partial class AdminView
    {
        /// <summary>
        /// ドラッグ中か否か
        /// </summary>
        private bool _isDragging = false;
        /// <summary>
        /// 初回Loaded処理済み
        /// </summary>
        private bool _isLoaded = false;

        /// <summary>
        /// ツリーメニューの最大表示幅
        /// </summary>
        private const double TREEMENU_MAX_WIDTH = 230;

        /// <summary>
        /// The view model is created and bound here, before Loaded fires, because AdminView_Loaded
        /// casts DataContext back to AdminViewModel to read TreeMenuItems.
        /// </summary>
        public AdminView()
        {
            // ビュー部分の構築
            this.InitializeComponent();
            // ビューモデル取得とデータコンテキストのリンク
            var vm = new AdminViewModel();
            DataContext = vm;
            // 初回Loadedイベントで各種初期化処理を行う
            this.Loaded += AdminView_Loaded;

            // ツリーメニュークリック時のアクションを仕込む
            vm.TreeMenuClickAction = InvokeTreeMenuClick;
        }


        /// <summary>
        /// 画面イベント：Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdminView_Loaded(object sender, RoutedEventArgs e)
        {
            // 初回Loadedのみ処理
            if (!this._isLoaded)
            {
                // システムメニューの無効化
                CustomSystemControls.DisableSystemMenu(this, true);

                // 画面幅を取得し、ツリーメニューの最大幅（スプリッタバー移動範囲）を画面幅に対し適当な%に設定
                SetSplitterMaxSize();

                // ツリーメニュー項目の階層を設定
                var adminVM = this.DataContext as AdminViewModel;
                // Levels start at 0 for top items and rise by one per SubMenu depth, e.g. top item
                // 0, its child 1, grandchild 2.
                this.SetTreeMenuLevel(adminVM.TreeMenuItems, 0);

                // The flag is set only after every step has run; WPF can raise Loaded more than
                // once, and later events then skip these steps.
                this._isLoaded = true;
            }
        }
        /// <summary>
        /// 画面イベント：ツリーメニューのボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeMenuButton_Click(object sender, RoutedEventArgs e)
        {
            // 子要素取得用
            TreeMenu parent = null;

            // The click can come from an element nested inside the button's template, so the code
            // walks up the visual tree to the grid cell presenter that owns the clicked element.
            var context = Utilities.GetAncestorFromType(e.OriginalSource as DependencyObject, typeof(CellValuePresenter), true) as CellValuePresenter;

            if (context != null)
            {
                // 現在のレコードを取得
                var record = context.Record as DataRecord;
                var obj = record.DataItem as TreeMenu;
                // Rows not bound to a TreeMenu item are ignored.
                if (obj == null)
                {
                    return;
                }

                // 現在のレコードに孫要素がある場合
                if (record != null && record.HasChildren)
                {
                    // 直下の子要素の展開/折り畳みを行う
                    obj.IsExpanded = !obj.IsExpanded;
                }

                // 現在のレコードに孫要素が無い場合（末端の子要素）
                if (!record.HasChildren)
                {
                    // ツリーメニューの全要素を非アクティブにする
                    foreach (var dataRecord in GetAllRecords(this.treeMenu))
                    {
                        var dataItem = dataRecord.DataItem as TreeMenu;
                        if (dataItem != null)
                        {
                            dataItem.IsChecked = false;
                        }
                    }

                    // クリックされたボタンの先頭階層以上まで遡り、子要素をアクティブにする
                    parent = obj;
                    // Example: clicking leaf C under B under A checks C, then B, then A. The loop
                    // ends when A's record has no ParentDataRecord.
                    while (parent != null)
                    {
                        parent.IsChecked = true;

                        // TreeMenu items hold no link to their parent. Each pass therefore climbs
                        // from the clicked record until it reaches the record whose DataItem is
                        // the current item, by reference, and then steps one level up from there.
                        var recordDataItem = record;
                        while (recordDataItem != null && recordDataItem.DataItem != parent)
                        {
                            recordDataItem = recordDataItem.ParentDataRecord;
                        }

                        // Reaching a top-level record, or finding no matching record, ends the
                        // climb.
                        if (recordDataItem != null && recordDataItem.ParentDataRecord != null)
                        {
                            parent = recordDataItem.ParentDataRecord.DataItem as TreeMenu;
                        }
                        else
                        {
                            parent = null;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 画面イベント：データコンテキスト変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            //  終了ボタンが押された場合はViewのCloseイベントを発行する
            var vm = this.DataContext as AdminViewModel;
            if (vm != null)
            {
                // Each call adds another CloseView handler that closes this window.
                vm.CloseView += (ss, ee) =>
                {
                    this.Close();
                };
            }
        }


        /// <summary>
        /// 画面イベント：閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 画面イベント：最大化ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaximizeButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Maximized;
        }
        /// <summary>
        /// 画面イベント：最大化解除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NormalizeButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Normal;
        }


        /// <summary>
        /// 画面イベント：ドラッグ開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Splitter_DragStarted(object sender, DragStartedEventArgs e)
        {
            // While this flag is set, TreeMenu_SizeChanged leaves the field width alone. A single
            // update follows in DragCompleted.
            this._isDragging = true;
        }
        /// <summary>
        /// 画面イベント：ドラッグ完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Splitter_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            this._isDragging = false;
            this.UpdateFieldWidth();
        }
        /// <summary>
        /// 画面イベント：ツリーメニューのサイズ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeMenu_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (!this._isDragging)
            {
                this.UpdateFieldWidth();
            }
        }


        /// <summary>
        /// 画面幅を取得し、ツリーメニューの最大幅（スプリッタバー移動範囲）を画面幅に対し適当な%に設定
        /// </summary>
        private void SetSplitterMaxSize()
        {
            // 画面幅 - マージン分
            var maxWidth = (this.ActualWidth - 50d);
            if (maxWidth > 0)
            {
                this.colDef.MaxWidth = maxWidth;
            }
        }
        /// <summary>
        /// ツリーメニューの列幅を変更する
        /// </summary>
        private void UpdateFieldWidth()
        {
            // 列定義 0番目
            var field = this.treeMenu.FieldLayouts[0].Fields[0];

            // スプリッタバーが移動した場合
            if (this.colDef.ActualWidth > TREEMENU_MAX_WIDTH)
            {
                // Example: a 300 px column gives a 300 px field and a 180 px column gives 230 px,
                // so the field is never narrower than TREEMENU_MAX_WIDTH.
                field.Width = new FieldLength(this.colDef.ActualWidth, FieldLengthUnitType.Pixel);
            }
            else
            {
                field.Width = new FieldLength(TREEMENU_MAX_WIDTH, FieldLengthUnitType.Pixel);
            }
        }


        /// <summary>
        /// ツリーメニューのボタンクリック処理を、指定のボタンコマンドから呼び出す
        /// </summary>
        /// <param name="menuId">第1階層のアイテムID</param>
        /// <param name="subMenuId">遷移先画面のアイテムID</param>
        private void InvokeTreeMenuClick(string menuId, string subMenuId)
        {
            // Only the top items and their direct SubMenu are searched. First throws
            // InvalidOperationException when either id has no match.
            var item = (this.DataContext as AdminViewModel).TreeMenuItems
                .First(x => x.Id == menuId).SubMenu
                .First(x => x.Id == subMenuId);

            // The grid record is found by comparing the bound item by reference. If no record
            // wraps the item, nothing happens.
            var record = this.GetAllRecords(this.treeMenu).FirstOrDefault(r => r.DataItem == (object)item);
            if (record == null)
            {
                return;
            }
            var cell = CellValuePresenter.FromCell(record.Cells["Name"]);
            // The first Button found in the "Name" cell's visual tree is taken as the menu button.
            var button = this.FindChild(cell);
            if (button != null)
            {
                // The routed Click event is raised on the found button, so its Click handlers run
                // as they would for a user click.
                button.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            }
        }
        /// <summary>
        /// ツリーメニューの全レコードを取得する
        /// </summary>
        /// <param name="treeMenu">ツリーメニュー</param>
        /// <returns>全レコード</returns>
        private IEnumerable<DataRecord> GetAllRecords(XamTreeGrid treeMenu)
        {
            // Records are yielded lazily and depth-first, each parent before its children. Every
            // enumeration walks the grid again.
            foreach (var record in treeMenu.Records)
            {
                foreach (var childRecord in this.GetAllRecordsRecursive(record))
                {
                    yield return childRecord;
                }
            }
        }
        /// <summary>
        /// 指定されたレコードの中に含まれるレコードを再帰処理で取得する
        /// </summary>
        /// <param name="record">親レコード</param>
        /// <returns>子要素レコード</returns>
        private IEnumerable<DataRecord> GetAllRecordsRecursive(Record record)
        {
            // Records that are not DataRecords are not yielded, but their child records are still
            // walked.
            if (record is DataRecord dataRecord)
            {
                yield return dataRecord;
            }

            if (record.ViewableChildRecords != null)
            {
                foreach (var child in record.ViewableChildRecords)
                {
                    foreach (var childRecord in this.GetAllRecordsRecursive(child))
                    {
                        yield return childRecord;
                    }
                }
            }
        }
        /// <summary>
        /// ツリーメニューの特定行のボタンコントロールを検索して返す
        /// </summary>
        /// <param name="parent">親コントロール</param>
        /// <returns>ボタンコントロール</returns>
        private Button FindChild(DependencyObject parent)
        {
            // The search is depth-first: each child is tested before its own subtree is searched.
            // It returns the first Button found, or null when there is none.
            var childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (var i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is Button button)
                {
                    return button;
                }

                var found = this.FindChild(child);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }


        /// <summary>
        /// ツリーメニューの階層を設定する
        /// </summary>
        /// <param name="menus">ツリーアイテムリスト</param>
        /// <param name="level">階層レベル</param>
        private void SetTreeMenuLevel(List<TreeMenu> menus, int level)
        {
            foreach (var menu in menus)
            {
                menu.Level = level;
                // SubMenu must be non-null for every item, because Any throws on null. Recursion
                // stops at items whose SubMenu is empty.
                if (menu.SubMenu.Any())
                {
                    this.SetTreeMenuLevel(menu.SubMenu, level + 1);
                }
            }
        }


        // 終了通知
        protected override void OnClosing(CancelEventArgs e)
        {
            // ビューモデルの終了判定の結果、閉じてはいけないときはキャンセルにする
            if (this.DataContext is ICloseGuard ccg && !ccg.CanClose())
            {
                // A veto returns before logging and before base.OnClosing, so the window stays
                // open without any further closing handling.
                e.Cancel = true;
                return;
            }
            new Logger().Info("管理画面を終了します。");
            base.OnClosing(e);
        }
    }
}
