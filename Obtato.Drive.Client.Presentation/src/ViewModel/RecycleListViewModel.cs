/*
 * Adds nothing to ListViewModel: Initialize is empty, so the recycle list uses the base list
 * behaviour unchanged.
 */
using Obtato.Drive.Client.Model;

using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity;
using Obtato.Drive.Client.Presentation.Command;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    public class RecycleListViewModel : ListViewModel
    {
        protected override void Initialize()
        {
        }
    }
}
