/*
 * Sorts the municipality selection list on behalf of the grid. Rather than letting the grid sort
 * by the clicked column, it reorders the shared view model collection by display order and
 * renumbers each item's 並び順. It then pins the grid to ascending 並び順, so the grid shows the
 * collection's own order.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Infragistics.Windows.DataPresenter;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews
{
    /// <summary>
    /// 提出先市区町村を選択する提出先市区町村選択GridのPresenter
    /// </summary>
    public class LocalGovernmentSelectionViewPresenter : SelectionViewPresenterBase
    {
        #region publicメソッド

        public LocalGovernmentSelectionViewPresenter(IUnityContainer container)
            : base(container)
        { }

        /// <summary>
        /// 指定されたフィールドと方向でViewModelのソートを行います。
        /// </summary>
        /// <param name="fieldName">ソートするフィールド名</param>
        /// <param name="sortDirection">ソート方向</param>
        /// <param name="dataGrid">対象のグリッド</param>
        public override void DoSort(string fieldName, ListSortDirection sortDirection, Infragistics.Windows.DataPresenter.XamDataGrid dataGrid)
        {
            SortKind sortKind;

            // Every field name, including 名前, ends up with SortKind.Name and a sort by 表示順.
            switch (fieldName)
            {
                case "名前":
                    {
                        sortKind = SortKind.Name;

                        // シングルカラムソートの場合は、予め「並び順」でソートする
                        this.ViewModel.Sort(CompareDisplayOrder);

                        break;
                    }
                default:
                    {
                        sortKind = SortKind.Name;

                        // シングルカラムソートの場合は、予め「並び順」でソートする
                        this.ViewModel.Sort(CompareDisplayOrder);

                        break;
                    }
            }

            // Descendingならば降順入れ替え
            if (sortDirection == ListSortDirection.Descending)
            {
                // Example: 表示順 values 5, 2, 9 sort to 2, 5, 9 and reverse to 9, 5, 2. Renumbering
                // has to come after this step so that 並び順 becomes 0, 1, 2 in that descending
                // order.
                this.ViewModel.Reverse();
            }

            // 並び順を振り直す
            RenumberOfOrder();

            // グリッドは並び順でソートする。
            var distinctElement = new FieldSortDescription();
            distinctElement.FieldName = "並び順";
            distinctElement.Direction = ListSortDirection.Ascending;
            // Existing grid sort fields are cleared first so 並び順 is the only key the grid sorts
            // by.
            dataGrid.FieldLayouts[0].SortedFields.Clear();
            dataGrid.FieldLayouts[0].SortedFields.Add(distinctElement);

            this.ViewModel.SelectSortMethod(sortKind, sortDirection == ListSortDirection.Descending);

        }

        /// <summary>
        /// 比較用メソッド
        /// </summary>
        static private int CompareDisplayOrder(GridViewModelBase gov1, GridViewModelBase gov2)
        {
            // ２つのオブジェクトを、都道府県内での表示順が大きいかを判定し結果を返す。
            var eov1 = gov1 as LocalGovernmentGridViewModel;
            var eov2 = gov2 as LocalGovernmentGridViewModel;

            // Both arguments must be LocalGovernmentGridViewModel. The result is the difference of
            // their 表示順 values cast to int: negative when the first is smaller, zero when they are
            // equal.
            return (int)(eov1.表示順 - eov2.表示順);
        }

        #endregion
    }
}
