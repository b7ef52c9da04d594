/*
 * Base presenter for the print selection grids. The constructor fetches the print view model from
 * the Unity container and takes its grid row collection as ViewModel, which derived presenters
 * reorder in DoSort. The bulk methods switch the print flag on every row. ActivateOneRecord syncs
 * the grid's selection with the row flagged as selected, and RenumberOfOrder rewrites the order
 * numbers that the grid sorts by.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Infragistics.Windows.DataPresenter;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews
{
    public abstract class SelectionViewPresenterBase
    {
        #region フィールド

        /// <summary>
        /// IUnityContainer
        /// </summary>
        protected IUnityContainer _container;

        #endregion

        #region プロパティ

        /// <summary>
        /// 親グリッドのViewModel
        /// </summary>
        private PrintViewModel _parentViewModel { get; set; }
        public IUnityContainer Container { get { return this._container; } }

        public GridViewModelCollectionBase ViewModel { get; private set; }

        /// <summary>
        /// イベント集約
        /// </summary>
        public IEventAggregator EventAggregator
        {
            get
            {
                // The event aggregator is looked up from the container on every access rather than
                // stored.
                return _container.GetEventAggregator();
            }
        }
        #endregion

        #region 抽象メソッド

        // SortDescription属性ソートの代わりに独自のロジックでソートを行うメソッド
        abstract public void DoSort(string fieldName, ListSortDirection sortDirection, Infragistics.Windows.DataPresenter.XamDataGrid dataGrid);

        #endregion

        public SelectionViewPresenterBase(IUnityContainer container)
        {
            _container = container;
            _parentViewModel = container.GetPrintViewModel();
            // ViewModel is read from the parent's GridViewModelCollection only once, here, whereas
            // the bulk print methods read that property again on each call.
            ViewModel = _parentViewModel.GridViewModelCollection;
        }

        /// <summary>
        /// 子グリッドで、全てを印刷するチェックがなされた場合の処理
        /// </summary>
        public void BeAllEmployeeToPrint()
        {
            foreach (var rec in this._parentViewModel.GridViewModelCollection)
            {
                rec.印刷有無切替(true);
            }
        }

        /// <summary>
        ///  子グリッドで、全てを印刷しないチェックがなされた場合の処理
        /// </summary>
        public void BeAllEmployeeNotToPrint()
        {
            foreach (var rec in this._parentViewModel.GridViewModelCollection)
            {
                rec.印刷有無切替(false);
            }
        }

        /// <summary>
        /// 一人のレコードだけをアクティブにする
        /// </summary>
        /// <param name="dataGrid"></param>
        public void ActivateOneRecord(XamDataGrid dataGrid)
        {
            // リストが０ならば処理なし
            if (this.ViewModel.Count == 0) return;

            // 選択されているレコードを取得する
            var record = dataGrid.Records.FirstOrDefault(e => ((GridViewModelBase)(e as DataRecord).DataItem).選択されている);

            if (record != null)
            {
                // Clearing before adding leaves exactly that one record selected.
                dataGrid.SelectedItems.Records.Clear();
                dataGrid.SelectedItems.Records.Add(record);
                dataGrid.ActiveRecord = record;
            }
        }

        /// <summary>
        /// ViewModelの並び順をインクリメントで再設定する
        /// </summary>
        public void RenumberOfOrder()
        {
            int i = 0;

            // Numbers start at 0 and follow the current list order, so a three-item list gets 0, 1
            // and 2.
            foreach (var item in this.ViewModel)
            {
                item.並び順 = i;
                i++;
            }
        }
    }
}
