/*
 * Base class for view models that raise INotifyPropertyChanged. Callers can pass a ready event
 * args object, a property name string, or a lambda such as () => StartNo. The lambda form is
 * turned into a name by PropertySupport and then raised through the string overload.
 */
using System.ComponentModel;
using System.Linq.Expressions;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// プロパティ変更通知の基底クラス
    /// </summary>
    public class NotifyPropertyChangedObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, args);
            }
        }

        public virtual void NotifyPropertyChanged(string propertyName)
        {
            // Copies the handler into a local, so an unsubscribe between the null check and the
            // call cannot leave a null delegate to invoke.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// VMのプロパティ変更を通知する（ラムダ式を使用）
        /// </summary>
        /// <typeparam name="T">プロパティのタイプ</typeparam>
        /// <param name="propertyExpression">ラムダ式</param>
        public virtual void NotifyPropertyChanged<T>(Expression<System.Func<T>> propertyExpression)
        {
            // Throws ArgumentException unless the lambda body is a direct read of an instance
            // property.
            string propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
            NotifyPropertyChanged(propertyName);
        }
    }//end of class
}//end of namepsace
