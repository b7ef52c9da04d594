/*
 * Code-behind for the 総括表 grid. It keeps the grid's last record pinned to the bottom and replaces
 * Enter, Shift+Enter and Tab navigation so focus moves by record within the same column, or wraps
 * between two named columns. Cell focus is forwarded to the inner ComboBox or TextBox, and a
 * focused ComboBox opens its list. Any exception during key handling is logged and the key is
 * swallowed instead of propagating.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.SokatsuhyoView
{
    /// <summary>
    /// SokatsuhyoGridLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class SokatsuhyoGridLayer : UserControl
    {
        #region Constructor

        public SokatsuhyoGridLayer()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Treats whatever record is currently last as the total row and fixes it to the bottom.
        /// Nothing happens for an empty grid or when the last record is not a DataRecord.
        /// </summary>
        private void FixedTotalRecordLocation()
        {
            DataRecord totalRecord = this.DataGrid.Records.LastOrDefault() as DataRecord;
            if (totalRecord != null)
            {
                totalRecord.FixedLocation = FixedRecordLocation.FixedToBottom;
            }
        }
        #endregion

        #region DataGrid Events
        //行が追加された時
        void DataGrid_InitializeRecord(object sender, InitializeRecordEventArgs e)
        {
            // Runs on each record initialization, so the pin is reapplied to whichever record is
            // last at that moment.
            FixedTotalRecordLocation();
        }

        private void DataGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Either Shift key counts as Shift for both the Enter and the Tab branches.
                bool Shiftkey = e.KeyboardDevice.IsKeyDown(Key.LeftShift) || e.KeyboardDevice.IsKeyDown(Key.RightShift);
                //Enter
                if (e.Key == Key.Return)
                {
                    ComboBox focusedComboBox = Keyboard.FocusedElement as ComboBox;
                    // While a ComboBox list is open, Enter is left unhandled so the ComboBox
                    // itself can commit the selection.
                    if ((focusedComboBox != null) && (focusedComboBox.IsDropDownOpen))
                    {
                        // コンボリストが表示されている場合は、デフォルトの動作に影響を与えない
                        return;
                    }

                    // With no active cell, Enter is marked handled so the grid's own Enter
                    // behavior does not run.
                    if (this.DataGrid.ActiveCell == null)
                    {
                        e.Handled = true;
                        return;
                    }
                    // The column name is kept so that, after moving to another record, focus lands
                    // in the same column.
                    String fieldName = this.DataGrid.ActiveCell.Field.Name;

                    //「Shift」+「Enter」
                    if (Shiftkey)
                    {
                        // Moves up one record and clears the selection, then focuses the cell in
                        // the new active record whose column matches the remembered name.
                        this.DataGrid.ExecuteCommand(DataPresenterCommands.RecordAbove);
                        this.DataGrid.ExecuteCommand(DataPresenterCommands.ClearAllSelected);
                        Cell oCell = ((DataRecord)this.DataGrid.ActiveRecord).Cells[fieldName];
                        if (oCell != null)
                            CellValuePresenter.FromCell(oCell).Focus();
                        e.Handled = true;//以上にFocus移動する。
                    }
                    //「Enter」
                    else
                    {
                        // The current cell is captured before moving so focus can be sent back to
                        // it if the move lands on the total row.
                        Cell preCell = ((DataRecord)this.DataGrid.ActiveRecord).Cells[fieldName];
                        this.DataGrid.ExecuteCommand(DataPresenterCommands.RecordBelow);
                        this.DataGrid.ExecuteCommand(DataPresenterCommands.ClearAllSelected);
                        Cell oCell = ((DataRecord)this.DataGrid.ActiveRecord).Cells[fieldName];
                        if (oCell != null)
                            CellValuePresenter.FromCell(oCell).Focus();

                        // The total row is not a place to stop. If Enter moves onto a model with
                        // IsTotalModel, focus returns to the cell it came from, so Enter on the
                        // last input row leaves focus where it was.
                        if ((this.DataGrid.ActiveDataItem as SokatsuhyoModel).IsTotalModel)
                        {
                            CellValuePresenter.FromCell(preCell).Focus();
                        }

                        e.Handled = true;
                    }
                }

                //Cursur
                else if (e.Key == Key.Tab && this.DataGrid.ActiveCell != null)
                {
                    // These strings are matched against Field.Name, so they must equal the grid's
                    // field names exactly.
                    string startMonth = "開始月";
                    string reportedRetirement = "普通徴収退職者除く数";

                    //「Shift」+「Tab」で、開始月の列を押下する場合、普通徴収退職者除く数に移動する。
                    if (this.DataGrid.ActiveCell.Field.Name == startMonth && Shiftkey)
                    {
                        // Shift+Tab in 開始月 wraps within the same record to 普通徴収退職者除く数; marking the
                        // key handled stops the default Tab move.
                        CellValuePresenter.FromCell(((DataRecord)this.DataGrid.ActiveRecord).Cells[reportedRetirement]).Focus();
                        e.Handled = true;
                    }
                    //「Tab」で、普通徴収退職者除く数の列を押下する場合、開始月に移動する。
                    else if (this.DataGrid.ActiveCell.Field.Name == reportedRetirement && !Shiftkey)
                    {
                        // Tab in 普通徴収退職者除く数 wraps back to 開始月 in the same record. In every other
                        // column Tab keeps its default behavior.
                        CellValuePresenter.FromCell(((DataRecord)this.DataGrid.ActiveRecord).Cells[startMonth]).Focus();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the key is swallowed, focus is put back on the grid, and the
                // error is logged.
                e.Handled = true;
                DataGrid.Focus();
                Logger.Instance.Error("【総括表画面】キーイベント", ex);
            }
        }

        #endregion

        #region Cell Events

        /// <summary>
        /// Opening the list on focus means a ComboBox reached by Enter or Tab shows its choices
        /// straight away.
        /// </summary>
        private void ComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ComboBox mouseClickedCombobox = (ComboBox)sender;
            mouseClickedCombobox.IsDropDownOpen = true;
        }

        /// <summary>
        /// When a month cell gets focus, focus is passed to the ComboBox found by
        /// VisualUtility.FindVisualChild. That in turn fires ComboBox_GotFocus and opens the list;
        /// if no ComboBox is found, nothing happens.
        /// </summary>
        private void StartEndMonthCell_GotFocus(object sender, RoutedEventArgs e)
        {
            ComboBox innerCombobox
                = VisualUtility.FindVisualChild<ComboBox>((UIElement)sender);
            if (innerCombobox != null) innerCombobox.Focus();
        }

        private void ReportedRetirementCell_GotFocus(object sender, RoutedEventArgs e)
        {
            // Same forwarding, but to a TextBox. If none is found, focus stays on the cell.
            TextBox innerTextBox
                = VisualUtility.FindVisualChild<TextBox>((UIElement)sender);
            if (innerTextBox != null) innerTextBox.Focus();
        }

        //フォーカス喪失時、バインド元の値で表示を更新する
        private void inputNumBox_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            NumBox inputNumBox = sender as NumBox;
            if (inputNumBox != null)
            {
                // Only when Value is non-null, the displayed value is rewritten from the bound
                // source. What the box shows then matches the source value after losing focus.
                if (inputNumBox.Value != null)
                {
                    inputNumBox.GetBindingExpression(NumBox.ValueProperty).UpdateTarget();
                }
            }
        }

        #endregion
    }
}
