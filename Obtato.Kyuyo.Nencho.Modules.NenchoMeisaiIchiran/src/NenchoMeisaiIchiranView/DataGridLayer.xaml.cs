/*
 * Hosts a XamDataGrid of NenchoMeisaiIchiranModel records and passes mouse and keyboard actions to
 * a NenchoMeisaiIchiranPresenter, which must be assigned before any dialog, sticky-note or key
 * handler runs. BindData sets the DataContext, points two ObjectDataProvider resources at the view
 * model and at this control, and sets field widths from the grid orientation. Whenever the records
 * in view change, only those models are loaded and told to re-notify their values. Enter and Tab
 * are handled in PreviewKeyDown with grid commands and explicit focusing of the editor inside each
 * cell template. focusableList fixes the field order, and activeCell/activeRecordIndex, kept by
 * CellActivated, give a fallback position when the grid has no usable active cell.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;

using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models; 
using Obtato.CommonApp.WPF.Control.Misc;

using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using System.Windows.Documents;

#endregion

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.NenchoMeisaiIchiranView
{
    /// <summary>
    /// DataGridLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class DataGridLayer : UserControl
    {
        #region フィールドと定数
        /// <summary>
        /// Direction of one keyboard step. In StepRecodCellIndexForVerticalRecord the values work
        /// in pairs. VerticalAbove and HorizontalLeft go to the previous field. VerticalBelow and
        /// HorizontalRight go to the next field. VerticalLeft and HorizontalAbove go to the
        /// previous record. VerticalRight and HorizontalBelow go to the next record. Vertical* is
        /// chosen when Is縦方向に従業員を表示 is false and Horizontal* when it is true.
        /// </summary>
        private enum KeyStepType
        {
            VerticalBelow,
            VerticalAbove,
            VerticalRight,
            VerticalLeft,

            HorizontalBelow,
            HorizontalAbove,
            HorizontalRight,
            HorizontalLeft

        };
        /// <summary>
        /// Last cell activated with a non-empty field name and a non-negative record index. It is
        /// used to reactivate a cell when an empty field is reached, and as the start point when
        /// the grid has no valid active cell.
        /// </summary>
        private Cell activeCell;
        /// <summary>
        /// Record index of activeCell saved at activation time; GetNextStepCell uses it when the
        /// saved cell's own Record.Index has become negative.
        /// </summary>
        private int activeRecordIndex;
        /// <summary>
        /// Field names in keyboard order. Enter and Tab treat the first and last entries as the
        /// ends of a record, and GetNextStepCell indexes into it. Built once in the constructor.
        /// </summary>
        private List<string> focusableList;
        #endregion

        #region Properties
        /// <summary>
        /// 値のバインド状態
        /// </summary>
        public bool Is画面表示モード { get { return true; } }

        /// <summary>
        /// Receives dialog, sticky-note and help requests. Key handling also reads its view model's
        /// orientation flag and its View's sticky-note popup, so it must be set before user input
        /// arrives.
        /// </summary>
        public NenchoMeisaiIchiranPresenter Presenter { get; set; }
        #endregion

        #region 画面イベントハンドラ

        /// <summary>
        /// UserControlロード時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Rebinds on load so the providers receive whatever DataContext the control has at
            // that point, including one set after BindData.
            BindObjectDataProvider();
        }
        /// <summary>
        /// 前職 入力(マウス操作)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ZenshokuNumBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the dialog for the record whose template holds the clicked NumBox; sender has
            // to be a NumBox because the called method casts it.
            ShowZenshokuInputDialog(sender);

        }
        /// <summary>
        /// 前職 入力(キー操作)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void 前職_KeyDown(object sender, KeyEventArgs e)
        {
            // Space opens the dialog from the keyboard. The active cell is saved first because
            // ShowZenshokuInputDialog deactivates it. It is assigned back afterward so navigation
            // resumes from the same cell.
            if (e.Key == Key.Space)
            {
                var cell = xamDataGrid.ActiveCell;
                ShowZenshokuInputDialog(sender);
                xamDataGrid.ActiveCell = cell;
            }
        }
        /// <summary>
        /// マウスダウンイベントの実装
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void JutakuLoanNumBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same flow as the previous-job box: sender must be a NumBox whose DataContext is the
            // row's DataRecord.
            ShowJutakuLoanInputDialog(sender);
        }
        /// <summary>
        /// キーダウンイベントの実装
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void JutakuLoan_KeyDown(object sender, KeyEventArgs e)
        {
            // The cell is saved and restored around the call because the dialog method clears the
            // grid's active cell.
            if (e.Key == Key.Space)
            {
                var cell = xamDataGrid.ActiveCell;
                ShowJutakuLoanInputDialog(sender);
                xamDataGrid.ActiveCell = cell;
            }
        }
        /// <summary>
        /// 扶養親族 入力画面の表示(マウス操作)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void FuyoshinzokuNyuryoku_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // sender here is a Label, which ShowFuyoShinzokuInputDialog casts to find the row.
            ShowFuyoShinzokuInputDialog(sender);
        }
        /// <summary>
        /// 扶養親族 入力(キー操作)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void 扶養親族_入力_KeyDown(object sender, KeyEventArgs e)
        {
            // Same save-and-restore of ActiveCell as the other Space handlers, since the dialog
            // method deactivates the cell.
            if (e.Key == Key.Space)
            {
                var cell = xamDataGrid.ActiveCell;
                ShowFuyoShinzokuInputDialog(sender);
                xamDataGrid.ActiveCell = cell;
            }
        }
        #endregion
        #region privateメソッド
        /// <summary>
        /// ObjectDataProvider を現在のインスタンスに、キー名をクラス名にしてバインドする
        /// </summary>
        private void BindObjectDataProvider()
        {
            // The as-cast gives null when the resource is not an ObjectDataProvider, and that
            // binding is then skipped rather than throwing.
            var provider = (this.Resources["DATA_NenchoMeisaiIchiranViewModel"] as ObjectDataProvider);
            if (provider != null)
            {
                // Takes the current DataContext, so calling this before BindData hands the
                // provider whatever context is present at that moment.
                provider.ObjectInstance = this.DataContext;
            }

            var views = (this.Resources["DATA_View"] as ObjectDataProvider);
            if (views != null)
            {
                // The second provider's object instance is this control itself rather than the
                // view model.
                views.ObjectInstance = this;
            }

        }
        #endregion

        #region コンストラクタと初期処理

        /// <summary>
        /// Builds the visual tree and the field-order list; the grid has no bound view model until
        /// BindData is called.
        /// </summary>
        public DataGridLayer()
        {
            InitializeComponent();
            InitializeFocusableList();
        }

        /// <summary>
        /// DataContextへのバインド
        /// </summary>
        /// <param name="nenchoMeisaiIchiranViewModel">NenchoMeisaiIchiranViewModel</param>
        internal void BindData(NenchoMeisaiIchiranViewModel nenchoMeisaiIchiranViewModel)
        {
            // The DataContext is set first so that BindObjectDataProvider passes the new view
            // model to the provider, not the previous one.
            DataContext = nenchoMeisaiIchiranViewModel;
            BindObjectDataProvider();
            // Widths are reapplied on every bind because they depend on the current
            // gridViewSettings orientation.
            SetRowColumnWidth();
        }
        #endregion

        #region publicメソッド

        /// <summary>
        /// Lazily yields the model behind each record in view. GetRecordsInView is called only once
        /// enumeration starts. Records whose DataItem is not a NenchoMeisaiIchiranModel are
        /// skipped. Nothing is yielded when the grid returns null.
        /// </summary>
        IEnumerable<NenchoMeisaiIchiranModel> GetVisibleMeisaiIchiranModels()
        {
            // DataPresenter がアイテムを表示していない時は null が返る
            var records = xamDataGrid.GetRecordsInView(false /* onlyFirstLastRecords */);
            if (records == null)
            {
                yield break;
            }

            foreach (var rec in records)
            {
                var model = ((DataRecord)rec).DataItem as NenchoMeisaiIchiranModel;
                if (model != null)
                {
                    yield return model;
                }
            }
        }

        /// <summary>
        /// 表示中のレコードをリロードする
        /// </summary>
        internal void ReloadVisibleRecords()
        {
            // 非表示アイテムはロードしない
            foreach (var model in GetVisibleMeisaiIchiranModels())
            {
                // LoadOnce runs on each visible model, then NotifyAllValues raises change
                // notifications so bound cells refresh; records out of view are not touched.
                model.LoadOnce();

                model.NotifyAllValues();
            }
        }

        /// <summary>
        /// Like ReloadVisibleRecords but only re-raises notifications, without calling LoadOnce.
        /// </summary>
        internal void ResendNotifyPropetyChangedForVisibleRecords()
        {
            foreach(var model in GetVisibleMeisaiIchiranModels())
            {
                model.NotifyAllValues();
            }
        }
        #region ケース毎のｾﾙ幅設定

        /// <summary>
        /// フィールドの幅をセットする
        /// </summary>
        public void SetFieldLayouts()
        {
            // Public entry point that reapplies the orientation-dependent widths, for example
            // after the orientation changes.
            SetRowColumnWidth();
        }

        /// <summary>
        /// 行・列の幅
        /// </summary>
        private void SetRowColumnWidth()
        {
            // Only LabelWidth depends on orientation: 150 when vertical, 170 otherwise. CellWidth
            // is 165 in both cases.
            if (this.gridViewSettings.Orientation == Orientation.Vertical)
            {
                this.xamDataGrid.FieldSettings.LabelWidth = 150;
                this.xamDataGrid.FieldSettings.CellWidth = 165;
            }
            else
            {
                this.xamDataGrid.FieldSettings.LabelWidth = 170;
                this.xamDataGrid.FieldSettings.CellWidth = 165;
            }
        }

        #endregion

        /// <summary>
        /// フォーカスを解除してセル無しの状態にする
        /// </summary>
        public void SetCurrentCellNonActive()
        {
            // With no active cell nothing happens. Otherwise the cell is deactivated and the grid
            // itself takes focus so keyboard input stays inside the grid.
            if (this.xamDataGrid.ActiveCell != null)
            {
                this.xamDataGrid.ActiveCell.IsActive = false;
                this.xamDataGrid.Focus();
            }
        }

        /// <summary>
        /// 前職情報入力画面を表示する
        /// </summary>
        /// <param name="sender">イベントハンドラのsender</param>
        public void ShowZenshokuInputDialog(object sender)
        {
            // Deactivating first leaves the grid with no active cell. The keyboard handlers that
            // want the cell back assign it again after this method returns.
            if (this.xamDataGrid.ActiveCell != null)
            {
                this.xamDataGrid.ActiveCell.IsActive = false;
            }
            var numBox = (NumBox)sender;
            numBox.Focus();
            // Inside the cell template the NumBox's DataContext is the DataRecord; its DataItem is
            // the model handed to the Presenter.
            var dataRecord = ((FrameworkElement)numBox).DataContext as DataRecord;
            var nenchoMeisaiIchiranModel = dataRecord.DataItem as NenchoMeisaiIchiranModel;
            Presenter.ShowZenshokuInputDialog(nenchoMeisaiIchiranModel);
        }
        /// <summary>
        /// 住宅ローン控除情報入力画面を表示する
        /// </summary>
        /// <param name="sender">イベントハンドラのsender</param>
        public void ShowJutakuLoanInputDialog(object sender)
        {
            if (this.xamDataGrid.ActiveCell != null)
            {
                this.xamDataGrid.ActiveCell.IsActive = false;
            }
            // Same sequence as the previous-job dialog: clear the active cell, focus the NumBox,
            // resolve the model through its DataRecord.
            var numBox = (NumBox)sender;
            numBox.Focus();
            var dataRecord = ((FrameworkElement)numBox).DataContext as DataRecord;
            var nenchoMeisaiIchiranModel = dataRecord.DataItem as NenchoMeisaiIchiranModel;
            Presenter.ShowJutakuLoanInputDialog(nenchoMeisaiIchiranModel);
        }
        /// <summary>
        /// 扶養親族 入力
        /// </summary>
        /// <param name="sender">sender</param>
        public void ShowFuyoShinzokuInputDialog(object sender)
        {
            // Same flow as the NumBox dialogs, but the sender is cast to Label before being
            // focused.
            if (this.xamDataGrid.ActiveCell != null)
            {
                this.xamDataGrid.ActiveCell.IsActive = false;
            }
            var label = (Label)sender;
            label.Focus();
            var dataRecord = ((FrameworkElement)label).DataContext as DataRecord;
            var nenchoMeisaiIchiranModel = dataRecord.DataItem as NenchoMeisaiIchiranModel;
            Presenter.ShowFuyoShinzokuInputDialog(nenchoMeisaiIchiranModel);
        }
        #endregion


        #region Fusen

        /// <summary>
        /// 付箋入力領域をクリックして付箋説明を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ふせんImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The image's DataContext is the row's DataRecord, and its model tells the Presenter
            // which record's note explanation to show.
            var dataRecord = ((FrameworkElement)sender).DataContext as DataRecord;
            var nenchoMeisaiIchiranModel = dataRecord.DataItem as NenchoMeisaiIchiranModel;
            Presenter.ShowFusenSetsumei(nenchoMeisaiIchiranModel);
        }

        private void closeFusenSetsumeiButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing is handled by the Presenter, which is also used by the Alt key path in
            // PreviewKeyDown.
            Presenter.CloseFusenSetsumei();
        }

        /// <summary>
        /// 付箋に関するヘルプを表示
        /// </summary>
        private void showFusenSetsumeiHelpButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the help topic for sticky notes through the HelpManager singleton.
            HelpManager.Instance.ShowHelp(HelpTopicID.ふせん説明);
        }

        private void ふせんImage_MouseEnter(object sender, MouseEventArgs e)
        {
            // StaysOpen is true while the pointer is over the image and false once it leaves, so
            // the explanation's closing behaviour depends on the pointer position.
            fusenSetsumei.StaysOpen = true;
        }

        private void ふせんImage_MouseLeave(object sender, MouseEventArgs e)
        {
            fusenSetsumei.StaysOpen = false;
        }

        #endregion

        #region セルへの矢印キーによる移動に対応 Ver27.3.0.22

        //=================
        // 年調専用実装
        //=================
        private void InitializeFocusableList()
        {
            // The order of names here is the keyboard order. The Enter and Tab checks compare the
            // active field with First() and Last(), and GetNextStepCell steps by position. A field
            // not listed gives FindIndex -1. Reordering or adding names changes navigation.
            focusableList = new List<string>
            {
                "年調対象",						// (0)
                "課税支給額_給与TA",				// (1)
                "課税支給額_賞与TA",				// (2)
                "課税支給額_現物TA",				// (3)
                "課税支給額_前職分Amt",          // (4)
                "非課税支給額_給与TA",			// (5)
                "非課税支給額_賞与TA",			// (6)
                "社会保険料給与控除分_給与TA",	// (7)
                "うち確定拠出年金TA",			// (8)
                "社会保険料給与控除分_賞与TA",	// (9)
                "社会保険料給与控除分_前職分Amt",// (10)
                "源泉徴収額_給与TA",				// (11)
                "源泉徴収額_賞与TA",				// (12)
                "源泉徴収額_前職分Amt",          // (13)
                "進捗入力_前職分", // (上記以外のセル)
                "一般の生命保険料_保険料額1Amt", // 支払金額
                "一般の生命保険料_保険料額2Amt",
                "一般の生命保険料_保険料額3Amt",
                "一般の生命保険料_保険料額4Amt",
                "介護医療保険料_保険料額1Amt",
                "介護医療保険料_保険料額2Amt",
                "介護医療保険料_保険料額3Amt",
                "個人年金保険料_保険料額1Amt",
                "個人年金保険料_保険料額2Amt",
                "個人年金保険料_保険料額3Amt",
                "地震保険料_保険料額1Amt",
                "地震保険料_保険料額2Amt",
                "社会保険料申告控除分_1行目",       // 社会保険料１行目
                "社会保険料申告控除分_2行目",       // 社会保険料２行目
                "独立行政法人中小企業基盤整備機構の共済契約の掛金Amt",
                "企業型年金加入者掛金Amt",
                "個人型年金加入者掛金Amt",
                "心身障害者扶養共済制度に関する契約の掛金Amt",
                "本人_給与所得_収入Amt",
                "本人_給与所得_所得Amt",
                "本人_給与所得以外_所得Amt",
                "配偶者_給与所得_収入Amt",
                "配偶者_給与所得_所得Amt",
                "配偶者_給与所得以外_所得Amt",
                "進捗入力_保険料控除",
                "進捗入力_基配所控除",
                "扶養親族",
                "進捗入力_扶養控除",
                "住宅借入金等特別控除額DA",
                "居住開始年月日",
                "進捗入力_住宅ローン"          // (上記以外のセル)       
            };
        }

        /// <summary>
        /// 入力欄でのキー入力による移動先
        /// </summary>
        /// <param name="stepType">移動方向</param>
        /// <param name="_activeCell">ステップの起点となるセル</param>
        /// <param name="recIndexWhenInvalidState">起点セルの行番が取得できない場合に使う行番</param>
        /// <returns>移動先のセル。nullなら移動対象なし</returns>
        private Cell GetNextStepCell(KeyStepType stepType, Cell _activeCell, int recIndexWhenInvalidState)
        {
            // Computes the cell one step away from _activeCell. Returns null when there is no
            // start cell, its field name is empty, or the stepped position falls outside
            // focusableList or the record range.
            Cell nextCell = null;
            var currentCellName = _activeCell != null ? _activeCell.Field.Name : string.Empty;
            if (string.IsNullOrEmpty(currentCellName))
            {
                return nextCell;
            }

            // Gives -1 when the field is not in focusableList. What happens next depends on the
            // step type, and any out-of-range result ends in a null return.
            var currentCellIndex = focusableList.FindIndex(name => name.Equals(currentCellName));
            // 直前にアクティブになったセルのレコードがレイアウトから再生成された場合、行情報が設定されなくなるのでケア
            var recordIndex = _activeCell != null && _activeCell.Record.Index >= 0 ? _activeCell.Record.Index : recIndexWhenInvalidState;

            // Both indexes are passed by ref and may come back as -1 to mean there is no target.
            StepRecodCellIndexForVerticalRecord(stepType, ref currentCellIndex, ref recordIndex);

            // Both indexes are bounds-checked, so the -1 sentinel and any position past either end
            // produce null instead of an exception.
            if (0 <= currentCellIndex && currentCellIndex < focusableList.Count
                && 0 <= recordIndex && recordIndex < xamDataGrid.Records.Count)
            {
                // The target cell is found by field name in the Cells collection of the record at
                // the computed index.
                var nextCellName = focusableList[currentCellIndex];
                // セルを取得
                nextCell = ((DataRecord)xamDataGrid.Records[recordIndex]).Cells[nextCellName];
            }

            return nextCell;
        }

        /// <summary>
        /// 矢印キーの入力方向と移動先セルインデックスを受け取り、縦一列方向に時系列順でインデックスを更新する
        /// 
        /// 移動対象のセルが無い場合、存在しないインデックスが設定される可能性がある
        /// </summary>
        /// <param name="stepType"> 移動方向</param>
        /// <param name="cellIndex"> focusableListのインデックス（更新されるのは呼び出し元の引数のみ）</param>
        /// <param name="recordIndex">XamDataGrid.RecordのIndexプロパティ （更新されるのは呼び出し元の引数のみ）</param>
        private void StepRecodCellIndexForVerticalRecord(KeyStepType stepType, ref int cellIndex, ref int recordIndex)
        {
            // Four movements: previous field, next field, previous record, next record. In each
            // pair one step type stops at the edge by setting both indexes to -1, and the other
            // wraps around.
            switch (stepType)
            {
                // 前のセルに移動
                case KeyStepType.VerticalAbove:
                case KeyStepType.HorizontalLeft:
                    // Example with HorizontalLeft: cellIndex 0 on record 3 becomes -1, then wraps
                    // to the last list entry on record 2. On record 0 it wraps to the last record
                    // instead.
                    cellIndex = --cellIndex;
                    if (cellIndex < 0)
                    {
                        // VerticalAbove does not wrap: leaving the top of the list clears both
                        // indexes so the caller finds no cell.
                        if (stepType == KeyStepType.VerticalAbove)
                        {
                            // 移動対象外のセルを探させる
                            cellIndex = -1;
                            recordIndex = -1;
                        }
                        else
                        {
                            // Wrapping to the previous record lands on that record's last field.
                            cellIndex = focusableList.Count - 1;
                            recordIndex--;
                            if (recordIndex < 0)
                            {
                                // 先頭行で先頭列からの移動は、末尾行の末尾列へ移動する
                                recordIndex = xamDataGrid.Records.Count - 1;
                            }
                        }
                    }
                    break;

                // 次のセルに移動
                case KeyStepType.VerticalBelow:
                case KeyStepType.HorizontalRight:
                    // HorizontalRight from the last entry goes to entry 0 of the next record, and
                    // from the last record back to record 0. VerticalBelow instead signals no
                    // target.
                    cellIndex = ++cellIndex;
                    if (cellIndex >= focusableList.Count)
                    {
                        if (stepType == KeyStepType.VerticalBelow)
                        {
                            cellIndex = -1;
                            recordIndex = -1;
                        }
                        else
                        {
                            cellIndex = 0;
                            recordIndex++;
                            if (recordIndex >= xamDataGrid.Records.Count)
                            {
                                // 最下部行の場合は先頭行に戻る
                                recordIndex = 0;
                            }
                        }
                    }
                    break;


                // 前のレコードに移動
                case KeyStepType.VerticalLeft:
                case KeyStepType.HorizontalAbove:
                    // Record steps keep the field position. VerticalLeft on record 0 wraps to the
                    // last record, and if the field was unknown (-1) it also picks the last list
                    // entry. HorizontalAbove on record 0 signals no target.
                    recordIndex = --recordIndex;
                    if (recordIndex < 0)
                    {
                        if (stepType == KeyStepType.HorizontalAbove)
                        {
                            // 移動対象外のセルを探させる
                            cellIndex = -1;
                            recordIndex = -1;
                        }
                        else
                        {
                            recordIndex = xamDataGrid.Records.Count - 1;
                            if (cellIndex < 0)
                            {
                                cellIndex = focusableList.Count - 1;
                            }
                        }
                    }

                    // ここでは列を更新しない
                    break;


                // 次のレコードに移動
                case KeyStepType.VerticalRight:
                case KeyStepType.HorizontalBelow:
                    // VerticalRight past the last record wraps to record 0 and resets an
                    // out-of-range field position to 0. HorizontalBelow past the end signals no
                    // target.
                    recordIndex = ++recordIndex;
                    if (recordIndex >= xamDataGrid.Records.Count)
                    {
                        if (stepType == KeyStepType.HorizontalBelow)
                        {
                            // 移動対象外のセルを探させる
                            cellIndex = -1;
                            recordIndex = -1;
                        }
                        else
                        {
                            recordIndex = 0;
                            if (cellIndex >= focusableList.Count)
                            {
                                cellIndex = 0;
                            }
                        }
                    }

                    // ここでは列を更新しない
                    break;

                default:
                    break;
            }
        }

        #region        abstract

        /// <summary>
        /// 現在のアクティブセルの更新
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void xamDataGrid_CellActivated(object sender, CellActivatedEventArgs e)
        {
            // Only cells with a non-negative record index are considered. If the newly active
            // cell's field name is empty, the saved cell is reactivated instead of being recorded.
            if (xamDataGrid.ActiveCell != null && xamDataGrid.ActiveCell.Record.Index >= 0)
            {
                // 空のフィールドに来た場合
                if (string.IsNullOrEmpty(xamDataGrid.ActiveCell.Field.Name))
                {
                    // 直前のセルに戻る
                    activeCell.IsActive = true;
                }
                else
                {
                    // The cell is fetched again from Records by index and field name, and its
                    // index is saved. GetNextStepCell then has a start point even after the grid's
                    // ActiveCell is cleared.
                    activeCell = ((DataRecord)xamDataGrid.Records[xamDataGrid.ActiveCell.Record.Index]).Cells[xamDataGrid.ActiveCell.Field.Name];
                    activeRecordIndex = activeCell.Record.Index;
                }
            }
        }

        /// <summary>
        /// フォーカスの設定が可能な要素へ移動
        /// </summary>
        /// <remarks>
        /// NumBox、CheckBox等はテンプレートで定義しているので要素をfindしてFocus()する
        /// </remarks>
        /// <param name="stepType">移動方向</param>
        /// <param name="commandAction">実行するコマンド</param>
        private void SetPreviewCvpControlFocusing(KeyStepType stepType, Action commandAction)
        {
            // The current cell's template controls decide what happens. With none found, nothing
            // runs, not even the command.
            var comCtrlList = GetCellTemplateControlList(stepType);
            // Single-control cell: run the grid command, then focus into the cell reached.
            if (comCtrlList.Count == 1)
            {
                try
                {
                    // Command exceptions are logged as warnings and swallowed so the focus step
                    // below still runs.
                    commandAction(); // ユーザーコマンド実行 (1)
                }
                catch (Exception ex)
                {
                    Obtato.Kyuyo.Common.Logger.Instance.Warn("【年調一覧】KeyコマンドFail", ex);
                }


                // Moving backward enters the new cell at its last control: index 1 of a
                // two-control cell, or the only control of a one-control cell.
                var nextControls = GetCellTemplateControlList(stepType);
                if (nextControls.Count == 1)
                {
                    // フォーカスセル特定
                    SetFocus(nextControls[0]);
                }
                else if (nextControls.Count == 2)
                {
                    SetFocus(nextControls[1]);
                }
            }
            else if (comCtrlList.Count == 2)
            {
                // If the second control has focus, backward movement first goes to the first
                // control of the same cell and skips the command.
                if (IsFocusedControl(comCtrlList[1]))
                {
                    SetFocus(comCtrlList[0]);
                    return;
                }

                // Reached when the first control, or neither control, has focus, so the step
                // leaves the cell.
                try
                {
                    commandAction(); // ユーザーコマンド実行 (2)
                }
                catch (Exception ex)
                {
                    Obtato.Kyuyo.Common.Logger.Instance.Warn("【年調一覧】KeyコマンドFail", ex);
                }

                var nextControls = GetCellTemplateControlList(stepType);
                if (nextControls.Count == 1)
                {
                    // フォーカスセル特定
                    SetFocus(nextControls[0]);
                }
                else if (nextControls.Count == 2)
                {
                    SetFocus(nextControls[1]);
                }
            }
        }

        /// <summary>
        /// Forward counterpart of SetPreviewCvpControlFocusing. In a two-control cell it moves from
        /// the first to the second control when the second is Visible. Otherwise it runs the
        /// command, logging any exception, and focuses the first control of the cell reached.
        /// Nothing happens when the current cell gives no template controls.
        /// </summary>
        private void SetNextCvpControlFocusing(KeyStepType stepType, Action commandAction)
        { 
            var comCtrlList = GetCellTemplateControlList(stepType);
            if (comCtrlList.Count == 1)
            {
                try
                {
                    commandAction(); // ユーザーコマンド実行
                }
                catch (Exception ex)
                {
                    Obtato.Kyuyo.Common.Logger.Instance.Warn("【年調一覧】KeyコマンドFail", ex);
                }

                var nextControls = GetCellTemplateControlList(stepType);
                if (nextControls.Count > 0)
                {
                    // フォーカスセル特定
                    SetFocus(nextControls[0]);
                }
            }
            else if (comCtrlList.Count == 2)
            {
                // 1つ目のコントロールにフォーカスがあり、2つ目が表示されていれば2つ目へ移動する
                if (IsFocusedControl(comCtrlList[0]) && (comCtrlList[1].Visibility == Visibility.Visible))
                {
                    SetFocus(comCtrlList[1]);
                    return;
                }

                try
                {
                    commandAction(); // ユーザーコマンド実行
                }
                catch (Exception ex)
                {
                    Obtato.Kyuyo.Common.Logger.Instance.Warn("【年調一覧】KeyコマンドFail", ex);
                }

                var nextControls = GetCellTemplateControlList(stepType);
                if (nextControls.Count > 0)
                {
                    // フォーカスセル特定
                    SetFocus(nextControls[0]);
                }
            }
        }


        /// <summary>
        /// 引数のコントロールがフォーカスしているか
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool IsFocusedControl(Control control)
        {
            Control findedControl = null;

            // エディターの場合
            if (control is Obtato.CommonApp.WPF.Control.Misc.NumBox)
            {
                // For a NumBox the test uses HasFocus of the NumBox child found under the control,
                // and returns false when none is found.
                var editor = GetCtr<Obtato.CommonApp.WPF.Control.Misc.NumBox>(control);
                if (editor == null)
                {
                    return false;
                }

                return editor.HasFocus;
            }

            // エディターではない場合
            // 種類別に検索
            if (control is ComboBox)
            {
                // Other types look up a child of the same type and report its IsFocused. A Label
                // is tested directly, and any other control type reports false.
                findedControl = this.GetCtr<ComboBox>(control);
            }
            else if (control is Obtato.CommonApp.WPF.Control.Misc.DateBox)
            {
                findedControl = this.GetCtr<Obtato.CommonApp.WPF.Control.Misc.DateBox>(control);
            }
            else if (control is CheckBox)
            {
                findedControl = this.GetCtr<CheckBox>(control);
            }
            else if (control is Label)
            {
                findedControl = control;
            }

            if (findedControl == null)
            {
                return false;
            }

            return findedControl.IsFocused;
        }

        /// <summary>
        /// Control にフォーカスを合わせる
        /// </summary>
        /// <param name="control"></param>
        private void SetFocus(Control control)
        {
            // エディターを探す
            if (control is Obtato.CommonApp.WPF.Control.Misc.NumBox)
            {
                // A NumBox child gets focus if one is found; otherwise the given NumBox itself is
                // focused, so this branch always focuses something.
                var findCtr = GetCtr<Obtato.CommonApp.WPF.Control.Misc.NumBox>(control);
                if (findCtr != null)
                {
                    findCtr.Focus();
                    return;
                }
                else
                {
                    control.Focus();
                    return;
                }
            }

            // エディターではない場合
            // 種類別に検索してフォーカス
            if (control is ComboBox)
            {
                // ComboBox, DateBox and CheckBox are focused only through a matching child. If
                // none is found, focus does not change.
                var findCtr = this.GetCtr<ComboBox>(control);
                if (findCtr != null)
                {
                    findCtr.Focus();
                    return;
                }
            }
            else if (control is Obtato.CommonApp.WPF.Control.Misc.DateBox)
            {
                var findCtr = this.GetCtr<Obtato.CommonApp.WPF.Control.Misc.DateBox>(control);
                if (findCtr != null)
                {
                    findCtr.Focus();
                    return;
                }
            }
            else if (control is CheckBox)
            {
                var findCtr = this.GetCtr<CheckBox>(control);
                if (findCtr != null)
                {
                    findCtr.Focus();
                    return;
                }
            }
            else if (control is Label)
            {
                // A Label is focused directly with no child search.
                control.Focus();
            }
        }

        /// <summary>
        /// CellTemplate上のコントロールを取得する。
        /// </summary>
        /// <param name="stepT">方向性判定外からの指定</param>
        /// <returns>結果リスト</returns>
        private List<Control> GetCellTemplateControlList(KeyStepType stepT)
        {
            // Collects named controls from the template of the cell being navigated. The order
            // follows the names array below, so index 0 and 1 in the callers mean the earlier and
            // later name found.
            var resultList = new List<Control>();

            // セル情報 列方向確定
            CellValuePresenter cvp = null;

            // With a valid active cell the step type is ignored. Otherwise the saved activeCell
            // and activeRecordIndex are stepped with stepT, and the resulting cell is activated
            // before its presenter is read.
            if (xamDataGrid.ActiveCell != null && xamDataGrid.ActiveCell.Record.Index >= 0)
            {
                cvp = CellValuePresenter.FromCell(xamDataGrid.ActiveCell);
            }
            else
            {
                var cell = GetNextStepCell(stepT, activeCell, activeRecordIndex);
                // 値がない行の場合
                if (cell == null)
                {
                    // An empty list makes both callers do nothing.
                    return resultList;
                }

                // Side effect: the computed cell becomes the grid's active cell, so the command
                // the caller runs next starts from it.
                xamDataGrid.ActiveCell = cell;
                cvp = CellValuePresenter.FromCell(cell);
            }

            // A null presenter leaves the list empty.
            if (cvp != null)
            {
                //Template上名前検索のため、Editor候補を繰る
                var names = new string[]
                {
                    "inputCheckBox",
                    "inputComboBox",
                    "inputNumBox",
                    "inputDateBox",
                    "label",
                };

                foreach (var name in names)
                {
                    // Each name is looked up in the presenter's template, and names missing from
                    // this cell's template are skipped. Example: a template containing inputNumBox
                    // and label gives [NumBox, Label].
                    Control findCtr = cvp.Template.FindName(name, cvp) as Control;
                    // 結果に格納
                    if (findCtr != null)
                    {
                        resultList.Add(findCtr);
                    }

                }
            }

            return resultList;
        }

        private void xamDataGrid_RecordsInViewChanged(object sender, RecordsInViewChangedEventArgs e)
        {
            // Records scrolled into view get their models loaded and refreshed here; records
            // already loaded are refreshed again.
            ReloadVisibleRecords();
        }

        /// <summary>
        /// 子要素から指定した型のコントロールを取得する
        /// </summary>
        private T GetCtr<T>(Control control) where T : Control
        {
            // Delegates to VisualUtility.FindVisualChild with T as the type to look for under the
            // control.
            return Obtato.Kyuyo.Common.Utilities.VisualUtility.FindVisualChild<T>(control);
        }
        /// <summary>
        /// ドロップダウンの表示状態でEnter,Tabキーが押された時の処理
        /// </summary>
        /// <param name="e"></param>
        /// <returns>ドロップダウンが開いている時はTrue</returns>
        private bool ProtectComboBoxOpening(KeyEventArgs e)
        {
            // The do/while(false) runs once; each break means this key is not a dropdown case and
            // leads to the false return.
            do
            {
                if (!(e.Key == Key.Return || e.Key == Key.Tab))
                {
                    break;
                }

                // Only keys pressed while a ComboBoxItem holds keyboard focus are treated as
                // dropdown input.
                var comboBoxItem = Keyboard.FocusedElement as ComboBoxItem;
                if (comboBoxItem == null)
                {
                    break;
                }

                if (e.Key == Key.Tab)
                {
                    // Tabでドロップダウン時にキーボード操作が利かなくなるので、強制的に開いてるドロップダウンを閉じる
                    var combobox = ComboBox.ItemsControlFromItemContainer(comboBoxItem) as ComboBox;
                    // Tab commits the focused item's Content as the selection and closes the list.
                    // The key is marked handled so the Tab does not also move cells.
                    if (combobox != null && combobox.IsDropDownOpen == true)
                    {
                        combobox.SelectedItem = comboBoxItem.Content;
                        combobox.IsDropDownOpen = false;
                    }
                    e.Handled = true;

                }
                // Enter returns true without being marked handled, so the caller skips navigation
                // and the key continues to the combo box.
                return true;
            } while (false);

            return false;
        }

        /// <summary>
        /// 文字入力中のキー入力
        /// </summary>
        private void xamDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any key caught by the dropdown check skips all navigation below, including the
                // Alt handling.
                if (this.ProtectComboBoxOpening(e))
                {
                    // ドロップダウンが開いている状態なら何もしない
                    return;
                }

                // 入力移動を押下した際の移動（縦方向）
                if (e.Key == Key.Return)
                {
                    // Enter is always marked handled here, so the grid's own Enter behaviour never
                    // runs.
                    e.Handled = true;
                    // Shift+Enter moves backward. When Is縦方向に従業員を表示 is false, it is ignored on the
                    // first focusableList field. The step type passed matters only if the grid has
                    // lost its active cell.
                    if (e.KeyboardDevice.IsKeyDown(Key.LeftShift) || e.KeyboardDevice.IsKeyDown(Key.RightShift))
                    {
                        // 移動元が移動先一覧上の先頭ならば無視
                        if (xamDataGrid.ActiveCell != null && !this.Presenter.NenchoMeisaiIchiranViewModel.Is縦方向に従業員を表示 &&
                            xamDataGrid.ActiveCell.Field.Name.Equals(focusableList.First())) return;

                        var cellT = (this.Presenter.NenchoMeisaiIchiranViewModel.Is縦方向に従業員を表示) ? KeyStepType.HorizontalAbove : KeyStepType.VerticalAbove;
                        SetPreviewCvpControlFocusing(cellT, () =>
                        {

                            // CellAbove is the grid command run once focus is ready to leave the
                            // current cell.
                            xamDataGrid.ExecuteCommand(DataPresenterCommands.CellAbove);

                        });
                    }
                    else
                    {
                        // 移動元が移動先一覧上の末尾ならば無視
                        if (xamDataGrid.ActiveCell != null && !this.Presenter.NenchoMeisaiIchiranViewModel.Is縦方向に従業員を表示 &&
                            xamDataGrid.ActiveCell.Field.Name.Equals(focusableList.Last())) return;

                        // The forward case mirrors this: ignored on the last list field when
                        // Is縦方向に従業員を表示 is false, otherwise CellBelow.
                        var cellT = (this.Presenter.NenchoMeisaiIchiranViewModel.Is縦方向に従業員を表示) ? KeyStepType.HorizontalBelow : KeyStepType.VerticalBelow;
                        SetNextCvpControlFocusing(cellT, () =>
                        {
                            xamDataGrid.ExecuteCommand(DataPresenterCommands.CellBelow);
                        });
                    }
                }
                // 入力移動を押下した際の移動（横方向）
                else if (e.Key == Key.Tab)
                {
                    // Tab is always marked handled too; with no active record nothing else
                    // happens.
                    e.Handled = true;

                    // アクティブなRecordが無ければアクションなし
                    if (xamDataGrid.ActiveRecord == null) return;

                    // When Is縦方向に従業員を表示 is true, Tab walks focusableList within a record and wraps
                    // to the neighbouring record at either end.
                    if (this.Presenter.NenchoMeisaiIchiranViewModel.Is縦方向に従業員を表示) 
                    {
                       
                        if (e.KeyboardDevice.IsKeyDown(Key.LeftShift) || e.KeyboardDevice.IsKeyDown(Key.RightShift))
                        {
                            var cellT = KeyStepType.HorizontalLeft;
                            // On the first field, Shift+Tab goes to the last field of the previous
                            // record, or of the last record when already on record 0.
                            if (xamDataGrid.ActiveCell != null && xamDataGrid.ActiveCell.Field.Name.Equals(focusableList.First()))
                            {
                                if (xamDataGrid.ActiveRecord.Index == 0)
                                {
                                    SetPreviewCvpControlFocusing(cellT, () =>
                                    {
                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.RecordLastOverall);

                                        if (xamDataGrid.ActiveRecord == null) return;

                                        // After the record command, ActiveRecord is the record
                                        // moved to. The cell is fetched by the last list name and
                                        // its presenter is focused.
                                        var lastCell = ((DataRecord)xamDataGrid.ActiveRecord).Cells[focusableList.Last()];
                                        if (lastCell != null)
                                        {
                                            CellValuePresenter.FromCell(lastCell).Focus();
                                        }
                                    });
                                }
                                else
                                {
                                    // 前のレコードの末尾セルへ移動する
                                    SetPreviewCvpControlFocusing(cellT, () =>
                                    {
                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.RecordAbove);

                                        if (xamDataGrid.ActiveRecord == null) return;

                                        var lastCell = ((DataRecord)xamDataGrid.ActiveRecord).Cells[focusableList.Last()];
                                        if (lastCell != null)
                                        {
                                            CellValuePresenter.FromCell(lastCell).Focus();
                                        }
                                    });
                                }

                            }
                            else
                            {
                                // Inside the record, Shift+Tab uses CellLeft to reach the previous
                                // field.
                                SetPreviewCvpControlFocusing(cellT, () =>
                                {
                                    xamDataGrid.ExecuteCommand(DataPresenterCommands.CellLeft);
                                });
                            }
                        }
                        else
                        {
                            // アクティブなセルが最下部のセルだった場合、次のレコードの最上部セルに移動する
                            var cellT = KeyStepType.HorizontalRight;
                            // Tab on the last field goes to the first field of the next record, or
                            // of record 0 when on the last record.
                            if (xamDataGrid.ActiveCell != null && xamDataGrid.ActiveCell.Field.Name.Equals(focusableList.Last()))
                            {
                                // アクティブが最後のRecordだったら一番上に移動する
                                if (xamDataGrid.Records.Count == xamDataGrid.ActiveRecord.Index + 1)
                                {
                                    SetPreviewCvpControlFocusing(cellT, () =>
                                    {
                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.RecordFirstOverall);

                                        // ActiveRecord is read after RecordFirstOverall, so this
                                        // is the first record's first listed field.
                                        var firstCell = ((DataRecord)xamDataGrid.ActiveRecord).Cells[focusableList.First()];
                                        if (firstCell != null)
                                        {
                                            CellValuePresenter.FromCell(firstCell).Focus();
                                        }
                                    });
                                }
                                else
                                {
                                    // 次のレコードの先頭セルへ移動する
                                    SetPreviewCvpControlFocusing(cellT, () =>
                                    {
                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.RecordBelow);

                                        // この時点でのActiveRecordは移動後のレコードを参照している
                                        var firstCell = ((DataRecord)xamDataGrid.ActiveRecord).Cells[focusableList.First()];
                                        if (firstCell != null)
                                        {
                                            CellValuePresenter.FromCell(firstCell).Focus();
                                        }
                                    });
                                }

                            }
                            else
                            {
                                // Other fields use CellRight through the forward helper so
                                // two-control cells are stepped through first.
                                SetNextCvpControlFocusing(cellT, () =>
                                {
                                    xamDataGrid.ExecuteCommand(DataPresenterCommands.CellRight);
                                });
                            }
                        }
                    }
                    else
                    {
                        // When Is縦方向に従業員を表示 is false, Tab moves between records in the same field.
                        // At the first or last record it wraps into the previous or next field.
                        if (e.KeyboardDevice.IsKeyDown(Key.LeftShift) || e.KeyboardDevice.IsKeyDown(Key.RightShift))
                        {
                            var cellT = KeyStepType.VerticalLeft;

                            // Only record 0 needs special handling; on other records CellLeft
                            // moves to the previous record.
                            if (xamDataGrid.ActiveRecord.Index == 0)
                            {
                                // 最上部のセルだった場合、最終レコードの最下部セルに移動する
                                if (xamDataGrid.ActiveCell != null && xamDataGrid.ActiveCell.Field.Name.Equals(focusableList.First()))
                                {
                                    SetPreviewCvpControlFocusing(cellT, () =>
                                    {
                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.RecordLastOverall);

                                        // この時点でのActiveRecordは移動後のレコードを参照している
                                        var lastCell = ((DataRecord)xamDataGrid.ActiveRecord).Cells[focusableList.Last()];
                                        if (lastCell != null)
                                        {
                                            CellValuePresenter.FromCell(lastCell).Focus();
                                        }
                                    });
                                }
                                else
                                {
                                    // 最上部のセル以外だった場合、前のフィールドの最終レコードに移動する
                                    SetPreviewCvpControlFocusing(cellT, () =>
                                    {
                                        // Example: Shift+Tab on record 0 in a middle field.
                                        // CellPrevious moves to the previous field and its name is
                                        // kept. RecordLastOverall then jumps to the last record,
                                        // where that field's cell is focused.
                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.CellPrevious);

                                        if (xamDataGrid.ActiveCell == null)
                                        {
                                            return;
                                        }

                                        // 前に選択されていたセルのフィールド名を退避
                                        var fieldName = xamDataGrid.ActiveCell.Field.Name;

                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.RecordLastOverall);
                                        {
                                            var lastCell = ((DataRecord)xamDataGrid.ActiveRecord).Cells[fieldName];
                                            if (lastCell != null)
                                            {
                                                CellValuePresenter.FromCell(lastCell).Focus();
                                            }
                                        }
                                    });
                                }
                            }
                            else
                            {
                                // 先頭レコード以外だった場合
                                SetPreviewCvpControlFocusing(cellT, () =>
                                {
                                    // CellLeft is paired here with VerticalLeft, the
                                    // previous-record step.
                                    xamDataGrid.ExecuteCommand(DataPresenterCommands.CellLeft);

                                });
                            }
                        }
                        else
                        {
                            var cellT = KeyStepType.VerticalRight;

                            // Only the last record wraps. On the last field it returns to the
                            // first field of record 0.
                            if (xamDataGrid.Records.Count == xamDataGrid.ActiveRecord.Index + 1)
                            {
                                // アクティブが最後のRecordだったら一番上に移動する

                                if (xamDataGrid.ActiveCell != null && xamDataGrid.ActiveCell.Field.Name.Equals(focusableList.Last()))
                                {
                                    SetNextCvpControlFocusing(cellT, () =>
                                    {
                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.RecordFirstOverall);

                                        // この時点でのActiveRecordは移動後のレコードを参照している
                                        var firstCell = ((DataRecord)xamDataGrid.ActiveRecord).Cells[focusableList.First()];
                                        if (firstCell != null)
                                        {
                                            CellValuePresenter.FromCell(firstCell).Focus();
                                        }
                                    });
                                }
                                else
                                {
                                    SetNextCvpControlFocusing(cellT, () =>
                                    {
                                        // CellNext moves to the next field and its name is kept.
                                        // RecordFirstOverall then jumps to the first record, where
                                        // the same field is focused.
                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.CellNext);

                                        if (xamDataGrid.ActiveCell == null)
                                        {
                                            return;
                                        }

                                        // 選択されたセルのフィールド名を退避
                                        var fieldName = xamDataGrid.ActiveCell.Field.Name;

                                        xamDataGrid.ExecuteCommand(DataPresenterCommands.RecordFirstOverall);
                                        {
                                            var firstCell = ((DataRecord)xamDataGrid.ActiveRecord).Cells[fieldName];
                                            if (firstCell != null)
                                            {
                                                CellValuePresenter.FromCell(firstCell).Focus();
                                            }
                                        }
                                    });
                                }

                            }
                            else
                            {
                                // Not the last record: CellRight is paired with VerticalRight, the
                                // next-record step, through the forward helper.
                                SetNextCvpControlFocusing(cellT, () =>
                                {
                                    xamDataGrid.ExecuteCommand(DataPresenterCommands.CellRight);

                                });
                            }

                        }
                    }

                }
                else if (Presenter.View.FusenSetsumei.IsOpen == true
                    && (e.KeyboardDevice.IsKeyDown(Key.LeftAlt) || e.KeyboardDevice.IsKeyDown(Key.RightAlt)))
                {
                    // While Alt is held the key arrives as Key.System. Any such key closes the
                    // explanation when it is open, not only F1.
                    if (e.Key == Key.System)
                    {
                        // Alt+F1で付箋説明が開いていたら閉じる
                        Presenter.CloseFusenSetsumei();
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception from key handling is absorbed: the key is marked handled, the grid
                // takes focus again and the error is logged.
                e.Handled = true;
                // リボンへのフォーカス移動防止
                xamDataGrid.Focus();
                Obtato.Kyuyo.Common.Logger.Instance.Error("【年調明細一覧】キーイベント", exp);
            }
        }

        /// <summary>
        /// レコードの活性化時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xamDataGrid_RecordActivated(object sender, RecordActivatedEventArgs e)
        {
            // 変更時は常に選択状態にする
            e.Record.IsSelected = true;
        }

        #endregion abstract
        #endregion

    }
}
