/*
 * Adds drag and drop to a file list grid: dragging selected rows out of it, checking drops while
 * the pointer moves over it, and carrying out drops. A press on a cell records a start point and
 * row, and a move past the system drag distance calls DataGrid_StartDrag. That method puts the
 * selected models into a static list for the whole length of the drag call. It also builds a data
 * object that can stream each file's contents, downloading it to a temp folder on demand, when
 * every item is a file. While that call runs, DragEnter and DragOver use CanDropItem to pick Copy,
 * Move or None, and Drop reads the same static list to upload OS paths, or to move or copy models
 * after confirmation prompts. The static list is cleared once the drag ends, so in-app drops are
 * accepted only while a drag started in this process is in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using Infragistics.Windows.DataPresenter;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Model;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Presentation.Command.Async;
using Obtato.Drive.Client.Presentation.Command.Common;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>リストビュー用データグリッドクラス</summary>
    class ListViewDataGrid : HistoryListViewDataGrid
    {
        /// <summary>コンストラクタ</summary>
        public ListViewDataGrid()
        {
            // Hooks up the drag and drop handlers, including MouseUp, which clears a pending press
            // so that a click released without enough movement never starts a drag later.
            this.PrepareControlsForDragAndDrop();

            this.IsEnabledEnterKey = true;
        }

        /// <summary>このプロセスでドラッグ中のファイルモデルのリスト</summary>
        private static List<FileInfoBaseModel> _draggingData;

        /// <summary>名称変更イベント</summary>
        public static readonly RoutedEvent NameChangedEvent =
                EventManager.RegisterRoutedEvent("NameChanged", RoutingStrategy.Bubble,
                    typeof(RoutedEventHandler), typeof(ListViewDataGrid));

        // C#用の簡易イベント定義
        public event RoutedEventHandler NameChanged
        {
            // Forwarding to AddHandler and RemoveHandler lets handlers attached from C# or from
            // XAML both receive the bubbling routed event.
            add { AddHandler(NameChangedEvent, value); }
            remove { RemoveHandler(NameChangedEvent, value); }
        }

        /// <summary>名称変更イベント発火メソッド</summary>
        private void RaiseNameChangedEvent(object oldValue, object newValue, object dataContextItem)
        {
            // The args carry the old value, the new value and the row's data item, so handlers
            // further up the tree can tell which item was renamed.
            ValueChangedRoutedArgs args = new ValueChangedRoutedArgs(oldValue, newValue, dataContextItem, ListViewDataGrid.NameChangedEvent);
            RaiseEvent(args);
        }

        /// <summary>コントロールにドラッグアンドドロップの準備をする</summary>
        private void PrepareControlsForDragAndDrop()
        {
            // Without AllowDrop, WPF never raises Drop, DragOver or DragEnter on this element, and
            // the handlers below would never run.
            this.AllowDrop = true;
            this.Drop += new DragEventHandler(this.ListViewDataGrid_Drop);
            this.DragOver += new DragEventHandler(this.ListViewDataGrid_DragOver);
            this.DragEnter += new DragEventHandler(this.ListViewDataGrid_DragEnter);
            this.MouseUp += new MouseButtonEventHandler(this.ListViewDataGrid_DragCancel);
        }

        /// <summary>ID指定で一致するモデルを取得【Name変更時ユースケースが使用】</summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        protected FileInfoBaseModel GetTargetRecord(long fileId)
        {
            FileInfoBaseModel model;
            // Linear scan that returns the first model whose FileId matches, or null when none
            // does; each record is cast to DataRecord, so every record in Records is taken to be a
            // data row.
            foreach (Record record in this.Records)
            {
                model = ((DataRecord)record).DataItem as FileInfoBaseModel;
                if (fileId == model.FileId)
                {
                    return model;
                }
            }

            return null;
        }

        /// <summary>フォルダーへのアップロードを行う</summary>
        /// <param name="files">アップロードファイルパス配列</param>
        /// <param name="target">アップロード先フォルダ情報</param>
        private void ExecuteUpload(string[] files, FileInfoBaseModel target)
        {
            // A new helper is built for each call to carry the paths and target. The upload is
            // queued at ApplicationIdle priority, so it runs after pending input and focus changes
            // from the drop; the nested Invoke then runs the command on the same UI thread.
            DragDropHelper Helper = new DragDropHelper();
            Helper.files = files;
            Helper.target = target;
            // 先にフォーカス移動系処理
            Application.Current.Dispatcher.BeginInvoke(new Action(delegate ()
            {
                // フォーカスがうつるまで待て
                Application.Current.Dispatcher.Invoke(new Action(delegate ()
                {
                    // 実際の処理
                    Helper.UploadCommand.Execute();
                }));
            }), DispatcherPriority.ApplicationIdle);

        }

        /// <summary>フォルダーへのコピーを行う</summary>
        /// <param name="originalData">コピー対象ファイルモデルのリスト</param>
        /// <param name="target">コピー先フォルダ情報</param>
        private void ExecuteCopy(List<FileInfoBaseModel> originalData, FileInfoBaseModel target)
        {
            // Unlike upload, copy and move run at once on the calling thread, inside the Drop
            // handler.
            DragDropHelper Helper = new DragDropHelper();
            Helper.originalData = originalData;
            Helper.target = target;
            Helper.CopyCommand.Execute();
        }

        /// <summary>フォルダーへの移動を行う</summary>
        /// <param name="originalData">移動対象ファイルモデルのリスト</param>
        /// <param name="target">移動先フォルダ情報</param>
        private void ExecuteMove(List<FileInfoBaseModel> originalData, FileInfoBaseModel target)
        {
            DragDropHelper Helper = new DragDropHelper();
            Helper.originalData = originalData;
            Helper.target = target;
            Helper.MoveCommand.Execute();
        }

        /// <summary>ボタン文を上書きしたメッセージボックスを表示</summary>
        /// <returns>メッセージボックス結果</returns>
        private MessageBoxResult ShowCustomizedMessage()
        {
            // The static captions are replaced for this one box only: Yes means move and No means
            // copy, which the switch in the Drop handler depends on. Unregister runs in finally,
            // so later boxes get their default labels even if showing this one throws.
            MessageBoxCustomizer.Yes = "移動する";
            MessageBoxCustomizer.No = "コピーする";
            MessageBoxCustomizer.Cancel = "キャンセル";
            MessageBoxCustomizer.Register();
            try
            {
                return ObtatoMessages.Instance.ShowM400();
            }
            finally
            {
                MessageBoxCustomizer.Unregister();
            }
        }

        /// <summary>ドロップ可能かを判断する</summary>
        /// <param name="e">DragEventArgs</param>
        /// <param name="dragData">ドラッグされたファイルモデルのリスト</param>
        /// <returns>ドロップ可能ならtrue, 不可能ならfalse</returns>
        private bool CanDropItem(DragEventArgs e, out List<FileInfoBaseModel> dragData)
        {
            // dragData stays null on every path except an in-app drag, so callers get a list only
            // for drags started in this process.
            dragData = null;

            // 処理横取り
            e.Handled = true;

            // Handled is set first, and Effects starts at None, so every early return below leaves
            // the cursor showing no drop and stops further handling of the event.
            e.Effects = DragDropEffects.None;
            FrameworkElement fe = e.OriginalSource as FrameworkElement;

            // Drops are refused while the main window owns any open window, while drops are turned
            // off on it, or while the app model is in edit mode; Drop repeats this same check.
            var main = (ObtatoDriveView)Application.Current.MainWindow;

            if (main == null || main.OwnedWindows.Count > 0 || !main.EnableDrop || AppModel.Instance.IsInEdit)
            {
                return false;
            }

            // 受け入れ側その１：自PCー＞アプリ
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // For OS file paths the target is the view's selected directory when the pointer
                // is over the list background, or the row's item when it is over a data row. Any
                // other element leaves the target null and the drop is refused.
                var target = default(FileInfoBaseModel);
                if (fe.DataContext is ListViewModel)
                {
                    target = (fe.DataContext as ListViewModel).SelectedDirectory;
                }
                else if (fe.DataContext is DataRecord && ((DataRecord)fe.DataContext).RecordType == RecordType.DataRecord)
                {
                    target = (FileInfoBaseModel)((DataRecord)fe.DataContext).DataItem;
                }

                if (target == null || !target.IsValid || !target.HasAccessAuth)
                {
                    return false;
                }
                // Files coming from outside the app are only ever offered as Copy, never Move.
                e.Effects = DragDropEffects.Copy;
                return true;
            }

            // 受け入れ側その２：アプリ内
            if (e.Data.GetDataPresent(typeof(List<FileInfoBaseModel>)) ||
                e.Data.GetDataPresent(typeof(FileInfoBaseModel)))
            {
                // Same way of finding the target as for OS paths, except that any other data
                // context refuses at once.
                var target = default(FileInfoBaseModel);
                if (fe.DataContext is ListViewModel)
                {
                    target = (fe.DataContext as ListViewModel).SelectedDirectory;
                }
                else if (fe.DataContext is DataRecord && ((DataRecord)fe.DataContext).RecordType == RecordType.DataRecord)
                {
                    target = (FileInfoBaseModel)((DataRecord)fe.DataContext).DataItem;
                }
                else
                {
                    return false;
                }

                // ドラッグ元の中身は読まず、このプロセスでドラッグ中のモデルを使う
                dragData = ListViewDataGrid._draggingData;



                // The checks use the first item's parent, since all items come from one view's
                // selection. They refuse: no drag running in this process; a file target in the
                // items' own folder; the folder the items already sit in; an invalid or
                // unauthorized target; a target that is itself dragged; and a target whose direct
                // parent is dragged. Example: dragging folder A, whose parent is R, onto A or onto
                // R is refused.
                if (dragData == null ||
                    (target is FileInfoModel && (target.Parent.FileId == dragData[0].Parent.FileId)) ||
                    (target.FileId == dragData[0].Parent.FileId) ||
                    !target.IsValid ||
                    !target.HasAccessAuth ||
                    dragData.Exists(a => a.FileId == target.FileId) ||
                    dragData.Exists(a => target.Parent.FileId == a.FileId)
                    )
                {
                    return false;
                }

                // Move is offered only when the source allows it and both sides share a root,
                // matched by reference or by FileId; otherwise the code falls through to the Copy
                // test.
                if ((e.AllowedEffects & DragDropEffects.Move) != DragDropEffects.None)
                {
                    if (dragData[0].Root == target.Root || dragData[0].Root.FileId == target.Root.FileId)
                    {
                        // Both a result and a true flag from the hit test are needed; without them
                        // the drop is refused even though a target was found.
                        var r = this.GetUIElementUnderMouse<CellValuePresenter>(true, e, true);

                        if (!r.HasValue || !r.Value.Value)
                        {
                            return false;
                        }

                        e.Effects = DragDropEffects.Move;
                        return true;
                    }
                }

                // Example: a source allowing All over the same root gets Move above, while the
                // same drag over another root reaches here and gets Copy.
                if ((e.AllowedEffects & DragDropEffects.Copy) != DragDropEffects.None)
                {
                    var r = this.GetUIElementUnderMouse<CellValuePresenter>(true, e, true);

                    if (!r.HasValue || !r.Value.Value)
                    {
                        return false;
                    }

                    e.Effects = DragDropEffects.Copy;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Overload for DragEnter and DragOver, which only need the Effects and Handled side
        /// effects and throw the list away.
        /// </summary>
        private bool CanDropItem(DragEventArgs e)
        {
            var list = default(List<FileInfoBaseModel>);
            return CanDropItem(e, out list);
        }

        protected override void OnEditModeStarted(Infragistics.Windows.DataPresenter.Events.EditModeStartedEventArgs args)
        {
            // Flags the row's model when editing starts; cells whose record holds no
            // FileInfoBaseModel go straight to the base class.
            var target = args.Cell.Record.DataItem as FileInfoBaseModel;
            if (target != null)
            {
                target.IsGetEditingCellValue = true;
            }
            base.OnEditModeStarted(args);
        }

        protected override void OnEditModeEnding(Infragistics.Windows.DataPresenter.Events.EditModeEndingEventArgs args)
        {
            base.OnEditModeEnding(args);
        }

        /// <summary>
        /// コンテキストメニュー表示時にDataGridから抜けないように処理横取り
        /// ※xamlに記述した場合、深い階層でPreviewLostKeyboardFocus_Handlerが先に動くので親階層を動かす
        /// </summary>
        /// <param name="e">KeyboardFocusChangedEventArgs</param>
        protected override void OnPreviewLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Returning here skips only the base class's handling when focus moves to a context
            // menu; Handled is not set, so the event still routes as usual.
            if (e.NewFocus is ContextMenu)
            {
                return;
            }
            base.OnPreviewLostKeyboardFocus(e);
        }


        /// <summary>ドラッグ開始フラグと開始座標、ドラッグ開始レコードを初期化する</summary>
        private void ListViewDataGrid_DragCancel(object sender, EventArgs e)
        {
            // A zero StartPoint is the marker for "no press recorded" that OnMouseMove checks, and
            // MouseDownRecord is cleared along with it.
            this.StartPoint = new Point();
            this._isDragging = false;
            this.MouseDownRecord = null;
        }

        /// <summary>マウスボタン押下時処理</summary>
        /// <param name="e">マウスボタンイベントの引数</param>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // Every press first clears the old drag state; a new start point is recorded only when
            // the press lands on a cell whose hit-test flag is true.
            base.OnPreviewMouseDown(e);
            this.ListViewDataGrid_DragCancel(this, e);

            var r = this.GetUIElementUnderMouse<CellValuePresenter>(true, e, false);
            if (r.HasValue)
            {
                if (r.Value.Value)
                {
                    // Presses on the IsSelected column never arm a drag, so StartPoint stays zero
                    // and the next move cancels.
                    if (string.Equals("IsSelected", (r.Value.Key.Field as FieldItem).Name, StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }
                    this.StartPoint = e.GetPosition(this);
                    // The pressed row is kept so that DataGrid_StartDrag can require it to be part
                    // of the selection.
                    this.MouseDownRecord = (r.Value.Key as DataItemPresenter).Record;
                }
            }


        }

        /// <summary>マウスムーブ時処理</summary>
        /// <param name="e">マウスイベントの引数</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // すでにドラッグ中は何もしない
            if (this._isDragging)
            {
                return;
            }

            // Cancels when no press was recorded, no row was captured, neither the left nor the
            // right button is held, or the grid is in edit mode, for example when moving after the
            // button was released outside the grid.
            if (this.StartPoint.X == 0 && this.StartPoint.Y == 0 ||
                (this.MouseDownRecord == null || (e.LeftButton != MouseButtonState.Pressed && e.RightButton != MouseButtonState.Pressed) || this.IsEditMode))
            {
                this.ListViewDataGrid_DragCancel(this, e);
                return;
            }
            // The pointer must still be over a cell; leaving the cells before the drag starts
            // cancels it.
            var r = this.GetUIElementUnderMouse<CellValuePresenter>(true, e, false);
            if (!r.HasValue || !r.Value.Value)
            {
                this.ListViewDataGrid_DragCancel(this, e);
                return;
            }

            // 現在のマウス座標取得
            Point newPoint = e.GetPosition(this);
            // ドラッグを開始するかどうかチェック
            if ((Math.Abs(newPoint.X - StartPoint.X) > SystemParameters.MinimumHorizontalDragDistance) ||
                (Math.Abs(newPoint.Y - StartPoint.Y) > SystemParameters.MinimumVerticalDragDistance))
            {

                // ドラッグ中のチェック
                if (this._isDragging)
                {
                    return;
                }

                // 連打対策：多重ドラッグを防止
                this._isDragging = true;
                // Example: if the horizontal minimum is 4 pixels, a move from (10,10) to (15,11)
                // is 5 pixels across and starts the drag. _isDragging and a zeroed StartPoint keep
                // later move events from starting a second one.
                this.StartPoint = new Point();

                // ドラッグ開始
                DataGrid_StartDrag(e);

                return;
            }
        }

        /// <summary>ドラッグ開始処理</summary>
        /// <param name="e">マウスイベントの引数</param>
        private void DataGrid_StartDrag(MouseEventArgs e)
        {
            try
            {
                // The payload is every selected row's model in record order, not only the pressed
                // row.
                var dragData = new List<FileInfoBaseModel>();
                // このビューで選択されたファイルをリスト
                this.Records.ToList().ForEach(n =>
                {
                    if (((FileInfoBaseModel)((DataRecord)n).DataItem).IsSelected)
                    {
                        dragData.Add(((FileInfoBaseModel)((DataRecord)n).DataItem));
                    }
                });

                // With nothing selected no drag starts; the finally below still resets the state.
                if (dragData.Count == 0)
                {
                    return;
                }

                // The pressed row's model must be in the selection, compared by reference, so
                // pressing an unselected row and dragging does nothing.
                if (!dragData.Exists(n => n == ((FileInfoBaseModel)((DataRecord)this.MouseDownRecord).DataItem)))
                {
                    return;
                }

                // Both callbacks are queued on the UI dispatcher. The first sets IsDrop and
                // disables the main window, the second clears IsDrop and enables it again, so they
                // mark the span during which the data object calls them.
                var VirtualData = new VirtualDataObject(n =>
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        AppModel.Instance.IsDrop = true;
                        Application.Current.MainWindow.IsEnabled = false;
                    }), new object[] { });
                }, n =>
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        AppModel.Instance.IsDrop = false;
                        Application.Current.MainWindow.IsEnabled = true;
                    }), new object[] { });
                });

                // File contents for other applications are offered only when every dragged item is
                // a plain file; a selection that includes folders carries only the in-app format.
                if (dragData.All(n => n.FileAttribute == FileAttributeType.File))
                {
                    var fds = new List<VirtualDataObject.FileDescriptor>();
                    dragData.ToList().ForEach(n =>
                    {
                        // Each descriptor names one file. Its StreamContents callback builds the
                        // bytes only when asked, writes them into s, and returns whether the write
                        // succeeded.
                        var fd = new VirtualDataObject.FileDescriptor
                        {
                            Name = n.FileName,
                            StreamContents = (s =>
                            {
                                var ret = false;
                                // All of the download and copying is marshalled onto the UI
                                // thread, and the callback waits for it to finish before returning
                                // ret.
                                Application.Current.Dispatcher.Invoke(new Action(() =>
                                {
                                    BackgroundModelManager manager;

                                    var store = "";
                                    var signal = new System.Threading.ManualResetEvent(false);

                                    // Downloads go to a YD subfolder of the user's temp path,
                                    // created when missing; GetTempPath ends with a separator, so
                                    // plain concatenation forms the path.
                                    var dir = string.Format("{0}YD", System.IO.Path.GetTempPath());
                                    if (!System.IO.Directory.Exists(dir))
                                    {
                                        System.IO.Directory.CreateDirectory(dir);
                                    }

                                    try
                                    {
                                        // store is set before the download starts, so the finally
                                        // block can delete the temp copy even when the download
                                        // fails.
                                        store = n.FileName;

                                        // Each file gets its own background mode, which the done
                                        // handler ends.
                                        manager = AppModel.Instance.ObtatoDrive.BeginBackgroundMode();
                                        var work = new FileDownload(manager.GetBackgroundModel(n), dir, false, false, null);
                                        // The nested finally blocks mean End is always called and
                                        // the signal is always set, so WaitOne returns on success,
                                        // cancel or error. Cancellation is not an error; any other
                                        // error is rethrown as FatalErrorException wrapping the
                                        // error's inner exception.
                                        var doneHandler = new EventHandler<BackgroundResultEventArgs>((sender, ex) =>
                                        {
                                            try
                                            {
                                                manager.End();
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    if (ex.Error != null && !(ex.Error is BackgroundCancelledException))
                                                    {
                                                        throw new FatalErrorException("ダウンロード処理で失敗した。", ex.Error.InnerException);
                                                    }
                                                }
                                                finally
                                                {
                                                    signal.Set();
                                                }
                                            }
                                        });
                                        // Starts the background download; the next line then
                                        // blocks until the done handler sets the signal.
                                        var com = new Command.Async.ExecuteBackground(work, doneHandler, true);
                                        com.Execute(null);

                                        signal.WaitOne();

                                        // ダウンロードしたファイルを取得する・・・
                                        if (System.IO.File.Exists(System.IO.Path.Combine(dir, n.FileName)))
                                        {
                                            // The file is copied in 2048-byte chunks. ret becomes
                                            // true after the first successful read, so an empty
                                            // file returns true, while a missing file leaves ret
                                            // false. Example: a 5000-byte file reads 2048, 2048,
                                            // 904, then 0 and stops.
                                            const int bufsz = 2048;
                                            var buffer = new Byte[bufsz];
                                            var buffer2 = new Byte[bufsz];
                                            var len = 0;
                                            using (var fs = new System.IO.FileStream(System.IO.Path.Combine(dir, n.FileName), System.IO.FileMode.Open))
                                            {
                                                while (true)
                                                {
                                                    try
                                                    {
                                                        len = fs.Read(buffer, 0, bufsz);
                                                    }
                                                    catch
                                                    {
                                                        // 読み込みに失敗した場合は転送を中止する
                                                        ret = false;
                                                        // A read failure is rethrown, and the outer catch
                                                        // turns it into DropToExplorerException.
                                                        throw;
                                                    }
                                                    ret = true;
                                                    if (len == 0)
                                                    {
                                                        break;
                                                    }
                                                    s.Write(buffer, 0, len);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ret = false;
                                        // Any failure for this file leaves as
                                        // DropToExplorerException carrying the original message,
                                        // thrown out through Invoke to whoever called
                                        // StreamContents.
                                        throw new DropToExplorerException() { Message = ex.Message };
                                    }
                                    finally
                                    {
                                        // Whatever the outcome, the signal is closed and the temp
                                        // copy is deleted; errors while deleting are ignored.
                                        signal.Close();
                                        try
                                        {
                                            if (System.IO.File.Exists(System.IO.Path.Combine(dir, store)))
                                            {
                                                System.IO.File.Delete(System.IO.Path.Combine(dir, store));
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }));
                                return ret;
                            })
                        };

                        fds.Add(fd);
                    });
                    // The descriptors become the file contents that other applications receive.
                    VirtualData.SetData(fds);
                }
                // The list is also stored under a format named after the FileInfoBaseModel type.
                // CanDropItem checks that format is present but reads the list from the static
                // field instead.
                VirtualData.SetData((short)DataFormats.GetDataFormat(typeof(FileInfoBaseModel).ToString()).Id, dragData);
                // Set just before the drag call, so drop handlers on any grid in this process can
                // read it while the drag is in progress.
                ListViewDataGrid._draggingData = dragData;
                // ドラッグ開始（ドロップ時の処理は、ドロップ側のイベント処理にて行う。）
                // 右クリックドラッグの場合
                if (e.RightButton == MouseButtonState.Pressed)
                {
                    // ファイルを含むならコピー、それ以外は移動のみ可能
                    this.DoDragDropOrClipboardSetDataObject(this, VirtualData, dragData.Any(n => n is FileInfoModel) ? DragDropEffects.Copy : DragDropEffects.Move);
                }
                else
                {
                    // A left-button drag allows every effect and leaves CanDropItem to pick Move
                    // or Copy for each target.
                    this.DoDragDropOrClipboardSetDataObject(this, VirtualData, DragDropEffects.All);
                }
            }
            catch
            {
                // 処理なし
            }
            finally
            {
                // Runs whether the drag ends, is skipped or throws. Clearing the static list makes
                // CanDropItem refuse in-app data afterwards, and the press state is reset for the
                // next drag.
                ListViewDataGrid._draggingData = null;
                this.NeedInEditMode = false;
                this.ListViewDataGrid_DragCancel(null, e);
            }
        }

        /// <summary>ドラッグアンドドロップ(アプリ間でON But アプリ内でOFF)</summary>
        /// <param name="dragSource">オブジェクトを所有する依存関係オブジェクト</param>
        /// <param name="virtualFileDataObject">仮想ファイルデータオブジェクト</param>
        /// <param name="allowedEffects">入手可能なドラッグアンドドロップ動作</param>
        private void DoDragDropOrClipboardSetDataObject(DependencyObject dragSource, VirtualDataObject virtualFileDataObject, DragDropEffects allowedEffects)
        {
            try
            {
                // Any exception thrown out of the drag call is shown to the user as a message
                // rather than passed up to the mouse handler.
                VirtualDataObject.DoDragDrop(dragSource, virtualFileDataObject, allowedEffects);
            }
            catch (Exception ex)
            {
                ObtatoMessages.Instance.ShowM007_05(ex.Message);
            }
        }

        private void ListViewDataGrid_DragEnter(object sender, DragEventArgs e)
        {
            // The result is ignored; only the Effects and Handled that CanDropItem sets matter
            // here.
            this.CanDropItem(e);
        }

        private void ListViewDataGrid_DragOver(object sender, DragEventArgs e)
        {
            this.CanDropItem(e);
        }

        /// <summary>ドロップ時処理</summary>
        /// <param name="sender"></param>
        /// <param name="e">ドラッグ及びドロップのデータを所得する形式を提供する</param>
        private void ListViewDataGrid_Drop(object sender, DragEventArgs e)
        {

            // Same window-state check as CanDropItem, done before anything else, so a blocked drop
            // does nothing at all.
            var main = (ObtatoDriveView)Application.Current.MainWindow;

            if (main == null || main.OwnedWindows.Count > 0 || !main.EnableDrop || AppModel.Instance.IsInEdit)
            {
                return;
            }

            FrameworkElement fe = e.OriginalSource as FrameworkElement;

            var target = default(FileInfoBaseModel);
            // Over the background the selected directory is the target; over any DataRecord, with
            // no RecordType check here, the row's item is.
            if (fe.DataContext is ListViewModel)
            {
                target = (fe.DataContext as ListViewModel).SelectedDirectory;
            }
            else if (fe.DataContext is DataRecord)
            {
                target = (FileInfoBaseModel)((DataRecord)fe.DataContext).DataItem;
            }
            else
            {
                return;
            }
            // A drop on a file row is redirected to that file's parent folder, looked up from its
            // root; for example, dropping on a.txt inside Docs targets Docs.
            if (target is FileInfoModel)
            {
                target = target.Root.FindModel(target.ParentId);
            }

            // まず、ファイル エクスプローラーからのドロップ処理
            var FileDropPaths = e.Data.GetData(DataFormats.FileDrop) as string[];
            // OS file drops go straight to upload and skip the validity and access checks below.
            if (FileDropPaths != null)
            {
                ExecuteUpload(FileDropPaths, target);
                return;
            }

            // 次に、ドロップ先の有効性とアクセス権をチェック
            if (!target.IsValid || !target.HasAccessAuth)
            {
                // In-app drops need a valid target that the user is allowed to access.
                return;
            }

            // 最後にアプリ内
            var dragData = default(List<FileInfoBaseModel>);
            // CanDropItem runs again here to set e.Effects and return the in-process list. It
            // finds the target again from the raw element, so a file row is checked as itself, not
            // as its parent.
            if (!this.CanDropItem(e, out dragData))
            {
                return;
            }

            // These checks repeat CanDropItem's against the redirected folder. Example: dragging
            // items out of folder F and dropping them on a file inside F makes F the target, whose
            // FileId equals the items' parent, so the drop returns.
            if (dragData != null && dragData.Count > 0)
            {
                if (target is FileInfoModel && target.Parent.FileId == dragData[0].Parent.FileId)
                {
                    return;
                }
                if (target.FileId == dragData[0].Parent.FileId)
                {
                    return;
                }

                if (dragData.Exists(a => a.FileId == target.FileId))
                {
                    return;
                }
                if (dragData.Exists(a => target.Parent.FileId == a.FileId))
                {
                    return;
                }

                // A shared root is named in the prompts by the CommonName of its first CommonInfo
                // entry.
                var targetName = target is CommonRootModel ? target.CommonInfo[0].CommonName : target.FileName;

                // Only file models can be copied; in a mixed selection the folders are left out of
                // any copy.
                var linkableList = dragData.Where(a => a is FileInfoModel);

                // ドロップ効果に応じて、それぞれを実行
                if ((e.Effects & DragDropEffects.Move) != DragDropEffects.None)
                {
                    // A move needs one confirmation, and nothing happens unless the answer is Yes.
                    var result = ObtatoMessages.Instance.ShowM401(targetName, dragData);
                    if (result == MessageBoxResult.Yes)
                    {
                        // 移動
                        ExecuteMove(dragData, target);
                    }
                }
                else if ((e.Effects & DragDropEffects.Copy) != DragDropEffects.None)
                {
                    // For a Copy effect within the same root with at least one file, the
                    // relabelled box lets the user choose move, copy or cancel, and each choice
                    // then asks for a second confirmation.
                    if (linkableList.Count() > 0 && dragData[0].Root.FileId == (target.Root).FileId)
                    {
                        var result = this.ShowCustomizedMessage();
                        switch (result)
                        {
                            case MessageBoxResult.Yes:
                                if (ObtatoMessages.Instance.ShowM401(targetName, dragData) == MessageBoxResult.Yes)
                                {
                                    // 移動
                                    ExecuteMove(dragData, target);
                                }
                                break;
                            case MessageBoxResult.No:
                                if (ObtatoMessages.Instance.ShowM402(targetName, linkableList.ToList()) == MessageBoxResult.Yes)
                                {
                                    // コピー
                                    ExecuteCopy(linkableList.ToList(), target);
                                }
                                break;
                            default:
                                return;
                        }
                    }
                    else if (linkableList.Count() > 0 && dragData[0].Root.FileId != (target.Root).FileId)
                    {
                        // Across roots only the files can be copied; a Copy-effect drop of folders
                        // only does nothing.
                        if (ObtatoMessages.Instance.ShowM402(targetName, linkableList.ToList()) == MessageBoxResult.Yes)
                        {
                            // コピー
                            ExecuteCopy(linkableList.ToList(), target);
                        }
                    }
                }


            }
        }

    }
}
