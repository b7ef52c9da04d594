/*
 * User control that exposes IsVisibleMynumber, a bindable flag computed from Model, IsSub and
 * IsScreen. The value has no backing field. Each of the three setters stores its input and raises
 * PropertyChanged for IsVisibleMynumber, so bindings read it again. Notification runs through an
 * expression overload, which gets the name from PropertySupport and passes it to the string
 * overload that raises the event.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.提出用
{
    /// <summary>
    /// OCRLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class OCRLayer : UserControl,INotifyPropertyChanged
    {
        private bool _IsSub = false;
        private HouteiChoshoGokeihyoModel _Model;
        #region プロパティ
        /// <summary>
        /// 詳細ビューかどうか
        /// </summary>
        public bool IsScreen
        {
            get { return _IsScreen; }
            set
            {
                _IsScreen = value;
                NotifyPropertyChanged(() => IsVisibleMynumber);
            }
        }

        /// <summary>
        /// This defaults to true, so until a caller sets it to false, a model with a registered
        /// payer number still makes IsVisibleMynumber true.
        /// </summary>
        private bool _IsScreen=true;
        /// <summary>
        /// 親画面でハッチをかけるのでいらない。
        /// </summary>
        public bool IsSub
        {
            get { return _IsSub; }
            set
            {
                _IsSub = value;
                NotifyPropertyChanged(() => IsVisibleMynumber);
            }
        }



        public HouteiChoshoGokeihyoModel Model
        {
            get { return _Model; }
            set
            {
                _Model = value;
                NotifyPropertyChanged(() => IsVisibleMynumber);
            }
        }
        /// <summary>
        /// 表示非表示
        /// </summary>
        public bool IsVisibleMynumber
        {
            get {
                // The Model null check comes first so the final expression never dereferences a
                // missing model; IsSub then overrides every other input.
                if (Model == null)
                {
                    return false;
                }
                if (IsSub)
                {
                    return false;
                }
                // The value is true when no payer number is registered; otherwise it follows
                // IsScreen or IsPrintMynumber. For example, with a registered number, IsScreen
                // false and IsPrintMynumber false, the result is false.
                return Model.IsRegisterPayerMynumber == false || (IsScreen || Model.IsPrintMynumber);  
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raisesthe <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="args">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected virtual void NotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            if (this.PropertyChanged != null)
                PropertyChanged(this, args);
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public virtual void NotifyPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so an unsubscribe between the null test and
            // the call cannot make the invocation null.
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Notifies the property changed.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="propertyExpression">The property expression.</param>
        public virtual void NotifyPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            string propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
            this.NotifyPropertyChanged(propertyName);
        }

        #endregion
        public OCRLayer()
        {
            InitializeComponent();
        }
    }
}
