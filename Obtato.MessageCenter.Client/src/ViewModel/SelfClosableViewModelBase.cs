/*
 * Declares an empty subclass of ViewModelBase with no members of its own.
 */
namespace Obtato.MessageCenter.Client.ViewModel
{
    public class SelfClosableViewModelBase : ViewModelBase
    {
    }
}
