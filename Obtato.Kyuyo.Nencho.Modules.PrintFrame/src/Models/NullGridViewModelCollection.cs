/*
 * Collection that always holds exactly one placeholder row, built from an empty print model.
 * Sorting is a no-op.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class NullGridViewModelCollection : GridViewModelCollectionBase
    {
        IUnityContainer _container;

        public NullGridViewModelCollection(IUnityContainer container)
        { _container = container; }

        public override void SelectSortMethod(SortKind sortKind, bool isDesc) { }

        public override void Initialize()
        {
            // Clearing first keeps the count at one even if Initialize is called repeatedly.
            this.Clear();
            Add(new NullGridViewModel(new NullModelForPrint(),_container));
        }
    }
}
