/*
 * Base for view models that notify bound views when a named property changes; subclasses call
 * NotifyPropertyChanged with that property's name after setting a new value.
 */
using System.ComponentModel;
using System.Linq.Expressions;

namespace Obtato.UserRegistration.Suggestion.Mvvm
{
    internal abstract class ViewModelBase : INotifyPropertyChanged
    {
        protected ViewModelBase() { }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
