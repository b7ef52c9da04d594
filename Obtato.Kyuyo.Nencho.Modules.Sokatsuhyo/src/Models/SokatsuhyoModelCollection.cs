/*
 * Builds the print models for a summary-table print job from the rows shown by a presenter, and
 * supplies the fixed defaults the print frame asks for. The container constructor resolves the
 * common master model and the presenter. Initialize must then be called with the parent print view
 * model. It stores that model and rebuilds the list from the presenter's rows. Print settings sit
 * in one config object owned by the collection and are read or written on demand.
 */
using System.Collections.Generic;
using System.Printing;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Config;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Model;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.SokatsuhyoView;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models
{
    public class SokatsuhyoModelCollection
        : List<SokatsuhyoPrintModel>, ILocalGovernmentModelCollectionForPrint
    {
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        private CommonMasterModel _commonMasterModel;
        private readonly SokatsuhyoPrintConfig _config = new SokatsuhyoPrintConfig();
        private SokatsuhyoPresenter _presenter;

        #region Constructor

        public SokatsuhyoModelCollection()
        {
        }

        public SokatsuhyoModelCollection(IUnityContainer container)
        {
            _container = container;
            _eventAggregator = container.Resolve<EventAggregator>();
            _commonMasterModel = container.Resolve<CommonMasterModel>();
            _presenter = container.Resolve<SokatsuhyoPresenter>();
        }

        #endregion

        #region ILocalGovernmentModelCollectionForPrintインターフェース メンバー

        public virtual bool DefaultPrintSettingDisplay
        {
            get { return true; }
        }

        public virtual bool DefaultEmployeeSelectionDisplay
        {
            get { return true; }
        }

        public virtual PageOrientation? DefaultPageOrientation
        {
            get { return null; }
        }

        public ProductKind ProductKind
        {
            get
            {
                // The grade is read from the master model on each access, so it follows that
                // model's current value.
                return _commonMasterModel.製品グレード;
            }
        }

        public PrintViewModel ParentModel { get; set; }

        public IEnumerable<IModelForPrint> ModelForPrintEnum
        {
            get
            {
                // Runs lazily, so callers see the list as it is when they iterate, not when they
                // read the property.
                foreach (var model in this)
                {
                    yield return model;
                }
            }
        }

        #endregion

        public SokatsuhyoPrintConfig Config {
            get { return _config; }
        }
        
        public bool ExecutesStartingChecking
        {
            get { return false; }
        }

        public virtual int? EmployeeCount
        {
            get { return null; }
        }

        public void Initialize(PrintViewModel viewmodel)
        {            
            this.ParentModel = viewmodel;
            this.Load();
        }

        private void Load()
        {
            // Clearing first makes repeated Initialize calls replace the models instead of
            // appending duplicates.
            this.Clear();
            foreach (var m in this._presenter.ViewModel.ModelCollection)
            {
                // Total rows are skipped; three rows plus one total row give three print models.
                if (!m.IsTotalModel)
                {
                    this.Add(new SokatsuhyoPrintModel(m, this._container));
                }
            }
        }

        public void LoadPrintConfigFile()
        {
            // Read and Write act on the same instance that Config returns, so edits made through
            // Config are what gets saved.
            this._config.Read();
        }

        public void SavePrintConfigFile()
        {
            this._config.Write();
        }

    }
}
