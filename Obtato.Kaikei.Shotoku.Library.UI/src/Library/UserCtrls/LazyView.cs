/*
 * Holds a view that a factory creates only the first time this presenter becomes active, and
 * passes activation on to that view. The first time IsActive becomes true, the factory runs under
 * a wait cursor, its result is stored as Content, the factory is dropped and InitialActivated is
 * raised. Every later change of IsActive raises IsActiveChanged and copies the flag to Content if
 * Content is IActiveAware. A Header object is kept as a logical child, and HasHeader tracks
 * whether it is non-null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite;
using System.Windows.Input;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    public class LazyView : ContentPresenter, IActiveAware
    {
        Func<object> factory;

        public LazyView(Func<object> factory)
        {
            this.factory = factory;
        }

        /// <summary>
        /// Runs the factory only while Content is empty and the factory is still held, so after a
        /// success it never runs again. If the factory throws, finally still resets the cursor, the
        /// factory is kept and InitialActivated is not raised, so the next activation tries again.
        /// </summary>
        void ActivateContent()
        {
            if (this.Content == null && this.factory != null)
            {
                try
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    var view = this.factory.Invoke();
                    this.factory = null;
                    this.Content = view;
                }
                finally
                {
                    Mouse.OverrideCursor = null;
                }
                if (this.InitialActivated != null)
                {
                    this.InitialActivated(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler InitialActivated;

        bool isActive;

        public bool IsActive
        {
            get { return this.isActive; }
            set
            {
                // Setting the same value does nothing, so repeated activations neither recreate
                // the view nor notify again.
                if (this.isActive != value)
                {
                    this.isActive = value;
                    this.OnIsActiveChanged();
                }
            }
        }

        public event EventHandler IsActiveChanged;

        protected virtual void OnIsActiveChanged()
        {
            // Content is created before IsActiveChanged fires, so handlers already see the view.
            if (this.isActive)
            {
                this.ActivateContent();
            }

            if (this.IsActiveChanged != null)
            {
                this.IsActiveChanged(this, EventArgs.Empty);
            }

            var activeAwareObject = this.Content as IActiveAware;
            if (activeAwareObject != null)
            {
                activeAwareObject.IsActive = this.isActive;
            }
        }

        public static readonly DependencyProperty HeaderProperty =
                DependencyProperty.Register("Header", typeof(object), typeof(LazyView),
                    new FrameworkPropertyMetadata(null, OnHeaderChanged));

        static void OnHeaderChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var lazyView = (LazyView)d;
            // HasHeader is read-only to callers and is set here through its key: true for any
            // non-null header.
            lazyView.SetValue(HasHeaderPropertyKey, e.NewValue != null);
            lazyView.OnHeaderChanged(e.OldValue, e.NewValue);
        }

        protected virtual void OnHeaderChanged(object oldHeader, object newHeader)
        {
            // Moving the header between logical children lets it inherit resources and inheritable
            // properties from this presenter.
            this.RemoveLogicalChild(oldHeader);
            this.AddLogicalChild(newHeader);
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public static readonly DependencyPropertyKey HasHeaderPropertyKey =
                DependencyProperty.RegisterReadOnly("HasHeader", typeof(bool), typeof(LazyView),
                    new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty HasHeaderProperty =
            HasHeaderPropertyKey.DependencyProperty;

        public bool HasHeader
        {
            get { return (bool)GetValue(HasHeaderProperty); }
        }
    }
}
