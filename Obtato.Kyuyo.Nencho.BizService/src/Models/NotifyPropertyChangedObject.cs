/*
 * Base class that raises PropertyChanged from an args object, a property name, or a property
 * expression. The expression form gets the name from PropertySupport and then goes through the
 * string form.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Obtato.Kyuyo.Nencho.BizService.Models {
	public class NotifyPropertyChangedObject : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void NotifyPropertyChanged(PropertyChangedEventArgs args) {
            if (PropertyChanged != null)
            {
				PropertyChanged(this, args);
			}
		}

		public virtual void NotifyPropertyChanged(string propertyName){
			// The handler is copied to a local variable so the null check and the invocation use
			// the same delegate.
			var e = this.PropertyChanged;
			if (e != null){
				e(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public virtual void NotifyPropertyChanged<T>(Expression<Func<T>> propertyExpression){
			string propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
			this.NotifyPropertyChanged(propertyName);
		}
	}
}
