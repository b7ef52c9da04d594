using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Models
{
    /// <summary>
    /// Base of the navigation models that the views bind to: it raises PropertyChanged for the
    /// property a derived model names.
    /// </summary>
    public abstract class NaviModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
