/*
 * Print-side collection for the monthly breakdown. Initialize pulls the rows currently shown by
 * the presenter's view model collection, and the fixed-name config is read and written through the
 * load and save overrides.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.View;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models {

    public class HouteiTsukibetsuModelForPrintCollection : NullModelCollectionForPrint {

        private readonly IUnityContainer _container;
        /// <summary>
        /// There is one config instance per collection; the header and footer model reads it
        /// through Config.
        /// </summary>
        private readonly HouteiTsukibetsuPrintConfig _config = new HouteiTsukibetsuPrintConfig();

        public HouteiTsukibetsuPrintConfig Config { get { return _config; } }
        public override bool ExecutesStartingChecking { get { return false; } }

        public HouteiTsukibetsuModelForPrintCollection(IUnityContainer container) { _container = container; }

        public override void Initialize(PrintViewModel viewmodel) {

            base.Initialize(viewmodel);

            var presenter = _container.Resolve<HouteiTsukibetsuPresenter>();

            var modelForPrints = new List<IModelForPrint>();
            // With no view model collection, the print has no rows. Otherwise only rows
            // implementing IModelForPrint are kept, as a copy taken at this point.
            if (presenter.ViewModelCollection != null)
                modelForPrints = presenter.ViewModelCollection.DataSource.OfType<IModelForPrint>().ToList();

            ModelForPrintEnum = modelForPrints;
        }

        public override void LoadPrintConfigFile() { _config.Read(); }
        public override void SavePrintConfigFile() { _config.Write(); }
    }
}
