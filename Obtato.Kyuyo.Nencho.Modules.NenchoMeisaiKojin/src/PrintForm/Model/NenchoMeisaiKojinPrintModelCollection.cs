/*
 * Builds the per-employee print models for the year-end adjustment statement print screen. The
 * constructor resolves shared services from the Unity container. Initialize stores the print view
 * model, resolves the department manager and calls Load. Load fetches payment and year-end
 * summaries for all selected employees in one batch, attaches each employee's record and wraps
 * each employee in a print model. ModelForPrintEnum then hands those models to the print frame as
 * IModelForPrint.
 */
using System.Collections.Generic;
using System.Linq;
using System.Printing;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm.Model
{
    public class NenchoMeisaiKojinPrintModelCollection : List<NenchoMeisaiKojinPrintModel>, IEmployeeModelCollectionForPrint, IModelCollectionForPrint
    {
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;

        private CommonMasterModel _commonMasterModel;
        private LabelFilterModelCollection _labelFilterModelCollection;

        #region IModelCollectionForPrint メンバ

        /// <summary>
        /// The print frame starts with print settings hidden and employee selection shown.
        /// </summary>
        public virtual bool DefaultPrintSettingDisplay
        {
            get { return false; }
        }

        public virtual bool DefaultEmployeeSelectionDisplay
        {
            get { return true; }
        }

        public virtual PageOrientation? DefaultPageOrientation
        {
            get { return null; }
        }
        #endregion

        #region IEmployeeModelCollectionForPrint メンバ

        public IDepartmentModelManager Departments { get; set; }

        public PrintViewModel ParentModel { get; set; }

        public bool ExecutesStartingChecking
        {
            get { return true; }
        }

        public virtual int? EmployeeCount
        {
            get
            {
                return null;
            }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// Every print model built in Load shares the event aggregator, common master model and
        /// label filters resolved here.
        /// </summary>
        public NenchoMeisaiKojinPrintModelCollection(IUnityContainer container)
        {
            this._container = container;

            this._eventAggregator = container.Resolve<EventAggregator>();

            this._commonMasterModel = container.Resolve<CommonMasterModel>();

            // The label filters come from whichever NenchoMeisaiKojinPresenter the container
            // returns.
            this._labelFilterModelCollection = container.Resolve<NenchoMeisaiKojinPresenter>().LabelFilterModelCollection;

        }

        private void Load(EmployeeModel[] employeeModels)
        {
            // Clearing first makes a repeated Initialize replace the items rather than append. An
            // empty employee array leaves the list empty and calls no service.
            this.Clear();
            if (employeeModels.Length == 0)
            {
                return;
            }

            //データの取得
            List<long> empIDs = new List<long>();
            employeeModels.ToList().ForEach(emp => empIDs.Add(emp.Id));
            var kyuyoService = _container.Resolve<IKyuyoService>();
            // Both summaries are fetched once for the whole ID list, not once per employee.
            PaymentSummaryContainerData paymentSummary = kyuyoService.GetPaymentSummaryContainerData(empIDs);
            NenchoSummaryContainerData nenchoSummary = kyuyoService.GetNenchoSummaryContainerData(empIDs);

            foreach (EmployeeModel employeeModel in employeeModels)
            {
                // FirstOrDefault leaves the property null when the employee has no record and
                // keeps the first one on duplicates. For IDs 5 and 7 with only a record for 5,
                // employee 7 gets null.
                employeeModel.PaymentSummaryData = paymentSummary.支給情報リスト.FirstOrDefault(dai => dai.従業員ID == employeeModel.Id);
                employeeModel.NenchoSummaryData = nenchoSummary.年調集計情報リスト.FirstOrDefault(dai => dai.従業員ID == employeeModel.Id);

                // Each print model gets a back-reference to this collection along with the shared
                // services.
                this.Add(new NenchoMeisaiKojinPrintModel(
                    this,
                    employeeModel,
                    this._container,
                    this._eventAggregator,
                    this._commonMasterModel,
                    this._labelFilterModelCollection));
            }
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// Resolves from the container on each call instead of returning the instance cached in the
        /// constructor.
        /// </summary>
        public CommonMasterModel GetCommonMasterModel()
        {
            return this._container.Resolve<CommonMasterModel>();
        }
        #endregion

        public ProductKind ProductKind
        {
            get { return ProductKind.PROC_KUBUN_NOT_SPECIFY; }
        }

        /// <summary>
        /// Lazily yields the current items in list order, so it reflects the last Load.
        /// </summary>
        public IEnumerable<IModelForPrint> ModelForPrintEnum
        {
            get
            {
                foreach (var forp in this)
                {
                    yield return forp;
                }
            }
        }

        public void Initialize(PrintViewModel viewModel)
        {
            // ParentModel and Departments are set before Load builds the print models, which hold
            // a reference to this collection.
            ParentModel	= viewModel;
            this.Departments = this._container.Resolve<IDepartmentModelManager>();

            var employees = viewModel.EmployeeModels;
            this.Load(employees);
        }

        public void LoadPrintConfigFile()
        {
        }

        public void SavePrintConfigFile()
        {
        }
    }
}
