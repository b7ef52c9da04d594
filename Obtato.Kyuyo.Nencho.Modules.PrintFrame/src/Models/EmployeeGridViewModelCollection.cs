/*
 * Holds the employee rows for a print-settings grid and tracks which sort key and direction is
 * active and which optional columns are shown. Initialize rebuilds the rows from the print model
 * registered in the Unity container under the report name, clears every sort flag, selects the
 * first row and then sets the column visibility flags. SelectSortMethod clears all sixteen sort
 * flags and sets at most one. It writes the backing fields directly, so those changes raise no
 * property-changed notification. The four column visibility flags are plain auto-properties and
 * raise no notification either.
 */
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    using System;
    using Microsoft.Practices.Unity;
    using Obtato.Kyuyo.DataContract;

    public class EmployeeGridViewModelCollection : GridViewModelCollectionBase
    {

        /// <summary>
        /// Used to resolve the print model in Initialize, and passed on to every row it creates.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// Registration name under which Initialize resolves IModelCollectionForPrint from the
        /// container.
        /// </summary>
        private String _printReportName;

        #region print設定ページ 従業員情報一覧Grid用プロパティ

        /// <summary>
        /// A column flag becomes true when at least one row's value in that column differs from the
        /// first row's value, as set by InitializeColumnVisibility.
        /// </summary>
        public Boolean DepartmentNameVisible { get; set; }
        public Boolean ProvisionFormVisible { get; set; }
        public Boolean DeadlineGroupVisible { get; set; }
        public Boolean LocalGovernmentVisible { get; set; }

        private bool _is名前の昇順ソートがON;
        /// <summary>
        /// Each sort flag follows the same pattern: the setter stores the value and raises a
        /// notification only when the value actually changes, so setting the current value again is
        /// silent.
        /// </summary>
        public bool Is名前の昇順ソートがON
        {
            get { return _is名前の昇順ソートがON; }
            set
            {
                if (_is名前の昇順ソートがON != value)
                {
                    _is名前の昇順ソートがON = value;
                    OnPropertyChanged("Is名前の昇順ソートがON");
                }
            }
        }

        private bool _is名前の降順ソートがON;
        public bool Is名前の降順ソートがON
        {
            get { return _is名前の降順ソートがON; }
            set
            {
                if (_is名前の降順ソートがON != value)
                {
                    _is名前の降順ソートがON = value;
                    OnPropertyChanged("Is名前の降順ソートがON");
                }
            }
        }

        private bool _isコードの昇順ソートがON;
        public bool Isコードの昇順ソートがON
        {
            get { return _isコードの昇順ソートがON; }
            set
            {
                if (_isコードの昇順ソートがON != value)
                {
                    _isコードの昇順ソートがON = value;
                    OnPropertyChanged("Isコードの昇順ソートがON");
                }
            }
        }

        private bool _isコードの降順ソートがON;
        public bool Isコードの降順ソートがON
        {
            get { return _isコードの降順ソートがON; }
            set
            {
                if (_isコードの降順ソートがON != value)
                {
                    _isコードの降順ソートがON = value;
                    OnPropertyChanged("Isコードの降順ソートがON");
                }
            }
        }

        private bool _is部門名の昇順ソートがON;
        public bool Is部門名の昇順ソートがON
        {
            get { return _is部門名の昇順ソートがON; }
            set
            {
                if (_is部門名の昇順ソートがON != value)
                {
                    _is部門名の昇順ソートがON = value;
                    OnPropertyChanged("Is部門名の昇順ソートがON");
                }
            }
        }

        private bool _is部門名の降順ソートがON;
        public bool Is部門名の降順ソートがON
        {
            get { return _is部門名の降順ソートがON; }
            set
            {
                if (_is部門名の降順ソートがON != value)
                {
                    _is部門名の降順ソートがON = value;
                    OnPropertyChanged("Is部門名の降順ソートがON");
                }
            }
        }

        private bool _is就業状況の昇順ソートがON;
        public bool Is就業状況の昇順ソートがON
        {
            get { return _is就業状況の昇順ソートがON; }
            set
            {
                if (_is就業状況の昇順ソートがON != value)
                {
                    _is就業状況の昇順ソートがON = value;
                    OnPropertyChanged("Is就業状況の昇順ソートがON");
                }
            }
        }

        private bool _is就業状況の降順ソートがON;
        public bool Is就業状況の降順ソートがON
        {
            get { return _is就業状況の降順ソートがON; }
            set
            {
                if (_is就業状況の降順ソートがON != value)
                {
                    _is就業状況の降順ソートがON = value;
                    OnPropertyChanged("Is就業状況の降順ソートがON");
                }
            }
        }

        private bool _is退職年月日の昇順ソートがON;
        public bool Is退職年月日の昇順ソートがON
        {
            get { return _is退職年月日の昇順ソートがON; }
            set
            {
                if (_is退職年月日の昇順ソートがON != value)
                {
                    _is退職年月日の昇順ソートがON = value;
                    OnPropertyChanged("Is退職年月日の昇順ソートがON");
                }
            }
        }

        private bool _is退職年月日の降順ソートがON;
        public bool Is退職年月日の降順ソートがON
        {
            get { return _is退職年月日の降順ソートがON; }
            set
            {
                if (_is退職年月日の降順ソートがON != value)
                {
                    _is退職年月日の降順ソートがON = value;
                    OnPropertyChanged("Is退職年月日の降順ソートがON");
                }
            }
        }

        private bool _is支給形態の昇順ソートがON;
        public bool Is支給形態の昇順ソートがON
        {
            get { return _is支給形態の昇順ソートがON; }
            set { if (_is支給形態の昇順ソートがON != value) { _is支給形態の昇順ソートがON = value; OnPropertyChanged("Is支給形態の昇順ソートがON"); } }
        }

        private bool _is支給形態の降順ソートがON;
        public bool Is支給形態の降順ソートがON
        {
            get { return _is支給形態の降順ソートがON; }
            set { if (_is支給形態の降順ソートがON != value) { _is支給形態の降順ソートがON = value; OnPropertyChanged("Is支給形態の降順ソートがON"); } }
        }

        private bool _is締切日グループの昇順ソートがON;
        public bool Is締切日グループの昇順ソートがON
        {
            get { return _is締切日グループの昇順ソートがON; }
            set { if (_is締切日グループの昇順ソートがON != value) { _is締切日グループの昇順ソートがON = value; OnPropertyChanged("Is締切日グループの昇順ソートがON"); } }
        }

        private bool _is締切日グループの降順ソートがON;
        public bool Is締切日グループの降順ソートがON
        {
            get { return _is締切日グループの降順ソートがON; }
            set { if (_is締切日グループの降順ソートがON != value) { _is締切日グループの降順ソートがON = value; OnPropertyChanged("Is締切日グループの降順ソートがON"); } }
        }

        private bool _is提出先市区町村名の昇順ソートがON;
        public bool Is提出先市区町村名の昇順ソートがON
        {
            get { return _is提出先市区町村名の昇順ソートがON; }
            set { if (_is提出先市区町村名の昇順ソートがON != value) { _is提出先市区町村名の昇順ソートがON = value; OnPropertyChanged("Is提出先市区町村名の昇順ソートがON"); } }
        }

        private bool _is提出先市区町村名の降順ソートがON;
        public bool Is提出先市区町村名の降順ソートがON
        {
            get { return _is提出先市区町村名の降順ソートがON; }
            set { if (_is提出先市区町村名の降順ソートがON != value) { _is提出先市区町村名の降順ソートがON = value; OnPropertyChanged("Is提出先市区町村名の降順ソートがON"); } }
        }
        #endregion

        /// <summary>
        /// The constructor only stores its arguments and starts with every optional column hidden;
        /// no rows exist until Initialize is called.
        /// </summary>
        public EmployeeGridViewModelCollection(String printReportName, IUnityContainer container)
        {
            this._container = container;
            this._printReportName = printReportName;

            DepartmentNameVisible = false;
            ProvisionFormVisible = false;
            DeadlineGroupVisible = false;
            LocalGovernmentVisible = false;
        }

        /// <summary>
        /// Clears all sixteen sort flags through their fields, so no property-changed notification
        /// is raised for them.
        /// </summary>
        private void ResetSortSelection()
        {
            _is名前の降順ソートがON = false;
            _is名前の昇順ソートがON = false;
            _isコードの降順ソートがON = false;
            _isコードの昇順ソートがON = false;
            _is部門名の降順ソートがON = false;
            _is部門名の昇順ソートがON = false;
            _is就業状況の降順ソートがON = false;
            _is就業状況の昇順ソートがON = false;
            _is退職年月日の降順ソートがON = false;
            _is退職年月日の昇順ソートがON = false;
            _is支給形態の降順ソートがON = false;
            _is支給形態の昇順ソートがON = false;
            _is締切日グループの降順ソートがON = false;
            _is締切日グループの昇順ソートがON = false;
            _is提出先市区町村名の降順ソートがON = false;
            _is提出先市区町村名の昇順ソートがON = false;
        }

        /// <summary>
        /// Marks the first row as selected; an empty collection is left unchanged.
        /// </summary>
        private void BeHeadEmployeeSelected()
        {
            if (Count >= 1)
            {
                this[0].選択されている = true;
            }
        }

        /// <summary>
        /// 従業員情報に応じて各列の表示有無を初期化します。
        /// </summary>
        private void InitializeColumnVisibility()
        {
            // These defaults are used only when the collection is empty, in which case the loop
            // below does not run and all four columns stay hidden.
            Int64 firstDepartmentId = 0;
            EmployeeBasicInfoData.支給形態区分 selectedPaymentType = EmployeeBasicInfoData.支給形態区分.不明;
            Int64 selectedDeadLinesGroupNo = 0;
            string selectedProvisionLocalGovernment = string.Empty;

            // 一行目の従業員の情報を取得
            if (Count != 0) // 従業員の情報がなんにも無い場合なら飛ばす
            {
                // The first row's values serve as the reference for each column.
                firstDepartmentId = This(0).ModelForPrint.DepartmentId;
                selectedPaymentType = This(0).ModelForPrint.支給形態;
                selectedDeadLinesGroupNo = This(0).ModelForPrint.締切日ソート順序;
                selectedProvisionLocalGovernment = This(0).ModelForPrint.提出先市区町村名;
            }

            // 一旦全部をfalseに初期化
            DepartmentNameVisible = false;
            ProvisionFormVisible = false;
            DeadlineGroupVisible = false;
            LocalGovernmentVisible = false;

            // 見えるかどうかを判断
            foreach (EmployeeGridViewModel value in this)
            {
                // 部門名
                if (DepartmentNameVisible == false)
                {
                    // Example: department IDs 10, 10, 20 make the column visible on the third row;
                    // 10, 10, 10 keep it hidden. Once a flag is true it is not tested again for
                    // later rows.
                    if (firstDepartmentId != value.ModelForPrint.DepartmentId)
                    {
                        DepartmentNameVisible = true;
                    }
                }

                // 支給形態
                if (ProvisionFormVisible == false)
                {
                    if (selectedPaymentType != value.ModelForPrint.支給形態)
                    {
                        ProvisionFormVisible = true;
                    }

                }

                // 締切日グループ
                if (DeadlineGroupVisible == false)
                {
                    if (selectedDeadLinesGroupNo != value.ModelForPrint.締切日ソート順序)
                    {
                        DeadlineGroupVisible = true;
                    }
                }

                // 提出先市区町村名
                if (LocalGovernmentVisible == false)
                {
                    // The string operator compares values ordinally, so a difference in case, or
                    // null against an empty name, also counts as a difference.
                    if (selectedProvisionLocalGovernment != value.ModelForPrint.提出先市区町村名)
                    {
                        LocalGovernmentVisible = true;
                    }
                }
            }
        }

        /// <summary>
        /// The cast through object converts the base indexer's element to EmployeeGridViewModel; an
        /// element of any other type throws InvalidCastException.
        /// </summary>
        private EmployeeGridViewModel This(int index)
        {
            return (EmployeeGridViewModel)(object)this[index];
        }

        public override void Initialize()
        {
            // Clearing first means repeated calls replace the rows instead of appending to them.
            this.Clear();

            // If no IModelCollectionForPrint is registered under this name, Unity throws
            // ResolutionFailedException.
            var printingModel = _container.Resolve<IModelCollectionForPrint>(_printReportName);

            foreach (IEmployeeModelForPrint emp in printingModel.ModelForPrintEnum)
            {
                this.Add(new EmployeeGridViewModel(emp, _container));
            }

            // These steps must follow the loop, because selecting the first row and computing
            // column visibility both read the rows just added.
            this.ResetSortSelection();    // sortselectionをすべてfalseにする
            this.BeHeadEmployeeSelected();      // 一番先頭の従業員を選択済みにする

            InitializeColumnVisibility();
        }

        /// <summary>
        /// Any SortKind not listed in the switch leaves every sort flag false after the reset.
        /// </summary>
        public override void SelectSortMethod(SortKind sortKind, bool isDesc)
        {
            this.ResetSortSelection();
            switch (sortKind)
            {
                case SortKind.Name:
                    if (isDesc)
                        this._is名前の降順ソートがON = true;
                    else
                        this._is名前の昇順ソートがON = true;
                    break;
                case SortKind.Code:
                    if (isDesc)
                        this._isコードの降順ソートがON = true;
                    else
                        this._isコードの昇順ソートがON = true;
                    break;
                case SortKind.Department:
                    if (isDesc)
                        this._is部門名の降順ソートがON = true;
                    else
                        this._is部門名の昇順ソートがON = true;
                    break;
                case SortKind.WorkingStatus:
                    if (isDesc)
                        this._is就業状況の降順ソートがON = true;
                    else
                        this._is就業状況の昇順ソートがON = true;
                    break;
                case SortKind.RetirementDate:
                    if (isDesc)
                        this._is退職年月日の降順ソートがON = true;
                    else
                        this._is退職年月日の昇順ソートがON = true;
                    break;
                case SortKind.PaymentType:
                    if (isDesc)
                        this._is支給形態の降順ソートがON = true;
                    else
                        this._is支給形態の昇順ソートがON = true;
                    break;

                case SortKind.SimeGroup:
                    if (isDesc)
                        this._is締切日グループの降順ソートがON = true;
                    else
                        this._is締切日グループの昇順ソートがON = true;
                    break;

                case SortKind.LocalGovernment:
                    if (isDesc)
                        this._is提出先市区町村名の降順ソートがON = true;
                    else
                        this._is提出先市区町村名の昇順ソートがON = true;
                    break;
            }
        }
    }
}
