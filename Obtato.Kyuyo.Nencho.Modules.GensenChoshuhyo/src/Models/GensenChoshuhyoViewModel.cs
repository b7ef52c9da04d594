/*
 * Holds the list of withholding-slip rows and the actions the toolbar runs on them. Load rebuilds
 * the rows from the employees chosen by the default selector, filling only id, name and submission
 * municipality. LoadDetail must then be called for the rows whose slip data is needed; it fetches
 * that data from the service for the current year and attaches it by employee id. Save sends the
 * given rows' data back through IKyuyoService and publishes a DataModifiedEvent. Changes to a
 * row's IsChecked are forwarded as AllItemsAreChecked and ExistsCheckedRecord notifications, so
 * the selection state stays current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.MainWindowLib;
using System.Collections.ObjectModel;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.GensenChoshuhyoView;

using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;
using System.Collections;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models
{
    /// <summary>
    /// 源泉徴収票を格納するのコンテナ クラス(GensenChoshuhyoViewModel)
    /// </summary>
    public class GensenChoshuhyoViewModel : NotifyPropertyChangedObject, IGensenChoshuhyoToolbarModel, IPrintableToolBarModel
    {
        protected readonly IUnityContainer _container;
        /// <summary>
        /// Backing list for Records. Load clears and refills it, so rows from an earlier load drop
        /// out.
        /// </summary>
        public readonly ObservableCollection<GensenChoshuhyoRecordViewModel> records = new ObservableCollection<GensenChoshuhyoRecordViewModel>();

        public IEnumerable<GensenChoshuhyoRecordViewModel> Records
        {
            get { return records; }
        }

        public bool? AllItemsAreChecked
        {
            get
            {
                // Three-state result: false for an empty list, the shared value when every row
                // agrees, and null when rows differ. Example: rows checked true, false, true give
                // the set {true, false}; its count is 2, so the result is null.
                if (records.Count == 0)
                {
                    return false;
                }

                var hash = new HashSet<bool>();
                foreach (var record in records)
                {
                    hash.Add(record.IsChecked);
                }

                if (1 < hash.Count)
                {
                    return null;
                }

                return hash.First();
            }
            set
            {
                // A null assignment changes no rows. True or false is copied to every row, and
                // each row raises its own IsChecked change as it goes.
                if (!value.HasValue)
                {
                    return;
                }

                foreach (var record in records)
                {
                    record.IsChecked = value.Value;
                }

                NotifyPropertyChanged(() => AllItemsAreChecked);
            }
        }

        /// <summary>
        /// Load sets this from the count of all employees, while records hold only those from the
        /// default selector, so it can be true with no rows shown.
        /// </summary>
        bool _ExistsEmployee = false;
        public bool ExistsEmployee
        {
            get { return _ExistsEmployee; }
            set
            {
                if (_ExistsEmployee == value)
                    return;

                _ExistsEmployee = value;
                NotifyPropertyChanged(() => ExistsEmployee);
                NotifyPropertyChanged(() => CanPrint);
            }
        }

        /// <summary>
        /// Printing depends only on rows being shown, not on any row being checked.
        /// </summary>
        public bool CanPrint
        {
            get { return ExistsShownRecord; }
        }

        public int EmployeeShowCount
        {
            get { return records.Count; }
        }

        public bool ExistsShownRecord
        {
            get { return records.Count > 0; }
        }

        /// <summary>
        /// チェック済データがあるかどうか判定
        /// </summary>
        public bool ExistsCheckedRecord
        {
            get { return Records.Count(record => record.IsChecked) > 0; }
        }

        public bool Can事業所設定
        {
            get { return true; }
        }

        public void Do事業所設定()
        {
            // The presenter is resolved from the container on each call; whether this yields a new
            // instance depends on its registration.
            var presenter = _container.Resolve<GensenChoshuhyoPresenter>();
            presenter.Do事業所設定();
        }

        public void Do電子申告出力()
        {
            var presenter = _container.Resolve<GensenChoshuhyoPresenter>();
            presenter.Do電子申告出力();
        }

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        
        public GensenChoshuhyoViewModel(IUnityContainer container)
        {
            _container = container;
        }


        /// <summary>
        /// <para>データ入力画面でデータロード発生時に実行される処理</para>
        /// </summary>
        public void Load()
        {
            // Clearing first drops the rows from any previous load, along with their slip data;
            // the new rows start unloaded.
            records.Clear();

            var commonMasterModel = _container.Resolve<CommonMasterModel>();
            var employeeModelManager = _container.Resolve<EmployeeModelManager>();
            ExistsEmployee = employeeModelManager.GetEmployeeModelsCountAll() > 0;

            foreach (var employeeModel in employeeModelManager.GetEmployeeModelsByDefaultSelector())
            {
                var paymentReportDestinationId
                    = employeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.PaymentReportDestinationId;

                // List.Find returns null when no municipality has the employee's destination id,
                // which leaves 提出先市区町村 null.
                var localGovernmentInfo = commonMasterModel.LocalGovInfos.Find(obj => 
                    obj.ID == paymentReportDestinationId);

                var record = new GensenChoshuhyoRecordViewModel(employeeModel)
                {
                    EmployeeId = employeeModel.Id,
                    氏名 = employeeModel.FullName,
                    提出先市区町村 = localGovernmentInfo != null ? localGovernmentInfo.Name : null,
                };
                // The property is matched by its literal name, so renaming IsChecked means
                // updating this string.
                record.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == "IsChecked")
                    {
                        NotifyPropertyChanged(() => AllItemsAreChecked);
                        NotifyPropertyChanged(() => ExistsCheckedRecord);
                    }
                };
                records.Add(record);
            }
            // These values are computed from records and have no setters, so they are announced
            // once after the loop.
            NotifyPropertyChanged(() => EmployeeShowCount);
            NotifyPropertyChanged(() => ExistsShownRecord);
            NotifyPropertyChanged(() => CanPrint);
            NotifyPropertyChanged(() => AllItemsAreChecked);
        }

        public void LoadDetail(GensenChoshuhyoRecordViewModel[] models)
        {
            // Empty input returns before any service is resolved or called.
            if (models == null || models.Length == 0)
            {
                return;
            }

            var employeeModels = models.Select(t => t.EmployeeModel);
            var db = _container.Resolve<IKyuyoService>();
            var mm = _container.Resolve<CommonMasterModel>();

            //サービスを呼び出す
            var kyuyoData = GensenChoshuhyoBizLogic.GetGensenChoshuhyoContainerData(db, employeeModels, mm.NenchoYear);

            foreach (var model in models)
            {

                // A row with no matching entry keeps whatever data it had, so an unloaded row
                // stays unloaded.
                var data = kyuyoData.源泉徴収票情報List.Find(info => info.従業員ID == model.EmployeeId);
                if (data != null)
                {
                    model.GensenChoshuhyoInfoData = data;
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(params GensenChoshuhyoRecordViewModel[] models)
        {
            if (models == null || models.Length == 0)
            {
                return;
            }
            //サービスに保存
            var kyuyokData = new GensenChoshuhyoContainerData();
            kyuyokData.源泉徴収票情報List = new List<GensenChoshuhyoInfoData>();

            foreach (var model in models)
            {
                // Null rows and rows whose employee has been removed are skipped. The service call
                // and the event still happen even if this leaves the list empty.
                if (model != null && !model.EmployeeModel.HasRemoved)
                {
                    kyuyokData.源泉徴収票情報List.Add(model.GensenChoshuhyoInfoData);
                }
            }

            var db = _container.Resolve<IKyuyoService>();
            db.SetGensenChoshuhyoContainerData(kyuyokData);
            var eventAggregator = _container.Resolve<Microsoft.Practices.Composite.Events.IEventAggregator>();
            // Published only after SetGensenChoshuhyoContainerData returns without throwing. The
            // source name and DataKind.GENSENCHOSHUHYO identify what changed.
            eventAggregator.GetEvent<DataModifiedEvent>().Publish(new DataModifiedEventArgs("GensenChoshuhyoView", DataKind.GENSENCHOSHUHYO));
        }

        public GensenChoshuhyoRecordViewModel[] GetSelectedRecords()
        {
            // Returns a snapshot array in list order; later checking changes do not alter it.
            return Records.Where(record => record.IsChecked).ToArray();
        }

        public string ReportName
        {
            get { return "源泉徴収票#"; }
        }
    }
}
