/*
 * Drives the employee-selection grid. The constructor takes the shared grid collection from the
 * PCdeskDialogPresenter resolved from the container, sorts it by name or code according to the
 * collection's start-up flags, and clears every row's selection. DoSort reorders the collection
 * itself with a chain of comparers, numbers the rows into 並び順, and makes the grid sort by that
 * field, so the grid simply shows the collection's order. Every chain ends with code and then Id,
 * so rows that tie on the chosen column still get a fixed order.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.SelectionViews
{
    using Infragistics.Windows.DataPresenter;
    using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;
    using Obtato.Kyuyo.Nencho.BizService.Util;
    using Microsoft.Practices.Unity;
    using System.ComponentModel;
    using Composite = Microsoft.Practices.Composite.Events;
    using Unity = Microsoft.Practices.Unity;

    public class PCdeskEmployeeSelectionViewPresenter
    {
        /// <summary>
        /// Resolved from the same container in the constructor, and ViewModel is taken from its
        /// GridViewModelCollection.
        /// </summary>
        private PCdeskDialogPresenter ParentViewModel { get; set; }

        protected IUnityContainer _container;

        public IUnityContainer Container
        {
            get { return _container; }
            private set { _container = value; }
        }

        public PCdeskEmployeeGridViewModelCollection ViewModel { get; private set; }

        public Composite.IEventAggregator EventAggregator
        {
            get
            {
                // Resolved on every access rather than cached.
                return _container.Resolve<Composite.IEventAggregator>();
            }
        }

        public PCdeskEmployeeSelectionViewPresenter(IUnityContainer container)
        {
            this._container = container;
            this.ParentViewModel = container.Resolve<PCdeskDialogPresenter>();
            this.ViewModel = ParentViewModel.GridViewModelCollection;

            // The start-up sort does not renumber 並び順; that happens only in DoSort.
            InitialViewModelSort();

            BeAllRecordUnselected();
        }

        void InitialViewModelSort()
        {
            // Either flag selects the name sort, and if both are set the list is also reversed, so
            // descending wins.
            if (this.ViewModel.Is起動時の名前の昇順ソートがON || this.ViewModel.Is起動時の名前の降順ソートがON)
            {
                this.ViewModel.Sort(CompareNameChain);

                if (this.ViewModel.Is起動時の名前の降順ソートがON)
                {
                    this.ViewModel.Reverse();
                }
            }
            else
            {
                this.ViewModel.Sort(CompareCodeChain);
            }
        }

        /// <summary>全レコードを未選択状態にする</summary>
        public void BeAllRecordUnselected()
        {
            // Reads the collection from the parent at call time rather than through ViewModel.
            foreach (PCdeskEmployeeGridViewModel model in ParentViewModel.GridViewModelCollection) model.選択されている = false;
        }

        public void DoSort(string fieldName, ListSortDirection sortDirection, XamDataGrid employeeDataGrid)
        {
            PCdeskEmployeeGridViewModelCollection.SortKind sorter;
            // Column captions map to a comparer chain and a SortKind, and any other field name
            // falls back to the name sort.
            switch (fieldName)
            {
                case "名前":
                    sorter = PCdeskEmployeeGridViewModelCollection.SortKind.Name;
                    this.ViewModel.Sort(CompareNameChain);
                    break;
                case "コード":
                    sorter = PCdeskEmployeeGridViewModelCollection.SortKind.Code;
                    this.ViewModel.Sort(CompareCodeChain);
                    break;
                case "提出区分":
                    sorter = PCdeskEmployeeGridViewModelCollection.SortKind.SubmissionType;
                    this.ViewModel.Sort(CompareSubmitChain);
                    break;
                case "出力帳票":
                    sorter = PCdeskEmployeeGridViewModelCollection.SortKind.OutputForm;
                    this.ViewModel.Sort(CompareOutputFormChain);
                    break;
                default:
                    sorter = PCdeskEmployeeGridViewModelCollection.SortKind.Name;
                    this.ViewModel.Sort(CompareNameChain);
                    break;
            }

            // Descending is the ascending result reversed, so the tie-breakers flip too: two rows
            // with equal フリガナ and codes 001 and 002 come out as 002, then 001.
            if (sortDirection == ListSortDirection.Descending)
            {
                this.ViewModel.Reverse();
            }

            // Numbering comes after the reversal so that 並び順 matches the final order.
            RenumberOfOrder();

            // Replacing the grid's sort with 並び順 ascending makes it show the collection order
            // instead of sorting by the clicked column again; FieldLayouts must hold at least one
            // layout.
            FieldSortDescription fieldSortDescription = new FieldSortDescription();
            fieldSortDescription.FieldName = "並び順";
            fieldSortDescription.Direction = ListSortDirection.Ascending;
            employeeDataGrid.FieldLayouts[0].SortedFields.Clear();
            employeeDataGrid.FieldLayouts[0].SortedFields.Add(fieldSortDescription);

            // Records on the collection the kind of sort and whether it was descending.
            this.ViewModel.SelectSortMethod(sorter, sortDirection == ListSortDirection.Descending);
        }

        public void RenumberOfOrder()
        {
            // Numbers follow iteration order from 0, so three rows get 0, 1 and 2.
            int numberOfOrder = 0;
            foreach (PCdeskEmployeeGridViewModel model in this.ViewModel)
            {
                model.並び順 = numberOfOrder;
                numberOfOrder++;
            }
        }

        public void ToggleKyuyoShiharaiAll(bool output)
        {
            // Sets the flag on every row to the same value, whatever each row had before.
            this.ViewModel.ForEach(m => m.給与支払報告書が出力対象 = output);
        }

        public void ToggleGensennAll(bool output)
        {
            this.ViewModel.ForEach(m => m.源泉徴収票が出力対象 = output);
        }

        /// <summary>
        /// Name order compares フリガナ, then code, then Id.
        /// </summary>
        static int CompareNameChain(PCdeskEmployeeGridViewModel emp1, PCdeskEmployeeGridViewModel emp2)
        {
            return SimpleSortFunctions.ChainCompare(emp1, emp2,
                SimpleSortFunctions.CompareByName,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId);
        }

        /// <summary>
        /// Code order has no name step: it compares code, then Id.
        /// </summary>
        static int CompareCodeChain(PCdeskEmployeeGridViewModel emp1, PCdeskEmployeeGridViewModel emp2)
        {
            return SimpleSortFunctions.ChainCompare(emp1, emp2,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId);
        }

        static int CompareSubmitChain(PCdeskEmployeeGridViewModel emp1, PCdeskEmployeeGridViewModel emp2)
        {
            return SimpleSortFunctions.ChainCompare(emp1, emp2,
                SimpleSortFunctions.CompareBySubmissionType,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId);
        }

        static int CompareOutputFormChain(PCdeskEmployeeGridViewModel emp1, PCdeskEmployeeGridViewModel emp2)
        {
            return SimpleSortFunctions.ChainCompare(emp1, emp2,
                SimpleSortFunctions.CompareByOutputFormType,
                SimpleSortFunctions.CompareByCode,
                SimpleSortFunctions.CompareByEmployeeId);
        }

        #region SimpleSortFunctions

        static class SimpleSortFunctions
        {
            static CompareString compareString = new CompareString();

            /// <summary>
            /// Returns the first non-zero result in the given order, and 0 only when every comparer
            /// ties or none is given. For example, if the names are equal and the codes compare
            /// negative, that negative value is returned without consulting Id.
            /// </summary>
            public static int ChainCompare(PCdeskEmployeeGridViewModel mod1, PCdeskEmployeeGridViewModel mod2, params System.Func<PCdeskEmployeeGridViewModel, PCdeskEmployeeGridViewModel, int>[] actions)
            {
                var emp1 = mod1;
                var emp2 = mod2;

                foreach (var funk in actions)
                {
                    var ret = funk(emp1, emp2);
                    if (ret != 0)
                    {
                        return ret;
                    }
                }

                return 0;
            }

            public static int CompareByEmployeeId(PCdeskEmployeeGridViewModel emp1, PCdeskEmployeeGridViewModel emp2)
            {
                // The sign of the Id difference gives the order: Ids 5 and 3 give 2, so the first
                // row sorts after the second.
                return (int)(emp1.Id - emp2.Id);
            }

            public static int CompareByName(PCdeskEmployeeGridViewModel emp1, PCdeskEmployeeGridViewModel emp2)
            {
                // Name and code comparisons share one CompareString instance.
                return compareString.Compare(emp1.フリガナ, emp2.フリガナ);
            }

            public static int CompareByCode(PCdeskEmployeeGridViewModel emp1, PCdeskEmployeeGridViewModel emp2)
            {
                return compareString.Compare(emp1.コード, emp2.コード);
            }

            public static int CompareBySubmissionType(PCdeskEmployeeGridViewModel emp1, PCdeskEmployeeGridViewModel emp2)
            {
                // The smaller 提出区分 sorts first, and equal values fall through to the next
                // comparer.
                return emp1.提出区分 - emp2.提出区分;
            }

            public static int CompareByOutputFormType(PCdeskEmployeeGridViewModel emp1, PCdeskEmployeeGridViewModel emp2)
            {
                // Ordering follows the numeric values of 出力帳票 after the cast to int.
                return (int)emp1.出力帳票 - (int)emp2.出力帳票;
            }
        }

        #endregion
    }
}
