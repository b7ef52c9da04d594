using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews
{
    /// <summary>
    /// The column of the print view that lists the print targets (employees or municipalities):
    /// its title and widths for the print view, and the grid handlers that pick the shown record,
    /// switch targets on and off for printing and sort the list.
    /// </summary>
    public abstract class SelectionViewBase : UserControl
    {
        /// <summary>
        /// プレゼンター
        /// </summary>
        protected SelectionViewPresenterBase _presenter;

        protected SelectionViewBase(SelectionViewPresenterBase presenter)
        {
            _presenter = presenter;
            IsHideAndDispSortColumnButtonClicking = false;
            _presenter.EventAggregator.GetEvent<SelectionViewGridPrintingOrNotChangedEvent>().Subscribe(SelectFirstPrintingTargetRecord);
        }

        #region 各ビューが実装するプロパティ

        /// <summary>選択列の上に表示するタイトル</summary>
        public abstract string SelectionControlTitle { get; }

        /// <summary>選択列を隠したときに表示するボタンの文字列</summary>
        public abstract string SelectionControlDispButtonText { get; }

        /// <summary>縮小時の幅（スクロールバーを含まない）</summary>
        public abstract double SelectionColumnShrinkingMaxWidthWithoutScrollBar { get; }

        /// <summary>詳細を表示したときの幅（スクロールバーを含まない）。詳細列のないビューは縮小時と同じ。</summary>
        public virtual double SelectionColumnExpandingMaxWidthWithoutScrollBar
        {
            get { return SelectionColumnShrinkingMaxWidthWithoutScrollBar; }
        }

        /// <summary>対象の一覧を表示するグリッド。グリッドのないビューはnull。</summary>
        protected virtual XamDataGrid SelectionViewGrid
        {
            get { return null; }
        }

        #endregion

        #region 印刷ビューが参照するプロパティ

        /// <summary>並び替え列の表示・非表示ボタンの処理中かどうか</summary>
        public bool IsHideAndDispSortColumnButtonClicking { get; protected set; }

        /// <summary>縮小時の幅（スクロールバー分を含む）</summary>
        public double SelectionColumnShrinkingMaxWidth
        {
            get { return SelectionColumnShrinkingMaxWidthWithoutScrollBar + SystemParameters.VerticalScrollBarWidth; }
        }

        /// <summary>詳細表示時の幅（スクロールバー分を含む）</summary>
        public double SelectionColumnExpandingMaxWidth
        {
            get { return SelectionColumnExpandingMaxWidthWithoutScrollBar + SystemParameters.VerticalScrollBarWidth; }
        }

        /// <summary>表示ボタンの縦書きの文字列（1文字ずつ縦に並べる）</summary>
        public StackPanel SelectionControlDispButtonVerticalText
        {
            get
            {
                var stackPanel = new StackPanel();
                foreach (char unit in SelectionControlDispButtonText)
                {
                    stackPanel.Children.Add(new TextBlock { Text = unit.ToString(), TextAlignment = TextAlignment.Center });
                }
                return stackPanel;
            }
        }

        /// <summary>このビューを表示している印刷ビュー</summary>
        protected PrintView ParentView
        {
            get { return _presenter.Container.Resolve<PrintViewPresenter>().PrintView; }
        }

        #endregion

        /// <summary>
        /// 印刷ビューを閉じるときにイベントの購読をやめる
        /// </summary>
        public void UnsubscribeEvent()
        {
            _presenter.EventAggregator.GetEvent<SelectionViewGridPrintingOrNotChangedEvent>().Unsubscribe(SelectFirstPrintingTargetRecord);
        }

        /// <summary>
        /// 選択中の対象が印刷対象から外れたとき、先頭の印刷対象を選択し直す
        /// </summary>
        protected void SelectFirstPrintingTargetRecord(object dummy)
        {
            var first = _presenter.ViewModel.FirstOrDefault(m => m.印刷対象である);
            if (first == null || SelectionViewGrid == null)
            {
                return;
            }
            foreach (var model in _presenter.ViewModel)
            {
                model.選択されている = false;
            }
            first.選択されている = true;
            _presenter.ActivateOneRecord(SelectionViewGrid);
        }

        #region XAMLのイベントハンドラ

        /// <summary>
        /// 列見出しの昇順・降順ボタンで並び替える。ボタンの中の2つ目の文字列が「昇順」なら昇順。
        /// </summary>
        protected void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            var label = ((sender as FrameworkElement).Parent as FrameworkElement).TemplatedParent as LabelPresenter;
            string text = (((sender as RadioButton).Content as StackPanel).Children[1] as TextBlock).Text;
            var direction = text == "昇順" ? ListSortDirection.Ascending : ListSortDirection.Descending;
            _presenter.DoSort(label.Field.Name, direction, VisualUtility.FindVisualChild<XamDataGrid>(this));
        }

        /// <summary>
        /// 有効になるレコードに選択中の印を付け替える（印刷ビューのプレビューが切り替わる）
        /// </summary>
        protected void DataGrid_RecordActivating(object sender, RecordActivatingEventArgs e)
        {
            var record = e.Record as DataRecord;
            if (record == null)
            {
                return;
            }
            foreach (var model in _presenter.ViewModel.Where(m => m != record.DataItem))
            {
                model.選択されている = false;
            }
            ((GridViewModelBase)record.DataItem).選択されている = true;
        }

        protected void AllToPrintButton_Click(object sender, RoutedEventArgs e)
        {
            _presenter.BeAllEmployeeToPrint();
            _presenter.EventAggregator.GetEvent<EmployeeGridStausChangedEvent>().Publish(null);
        }

        protected void AllNotToPrintButton_Click(object sender, RoutedEventArgs e)
        {
            _presenter.BeAllEmployeeNotToPrint();
            _presenter.EventAggregator.GetEvent<EmployeeGridStausChangedEvent>().Publish(null);
        }

        protected void checkBox_印刷対象にする_Click(object sender, RoutedEventArgs e)
        {
            SetToPrint(sender, true);
        }

        protected void checkBox_印刷対象にしない_Click(object sender, RoutedEventArgs e)
        {
            SetToPrint(sender, false);
        }

        /// <summary>
        /// The check box sits in a cell, whose data context is the grid record of the target.
        /// </summary>
        private void SetToPrint(object sender, bool toPrint)
        {
            var record = (sender as FrameworkElement).DataContext as DataRecord;
            var model = record == null ? null : record.DataItem as GridViewModelBase;
            if (model == null)
            {
                return;
            }
            model.印刷有無切替(toPrint);
            _presenter.EventAggregator.GetEvent<EmployeeGridStausChangedEvent>().Publish(model.ModelForPrint);
        }

        #endregion
    }
}
