/*
 * Builds the local government grid rows for one report. The rows come from the
 * IModelCollectionForPrint registered under the report name. Each row's display order is looked up
 * in the 申告書 master data, and the first row is then selected. Sorting is a no-op for this
 * collection.
 */
using System;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class LocalGovernmentGridViewModelCollection:GridViewModelCollectionBase
    {
        IUnityContainer _container;
        string _printReportName;
        
        public LocalGovernmentGridViewModelCollection(string printReportName, IUnityContainer container)
        { _container = container; _printReportName = printReportName; }

        public override void SelectSortMethod(SortKind sortKind, bool isDesc) { }

        public override void Initialize()
        {
            // Clearing first lets Initialize be called again without duplicating rows.
            this.Clear();
            var ShinkokushoCommonData = _container.Resolve<IKyuyoService>().GetShinkokushoCommonMasterContainerData();
            // The foreach cast throws InvalidCastException if any model in the named collection is
            // not an ILocalGovernmentModelForPrint.
            foreach (ILocalGovernmentModelForPrint modelForPrint in _container.Resolve<IModelCollectionForPrint>(_printReportName).ModelForPrintEnum)
            {
                var order = GetDispOrder(ShinkokushoCommonData, modelForPrint.住民税納付先ID);
                this.Add(new LocalGovernmentGridViewModel(modelForPrint,_container,order));
            }
            BeHeadLocalGovernmentSelected();
        }

        /// <summary>
        /// Selecting the first row publishes EmployeeSelectedEvent through the row's setter. An
        /// empty collection leaves nothing selected.
        /// </summary>
        private void BeHeadLocalGovernmentSelected()
        {
            if (Count >= 1)
                this[0].選択されている = true;
        }

        /// <summary>
        /// Linear search in which the first matching ID wins. An ID with no entry gets order 0.
        /// </summary>
        private long GetDispOrder(ShinkokushoCommonMasterContainerData shinkokusho,Int64 住民税納付先ID)
        {
            foreach (var _local in shinkokusho.LocalGovInfos)
                if (住民税納付先ID == _local.ID)
                    return _local.DispOrder;
            return 0;
        }
    }
}
