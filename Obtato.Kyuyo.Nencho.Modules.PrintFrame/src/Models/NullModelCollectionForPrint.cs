/*
 * Print model collection with no real data. It reports no product kind, shows print settings,
 * hides employee selection, and leaves the page orientation and employee count unset.
 */
using System.Collections.Generic;
using System.Printing;
using Obtato.Kyuyo.DataContract;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class NullModelCollectionForPrint : IModelCollectionForPrint    
    {
        public ProductKind ProductKind { get { return ProductKind.PROC_KUBUN_NOT_SPECIFY; } }
        public PrintViewModel ParentModel { get; set; }
        /// <summary>
        /// Remains null until Initialize runs.
        /// </summary>
        public IEnumerable<IModelForPrint> ModelForPrintEnum { get; protected set; }

        public virtual bool DefaultPrintSettingDisplay { get { return true; } }
        public virtual bool DefaultEmployeeSelectionDisplay { get { return false; } }
        public virtual PageOrientation? DefaultPageOrientation { get { return default(PageOrientation?); } }
        public virtual bool ExecutesStartingChecking { get { return true; } }

        public virtual int? EmployeeCount { get { return null; } }

        public NullModelCollectionForPrint() { }
        /// <summary>
        /// Stores the parent view model and supplies exactly one empty NullModelForPrint, so
        /// consumers always receive a single item.
        /// </summary>
        public virtual void Initialize(PrintViewModel viewModel)
        {
            ParentModel = viewModel;
            ModelForPrintEnum = new List<IModelForPrint>(){new NullModelForPrint()};
        }

        /// <summary>
        /// Loading and saving the print configuration do nothing for this collection.
        /// </summary>
        public virtual void LoadPrintConfigFile() {}

        public virtual void SavePrintConfigFile() {}
    }
}
