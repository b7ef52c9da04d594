using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;

namespace Obtato.MessageCenter.Client
{
    /// <summary>
    /// 引数を取らない処理を呼び出すコマンド。実行可否の判定が無いときは常に実行できます。
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public DelegateCommand(Action execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return this.canExecute == null || this.canExecute();
        }

        public void Execute(object parameter)
        {
            this.execute();
        }

        /// <summary>コードから実行します。</summary>
        public void Execute()
        {
            this.execute();
        }
    }

    /// <summary>
    /// 引数を T として処理に渡すコマンド。実行可否の判定が無いときは常に実行できます。
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<T> execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return this.canExecute == null || this.canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            this.execute((T)parameter);
        }
    }

    /// <summary>
    /// プロパティを表す式 (() =&gt; this.Name) からプロパティ名を取り出します。
    /// </summary>
    public static class PropertySupport
    {
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }
            var member = propertyExpression.Body as MemberExpression;
            if (member == null || !(member.Member is PropertyInfo))
            {
                throw new ArgumentException("The expression is not a property access.", "propertyExpression");
            }
            return member.Member.Name;
        }
    }
}
