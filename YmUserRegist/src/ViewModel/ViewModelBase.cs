/*
 * Base for view models: implements INotifyPropertyChanged with a string overload and a
 * lambda-based overload that turns an expression like () => this.Name into its property name, and
 * adds a CloseWindow flag and a settable CloseCommand.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;

namespace Obtato.UserRegistration.ViewModel
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        //INotifyPropertyChangedの実装
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propname)
        {
            // With no subscribers the event field is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propname));
            }
        }

        public virtual void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var propname = PropertySupport.ExtractPropertyName(propertyExpression);
            OnPropertyChanged(propname);
        }

        // 画面を閉じるかどうかのフラグ
        private bool closeWindow = false;

        // 画面を閉じるかどうかのフラグ
        public virtual bool CloseWindow
        {
            get { return this.closeWindow; }
            set
            {
                // Notification fires only on an actual change, e.g. setting true twice raises it
                // once.
                if (this.closeWindow != value)
                {
                    this.closeWindow = value;
                    this.OnPropertyChanged(() => this.CloseWindow);
                }
            }
        }

        /// <summary>
        /// このViewを閉じるコマンド
        /// </summary>
        public virtual ICommand CloseCommand { get; set; }
    }
}
