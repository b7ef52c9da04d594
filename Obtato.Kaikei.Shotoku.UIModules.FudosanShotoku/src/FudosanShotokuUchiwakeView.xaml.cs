/*
 * Shows a grid of rows bound to a DataView and lets the user add, copy, edit and delete rows
 * through a presenter, and reorder rows by dragging them. Row order is stored in an "order"
 * column, which is kept as the grid's first sort field. A mouse press respaces that column with
 * gaps, a drop writes a value into a gap, and a header sort or Commit renumbers it 1..n. The
 * mouse, drag-enter, drag-over and drop handlers share drag state through fields that
 * resetDragDropState clears. Initialize must supply the presenter before commands, drops or sorts
 * run, because those call it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Infragistics.Windows;
using Infragistics.Windows.Controls.Events;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Obtato.Kaikei.Shotoku.Library.UI;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.DragDropUtils;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    // The grid helpers of Infragistics, not the business layer's Obtato.Kaikei.Shotoku.Utilities namespace.
    using Utilities = Infragistics.Windows.Utilities;

    /// <summary>
    /// Interaction logic for FudosanShotokuUchiwakeView.xaml
    /// </summary>
    public partial class FudosanShotokuUchiwakeView :
        SlidingBoardCtrlBase,
        IFudosanShotokuUchiwakeView
    {
        /// <summary>
        /// Used both as the caption of every message box shown here and as the value of the Title
        /// property.
        /// </summary>
        private const string TITLE = "不動産所得の収入の内訳";

        /// <summary>
        /// Set only by Initialize; the command, sort, drop, commit and help paths all dereference
        /// it.
        /// </summary>
        private IFudosanShotokuUchiwakePresenter _presenter;

        // DataView
        public DataView DataSource
        {
            // Returns null when the grid's source is anything other than a DataView.
            get { return this.xamDataGrid.DataSource as DataView; }
            set
            {
                this.xamDataGrid.DataSource = value;
                // Points the view's bindings at the grid's record manager rather than at the raw
                // DataView, and refreshes that on every assignment.
                this.DataContext = this.xamDataGrid.RecordManager;
            }
        }

        #region ctor

        public FudosanShotokuUchiwakeView()
        {
            // The named controls used below exist only after InitializeComponent has run, so every
            // later step must stay after it.
            InitializeComponent();

            // Nothing is selected yet at this point, so New is enabled while copy, edit and delete
            // start disabled.
            this.EnableControls();

            //Drag Drop用に設定
            PrepareControlsForDragAndDrop();

            //Orderがキーに指定されているので徳計算案件でソートを行う。
            SortByOrder();
        }

        #endregion

        /// <summary>
        /// Needs at least one record, because Last() throws on an empty collection.
        /// </summary>
        public void BringLastRecordIntoView()
        {
            this.xamDataGrid.BringRecordIntoView(
                this.xamDataGrid.Records.Last());
        }

        public void Initialize(IFudosanShotokuUchiwakePresenter presenter)
        {
            // Stores the presenter for later calls. Nothing else is set up here, so the view works
            // before this call only as far as it avoids the presenter.
            this._presenter = presenter;
        }

        #region Drag&Drop
        private void PrepareControlsForDragAndDrop()
        {
            // Wires the four grid handlers that drive a drag: press arms it, move starts it,
            // release disarms it, and drop applies it.
            this.xamDataGrid.Drop += xamDataGrid_Drop;
            this.xamDataGrid.PreviewMouseMove += xamDataGrid_PreviewMouseMove;
            this.xamDataGrid.PreviewMouseLeftButtonDown += xamDataGrid_PreviewMouseLeftButtonDown;
            this.xamDataGrid.PreviewMouseLeftButtonUp += xamDataGrid_PreviewMouseLeftButtonUp;
        }

        private void resetDragDropState()
        {
            // Clears the flags that arm a drag and mark it running or left, so the next press
            // starts from a clean state.
            this._dragHasLeftScope = false;
            this._canDrag = false;
            this.IsDragging = false;
        }

        void xamDataGrid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.resetDragDropState();
        }

        void xamDataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Walks up from the clicked element to its cell. The result is null when the press
            // lands on a header, scrollbar or empty area, and that case blocks the drag.
            var clickObject = (CellValuePresenter)Utilities
                .GetAncestorFromType(e.OriginalSource as DependencyObject, typeof(CellValuePresenter), false);

            //初期化
            this.resetOrder(this.xamDataGrid.Records.Count + 1, 2);

            // A drag is armed only from a cell and only when exactly one record is selected.
            if (clickObject != null &&
                this.xamDataGrid.SelectedItems.Records.Count == 1)
            {
                this._canDrag = true;
                // Remembers the dragged row's respaced order value; Record_DragEnter and the drop
                // compare it with the target's value to choose the direction.
                currentOrder = (int)(clickObject.Record.DataItem as DataRowView)["order"];
            }
            else
            {
                this._canDrag = false;
            }
            // Recorded relative to the window, so the move handler measures distance in the same
            // coordinates.
            _startPoint = e.GetPosition(null);
        }

        void xamDataGrid_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // IsDragging stays true for the whole blocking drag call, which keeps repeated move
            // events from starting a second drag.
            if (this._canDrag && e.LeftButton == MouseButtonState.Pressed && !this.IsDragging)
            {

                Point position = e.GetPosition(null);

                // The drag starts only once the pointer has moved past the system's minimum drag
                // distance on either axis, so an ordinary click does not begin a drag.
                if (Math.Abs(position.X - _startPoint.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(position.Y - _startPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    StartDragInProcAdorner(e);
                }
            }
        }

        /// <summary>
        /// True only when the drag payload carries a DataRecordPresenter, which is the one type
        /// StartDragInProcAdorner places in it.
        /// </summary>
        bool IsDataRecordDragged(DragEventArgs e)
        {
            return e.Data
                      .GetData(typeof (DataRecordPresenter)) !=
                   null;              
        }

        void xamDataGrid_Drop(object sender, DragEventArgs e)
        {
            //ドラッグしているのがDataRecordでない場合は何もしない
            var recordPresenter = (e.Data.GetData(typeof(DataRecordPresenter)) as DataRecordPresenter);

            // A payload from anywhere else is ignored and only the drag flags are cleared.
            if (!IsDataRecordDragged(e))
            {
                this.resetDragDropState();
                return;
            }
            // The record being moved; its order cell is the only value the drop changes.
            var record = recordPresenter.Record as DataRecord;


            //ドラッグされたところがDataRecordなら,順番を入れ替える。
            var draggedRecordPresenter = Utilities
                .GetAncestorFromType(e.OriginalSource as DependencyObject, typeof(DataRecordPresenter), false) as DataRecordPresenter;


            // Dropping on a row places the moved row just past the target in the direction of
            // travel. With orders 4, 6, 8, dragging 4 onto 8 writes 9 (after 8), and dragging 8
            // onto 4 writes 3 (before 4).
            if (draggedRecordPresenter is DataRecordPresenter)
            {
                (record.DataItem as DataRowView)["order"] =
                    (currentOrder < newOrder) ? 
                    newOrder+1 : newOrder-1;
            }
            else
            {
                //ドラッグされたところが範囲外の場合は最後尾に組む
                (record.DataItem as DataRowView)["order"] = newOrder + 1;
            }
            // Re-applies the order sort so the grid shows the new position right away.
            SortByOrder();

            //初期化情報をリセット            
            this.resetDragDropState();
            // Marks the data as changed, so Cancel_Change will ask for confirmation before
            // discarding the new order.
            this._presenter.IsChangeData = true;
        }
        private void SortByOrder()
        {
            // Sorts on "order" ascending and puts it at index 0, which makes it the primary sort
            // ahead of any other sorted fields.
            FieldSortDescription sort =
                new FieldSortDescription("order", System.ComponentModel.ListSortDirection.Ascending, false);
                                   
            this.xamDataGrid.DefaultFieldLayout.SortedFields.Insert(0, sort);
        }

        private void RemoveSortByOrder()
        {
            FieldSortDescription removeSort = null;
            // Removes only the first "order" sort it finds and leaves any other field sorts in
            // place.
            foreach (FieldSortDescription fieldSortDescription in this.xamDataGrid.DefaultFieldLayout.SortedFields)
            {
                if (fieldSortDescription.FieldName == "order")
                {
                    removeSort = fieldSortDescription;
                    break;
                }
            }

            if (removeSort != null)
            {
                this.xamDataGrid.DefaultFieldLayout.SortedFields.Remove(removeSort);
            }
        }

        /// <summary>
        /// Both are set only while StartDragInProcAdorner is running and are released when the drag
        /// ends.
        /// </summary>
        private DragAdorner _adorner;
        private AdornerLayer _layer;

        /// <summary>
        /// Set by DragScope_DragLeave when the pointer leaves the grid's bounds;
        /// DragScope_QueryContinueDrag reads it to cancel the drag.
        /// </summary>
        private bool _dragHasLeftScope = false;
        private Point _startPoint;
        private bool _canDrag;

        /// <summary>
        /// True from the moment the adorner is shown until the drag call returns or fails.
        /// </summary>
        public bool IsDragging { get; set; }
        public XamDataGrid DragScope { get { return _dragScope; } set { _dragScope = value; } }

        private XamDataGrid _dragScope;

        #region 以下処理はコードビハインドにあったが移動。

        /// <summary>
        /// Runs the whole drag in one call: it shows a floating copy of the active record, attaches
        /// temporary grid handlers, blocks in DoDragDrop until the drop or a cancel, then restores
        /// the grid.
        /// </summary>
        private void StartDragInProcAdorner(MouseEventArgs e)
        {
            //元の値をとっておく
            DragScope = this.xamDataGrid;
            // The grid's AllowDrop setting is saved here and put back after the drag, on both the
            // normal and the exception path.
            bool previousDrop = DragScope.AllowDrop;
            DragScope.AllowDrop = true;

            try
            {
                // The handlers are kept in locals so that exactly these three can be detached once
                // the drag returns.
                DragEventHandler prevEvent = Window1_DragOver;
                this.DragScope.PreviewDragOver += prevEvent;

                DragEventHandler prevEvent2 = DragScope_DragLeave;
                this.DragScope.DragLeave += prevEvent2;

                QueryContinueDragEventHandler prevEvent3 = DragScope_QueryContinueDrag;
                this.DragScope.QueryContinueDrag += prevEvent3;

                DataRecordPresenter item = new DataRecordPresenter();

                // The dragged item is the grid's active record. With no active record, or no
                // realised presenter for it, the method returns and no drag takes place.
                if (DragScope.ActiveRecord != null)
                {
                    item = RecordPresenter.FromRecord(DragScope.ActiveRecord) as DataRecordPresenter;
                }
                else
                {
                    return;
                }

                if (item == null)
                {
                    return;
                }

                // The adorner draws the record presenter over the grid; Window1_DragOver moves it
                // with the pointer.
                _adorner = new DragAdorner(
                    this.DragScope, item, true, 0);

                _layer = AdornerLayer.GetAdornerLayer(this.DragScope);

                _layer.Add(_adorner);

                this.IsDragging = true;

                //事前に、DataRecordPresenterのドラッグは禁止していて、
                //許可しているのはDataRecordPresenterなので
                //DataRecordPresenterだけドラッグオブジェクトに詰める。

                _dragHasLeftScope = false;

                // DataObject stores the presenter under its own type, which is the key
                // IsDataRecordDragged and the Drop handler look up.
                DataObject dtObj = new DataObject(item);
                // Blocks until the drag ends. The Drop handler runs inside this call, so the
                // reorder and flag reset happen before the cleanup below.
                DragDrop.DoDragDrop(this.DragScope, dtObj, DragDropEffects.Link);

                // From here on the grid is restored in the reverse order of setup: AllowDrop, then
                // the adorner, then the three handlers.
                DragScope.AllowDrop = previousDrop;

                #region 後始末

                _layer.Remove(_adorner);
                _adorner = null;

                this.DragScope.DragLeave -= prevEvent2;
                this.DragScope.QueryContinueDrag -= prevEvent3;
                this.DragScope.PreviewDragOver -= prevEvent;
                this.IsDragging = false;
                #endregion
            }
            catch
            {
                // If the drag throws, the grid is restored without detaching the handlers and the
                // drag is disarmed.
                DragScope.AllowDrop = previousDrop;

                _layer.Remove(_adorner);
                _adorner = null;

                this.IsDragging = false;
                this._canDrag = false;
            }
            // Removes the drop-line style from the last row marked by Record_DragEnter.
            if (draggedEnterObject != null)
            {
                //当初のうすい線を表示しているところを戻す
                draggedEnterObject.Style = _previousStyle;
            }
        }

        /// <summary>
        /// ドラッグされたときに線を表示する
        /// _adorner.LeftOffset/TopOffset/ActualWidthは、アダナの表示位置を変更できる
        /// </summary>
        private DataRecordPresenter draggedEnterObject;

        //移動先のレコードの直前に線を置く処理
        void Record_DragEnter(object sender, DragEventArgs e)
        {
            //Dataがドラッグされていないなら何もしない
            if (!IsDataRecordDragged(e))
            {
                // When the payload is not a record, a drag with no allowed effect is started and
                // the drag flags are cleared.
                DragDrop.DoDragDrop(null, e.Data, DragDropEffects.None);
                this.resetDragDropState();
                return;
            }

            //drop先がdataDropできるなら,
            //その部分を点線でオーバーライドするStyleを
            //既存のStyleと保持しておく。
            //保持しておけば元に戻せる
            if (draggedEnterObject == null)
            {
                // On the first entry the entered row's current style is saved. That saved style is
                // later used to restore every row the pointer leaves. Because this field is not
                // cleared when a drag ends, the style saved in the first drag is reused in later
                // drags.
                draggedEnterObject = e.Source as DataRecordPresenter;
                _previousStyle = draggedEnterObject.Style;
            }
            // The target's order value; the drop handler reads it to compute the new position.
            newOrder = (int)((e.Source as DataRecordPresenter).DataRecord.DataItem as DataRowView)["order"];

            //以前のStyleに戻す
            draggedEnterObject.Style = _previousStyle;

            // The row just entered becomes the one to restore on the next entry and when the drag
            // ends.
            draggedEnterObject = e.Source as DataRecordPresenter;

            //カレントの位置より後ならば
            if (currentOrder < newOrder)
            {
                //新しいStyleに書き換える
                draggedEnterObject.Style = 
                    this.xamDataGrid.Resources["dataRecordUnderLine"] as Style;
            }
            else
            {
                // Moving up or onto a row placed earlier draws a line above the target, matching
                // the drop, which writes newOrder - 1.
                draggedEnterObject.Style =
                    this.xamDataGrid.Resources["dataRecordAboveLine"] as Style;
            }
        }

        #region ドラッグ終了時にPreviousStyleをもとに戻す

        /// <summary>
        /// Shared between Record_DragEnter, the mouse-press handler and the drop handler.
        /// currentOrder is the dragged row's value and newOrder is the value of the last row
        /// entered.
        /// </summary>
        private Style _previousStyle;
        private int currentOrder;
        private int newOrder;

        private void DragScope_DragLeave(object sender, DragEventArgs e)
        {
            // DragLeave also arrives from child elements as the pointer crosses rows; only a leave
            // raised by the grid itself, at a point outside its content bounds, counts as leaving.
            if (e.OriginalSource == DragScope)
            {
                Point point = e.GetPosition(DragScope);

                if (!VisualTreeHelper.GetContentBounds(DragScope).Contains(point))
                {
                    // This flag makes QueryContinueDrag cancel the drag on its next poll.
                    _dragHasLeftScope = true;
                    e.Handled = true;
                }
            }
        }

        #endregion
        #region ドラッグ中にPopupの移動

        private void Window1_DragOver(object sender, DragEventArgs args)
        {
            // Keeps the floating record under the pointer, in grid coordinates.
            if (_adorner != null)
            {
                _adorner.LeftOffset = args.GetPosition(DragScope).X;
                _adorner.TopOffset = args.GetPosition(DragScope).Y;

                if (DragScope.ScrollInfo != null)
                {

                    // Auto-scroll: within 100 units of the bottom of the scroll owner, each
                    // DragOver event scrolls down by one. Above the top edge, each event scrolls
                    // up by one.
                    if (_adorner.TopOffset > DragScope.ScrollInfo.ScrollOwner.ActualHeight - 100)
                    {
                        DragScope.ScrollInfo.SetVerticalOffset(DragScope.ScrollInfo.VerticalOffset + 1);
                        return;
                    }

                    if (_adorner.TopOffset < 0)
                    {
                        DragScope.ScrollInfo.SetVerticalOffset(DragScope.ScrollInfo.VerticalOffset - 1);
                    }
                }
            }
        }

        #endregion
        #region ドラッグ中に異常が発生したら終了する
        /// <summary>
        /// Polled repeatedly during DoDragDrop; once the pointer has left the grid, the drag is
        /// cancelled instead of continuing.
        /// </summary>
        private void DragScope_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (_dragHasLeftScope)
            {
                e.Action = DragAction.Cancel;
                e.Handled = true;
            }
        }


        #endregion

        #endregion

        #endregion //Drag&Drop
        #region クリック
        #region 操作ボタンイベント
        public void ClearSelection()
        {

            // Clears both the active record and the selection, so the selection handler disables
            // copy, edit and delete.
            this.xamDataGrid.ActiveRecord = null;

            this.xamDataGrid.SelectedItems.Records.Clear();

            // Also resets that layout row to size to its content.
            this.row3.Height = GridLength.Auto;
        }

        protected void EnableControls()
        {
            // New stays enabled whatever the selection is.
            this.buttonNew.IsEnabled = true;

            // Copy and edit require exactly one selected record that is not deleted. For example,
            // two selected records, or one deleted one, disable both.
            this.SetIsEnabledCopyUIControls(CountValidRows() == 1);

            // 削除Enable/Disable
            this.SetIsEnabledDeleteUIControls(
                this.xamDataGrid.SelectedItems.Records.Count >= 1);
        }

        private void SetIsEnabledCopyUIControls(bool state)
        {
            // 複写
            this.buttonFukusha.IsEnabled = state;
            this.menuItemFukusha.IsEnabled = state;

            // 変更
            this.buttonEdit.IsEnabled = state;
            this.menuItemEdit.IsEnabled = state;
        }

        private void SetIsEnabledDeleteUIControls(bool state)
        {
            this.buttonDelete.IsEnabled = state;
            this.menuItemDelete.IsEnabled = state;
        }

        /// <summary>
        /// Counts the selected records whose IsDeleted flag is false.
        /// </summary>
        private int CountValidRows()
        {
            int count = 0;
            foreach (DataRecord record in this.xamDataGrid.SelectedItems.Records)
            {
                if (!record.IsDeleted)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// After refreshing the buttons, moves any existing selection to the last record and makes
        /// that record active.
        /// </summary>
        public void ReflectItemSelection()
        {
            this.EnableControls();

            if (this.xamDataGrid.SelectedItems.Records.Count >= 1)
            {
                // ToList takes a snapshot first, because clearing IsSelected changes the live
                // selection collection during the loop.
                foreach (var record in this.xamDataGrid.SelectedItems.Records.Cast<Record>().ToList())
                {
                    record.IsActive = false;
                    record.IsSelected = false;
                }

                this.xamDataGrid.Records[this.xamDataGrid.Records.Count - 1].IsSelected = true;

                this.xamDataGrid.ActiveRecord =
                    this.xamDataGrid.Records[this.xamDataGrid.Records.Count - 1];

            }
        }
        #endregion
        #endregion

        #region ウインドウイベント
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {//初期フォーカス
            // Puts initial focus on the New button when the window loads.
            this.buttonNew.Focus();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
        }
        #endregion
        #region OrderColumnのReset
        /// <summary>
        /// Renumbers the order column 1, 2, 3… in the grid's sorted sequence.
        /// </summary>
        protected void resetOrder()
        {
            resetOrder(1, 1);
        }

        /// <summary>
        /// Writes Index * step + startIndex into each sorted record's order value and ends the edit
        /// so the value is committed to the row. With step 2 and startIndex 4, records at Index 0,
        /// 1, 2 get 4, 6, 8.
        /// </summary>
        protected void resetOrder(int startIndex, int step)
        {
            foreach (DataRecord sortedRecord in this.xamDataGrid.RecordManager.Sorted)
            {
                var rowView = sortedRecord.DataItem as DataRowView;
                rowView["order"] = sortedRecord.Index * step + startIndex;
                rowView.EndEdit();
            }
        }

        /// <summary>
        /// A header sort must win over the order sort, so the order sort is removed first and the
        /// data is marked as changed.
        /// </summary>
        void xamDataGrid_Sorting(object sender, SortingEventArgs e)
        {
            // ソートで行が移動したとしても、orderは変更されない。
            RemoveSortByOrder();
            this._presenter.IsChangeData = true;
        }

        void xamDataGrid_Sorted(object sender, SortedEventArgs e)
        {
            // Once the header sort is done, the displayed sequence is written back into the order
            // column as 1..n.
            resetOrder();
        }

        #endregion
        #region コマンド

        private void CommandNew(object sender, RoutedEventArgs e)
        {
            // Ctrl+Enter on this command asks to slide the board out instead of adding a row.
            if (this.HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }
            // The null argument asks for a blank new row, in contrast to CommandFukusha, which
            // passes the source row. The last record is then selected and made active.
            this._presenter.New(null);
            this.SelectTailRecord();
        }

        private void CommandEdit(object sender, RoutedEventArgs e)
        {
            // Edit works only on exactly one selected record, and the edit target is the active
            // item.
            if (this.xamDataGrid.SelectedItems.Records.Count != 1)
            {
                return;
            }

            if (this.HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }
            var rowView = this.xamDataGrid.ActiveDataItem as DataRowView;
            if (rowView == null)
            {
                return;
            }
            this._presenter.Edit(rowView.Row);
        }

        private void CommandDelete(object sender, RoutedEventArgs e)
        {
            // The delete command is ignored while a message box is already open.
            if (this._messageBox.IsShowing)
            {
                return;
            }

            if (this.HandleKeyDownCtrlEnter())
            {
                e.Handled = true;
                return;
            }

            List<DataRow> rows = new List<DataRow>();

            // A single selection deletes the active item; several selections delete every selected
            // record that is not already deleted.
            if (this.xamDataGrid.SelectedItems.Records.Count == 1)
            {
                // １件の場合
                DataRowView rowView = this.xamDataGrid.ActiveDataItem as DataRowView;
                if (rowView == null)
                {
                    return;
                }
                rows.Add(rowView.Row);
            }
            else
            {
                // ２件以上
                foreach (DataRecord record in this.xamDataGrid.SelectedItems.Records)
                {
                    if (record.IsDeleted)
                    {
                        continue;
                    }
                    rows.Add((record.DataItem as DataRowView).Row);
                }
            }

            // 確認メッセージの表示
            if (rows.Count == 1)
            {
                // １件削除
                if (this._messageBox.Show(
                    Window.GetWindow(this),
                    string.Format("「{0}」 を削除します。よろしいですか？",
                    rows[0]["bukkenName"]), TITLE, MessageBoxButton.YesNo,
                    MessageBoxImage.Exclamation, MessageBoxResult.No) == MessageBoxResult.No)
                {
                    return;
                }
            }
            if (rows.Count > 1)
            {
                // 複数件削除
                if (this._messageBox.Show(
                    Window.GetWindow(this),
                    string.Format("{0}件削除します。よろしいですか？", rows.Count), TITLE, MessageBoxButton.YesNo,
                    MessageBoxImage.Exclamation, MessageBoxResult.No) == MessageBoxResult.No)
                {
                    return;
                }
            }

            // After the presenter deletes, the selection is cleared and the buttons are refreshed,
            // so no stale row stays active.
            this._presenter.Delete(rows);
            
            this.xamDataGrid.ActiveRecord = null;

            this.xamDataGrid.SelectedItems.Records.Clear();

            // UIのEnableの切り替え
            this.EnableControls();

            this.buttonNew.Focus();
        }

        private void SelectTailRecord()
        {
            // 最後の行をActiveにする
            int maxRecord = this.xamDataGrid.Records.Count - 1;
            // An empty grid gives -1 here, and the method returns before indexing.
            if (maxRecord < 0)
            {
                return;
            }

            this.xamDataGrid.ActiveRecord = this.xamDataGrid.Records[maxRecord];
            this.xamDataGrid.SelectedItems.Records.Add(this.xamDataGrid.Records[maxRecord]);
        }

        private void CommandFukusha(object sender, RoutedEventArgs e)
        {
            if (this.xamDataGrid.SelectedItems.Records.Count != 1)
            {
                return;
            }

            var rowView = this.xamDataGrid.ActiveDataItem as DataRowView;
            if (rowView == null)
            {
                return;
            }

            // Passes the selected row to the presenter as the source for a new row. Unlike the
            // other commands, this one has no Ctrl+Enter check.
            this._presenter.New(rowView.Row);
        }

        #endregion

        #region グリッドイベント
        private void xamDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only double-clicks inside a record's cell area open the editor; clicks on headers
            // and empty space are ignored.
            if (Utilities.GetAncestorFromType(e.OriginalSource as DependencyObject,
                typeof(DataRecordCellArea), false) as DataRecordCellArea == null)
            {
                return;
            }

            // 変更をするためのメソッドの呼び出し
            this.CommandEdit(sender, e);
        }

        private void xamDataGrid_CellActivated(object sender, CellActivatedEventArgs e)
        {
            // 選択しているレコード数を、クリアする(セルの選択時は、グリッドの選択を解除させる)
            //そうしないとレコードの表示色だけかわり、ボタンの表示が切り替わらない
            this.xamDataGrid.SelectedItems.Records.Clear();
        }

        private void xamDataGrid_SelectedItemsChanged(object sender, SelectedItemsChangedEventArgs e)
        {
            this.EnableControls();
        }

        // Enter押下時に編集を実行
        private void xamDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                return;
            }

            if (this.xamDataGrid.SelectedItems.Records.Count != 1)
            {
                return;
            }

            // Enter opens the editor only for a single selected data row, and the key is marked
            // handled so the grid does not process it further.
            if (this.xamDataGrid.ActiveDataItem as DataRowView != null)
            {
                this.CommandEdit(sender, e);
                e.Handled = true;
            }
        }

        #endregion

        #region スライドアウト処理

        // フォーカスを戻す先
        private IInputElement _oldFocus;

        /// <summary>
        /// Raised with Cancel false when Ctrl+Enter is pressed on a command.
        /// </summary>
        public event EventHandler<CancelEventArgs> RequestSlideOut;

        private void OnRequestSlideOut(bool isCancel)
        {
            if (this.RequestSlideOut != null)
            {
                this.RequestSlideOut(this, new CancelEventArgs(isCancel));
            }
        }

        private bool HandleKeyDownCtrlEnter()
        {
            // Returns true when Ctrl+Enter triggered the slide-out, so the caller stops its own
            // action.
            if (KeyboardHelper.IsPressedKeyCtrlEnter())
            {
                this.OnRequestSlideOut(false);
                return true;
            }
            return false;
        }

        // 各ボタンイベントでのフォーカス退避位置
        private void Grid_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Keeps the element that is losing focus, so RestoreFocus can return focus to it.
            _oldFocus = e.OldFocus;
        }

        // フォーカス退避位置へフォーカスを戻す
        private void RestoreFocus()
        {
            if (_oldFocus != null)
            {
                _oldFocus.Focus();
            }
        }

        public bool Commit()
        {
            // Refuses to close while a message box or one of the presenter's dialogs is open.
            if (this._messageBox.IsShowing)
            {
                return false;
            }

            if (this._presenter.IsDialogShown)
            {
                return false;
            }

            // Renumbers the order column 1..n before the presenter closes, which removes the gaps
            // left by drag respacing.
            this.resetOrder();

            this._presenter.Close();
            
            return true;
        }

        public void Cancel()
        {
        }

        public bool Cancel_Change()
        {
            // Only asks for confirmation when a drop, sort or presenter change has set
            // IsChangeData. Choosing No, the default, keeps the board open.
            if (this._presenter.IsChangeData)
            {
                if (this._messageBox.Show(
                    Window.GetWindow(this),
                    string.Format(FudosanShotokuUchiwakeResource.MSG_FSU_0050),
                    TITLE,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Exclamation,
                    MessageBoxResult.No) == MessageBoxResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region SlidingBoardControlBase

        public void OnLoad()
        {
            //clickでFocusをあてる処理
            this.buttonNew.Focus();
        }
        

        #endregion

        #region Title

        public string Title
        {
            get { return TITLE; }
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

        #region DataPresenterのMoveコマンドの処理        

        private delegate bool CompareRecord();

        private delegate void MoveCommandAction(ExecutingCommandEventArgs e);

        void DebugPrint(params string[] message)
        {
            foreach (var text in message)
            {
                System.Diagnostics.Debug.Print(text);
            }
        }


        private void ExecuteRecordMoveCommand(
            ExecutingCommandEventArgs e, 
            CompareRecord recordCompare,
            MoveCommandAction actionIfCompareIsTrue)
        {
            // データが１件も無い場合は、コマンド実行をキャンセルする
            if (this.xamDataGrid.Records.Count < 0)
            {
                return;
            }

            // The action runs only when the comparison is true; otherwise the grid runs the
            // command as usual.
            if (recordCompare())
            {
                actionIfCompareIsTrue(e);
            }
        }


        private bool IsSelectingTopRecord()
        {
            // Compares by reference with the first record, so the caller must first make sure
            // Records is not empty.
            return this.xamDataGrid.ActiveRecord 
                == this.xamDataGrid.Records[0];
            
        }

        private bool IsSelectingTailRecord()
        {
            return this.xamDataGrid.ActiveRecord
                == this.xamDataGrid.Records[this.xamDataGrid.Records.Count - 1];
            
        }

        private void PreviousCommandAction(ExecutingCommandEventArgs e)
        {
            // Tabキーでは、先頭レコードで閉じない
            e.Cancel = true;
        }

        private void NextCommandAction(ExecutingCommandEventArgs e)
        {
            // Tabキーでは、最終レコードで閉じない
            e.Cancel = true;
        }

        private void xamDataGrid_ExecutingCommand(object sender, ExecutingCommandEventArgs e)
        {
            // The Count check comes before the comparisons, because they index Records[0] and
            // Records[Count - 1].
            if (e.Command == DataPresenterCommands.RecordPrevious &&
                this.xamDataGrid.Records.Count != 0)
            {
                ExecuteRecordMoveCommand(
                    e,                    
                    this.IsSelectingTopRecord,
                    this.PreviousCommandAction);

                return;
            }

            if (e.Command == DataPresenterCommands.RecordNext && this.xamDataGrid.Records.Count != 0)
            {
                ExecuteRecordMoveCommand(
                    e,                    
                    this.IsSelectingTailRecord,
                    this.NextCommandAction);

                return;
            }
        }

        #endregion

        #region DataPresenterフォーカス
        #region グリッド制御

        private bool IsLocatedInUpsideOfGrid(IInputElement elem)
        {
            // Only the New and copy buttons count as lying above the grid.
            if (elem == this.buttonNew ||
                elem == this.buttonFukusha)
            {
                return true;
            }
            return false;
        }

        // Grid内のレコードにフォーカスがあたらないように制御
        // Tabキー、Enterキーのみ
        private void xamDataGrid_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            //Tab/Enterキー以外でグリッドに入ったら何もしない
            if (!e.KeyboardDevice.IsKeyDown(Key.Return) &&
                !e.KeyboardDevice.IsKeyDown(Key.Tab))
            {
                return;
            }
                      

            // buttonFukushaからTabキーでxamDataGridにFocusが来た時、
            // 先頭データ行にFocusを当てる。
            // ○Focusが来るタイミングは
            //　XamDataGrid上部にあるボタンからTabキーか、
            //　Listbox自体にFocusが当たらないようにしている。
            //　そのため、XamDataGridの先頭ボタンからTabを押下した時のみ、
            //　ListBoxにFocusが即座にあたる
            
            if (e.NewFocus == this.xamDataGrid)
            {
                // When focus reaches the grid itself from one of its record cells, it is sent back
                // to the copy button.
                if (e.OldFocus is DataRecordCellArea)
                {
                    this.buttonFukusha.Focus();
                    return;
                }
                if (IsLocatedInUpsideOfGrid(e.OldFocus))
                {
                    // Coming from a button above the grid, the first record is activated so that
                    // the focus lands on a data row.
                    this.xamDataGrid.ExecuteCommand(DataPresenterCommands.RecordFirstOverall);
                }
            }            
        }
        #endregion


        #region データ行フォーカス
        private void SetScrollViewer(Record record)
        {
            if (record == null)
            {
                return;
            }

            // RecordPresenterを取得する
            RecordPresenter rp = RecordPresenter.FromRecord(record);
            // A record with no realised presenter cannot be brought into view, so nothing is done
            // for it.
            if (rp == null)
            {
                return;
            }

            // 非仮想化状態にして現在のスクロール位置で表示する
            rp.BringIntoView();
        }

        private void xamDataGrid_RecordActivated(object sender, RecordActivatedEventArgs e)
        {
            if (e.Record == null)
            {
                return;
            }

            // Every activation, whether by keyboard, command or code, scrolls the newly active
            // record into view.
            SetScrollViewer(e.Record);
        }
        #endregion
        private void xamDataGrid_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
                    
        }
        #endregion

        #region メッセージ

        private class FudosanShotokuUchiwakeResource
        {
            /// <summary>
            /// The confirmation text shown by Cancel_Change before discarding unsaved changes.
            /// </summary>
            public static readonly string MSG_FSU_0050 =
                "［反映せず閉じる］がクリックされました。\n\nこのまま閉じると、「不動産所得の収入の内訳」の変更は破棄され、帳票に反映されません。よろしいですか？\n\n変更内容を反映させる場合は、［いいえ］を選択して［帳票に反映］をクリックしてください。";
        }

        #endregion

    } // end of class
} // end of namespace
