/*
 * Supplies the print frame with one FuyokojoCompanyEmployeeInfoModel per employee. The constructor
 * only stores its dependencies. The frame then calls Initialize, which records the PrintViewModel,
 * resolves Departments and CommonMaster from the container, and rebuilds the list from
 * ParentModel.EmployeeModels. The list is rebuilt from scratch on each Initialize, and ProductKind
 * and ModelForPrintEnum read state that Initialize sets up. The remaining print-frame members
 * return fixed defaults, and the two config-file methods do nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Print;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Services.ServiceContract;
using Microsoft.Practices.Composite.Events;
using System.Printing;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models
{
    /// <summary>
    /// The class is itself the list of per-employee models, so list members such as Add and Clear
    /// act on the printed set directly.
    /// </summary>
    public class FuyokojoCompanyEmployeeInfoModelCollection : List<FuyokojoCompanyEmployeeInfoModel>, INotifyPropertyChanged, IEmployeeModelCollectionForPrint
    {
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        private CommonMasterModel _commonMasterModel;
        private LabelFilterModelCollection _labelFilterModelCollection;

        /// <summary>
        /// These values are passed unchanged to every per-employee model built in
        /// FilteringGensenModel. The CommonMasterModel given here is kept apart from the
        /// CommonMaster property that Initialize resolves.
        /// </summary>
        public FuyokojoCompanyEmployeeInfoModelCollection(IUnityContainer container, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
        {
            this._container = container;
            this._eventAggregator = eventAggregator;
            this._commonMasterModel = commonMasterModel;
            this._labelFilterModelCollection = labelFilterModelCollection;
        }

        /// <summary>
        /// 製品グレードの収集
        /// </summary>
        public ProductKind ProductKind
        {
            get
            {
                // CommonMaster is assigned only in Initialize, so reading ProductKind before that
                // dereferences null.
                return CommonMaster.製品グレード;
            }
        }

        public IEnumerable<IModelForPrint> ModelForPrintEnum
        {
            get
            {
                // Yields lazily from the list itself, so changing the list, for example through
                // InitializeModels, while a caller is still enumerating makes the enumerator
                // throw.
                foreach (var model in this)
                {
                    yield return model;
                }
            }
        }

        #region IModelCollectionForPrint の実装

        /// <summary>
        /// ParentModel must be set before InitializeModels, because the rebuild reads
        /// ParentModel.EmployeeModels.
        /// </summary>
        public void Initialize(PrintViewModel viewmodel)
        {
            //Windowのビューモデルは共通
            this.ParentModel = viewmodel;

            //部門データ
            this.Departments = this._container.Resolve<IDepartmentModelManager>();

            //共通マスタ情報
            this.CommonMaster = this._container.Resolve<CommonMasterModel>();

            InitializeModels();
        }

        public PrintViewModel ParentModel
        {
            get;
            set;
        }

        /// <summary>
        /// 既定では、印刷フレーム側の「現在のレイアウトに合わせて用紙設定を表示・非表示」を使用する
        /// (任意の印刷ダイアログ、用紙設定が不要な場合に使用する)
        /// </summary>
        public virtual bool DefaultPrintSettingDisplay
        {
            get
            {
                return true;
            }
        }

        public virtual bool DefaultEmployeeSelectionDisplay
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// null means no orientation is forced and the frame uses its own default.
        /// </summary>
        public virtual PageOrientation? DefaultPageOrientation
        {
            get
            {
                //印刷フレーム側の既定の向きを使用する
                return null;
            }
        }

        public bool ExecutesStartingChecking
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// null means the collection gives the frame no employee count.
        /// </summary>
        public virtual int? EmployeeCount
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 一括設定ファイルの読込
        /// </summary>
        public void LoadPrintConfigFile()
        {
        }

        /// <summary>
        /// 一括設定ファイルの保存
        /// </summary>
        public void SavePrintConfigFile()
        {
        }

        #endregion

        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string prop)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion

        public IDepartmentModelManager Departments
        {
            get;
            private set;
        }

        public CommonMasterModel CommonMaster
        {
            get;
            private set;
        }

        /// <summary>
        /// コレクションのインデックスの初期化
        /// </summary>
        public void InitializeModels()
        {
            // Clearing first means repeated Initialize calls replace the models instead of
            // appending duplicates.
            this.Clear();
            this.FilteringGensenModel();
        }

        /// <summary>
        /// フィルターの実行
        /// </summary>
        private void FilteringGensenModel()
        {
            // ToList takes a snapshot of the employee sequence before any model is added.
            this.ParentModel.EmployeeModels.ToList().ForEach(emp =>
            {
                // Null entries are skipped, so the list can hold fewer models than EmployeeModels
                // has entries.
                if (null == emp)
                {
                    return;
                }
                // Each model receives this collection as its last argument, along with the
                // dependencies stored by the constructor.
                FuyokojoCompanyEmployeeInfoModel fuyokojoCompanyEmployeeInfoModel = new FuyokojoCompanyEmployeeInfoModel(_container, _eventAggregator, emp, _commonMasterModel, _labelFilterModelCollection, this);
                this.Add(fuyokojoCompanyEmployeeInfoModel);
            }
            );
        }
    }
}
