// Stand-in for Infragistics WPF (Infragistics.Windows.Editors): the base of the value editors a grid cell
// hosts. It holds a value, has an edit mode, and reports the element that takes keyboard focus.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Infragistics.Windows.Editors
{
    /// <summary>
    /// An editor holding a <see cref="Value"/>. Its default look (Themes/Generic.xaml) is a text box, the focus
    /// site named PART_FocusSite, that can be typed into only while the editor is in edit mode.
    /// </summary>
    public class ValueEditor : Control
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(ValueEditor),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChanged));

        public static readonly DependencyProperty ValueTypeProperty = DependencyProperty.Register(
            "ValueType", typeof(Type), typeof(ValueEditor), new FrameworkPropertyMetadata(typeof(string)));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            "IsReadOnly", typeof(bool), typeof(ValueEditor), new FrameworkPropertyMetadata(KnownBoxes.FalseBox));

        private static readonly DependencyPropertyKey IsInEditModePropertyKey = DependencyProperty.RegisterReadOnly(
            "IsInEditMode", typeof(bool), typeof(ValueEditor), new FrameworkPropertyMetadata(KnownBoxes.FalseBox));

        public static readonly DependencyProperty IsInEditModeProperty = IsInEditModePropertyKey.DependencyProperty;

        internal const string FocusSitePartName = "PART_FocusSite";

        private FrameworkElement _focusSite;
        private object _originalValue;

        static ValueEditor()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ValueEditor), new FrameworkPropertyMetadata(typeof(ValueEditor)));
        }

        /// <summary>The value being edited or shown.</summary>
        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>The type the value is edited as.</summary>
        public Type ValueType
        {
            get { return (Type)GetValue(ValueTypeProperty); }
            set { SetValue(ValueTypeProperty, value); }
        }

        /// <summary>A read-only editor never enters edit mode.</summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>True between <see cref="StartEditMode"/> and the end of the edit.</summary>
        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
        }

        /// <summary>The element (a cell presenter) hosting this editor, or null when it stands alone.</summary>
        public DependencyObject Host { get; internal set; }

        /// <summary>True when the editor is hosted in a grid cell.</summary>
        public bool IsEmbedded
        {
            get { return Host != null; }
        }

        /// <summary>The template element that takes keyboard focus (PART_FocusSite), or null.</summary>
        public FrameworkElement FocusSite
        {
            get { return _focusSite; }
        }

        /// <summary>Whether the editor can edit values of <paramref name="type"/>.</summary>
        public virtual bool CanEditType(Type type)
        {
            return type == typeof(string) || type == typeof(object);
        }

        /// <summary>Whether the editor can display values of <paramref name="type"/>.</summary>
        public virtual bool CanRenderType(Type type)
        {
            return true;
        }

        /// <summary>
        /// Enters edit mode. A hosted editor goes through its grid, which may refuse (read-only field,
        /// a handler cancelling EditModeStarting). Returns whether the editor is now in edit mode.
        /// </summary>
        public bool StartEditMode()
        {
            if (IsInEditMode)
            {
                return true;
            }
            var host = Host as DataPresenter.CellValuePresenter;
            return host != null && host.Cell != null ? host.StartEditMode() : EnterEditMode();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            var site = GetTemplateChild(FocusSitePartName) as FrameworkElement;
            if (site != _focusSite)
            {
                _focusSite = site;
                OnFocusSiteChanged();
            }
        }

        /// <summary>Called when the template supplies a different focus site.</summary>
        protected virtual void OnFocusSiteChanged()
        {
        }

        /// <summary>Called after <see cref="Value"/> changed.</summary>
        protected virtual void OnValueChanged(object previousValue, object currentValue)
        {
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            // Focus given to the editor itself is passed on to the element that accepts input.
            if (e.NewFocus == this && _focusSite != null && _focusSite.Focusable)
            {
                Keyboard.Focus(_focusSite);
            }
        }

        internal bool EnterEditMode()
        {
            if (IsReadOnly)
            {
                return false;
            }
            if (!IsInEditMode)
            {
                _originalValue = Value;
                SetValue(IsInEditModePropertyKey, KnownBoxes.TrueBox);
            }
            return true;
        }

        internal void LeaveEditMode(bool acceptChanges)
        {
            if (!IsInEditMode)
            {
                return;
            }
            // Text typed into the focus site reaches Value before the edit ends.
            var text = _focusSite as TextBox;
            if (acceptChanges && text != null)
            {
                var binding = text.GetBindingExpression(TextBox.TextProperty);
                if (binding != null)
                {
                    binding.UpdateSource();
                }
            }
            if (!acceptChanges)
            {
                Value = _originalValue;
            }
            SetValue(IsInEditModePropertyKey, KnownBoxes.FalseBox);
        }

        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ValueEditor)d).OnValueChanged(e.OldValue, e.NewValue);
        }
    }
}
