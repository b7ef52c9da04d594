/*
 * A ValueEditor for cells of an Infragistics XamDataGrid that accepts any value type and draws
 * itself through templates. When embedded in a cell, Tab and Shift+Tab move through the elements
 * inside its template. Focus that lands on the focus site is sent on to its first or last inner
 * element. Gaining keyboard focus starts edit mode, and the preferred IME state is applied if the
 * application enables IME. Each value change is copied to the hosting CellValuePresenter. The
 * template parts PART_FocusBefore and PART_FocusAfter are hidden when the editor is not embedded.
 * Read-only properties report whether the cell is on the first or last record.
 */
using System;
using Infragistics;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Editors;
using Infragistics.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// Infragistics の XamDataGrid で編集するコントロールの基底クラス。
    /// </summary>
    [TemplatePart(Name = "PART_FocusBefore", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "PART_FocusAfter", Type = typeof(FrameworkElement))]
    public class XamDataGridFocusControl : ValueEditor
    {
        /// <summary>
        /// Template parts found in OnApplyTemplate; they stay null when the template does not
        /// define them.
        /// </summary>
        private FrameworkElement _focusBefore;
        private FrameworkElement _focusAfter;
        /// <summary>
        /// The focus site that currently holds the GotKeyboardFocus subscription. It is kept so the
        /// handler can be removed when the focus site changes.
        /// </summary>
        private IInputElement _focusSite;

        #region Member Variables

        /// <summary>
        /// The key stays private, so only the RenderDataTemplate change callback can set
        /// HasRenderDataTemplate.
        /// </summary>
        static readonly DependencyPropertyKey HasRenderDataTemplatePropertyKey = DependencyProperty.RegisterReadOnly("HasRenderDataTemplate", typeof(bool), typeof(XamDataGridFocusControl), new FrameworkPropertyMetadata(KnownBoxes.FalseBox));
        public static readonly DependencyProperty HasRenderDataTemplateProperty = HasRenderDataTemplatePropertyKey.DependencyProperty;

        public static readonly DependencyProperty RenderDataTemplateProperty = DependencyProperty.Register("RenderDataTemplate",
            typeof(DataTemplate), typeof(XamDataGridFocusControl), new FrameworkPropertyMetadata((DataTemplate)null, new PropertyChangedCallback(OnRenderDataTemplateChanged)));

        /// <summary>
        /// Private key as well; only OnEditDataTemplateChanged writes HasEditDataTemplate.
        /// </summary>
        static readonly DependencyPropertyKey HasEditDataTemplatePropertyKey = DependencyProperty.RegisterReadOnly("HasEditDataTemplate", typeof(bool), typeof(XamDataGridFocusControl), new FrameworkPropertyMetadata(KnownBoxes.FalseBox));
        public static readonly DependencyProperty HasEditDataTemplateProperty = HasEditDataTemplatePropertyKey.DependencyProperty;

        public static readonly DependencyProperty EditDataTemplateProperty = DependencyProperty.Register("EditDataTemplate", typeof(DataTemplate), typeof(XamDataGridFocusControl),
            new FrameworkPropertyMetadata((DataTemplate)null, new PropertyChangedCallback(OnEditDataTemplateChanged)));

        /// <summary>
        /// Inherits, combined with OverridesInheritanceBehavior, carries the editor reference down
        /// to descendants, including subtrees where inheritance normally stops, so template content
        /// can find it through GetEditor.
        /// </summary>
        private static readonly DependencyPropertyKey EditorPropertyKey = DependencyProperty.RegisterAttachedReadOnly("Editor", typeof(XamDataGridFocusControl),
            typeof(XamDataGridFocusControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.OverridesInheritanceBehavior));
        public static readonly DependencyProperty EditorProperty = EditorPropertyKey.DependencyProperty;

        /// <summary>
        /// When true, the base handling of keyboard-focus-within changes is skipped; the edit-mode
        /// and IME steps in the override still run.
        /// </summary>
        public static readonly DependencyProperty IsNotSetFocusOnKeyboardFocusWithinChangedProperty =
            DependencyProperty.Register("IsNotSetFocusOnKeyboardFocusWithinChanged", typeof(bool), typeof(XamDataGridFocusControl),
            new UIPropertyMetadata(false));
        #endregion //Member Variables

        #region Constructors

        /// <summary>
        /// Uses a default style keyed on this type, stretches content in both directions, and makes
        /// the default ValueType object.
        /// </summary>
        static XamDataGridFocusControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(XamDataGridFocusControl), new FrameworkPropertyMetadata(typeof(XamDataGridFocusControl)));
            Control.HorizontalContentAlignmentProperty.OverrideMetadata(typeof(XamDataGridFocusControl), new FrameworkPropertyMetadata(KnownBoxes.HorizontalAlignmentStretchBox));
            Control.VerticalContentAlignmentProperty.OverrideMetadata(typeof(XamDataGridFocusControl), new FrameworkPropertyMetadata(KnownBoxes.VerticalAlignmentStretchBox));
            ValueTypeProperty.OverrideMetadata(typeof(XamDataGridFocusControl), new FrameworkPropertyMetadata(typeof(object)));
        }

        /// <summary>
        /// XamDataGridFocusControl の新しいインスタンスを初期化します。
        /// </summary>
        public XamDataGridFocusControl()
        {
            // Every instance records itself in the inherited Editor property, so elements inside
            // it resolve to the nearest enclosing editor.
            this.SetValue(EditorPropertyKey, this);
        }
        #endregion //Constructors

        #region Base class overrides
        /// <summary>
        /// CanEditType メソッドをオーバーライドします。
        /// </summary>
        /// <param name="type">型情報</param>
        /// <returns>編集できる場合は true </returns>
        public override bool CanEditType(Type type)
        {
            // Accepts every type, so the grid can use this editor for any field.
            return true;
        }

        /// <summary>
        /// CanRenderType メソッドをオーバーライドします。
        /// </summary>
        /// <param name="type">型情報</param>
        /// <returns>表示できる場合は true </returns>
        public override bool CanRenderType(Type type)
        {
            return true;
        }

        /// <summary>
        /// OnApplyTemplate メソッドをオーバーライドします。
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _focusBefore = this.GetTemplateChild("PART_FocusBefore") as FrameworkElement;
            _focusAfter = this.GetTemplateChild("PART_FocusAfter") as FrameworkElement;

            // Outside a grid cell the sentinel parts are collapsed, so they cannot take focus or
            // space.
            if (this.IsEmbedded == false)
            {
                if (_focusBefore != null)
                {
                    _focusBefore.Visibility = Visibility.Collapsed;
                }
                if (_focusAfter != null)
                {
                    _focusAfter.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>フォーカスサイトが変更された場合に呼ばれます。</summary>
        protected override void OnFocusSiteChanged()
        {
            base.OnFocusSiteChanged();

            // The handler is removed from the old site before the new site is read, so a replaced
            // site does not keep calling back.
            if (_focusSite != null)
            {
                _focusSite.GotKeyboardFocus -= new KeyboardFocusChangedEventHandler(this.OnFocusSiteGotKeyboardFocus);
            }

            // A FocusSite that is not an IInputElement becomes null and gets no subscription.
            _focusSite = this.FocusSite as IInputElement;

            if (_focusSite != null)
            {
                _focusSite.GotKeyboardFocus += new KeyboardFocusChangedEventHandler(this.OnFocusSiteGotKeyboardFocus);
            }
        }

        /// <summary>
        /// OnKeyDown メソッドをオーバーライドします。
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only Tab in an embedded editor is handled here. Ctrl, Alt or any other modifier
            // leads to the early return below, which also skips base.OnKeyDown.
            if (e.Key == Key.Tab && this.IsEmbedded)
            {
                bool next;

                if (Keyboard.Modifiers == ModifierKeys.None)
                {
                    next = true;
                }
                else if (Keyboard.Modifiers == ModifierKeys.Shift)
                {
                    next = false;
                }
                else
                {
                    return;
                }

                // The focused element is captured before the move so that the code can tell
                // afterwards whether focus actually changed.
                IInputElement focusedElement = Keyboard.FocusedElement;

                // Traversal starts from the element that has focus, which may be deep in the
                // template, not from this editor.
                MoveFocus(focusedElement, next);

                // The key is marked handled only if focus moved and landed on neither sentinel. If
                // it did not move, or reached PART_FocusBefore or PART_FocusAfter, the Tab stays
                // unhandled for base.OnKeyDown and the grid.
                if (focusedElement != Keyboard.FocusedElement
                    && Keyboard.FocusedElement != _focusBefore
                    && Keyboard.FocusedElement != _focusAfter
                    )
                    e.Handled = true;
            }
            // F2を押下して表示中のキーコード一覧を出すと、直前に入力したキーコードが反映したままとなる
            if (e.Key == Key.F2)
            {
                // F2 is marked handled, but base.OnKeyDown below still runs.
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
        /// <summary>IsKeyboardFocusWithinProperty プロパティのプロパティ変更コールバックをオーバーライドします。</summary>
        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            if (!IsNotSetFocusOnKeyboardFocusWithinChanged)
            {
                base.OnIsKeyboardFocusWithinChanged(e);
            }

            // Focus arriving while not in edit mode starts editing at once.
            if (this.IsKeyboardFocusWithin && !this.IsInEditMode)
            {
                this.StartEditMode();
            }

            // The resource is cast straight to bool. When it is false, the IME settings below are
            // left as they are.
            if (!(bool)AppResourceHelper.Get("UseIme"))
            {
                return; // 後続処理は、IME使用のため、現在のImeStateを取得し、設定
            }
            if (this.IsKeyboardFocusWithin)
            {
                // On gaining focus, the current IME on/off state and conversion mode are taken
                // from the preferred values attached to this editor.
                InputMethod.Current.ImeState
                    = InputMethod.GetPreferredImeState(this);

                // IMEの入力設定を保持する
                InputMethod.Current.ImeConversionMode
                    = InputMethod.GetPreferredImeConversionMode(this);
            }
        }

        #endregion //Base class overrides

        #region Properties

        #region HasRenderDataTemplate

        /// <summary>
        /// Returns a boolean indicating if the RenderDataTemplate was set.
        /// </summary>
        /// <seealso cref="RenderDataTemplateProperty"/>
        /// <seealso cref="EditDataTemplateProperty"/>
        [Description("Returns a boolean indicating if the RenderDataTemplate was set.")]
        [Category("Behavior")]
        [Bindable(true)]
        [ReadOnly(true)]
        public bool HasRenderDataTemplate
        {
            get
            {
                return (bool)this.GetValue(HasRenderDataTemplateProperty);
            }
        }

        private static void OnRenderDataTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null template stores UnsetValue instead of false, which clears the local value so
            // the flag falls back to its registered default of false.
            d.SetValue(HasRenderDataTemplatePropertyKey, (e.NewValue != null) ? KnownBoxes.TrueBox : DependencyProperty.UnsetValue);
        }
        #endregion //HasRenderDataTemplate	

        #region RenderDataTemplate

        /// <summary>
        /// Returns or sets the template used to provide the template when in edit mode
        /// </summary>
        /// <seealso cref="RenderDataTemplateProperty"/>
        /// <seealso cref="HasRenderDataTemplate"/>
        [Description("Returns or sets the template used to provide the template when in edit mode")]
        [Category("Behavior")]
        [Bindable(true)]
        public DataTemplate RenderDataTemplate
        {
            get
            {
                return (DataTemplate)this.GetValue(RenderDataTemplateProperty);
            }
            set
            {
                this.SetValue(RenderDataTemplateProperty, value);
            }
        }
        #endregion //RenderDataTemplate

        #region HasEditDataTemplate

        /// <summary>
        /// Returns a boolean indicating if the EditDataTemplate was set.
        /// </summary>
        /// <seealso cref="EditDataTemplateProperty"/>
        /// <seealso cref="RenderDataTemplateProperty"/>
        [Description("Returns a boolean indicating if the EditDataTemplate was set.")]
        [Category("Behavior")]
        [Bindable(true)]
        [ReadOnly(true)]
        public bool HasEditDataTemplate
        {
            get
            {
                return (bool)this.GetValue(HasEditDataTemplateProperty);
            }
        }

        private static void OnEditDataTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Same rule as for the render template: non-null sets true, null clears the value back
            // to the default false.
            d.SetValue(HasEditDataTemplatePropertyKey, (e.NewValue != null) ? KnownBoxes.TrueBox : DependencyProperty.UnsetValue);
        }
        #endregion //HasEditDataTemplate	

        #region EditDataTemplate

        /// <summary>
        /// Returns or sets the template used to provide the template when in edit mode
        /// </summary>
        /// <seealso cref="EditDataTemplateProperty"/>
        /// <seealso cref="HasEditDataTemplate"/>
        [Description("Returns or sets the template used to provide the template when in edit mode")]
        [Category("Behavior")]
        [Bindable(true)]
        public DataTemplate EditDataTemplate
        {
            get
            {
                return (DataTemplate)this.GetValue(EditDataTemplateProperty);
            }
            set
            {
                this.SetValue(EditDataTemplateProperty, value);
            }
        }
        #endregion //EditDataTemplate	

        #region Editor

        /// <summary>
        /// Returns the Editor attached to the specified element.
        /// </summary>
        public static XamDataGridFocusControl GetEditor(DependencyObject d)
        {
            // Returns the nearest editor above d through the inherited attached value, or null if
            // d is not inside one.
            return (XamDataGridFocusControl)d.GetValue(EditorProperty);
        }
        #endregion //Editor

        #region IsNotSetFocusOnKeyboardFocusWithinChanged

        /// <summary>
        /// OnKeyboardFocusWithinChanged時 にフォーカスを設定を行うかどうかを取得/設定する。
        /// </summary>
        public bool IsNotSetFocusOnKeyboardFocusWithinChanged
        {
            get { return (bool)GetValue(IsNotSetFocusOnKeyboardFocusWithinChangedProperty); }
            set { SetValue(IsNotSetFocusOnKeyboardFocusWithinChangedProperty, value); }
        }
        #endregion //IsNotSetFocusOnKeyboardFocusWithinChanged	

        #endregion //Properties

        #region Methods
        /// <summary>
        /// 切り替え情報により、え現在フォーカスがあるコンポーネントを次のcontrol要素に移動する
        /// </summary>
        /// <param name="src"></param>
        /// <param name="next"></param>
        /// <returns></returns>
        private static bool MoveFocus(IInputElement src, bool next)
        {
            // true maps to Next and false to Previous.
            return MoveFocus(src, next ? FocusNavigationDirection.Next : FocusNavigationDirection.Previous);
        }

        /// <summary>
        /// 切り替え情報により、現在フォーカスがあるコンポーネントを
        /// 次のcontrol要素,前のcontrol要素に移動する
        /// </summary>
        /// <param name="src"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        private static bool MoveFocus(IInputElement src,
                FocusNavigationDirection direction)
        {
            // Works with both FrameworkElement and FrameworkContentElement focus targets; any
            // other IInputElement, or null, returns false without moving.
            FrameworkElement elem = src as FrameworkElement;
            TraversalRequest req = new TraversalRequest(direction);
            if (elem != null)
            {
                return elem.MoveFocus(req);
            }

            FrameworkContentElement elem2 = src as FrameworkContentElement;
            return elem2 != null && elem2.MoveFocus(req);
        }

        private void OnFocusSiteGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Acts only when focus lands on the site itself, not on one of its children, and sends
            // it on into the content.
            if (e.NewFocus == _focusSite)
            {
                // While Shift+Tab is held, focus goes to the Last inner element, so tabbing
                // backwards enters the cell at its end; in every other case it goes to First.
                FocusNavigationDirection direction = (Keyboard.IsKeyDown(Key.Tab)
                      && Keyboard.Modifiers == ModifierKeys.Shift
                    ? FocusNavigationDirection.Last : FocusNavigationDirection.First);
                MoveFocus(_focusSite, direction);
            }
        }

        /// <summary>OnValueChanged メソッドの <see cref="ValueEditor"/> バージョン</summary>
        protected override void OnValueChanged(object previousValue, object currentValue)
        {
            base.OnValueChanged(previousValue, currentValue);
            // Copies each new value to the host cell, so the grid's cell value follows the editor.
            this.UpdateHostCVPValue(currentValue);
        }

        /// <summary>Host CellValuePresenter の Value に値を設定します。</summary>
        protected void UpdateHostCVPValue(object value)
        {
            // Does nothing when there is no host, or when the host is not a CellValuePresenter.
            if (this.Host == null)
                return;

            var CVP = this.Host as CellValuePresenter;
            if (CVP == null)
                return;

            CVP.Value = value;
        }
        #endregion //Methods

        #region IsXXX
        #region IsFirstColumn

        /// <summary>
        /// 関連付けられたカラムが先頭ならTrueを返却／設定
        /// </summary>
        public bool IsFirstColumn
        {
            get { return (bool)GetValue(IsFirstColumnProperty); }
            set { SetValue(IsFirstColumnProperty, value); }
        }

        /// <summary>
        /// A plain flag with default false; nothing in this class sets it.
        /// </summary>
        public static readonly DependencyProperty IsFirstColumnProperty =
            DependencyProperty.Register("IsFirstColumn", typeof(bool), typeof(XamDataGridFocusControl),
            new UIPropertyMetadata(false));
        #endregion //IsFirstColumn

        #region IsLastColumn

        /// <summary>
        /// 関連付けられたカラムが最終ならTrueを返却／設定
        /// </summary>
        public bool IsLastColumn
        {
            get { return (bool)GetValue(IsLastColumnProperty); }
            set { SetValue(IsLastColumnProperty, value); }
        }

        /// <summary>
        /// A plain flag with default false; nothing in this class sets it.
        /// </summary>
        public static readonly DependencyProperty IsLastColumnProperty =
            DependencyProperty.Register("IsLastColumn", typeof(bool), typeof(XamDataGridFocusControl),
            new UIPropertyMetadata(false));
        #endregion IsLastColumn

        #region IsEmbeddedOnFirstRecord	

        /// <summary>
        /// Embeddedの場合、現在レコードが先頭ならTrueを返却します。
        /// </summary>
        public bool IsEmbeddedOnFirstRecord
        {
            get
            {
                if (!this.IsEmbedded)
                {
                    return false;
                }

                var CVP = this.Host as CellValuePresenter;
                // Checks for a missing record or an empty current collection before indexing;
                // either case gives false.
                if (CVP == null || CVP.Record == null || ((Record)CVP.Record).RecordManager.Current.Count == 0)
                {
                    return false;
                }

                // A reference comparison with the first entry of the record manager's current
                // collection.
                return (CVP.Record == ((Record)CVP.Record).RecordManager.Current[0]);
            }
        }
        #endregion //IsEmbeddedOnFirstRecord	

        #region IsEmbeddedOnLastRecord	

        /// <summary>
        /// Embeddedの場合、現在レコードが最終ならTrueを返却します。
        /// </summary>
        public bool IsEmbeddedOnLastRecord
        {
            get
            {
                if (!this.IsEmbedded)
                {
                    return false;
                }

                var CVP = this.Host as CellValuePresenter;
                if (CVP == null || CVP.Record == null || ((Record)CVP.Record).RecordManager.Current.Count == 0)
                {
                    return false;
                }

                // Compares with the entry at Count - 1; for example, with 5 current records the
                // cell's record must be the one at index 4.
                return (CVP.Record == ((Record)CVP.Record).RecordManager.Current[((Record)CVP.Record).RecordManager.Current.Count - 1]);
            }
        }
        #endregion //IsEmbeddedOnLastRecord	
        #endregion //IsXXX
    }
}
