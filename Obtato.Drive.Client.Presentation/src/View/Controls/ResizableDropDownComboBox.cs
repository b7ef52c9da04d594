/*
 * Extends ComboBox so its drop-down shows arbitrary content, a search box and a thumb that resizes
 * the drop-down's width and height. OnApplyTemplate finds the named template parts and wires the
 * popup-opened and thumb handlers; a drag snapshots sizes and mouse position at start, then
 * resizes from the mouse offset on each delta. While the drop-down is open, every change to Text,
 * whether from editing or from a selection change, is reverted later on the dispatcher to
 * SelectedText, with _isRestoringComboText stopping the revert's own writes from queuing another.
 * Opening also turns IME off on the editable text box and focuses the search box with IME on;
 * closing turns it back on. Up and Down are swallowed while the drop-down is closed.
 */
namespace Obtato.Drive.Client.Presentation.View.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;

    /// <summary>
    /// A ComboBox control that supports a resizable drop-down area.
    /// </summary>
    public class ResizableDropDownComboBox : ComboBox
    {
        /// <summary>
        /// Points the default style key at this type, so the theme style keyed by
        /// ResizableDropDownComboBox is used instead of the plain ComboBox style.
        /// </summary>
        static ResizableDropDownComboBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ResizableDropDownComboBox),
                new FrameworkPropertyMetadata(typeof(ResizableDropDownComboBox)));
        }

        #region DependencyProperties

        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(
            "Watermark",
            typeof(string),
            typeof(ResizableDropDownComboBox),
            new UIPropertyMetadata(string.Empty));

        public string Watermark
        {
            get { return (string)this.GetValue(WatermarkProperty); }
            set { this.SetValue(WatermarkProperty, value); }
        }

        /// <summary>
        /// Defaults to null. Its change callback pushes each new value into Text, which makes
        /// SelectedText the committed text that reverts restore.
        /// </summary>
        public static readonly DependencyProperty SelectedTextProperty = DependencyProperty.Register(
            "SelectedText",
            typeof(string),
            typeof(ResizableDropDownComboBox),
            new UIPropertyMetadata(null, SelectedTextPropertyChanged));

        public string SelectedText
        {
            get { return (string)this.GetValue(SelectedTextProperty); }
            set { this.SetValue(SelectedTextProperty, value); }
        }

        /// <summary>
        /// An empty new value ends up as a null Text, not "". If the drop-down is open, this write
        /// to Text also fires the descriptor hook, and the queued revert writes the same
        /// SelectedText back.
        /// </summary>
        private static void SelectedTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ResizableDropDownComboBox myComboBox)
            {
                myComboBox.Text = e.NewValue as string;
                if (myComboBox.Text == string.Empty)
                {
                    myComboBox.Text = null;
                }
            }
        }

        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register(
            "SearchText",
            typeof(string),
            typeof(ResizableDropDownComboBox),
            new UIPropertyMetadata(null));

        public string SearchText
        {
            get { return (string)this.GetValue(SearchTextProperty); }
            set { this.SetValue(SearchTextProperty, value); }
        }

        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(
            nameof(DropDownContent),
            typeof(object),
            typeof(ResizableDropDownComboBox));

        public object DropDownContent
        {
            get { return GetValue(DropDownContentProperty); }
            set { SetValue(DropDownContentProperty, value); }
        }

        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register(
            nameof(ContentTemplate),
            typeof(DataTemplate),
            typeof(ResizableDropDownComboBox),
            new PropertyMetadata(null));

        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        public static readonly DependencyProperty AcceptCommandProperty = DependencyProperty.Register(
            "AcceptCommand",
            typeof(ICommand),
            typeof(ResizableDropDownComboBox),
            new PropertyMetadata(null));

        public ICommand AcceptCommand
        {
            get { return (ICommand)GetValue(AcceptCommandProperty); }
            set { SetValue(AcceptCommandProperty, value); }
        }

        public static readonly DependencyProperty CancelCommandProperty = DependencyProperty.Register(
            "CancelCommand",
            typeof(ICommand),
            typeof(ResizableDropDownComboBox),
            new PropertyMetadata(null));

        public ICommand CancelCommand
        {
            get { return (ICommand)GetValue(CancelCommandProperty); }
            set { SetValue(CancelCommandProperty, value); }
        }

        /// <summary>
        /// Defaults to 300. It is applied as the content host's MaxHeight when the popup opens, but
        /// only until the user first drags the resize thumb.
        /// </summary>
        public static readonly DependencyProperty AutoMaxContentHeightProperty = DependencyProperty.Register(
            "AutoMaxContentHeight",
            typeof(double),
            typeof(ResizableDropDownComboBox),
            new PropertyMetadata(300.0));

        public double AutoMaxContentHeight
        {
            get { return (double)GetValue(AutoMaxContentHeightProperty); }
            set { SetValue(AutoMaxContentHeightProperty, value); }
        }

        public static readonly DependencyProperty RootCollectionViewProperty = DependencyProperty.Register(
            "RootCollectionView",
            typeof(ICollectionView),
            typeof(ResizableDropDownComboBox),
            new PropertyMetadata(null));

        public ICollectionView RootCollectionView
        {
            get { return (ICollectionView)GetValue(RootCollectionViewProperty); }
            set { SetValue(RootCollectionViewProperty, value); }
        }

        /// <summary>
        /// Defaults to true. When false, opening the drop-down does not move focus to the search
        /// box.
        /// </summary>
        public static readonly DependencyProperty IsSearchBoxVisibleProperty = DependencyProperty.Register(
            nameof(IsSearchBoxVisible),
            typeof(bool),
            typeof(ResizableDropDownComboBox),
            new PropertyMetadata(true));

        public bool IsSearchBoxVisible
        {
            get { return (bool)GetValue(IsSearchBoxVisibleProperty); }
            set { SetValue(IsSearchBoxVisibleProperty, value); }
        }
        #endregion

        #region Private Fields

        // Template parts
        private Popup _popup;
        /// <summary>
        /// Each part stays null when the template has no element with that name, and the code below
        /// checks for null before using it.
        /// </summary>
        private Thumb _resizeThumb;
        private Grid _dropDownGrid;
        private RowDefinition _contentRow;
        private FrameworkElement _contentHost;
        private TextBox _editableTextBox;
        private TextBox _searchBox;

        // State
        private bool _userResized;
        /// <summary>
        /// Measured in the same units as Mouse.GetPosition. A move smaller than this on both axes
        /// changes no size.
        /// </summary>
        private const double DragThreshold = 0.5;

        // Drag start snapshots
        private double _startWidth;
        private double _startHeight;
        private Point _dragStartMousePosition;

        /// <summary>
        /// True while <see cref="RevertTextToCommittedSelectedText"/> is writing Text, to suppress re-entrant reverts.
        /// </summary>
        private bool _isRestoringComboText;

        /// <summary>
        /// Both OnApplyTemplate and OnLoaded call HookTextPropertyChangedHandler, so this flag
        /// keeps AddValueChanged from being registered twice.
        /// </summary>
        private bool _textPropertyChangeHooked;

        /// <remarks>
        /// Caching avoids repeated FromProperty lookups.
        /// </remarks>
        private DependencyPropertyDescriptor _textPropertyDescriptor;

        #endregion

        #region Lifecycle

        /// <summary>
        /// The Loaded/Unloaded pair removes the descriptor subscription while the control is
        /// unloaded and adds it again on reload.
        /// </summary>
        public ResizableDropDownComboBox()
        {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Old handlers must be detached while the fields still point at the previous template's
        /// parts; reassigning the fields first would leave those parts subscribed.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            HookTextPropertyChangedHandler();

            // Detach old template handlers
            DetachHandlers();

            // Resolve new template parts
            _popup = GetTemplateChild("PART_Popup") as Popup;
            _dropDownGrid = GetTemplateChild("PART_DropDownGrid") as Grid;
            _contentRow = GetTemplateChild("PART_ContentRow") as RowDefinition;
            _resizeThumb = GetTemplateChild("PART_ResizeThumb") as Thumb;
            _contentHost = GetTemplateChild("PART_DropDownContentHost") as FrameworkElement;
            _editableTextBox = GetTemplateChild("PART_EditableTextBox") as TextBox;
            _searchBox = GetTemplateChild("PART_SearchBox") as TextBox;

            // Reset per-template state
            _userResized = false;
            // Detaching from the newly resolved search box first means that, if it is the same
            // instance as before, the attach below does not double its subscriptions.
            DetachSearchBoxImeHandlers();
            AttachSearchBoxImeHandlers();

            // Attach new template handlers
            if (_popup != null)
            {
                // Popup_Opened removes itself after its first run, so the first-open sizing
                // happens once per applied template.
                _popup.Opened += Popup_Opened;
            }

            if (_resizeThumb != null)
            {
                _resizeThumb.DragStarted += ResizeThumb_DragStarted;
                _resizeThumb.DragDelta += ResizeThumb_DragDelta;
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            HookTextPropertyChangedHandler();
        }

        /// <summary>
        /// The search-box IME handlers are attached in OnApplyTemplate, not in OnLoaded.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            UnhookTextPropertyChangedHandler();
            DetachSearchBoxImeHandlers();
        }

        /// <summary>
        /// Register <see cref="ComboBox.TextProperty"/> so we can revert when Text changes while the drop-down is open.
        /// </summary>
        private void HookTextPropertyChangedHandler()
        {
            if (_textPropertyChangeHooked)
            {
                return;
            }

            if (_textPropertyDescriptor == null)
            {
                // The descriptor is looked up for ComboBox.TextProperty on ComboBox and cached, so
                // later hooks reuse it.
                _textPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(ComboBox.TextProperty, typeof(ComboBox));
            }

            if (_textPropertyDescriptor == null)
            {
                return;
            }

            // The callback runs synchronously on every Text change of this instance, including the
            // writes made by RevertTextToCommittedSelectedText.
            _textPropertyDescriptor.AddValueChanged(this, OnTextPropertyValueChangedForOpenDropDown);
            _textPropertyChangeHooked = true;
        }

        /// <summary>
        /// Paired with Load/Unload through <see cref="_textPropertyChangeHooked"/>.
        /// </summary>
        private void UnhookTextPropertyChangedHandler()
        {
            if (!_textPropertyChangeHooked)
            {
                return;
            }

            _textPropertyDescriptor?.RemoveValueChanged(this, OnTextPropertyValueChangedForOpenDropDown);
            _textPropertyChangeHooked = false;
        }

        /// <summary>
        /// Removes the search-box, popup and thumb subscriptions from whatever parts the fields
        /// currently hold.
        /// </summary>
        private void DetachHandlers()
        {
            DetachSearchBoxImeHandlers();

            if (_popup != null)
            {
                _popup.Opened -= Popup_Opened;
            }

            if (_resizeThumb != null)
            {
                _resizeThumb.DragStarted -= ResizeThumb_DragStarted;
                _resizeThumb.DragDelta -= ResizeThumb_DragDelta;
            }
        }

        /// <summary>
        /// All four subscriptions lead to UpdateSearchBoxImeCompositionWindow, by way of the
        /// overloads below.
        /// </summary>
        private void AttachSearchBoxImeHandlers()
        {
            if (_searchBox == null)
            {
                return;
            }

            ImeCompositionWindowHelper.Attach(_searchBox);
            _searchBox.GotKeyboardFocus += SearchBox_ImeLayoutRequested;
            _searchBox.TextInput += SearchBox_ImeLayoutRequested;
            _searchBox.TextChanged += SearchBox_ImeLayoutRequested;
            _searchBox.SelectionChanged += SearchBox_ImeLayoutRequested;
        }

        private void DetachSearchBoxImeHandlers()
        {
            if (_searchBox == null)
            {
                return;
            }

            ImeCompositionWindowHelper.Detach(_searchBox);
            _searchBox.GotKeyboardFocus -= SearchBox_ImeLayoutRequested;
            _searchBox.TextInput -= SearchBox_ImeLayoutRequested;
            _searchBox.TextChanged -= SearchBox_ImeLayoutRequested;
            _searchBox.SelectionChanged -= SearchBox_ImeLayoutRequested;
        }

        /// <summary>
        /// These overloads exist because each event has its own delegate type: GotKeyboardFocus,
        /// TextInput and TextChanged each match one, and TextBox.SelectionChanged is a plain
        /// RoutedEventHandler.
        /// </summary>
        private void SearchBox_ImeLayoutRequested(object sender, KeyboardFocusChangedEventArgs e)
        {
            UpdateSearchBoxImeCompositionWindow();
        }

        private void SearchBox_ImeLayoutRequested(object sender, TextCompositionEventArgs e)
        {
            UpdateSearchBoxImeCompositionWindow();
        }

        private void SearchBox_ImeLayoutRequested(object sender, TextChangedEventArgs e)
        {
            UpdateSearchBoxImeCompositionWindow();
        }

        private void SearchBox_ImeLayoutRequested(object sender, RoutedEventArgs e)
        {
            UpdateSearchBoxImeCompositionWindow();
        }

        /// <summary>
        /// Only moves the composition window while the drop-down is open and a search box exists.
        /// </summary>
        private void UpdateSearchBoxImeCompositionWindow()
        {
            if (_searchBox == null || !IsDropDownOpen)
            {
                return;
            }

            ImeCompositionWindowHelper.SetCompositionWindowToCaret(_searchBox);
        }

        /// <summary>
        /// OnDropDownClosed turns IME back on for this same text box.
        /// </summary>
        private void DisableEditableTextBoxIme()
        {
            if (_editableTextBox == null)
            {
                return;
            }

            InputMethod.SetIsInputMethodEnabled(_editableTextBox, false);
        }

        /// <summary>
        /// Runs on every open, whereas Popup_Opened runs only on the first open, so later opens
        /// still get the IME and focus handling.
        /// </summary>
        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);
            DisableEditableTextBoxIme();
            FocusSearchBoxAndUpdateIme();
        }

        /// <summary>
        /// IME is re-enabled on the editable text box before the base close logic runs.
        /// </summary>
        protected override void OnDropDownClosed(EventArgs e)
        {
            if (_editableTextBox != null)
            {
                InputMethod.SetIsInputMethodEnabled(_editableTextBox, true);
            }

            base.OnDropDownClosed(e);
        }

        /// <summary>
        /// The work is queued at Input priority so that it runs after the open has been processed.
        /// The lambda checks again whether the drop-down is open, because it may have closed in the
        /// meantime.
        /// </summary>
        private void FocusSearchBoxAndUpdateIme()
        {
            if (_searchBox == null || !IsSearchBoxVisible)
            {
                return;
            }

            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (!IsDropDownOpen || _searchBox == null)
                {
                    return;
                }

                DisableEditableTextBoxIme();
                // Layout is brought up to date first, so the caret position the helpers read
                // matches what is on screen.
                _popup?.Child?.UpdateLayout();
                _searchBox.UpdateLayout();

                ImeCompositionWindowHelper.EnablePopupWindowActivation(_popup?.Child ?? (Visual)_searchBox);
                ImeCompositionWindowHelper.Detach(_searchBox);
                ImeCompositionWindowHelper.Attach(_searchBox);
                _searchBox.Focus();
                // Puts the caret at the end of the text, for example 3 for "abc", or 0 when Text
                // is null.
                _searchBox.CaretIndex = _searchBox.Text?.Length ?? 0;
                // The enabled flag is cleared and then set again, and the current IME state is
                // then forced On, so the search box receives focus with IME active.
                InputMethod.SetIsInputMethodEnabled(_searchBox, false);
                InputMethod.SetIsInputMethodEnabled(_searchBox, true);
                InputMethod.Current.ImeState = InputMethodState.On;
            }), DispatcherPriority.Input);
        }

        #endregion

        #region Popup & Resize

        /// <summary>
        /// Initializes the drop-down size when the popup is opened, then unsubscribes this handler.
        /// </summary>
        private void Popup_Opened(object sender, EventArgs e)
        {
            // After a drag has set _userResized, the cap stays lifted and the user's size is kept.
            if (!_userResized && _contentHost != null)
            {
                _contentHost.MaxHeight = AutoMaxContentHeight;
            }

            DisableEditableTextBoxIme();
            FocusSearchBoxAndUpdateIme();

            if (_popup != null)
            {
                _popup.Opened -= Popup_Opened;
            }
        }

        /// <summary>
        /// Snapshot current sizes when drag starts and remove MaxHeight restrictions.
        /// </summary>
        private void ResizeThumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            // Both the grid and the content row are required. Without them no drag state is
            // recorded and _userResized stays false.
            if (_dropDownGrid == null || _contentRow == null)
            {
                return;
            }

            _userResized = true;

            // NaN means the width is automatic. It is pinned to ActualWidth so that the delta
            // arithmetic has a number to start from.
            if (double.IsNaN(_dropDownGrid.Width))
            {
                _dropDownGrid.Width = _dropDownGrid.ActualWidth;
            }

            _startWidth = _dropDownGrid.Width;
            _startHeight = _contentRow.ActualHeight;

            if (_contentHost != null)
            {
                // Removes the AutoMaxContentHeight cap so the drag can make the content taller
                // than it.
                _contentHost.MaxHeight = double.PositiveInfinity;
            }

            // Window coordinates are preferred, matching ResizeThumb_DragDelta, which reads the
            // position only against the window and does nothing when there is none.
            var window = Window.GetWindow(this);
            _dragStartMousePosition = window != null
                ? Mouse.GetPosition(window)
                : Mouse.GetPosition(this);
        }

        /// <summary>
        /// Uses mouse-position delta only; ignores DragDelta.HorizontalChange/VerticalChange
        /// which may be zero due to ControlTemplate nesting.
        /// </summary>
        private void ResizeThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (_dropDownGrid == null || _contentRow == null)
            {
                return;
            }

            var window = Window.GetWindow(this);
            if (window == null)
            {
                return;
            }

            var currentPos = Mouse.GetPosition(window);

            double deltaX = currentPos.X - _dragStartMousePosition.X;
            double deltaY = currentPos.Y - _dragStartMousePosition.Y;

            // For example, a move of (0.3, -0.2) is ignored, while (0.6, 0) passes the threshold.
            if (Math.Abs(deltaX) < DragThreshold && Math.Abs(deltaY) < DragThreshold)
            {
                return;
            }

            double newWidth = _startWidth + deltaX;
            double newHeight = _startHeight + deltaY;

            // The width never drops below the combo box's own ActualWidth, and the height never
            // drops below 50. For example, starting at 200 by 150 and moving (+40, -120) gives a
            // width of 240, or ActualWidth if that is larger, and a height of 30, which is clamped
            // to 50.
            _dropDownGrid.Width = Math.Max(ActualWidth, newWidth);
            _contentRow.Height = new GridLength(Math.Max(50, newHeight));
        }
        #endregion

        #region Keyboard

        /// <summary>
        /// When the drop-down is closed, Up/Down without modifiers are consumed here so they do not change the selection.
        /// </summary>
        /// <param name="e">Keyboard args: marks the event handled when this control should replace default closed-state handling.</param>
        /// <returns>True if the key was consumed here; false to allow normal routed handling.</returns>
        private bool TryHandleKeysWhenDropDownClosed(KeyEventArgs e)
        {
            // An open drop-down keeps the base keyboard handling, including arrow-key navigation.
            if (IsDropDownOpen)
            {
                return false;
            }

            // Keys with modifiers keep their default handling.
            if (Keyboard.Modifiers != ModifierKeys.None)
            {
                return false;
            }

            // Only a bare Up or Down is consumed; every other key falls through to the base
            // handling.
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                e.Handled = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Restores the displayed <see cref="ComboBox.TextProperty"/> to <see cref="SelectedText"/> and refreshes
        /// <see cref="BindingExpression"/> so the edit control matches model state.
        /// <para/>
        /// Intended to be invoked while the drop-down is open when the user may have edited Text; no-op when closed
        /// or while this method is already writing <see cref="ComboBox.TextProperty"/>.
        /// </summary>
        private void RevertTextToCommittedSelectedText()
        {
            if (!IsDropDownOpen || _isRestoringComboText)
            {
                return;
            }

            _isRestoringComboText = true;
            try
            {
                var committed = SelectedText;

                // SetCurrentValue changes the value without replacing any binding or local value
                // on Text, unlike assigning the property directly.
                SetCurrentValue(ComboBox.TextProperty, committed);

                // Keeps the same rule as SelectedTextPropertyChanged: an empty committed text is
                // shown as null.
                if (Text == string.Empty)
                {
                    SetCurrentValue(ComboBox.TextProperty, null);
                }

                // If Text is bound, UpdateTarget reads the source again, and that value replaces
                // the one written above.
                var be = BindingOperations.GetBindingExpression(this, ComboBox.TextProperty);
                be?.UpdateTarget();
            }
            finally
            {
                // The finally block clears the flag even if a write throws, so later reverts are
                // not blocked for good.
                _isRestoringComboText = false;
            }
        }

        /// <summary>
        /// Because the descriptor notifies synchronously, the writes made inside
        /// RevertTextToCommittedSelectedText arrive here while _isRestoringComboText is true, and
        /// they return early, which ends the loop.
        /// </summary>
        private void OnTextPropertyValueChangedForOpenDropDown(object sender, EventArgs e)
        {
            if (!IsDropDownOpen || _isRestoringComboText)
            {
                return;
            }

            // The revert is queued at DataBind priority instead of writing Text inside the change
            // notification.
            Dispatcher.BeginInvoke(new Action(() =>
           {
               RevertTextToCommittedSelectedText();
           }), DispatcherPriority.DataBind);
        }

        #endregion

        /// <summary>
        /// Up and Down are marked handled in the preview pass, and the bubbling pass below applies
        /// the same check.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (TryHandleKeysWhenDropDownClosed(e))
            {
                return;
            }

            base.OnPreviewKeyDown(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (TryHandleKeysWhenDropDownClosed(e))
            {
                return;
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// While the drop-down is open, picking an item changes the selection but a revert is
        /// queued, so the displayed text goes back to SelectedText.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (IsDropDownOpen)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    RevertTextToCommittedSelectedText();

                }), DispatcherPriority.DataBind);
            }
        }

        /// <summary>
        /// Every new ItemsSource, including null, clears the selection, so no item from the old
        /// source stays selected.
        /// </summary>
        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue, System.Collections.IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            this.SelectedIndex = -1;
            this.SelectedItem = null;
        }

    }
}
