using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Obtato.Drive.Client.Common
{
    /// <summary>
    /// プロパティ変更通知の基底クラス
    /// </summary>
    [Serializable]
    public abstract class PropertyChangedBase : INotifyPropertyChanged
    {
        /// <summary>プロパティ変更イベント</summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 名前を指定して変更を通知する
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 式で指定したプロパティの変更を通知する(() => this.Name)
        /// </summary>
        protected void NotifyPropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body as MemberExpression
                ?? (MemberExpression)((UnaryExpression)property.Body).Operand;
            NotifyPropertyChanged(body.Member.Name);
        }

        /// <summary>
        /// 値が変わった時だけ設定して通知し、続けて指定の処理を実行する
        /// </summary>
        /// <returns>値が変わったか</returns>
        protected bool RaisePropertyChangedIfSet<T>(ref T field, T value, [CallerMemberName] string propertyName = null, Action[] actions = null)
        {
            if (Equals(field, value))
            {
                return false;
            }
            field = value;
            NotifyPropertyChanged(propertyName);
            if (actions != null)
            {
                foreach (var action in actions)
                {
                    action();
                }
            }
            return true;
        }
    }
}
