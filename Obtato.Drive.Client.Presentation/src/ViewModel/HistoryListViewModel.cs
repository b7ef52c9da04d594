/*
 * Lists a folder's children as a history view with no sort applied. InitSort rebinds the view to
 * value.Children and moves the CollectionChanged handler from the old view to the new one.
 */
using Obtato.Drive.Client.Model;
using System.Windows.Data;

using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    public class HistoryListViewModel : ListViewModel
    {
        protected override void Initialize()
        {
        }

        protected override void InitSort(FileInfoBaseModel value)
        {
            if (BindingCollectionView != null)
            {
                // Detaching first stops the discarded view from still calling the handler.
                BindingCollectionView.CollectionChanged -= this.BindingCollectionView_CollectionChanged;
            }

            this.BindingCollectionView = new CollectionViewSource { Source = value.Children }.View;

            BindingCollectionView.CollectionChanged += BindingCollectionView_CollectionChanged;
        }
    }
}
