/*
 * Base view model that raises PropertyChanged by name or from a property lambda. It also holds a
 * window-close flag and a settable close command for views to bind.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Obtato.MessageCenter.Client
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propname)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propname));
            }
        }
        /// <summary>
        /// Turns an expression such as () =&gt; this.CloseWindow into its property name through
        /// PropertySupport, then raises the event by that name.
        /// </summary>
        public virtual void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var propname = PropertySupport.ExtractPropertyName(propertyExpression);
            this.OnPropertyChanged(propname);
        }
        #endregion
        #region CloseWindow & CloseWindowCommand

        private bool closeWindow;

        /// <summary>
        /// 外部から使用可能なウインドウを閉じるフラグ
        /// </summary>
        public virtual bool CloseWindow
        {
            get
            {
                return this.closeWindow;
            }

            set
            {
                // Raises the event only on an actual change, so setting true twice notifies once.
                if (this.closeWindow != value)
                {
                    this.closeWindow = value;
                    this.OnPropertyChanged(() => this.CloseWindow);
                }
            }
        }

        public virtual ICommand CloseCommand { get; set; }
        #endregion
    }
}
