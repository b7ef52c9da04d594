/*
 * Supplies the printable rows and the print settings for the breakdown report. Initialize gets the
 * presenter from the Unity container and copies the items in its current data source that
 * implement IModelForPrint into ModelForPrintEnum. When the presenter has no view model
 * collection, it uses an empty list. One settings object is created with the collection and is
 * read and written only through LoadPrintConfigFile and SavePrintConfigFile.
 */
namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Unity;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
    using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.View;
    using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Config;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;

    public class HouteiJyugyoinbetsuModelForPrintCollection
        : NullModelCollectionForPrint
    {
        private readonly IUnityContainer _container;

        public HouteiJyugyoinbetsuModelForPrintCollection(IUnityContainer container)
        {
            _container = container;
        }

        public override void Initialize(PrintViewModel viewmodel)
        {
            base.Initialize(viewmodel);

            // The presenter is looked up when Initialize runs, not in the constructor, so the rows
            // come from its state at print time.
            var presenter = _container.Resolve<HouteiJyugyoinbetsuPresenter>();

            IList<IModelForPrint> modelForPrintCollection = new List<IModelForPrint>();
            if (presenter.ViewModelCollection != null)
            {
                // OfType keeps only the items that implement IModelForPrint, and ToList takes a
                // snapshot, so later changes to the grid source are not seen.
                modelForPrintCollection = presenter.ViewModelCollection.DataSource.OfType<IModelForPrint>().ToList();
            }
            // This is assigned even when the list is empty, so ModelForPrintEnum never keeps a
            // value from before this call.
            this.ModelForPrintEnum = modelForPrintCollection;
        }

        public HouteiJyugyoinbetsuPrintConfig Config { get { return _config; } }
        /// <summary>
        /// One settings instance lasts as long as this collection; Load reads into it and Save
        /// writes the same object through Config.
        /// </summary>
        private readonly HouteiJyugyoinbetsuPrintConfig _config = new HouteiJyugyoinbetsuPrintConfig();

        public override void LoadPrintConfigFile()
        {
            this._config.Read();
        }

        public override void SavePrintConfigFile()
        {
            this.Config.Write();
        }
    }
}
