// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): the data presenter (grid). It makes a
// record per item of its DataSource (and of child collections), lays them out with field layouts, keeps the
// active record/cell and the selection, runs the navigation and edit commands and raises the grid events.
// The look is plain WPF: a header of labels, a scrolling panel of record presenters, records fixed to the
// bottom below it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter.Events;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>Base of the grids: data binding, records, fields, activation, selection, commands and events.</summary>
    public abstract class DataPresenterBase : Control
    {
        #region Dependency properties and routed events

        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register(
            "DataSource", typeof(IEnumerable), typeof(DataPresenterBase),
            new FrameworkPropertyMetadata(null, (d, e) => ((DataPresenterBase)d).OnDataSourceChanged()));

        public static readonly RoutedEvent InitializeRecordEvent = Register<InitializeRecordEventArgs>("InitializeRecord");
        public static readonly RoutedEvent RecordActivatingEvent = Register<RecordActivatingEventArgs>("RecordActivating");
        public static readonly RoutedEvent RecordActivatedEvent = Register<RecordActivatedEventArgs>("RecordActivated");
        public static readonly RoutedEvent CellActivatedEvent = Register<CellActivatedEventArgs>("CellActivated");
        public static readonly RoutedEvent RecordsInViewChangedEvent = Register<RecordsInViewChangedEventArgs>("RecordsInViewChanged");
        public static readonly RoutedEvent AssigningFieldLayoutToItemEvent = Register<AssigningFieldLayoutToItemEventArgs>("AssigningFieldLayoutToItem");
        public static readonly RoutedEvent ExecutingCommandEvent = Register<ExecutingCommandEventArgs>("ExecutingCommand");
        public static readonly RoutedEvent ExecutedCommandEvent = Register<ExecutedCommandEventArgs>("ExecutedCommand");
        public static readonly RoutedEvent EditModeStartingEvent = Register<EditModeStartingEventArgs>("EditModeStarting");
        public static readonly RoutedEvent EditModeStartedEvent = Register<EditModeStartedEventArgs>("EditModeStarted");
        public static readonly RoutedEvent EditModeEndingEvent = Register<EditModeEndingEventArgs>("EditModeEnding");
        public static readonly RoutedEvent SelectedItemsChangedEvent = Register<SelectedItemsChangedEventArgs>("SelectedItemsChanged");
        public static readonly RoutedEvent SortingEvent = Register<SortingEventArgs>("Sorting");
        public static readonly RoutedEvent SortedEvent = Register<SortedEventArgs>("Sorted");
        public static readonly RoutedEvent InitializeCellValuePresenterEvent = Register<InitializeCellValuePresenterEventArgs>("InitializeCellValuePresenter");

        public event EventHandler<InitializeRecordEventArgs> InitializeRecord
        {
            add { AddHandler(InitializeRecordEvent, value); }
            remove { RemoveHandler(InitializeRecordEvent, value); }
        }

        public event EventHandler<RecordActivatingEventArgs> RecordActivating
        {
            add { AddHandler(RecordActivatingEvent, value); }
            remove { RemoveHandler(RecordActivatingEvent, value); }
        }

        public event EventHandler<RecordActivatedEventArgs> RecordActivated
        {
            add { AddHandler(RecordActivatedEvent, value); }
            remove { RemoveHandler(RecordActivatedEvent, value); }
        }

        public event EventHandler<CellActivatedEventArgs> CellActivated
        {
            add { AddHandler(CellActivatedEvent, value); }
            remove { RemoveHandler(CellActivatedEvent, value); }
        }

        public event EventHandler<RecordsInViewChangedEventArgs> RecordsInViewChanged
        {
            add { AddHandler(RecordsInViewChangedEvent, value); }
            remove { RemoveHandler(RecordsInViewChangedEvent, value); }
        }

        public event EventHandler<AssigningFieldLayoutToItemEventArgs> AssigningFieldLayoutToItem
        {
            add { AddHandler(AssigningFieldLayoutToItemEvent, value); }
            remove { RemoveHandler(AssigningFieldLayoutToItemEvent, value); }
        }

        public event EventHandler<ExecutingCommandEventArgs> ExecutingCommand
        {
            add { AddHandler(ExecutingCommandEvent, value); }
            remove { RemoveHandler(ExecutingCommandEvent, value); }
        }

        public event EventHandler<ExecutedCommandEventArgs> ExecutedCommand
        {
            add { AddHandler(ExecutedCommandEvent, value); }
            remove { RemoveHandler(ExecutedCommandEvent, value); }
        }

        public event EventHandler<EditModeStartingEventArgs> EditModeStarting
        {
            add { AddHandler(EditModeStartingEvent, value); }
            remove { RemoveHandler(EditModeStartingEvent, value); }
        }

        public event EventHandler<EditModeStartedEventArgs> EditModeStarted
        {
            add { AddHandler(EditModeStartedEvent, value); }
            remove { RemoveHandler(EditModeStartedEvent, value); }
        }

        public event EventHandler<EditModeEndingEventArgs> EditModeEnding
        {
            add { AddHandler(EditModeEndingEvent, value); }
            remove { RemoveHandler(EditModeEndingEvent, value); }
        }

        public event EventHandler<SelectedItemsChangedEventArgs> SelectedItemsChanged
        {
            add { AddHandler(SelectedItemsChangedEvent, value); }
            remove { RemoveHandler(SelectedItemsChangedEvent, value); }
        }

        public event EventHandler<SortingEventArgs> Sorting
        {
            add { AddHandler(SortingEvent, value); }
            remove { RemoveHandler(SortingEvent, value); }
        }

        public event EventHandler<SortedEventArgs> Sorted
        {
            add { AddHandler(SortedEvent, value); }
            remove { RemoveHandler(SortedEvent, value); }
        }

        public event EventHandler<InitializeCellValuePresenterEventArgs> InitializeCellValuePresenter
        {
            add { AddHandler(InitializeCellValuePresenterEvent, value); }
            remove { RemoveHandler(InitializeCellValuePresenterEvent, value); }
        }

        private static RoutedEvent Register<TArgs>(string name) where TArgs : RoutedEventArgs
        {
            return EventManager.RegisterRoutedEvent(name, RoutingStrategy.Direct, typeof(EventHandler<TArgs>), typeof(DataPresenterBase));
        }

        #endregion

        private readonly FieldLayoutCollection _fieldLayouts;
        private readonly RecordManager _rootManager;
        private readonly RecordCollection _records;
        private readonly SelectionHolder _selectedItems;
        private readonly List<DataRecord> _createdRecords = new List<DataRecord>();

        private readonly DockPanel _root = new DockPanel();
        private readonly HeaderLabelArea _header = new HeaderLabelArea();
        private readonly ScrollViewer _headerScroll = new ScrollViewer();
        private readonly StackPanel _recordsPanel = new StackPanel();
        private readonly StackPanel _fixedPanel = new StackPanel();
        private readonly ScrollViewer _fixedScroll = new ScrollViewer();
        private readonly ScrollViewer _scrollViewer = new ScrollViewer();

        private FieldSettings _fieldSettings;
        private FieldLayoutSettings _fieldLayoutSettings;
        private Record _activeRecord;
        private Cell _activeCell;
        private CellValuePresenter _editPresenter;
        private Record _selectionAnchor;
        private int _updateDepth;
        private bool _viewDirty;
        private int _selectionBatch;
        private bool _selectionDirty;
        private bool _generatingFields;
        private bool _suspendSort;
        private bool _recordsInViewPending;
        private bool _initPending;
        private bool _reloadPending;

        static DataPresenterBase()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataPresenterBase), new FrameworkPropertyMetadata(typeof(DataPresenterBase)));
        }

        protected DataPresenterBase()
        {
            _fieldLayouts = new FieldLayoutCollection(this);
            _fieldLayouts.CollectionChanged += (s, e) => OnLayoutsChanged();
            _rootManager = new RecordManager(this, null);
            _records = new RecordCollection(_rootManager.List);
            _selectedItems = new SelectionHolder(OnSelectedRecordsChanged, OnSelectedCellsChanged);
            FieldSettings = new FieldSettings();
            FieldLayoutSettings = new FieldLayoutSettings();
            RecordLoadMode = RecordLoadMode.Default;
            BuildVisualTree();
            foreach (var command in DataPresenterCommands.All)
            {
                CommandBindings.Add(new CommandBinding(command,
                    (s, e) => { e.Handled = true; ExecuteCommand((RoutedCommand)e.Command, e.Parameter); },
                    (s, e) => { e.CanExecute = true; e.Handled = true; }));
            }
        }

        #region Public properties

        /// <summary>The items shown, one record each. Collection and binding-list changes are followed.</summary>
        public IEnumerable DataSource
        {
            get { return (IEnumerable)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        /// <summary>The layouts records use; layouts are generated for items no declared layout fits.</summary>
        public FieldLayoutCollection FieldLayouts
        {
            get { return _fieldLayouts; }
        }

        /// <summary>The first layout; one is created when there is none.</summary>
        public FieldLayout DefaultFieldLayout
        {
            get
            {
                if (_fieldLayouts.Count == 0)
                {
                    _fieldLayouts.Add(new FieldLayout());
                }
                return _fieldLayouts[0];
            }
        }

        /// <summary>Settings applying to every field (a field's own Settings override them).</summary>
        public FieldSettings FieldSettings
        {
            get { return _fieldSettings; }
            set
            {
                if (_fieldSettings != null)
                {
                    _fieldSettings.Changed -= OnFieldSettingsChanged;
                }
                _fieldSettings = value ?? new FieldSettings();
                _fieldSettings.Changed += OnFieldSettingsChanged;
                OnFieldSettingsChanged(this, EventArgs.Empty);
            }
        }

        public FieldLayoutSettings FieldLayoutSettings
        {
            get { return _fieldLayoutSettings; }
            set
            {
                if (_fieldLayoutSettings != null)
                {
                    _fieldLayoutSettings.Changed -= OnFieldLayoutSettingsChanged;
                }
                _fieldLayoutSettings = value ?? new FieldLayoutSettings();
                _fieldLayoutSettings.Changed += OnFieldLayoutSettingsChanged;
                OnFieldLayoutSettingsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The top-level records, in the order shown (records fixed to the bottom last).</summary>
        public RecordCollection Records
        {
            get { return _records; }
        }

        /// <summary>The record manager of the top-level records.</summary>
        public RecordManager RecordManager
        {
            get { return _rootManager; }
        }

        /// <summary>The selected records and cells.</summary>
        public SelectionHolder SelectedItems
        {
            get { return _selectedItems; }
        }

        /// <summary>The active record; setting it raises RecordActivating (cancelable) and RecordActivated.</summary>
        public Record ActiveRecord
        {
            get { return _activeRecord; }
            set { SetActiveRecord(value); }
        }

        /// <summary>The active cell; setting it activates its record too and raises CellActivated.</summary>
        public Cell ActiveCell
        {
            get { return _activeCell; }
            set { SetActiveCell(value); }
        }

        /// <summary>The data item of the active record, or null.</summary>
        public object ActiveDataItem
        {
            get
            {
                var record = _activeRecord as DataRecord;
                return record == null ? null : record.DataItem;
            }
        }

        /// <summary>The scrolling panel of the records while it scrolls, else null.</summary>
        public IScrollInfo ScrollInfo
        {
            get { return _recordsPanel.ScrollOwner != null ? _recordsPanel : null; }
        }

        /// <summary>The stand-in has no group-by area; the value is kept.</summary>
        public GroupByAreaLocation GroupByAreaLocation { get; set; }

        /// <summary>Kept for the callers; the stand-in creates every record presenter.</summary>
        public ItemContainerGenerationMode RecordContainerGenerationMode { get; set; }

        /// <summary>Kept for the callers; the stand-in creates every cell presenter.</summary>
        public CellContainerGenerationMode CellContainerGenerationMode { get; set; }

        /// <summary>Kept for the callers; the stand-in always loads all records.</summary>
        public RecordLoadMode RecordLoadMode { get; set; }

        #endregion

        #region Public methods

        /// <summary>Runs a <see cref="DataPresenterCommands"/> command; returns whether it was carried out.</summary>
        public bool ExecuteCommand(RoutedCommand command)
        {
            return ExecuteCommand(command, null);
        }

        /// <summary>
        /// Runs a command with a parameter (StartEditMode takes the cell to edit). ExecutingCommand can cancel
        /// it; ExecutedCommand follows when it was carried out.
        /// </summary>
        public bool ExecuteCommand(RoutedCommand command, object commandParameter)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            var executing = new ExecutingCommandEventArgs(ExecutingCommandEvent, command);
            OnExecutingCommand(executing);
            if (executing.Cancel)
            {
                return false;
            }
            var done = PerformCommand(command, commandParameter);
            if (done)
            {
                OnExecutedCommand(new ExecutedCommandEventArgs(ExecutedCommandEvent, command));
            }
            return done;
        }

        /// <summary>
        /// The top-level records whose presenters are (at least partly) inside the scrolling area, plus the
        /// records fixed to the bottom; only the first and last of them when <paramref name="onlyFirstLastRecords"/>.
        /// Empty before the grid is laid out.
        /// </summary>
        public Record[] GetRecordsInView(bool onlyFirstLastRecords)
        {
            var inView = new List<Record>();
            if (IsLoaded && _scrollViewer.ActualWidth > 0 && _scrollViewer.ActualHeight > 0)
            {
                var viewport = new Rect(0, 0, _scrollViewer.ViewportWidth > 0 ? _scrollViewer.ViewportWidth : _scrollViewer.ActualWidth,
                    _scrollViewer.ViewportHeight > 0 ? _scrollViewer.ViewportHeight : _scrollViewer.ActualHeight);
                foreach (var presenter in _recordsPanel.Children.OfType<DataRecordPresenter>())
                {
                    if (presenter.IsVisible && presenter.IsDescendantOf(_scrollViewer))
                    {
                        var bounds = presenter.TransformToAncestor(_scrollViewer).TransformBounds(new Rect(presenter.RenderSize));
                        if (bounds.IntersectsWith(viewport))
                        {
                            inView.Add(presenter.Record);
                        }
                    }
                }
                inView.AddRange(_fixedPanel.Children.OfType<DataRecordPresenter>().Where(p => p.IsVisible).Select(p => p.Record));
            }
            if (onlyFirstLastRecords && inView.Count > 2)
            {
                return new[] { inView[0], inView[inView.Count - 1] };
            }
            return inView.ToArray();
        }

        /// <summary>Scrolls <paramref name="record"/> into view; false when it has no presenter.</summary>
        public bool BringRecordIntoView(Record record)
        {
            var presenter = RecordPresenter.FromRecord(record);
            if (presenter == null)
            {
                return false;
            }
            presenter.BringIntoView();
            return true;
        }

        #endregion

        #region Overridable event raisers

        protected virtual void OnExecutingCommand(ExecutingCommandEventArgs args)
        {
            RaiseEvent(args);
        }

        protected virtual void OnExecutedCommand(ExecutedCommandEventArgs args)
        {
            RaiseEvent(args);
        }

        protected virtual void OnEditModeStarting(EditModeStartingEventArgs args)
        {
            RaiseEvent(args);
        }

        protected virtual void OnEditModeStarted(EditModeStartedEventArgs args)
        {
            RaiseEvent(args);
        }

        protected virtual void OnEditModeEnding(EditModeEndingEventArgs args)
        {
            RaiseEvent(args);
        }

        #endregion

        #region Visual tree

        internal virtual Orientation ViewOrientation
        {
            get { return Orientation.Vertical; }
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            return _root;
        }

        protected override IEnumerator LogicalChildren
        {
            get { return new object[] { _root }.GetEnumerator(); }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _root.Measure(constraint);
            return _root.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _root.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        public override void BeginInit()
        {
            _initPending = true;
            base.BeginInit();
        }

        public override void EndInit()
        {
            base.EndInit();
            _initPending = false;
            // Layouts declared in XAML are all present now; a data source set meanwhile is loaded here.
            if (_reloadPending)
            {
                ReloadRecords();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }
            var modifiers = Keyboard.Modifiers;
            RoutedCommand command = null;
            switch (e.Key)
            {
                case Key.Up:
                    command = _activeCell != null ? DataPresenterCommands.CellAbove : DataPresenterCommands.RecordAbove;
                    break;
                case Key.Down:
                    command = _activeCell != null ? DataPresenterCommands.CellBelow : DataPresenterCommands.RecordBelow;
                    break;
                case Key.Left:
                    command = DataPresenterCommands.CellLeft;
                    break;
                case Key.Right:
                    command = DataPresenterCommands.CellRight;
                    break;
                case Key.Tab:
                    if ((modifiers & ModifierKeys.Control) == 0)
                    {
                        command = (modifiers & ModifierKeys.Shift) != 0 ? DataPresenterCommands.CellPreviousByTab : DataPresenterCommands.CellNextByTab;
                    }
                    break;
                case Key.F2:
                    command = DataPresenterCommands.StartEditMode;
                    break;
                case Key.Escape:
                    if (EditCell != null)
                    {
                        command = DataPresenterCommands.EndEditModeAndDiscardChanges;
                    }
                    break;
            }
            if (command != null && ExecuteCommand(command))
            {
                e.Handled = true;
            }
        }

        private void BuildVisualTree()
        {
            Grid.SetIsSharedSizeScope(_root, true);
            _root.LastChildFill = true;
            _headerScroll.Content = _header;
            _headerScroll.Focusable = false;
            _fixedScroll.Content = _fixedPanel;
            _fixedScroll.Focusable = false;
            _scrollViewer.Content = _recordsPanel;
            _scrollViewer.Focusable = false;
            _scrollViewer.CanContentScroll = true;
            _scrollViewer.ScrollChanged += OnScrollChanged;
            _root.Children.Add(_headerScroll);
            _root.Children.Add(_fixedScroll);
            _root.Children.Add(_scrollViewer);
            ApplyOrientation();
            AddVisualChild(_root);
            AddLogicalChild(_root);
        }

        private void ApplyOrientation()
        {
            var vertical = ViewOrientation == Orientation.Vertical;
            DockPanel.SetDock(_headerScroll, vertical ? Dock.Top : Dock.Left);
            DockPanel.SetDock(_fixedScroll, vertical ? Dock.Bottom : Dock.Right);
            _recordsPanel.Orientation = ViewOrientation;
            _fixedPanel.Orientation = ViewOrientation;
            // The header and the fixed records follow the records' scrolling across the fields.
            _headerScroll.HorizontalScrollBarVisibility = vertical ? ScrollBarVisibility.Hidden : ScrollBarVisibility.Disabled;
            _headerScroll.VerticalScrollBarVisibility = vertical ? ScrollBarVisibility.Disabled : ScrollBarVisibility.Hidden;
            _fixedScroll.HorizontalScrollBarVisibility = _headerScroll.HorizontalScrollBarVisibility;
            _fixedScroll.VerticalScrollBarVisibility = _headerScroll.VerticalScrollBarVisibility;
            var autoFit = _fieldLayoutSettings != null && _fieldLayoutSettings.AutoFit == true;
            _scrollViewer.HorizontalScrollBarVisibility = vertical && autoFit ? ScrollBarVisibility.Disabled : ScrollBarVisibility.Auto;
            _scrollViewer.VerticalScrollBarVisibility = !vertical && autoFit ? ScrollBarVisibility.Disabled : ScrollBarVisibility.Auto;
        }

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (e.OriginalSource != _scrollViewer)
            {
                return;
            }
            if (ViewOrientation == Orientation.Vertical)
            {
                _headerScroll.ScrollToHorizontalOffset(e.HorizontalOffset);
                _fixedScroll.ScrollToHorizontalOffset(e.HorizontalOffset);
            }
            else
            {
                _headerScroll.ScrollToVerticalOffset(e.VerticalOffset);
                _fixedScroll.ScrollToVerticalOffset(e.VerticalOffset);
            }
            RaiseEvent(new RecordsInViewChangedEventArgs(RecordsInViewChangedEvent));
        }

        /// <summary>Puts the presenters of the top-level records (and the header) in their panels, in order.</summary>
        private void RefreshRecordsView()
        {
            _viewDirty = false;
            RefreshHeader();
            var scrolling = _rootManager.List.Where(r => r.FixedLocation != FixedRecordLocation.FixedToBottom).ToList();
            var fixedToBottom = _rootManager.List.Where(r => r.FixedLocation == FixedRecordLocation.FixedToBottom).ToList();
            SyncChildren(_recordsPanel, scrolling.Select(r => (UIElement)GetPresenter(r)).ToList());
            SyncChildren(_fixedPanel, fixedToBottom.Select(r => (UIElement)GetPresenter(r)).ToList());
            _fixedScroll.Visibility = fixedToBottom.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
            RaiseRecordsInViewChangedLater();
        }

        private void RefreshHeader()
        {
            var layout = _rootManager.List.Count > 0 ? _rootManager.List[0].FieldLayout : _fieldLayouts.FirstOrDefault();
            var current = _header.Content as VirtualizingDataRecordCellPanel;
            if (current != null && Equals(current.Tag, layout) && current.Children.Count == ExpectedHeaderChildren(layout))
            {
                return;
            }
            _header.Labels.Clear();
            if (layout == null)
            {
                _header.Content = null;
                return;
            }
            var vertical = ViewOrientation == Orientation.Vertical;
            var panel = new VirtualizingDataRecordCellPanel { Tag = layout };
            var hasExpander = LayoutHasExpandableFields(layout);
            var fields = layout.Fields.ToList();
            AddSlots(panel, layout, fields.Count, hasExpander, ViewOrientation);
            for (var i = 0; i < fields.Count; i++)
            {
                var field = fields[i];
                if (field.IsExpandable)
                {
                    continue;
                }
                var label = new LabelPresenter(field);
                _header.Labels[field] = label;
                PlaceInSlot(label, i + (hasExpander ? 1 : 0), ViewOrientation);
                panel.Children.Add(label);
                if (vertical)
                {
                    var grip = new Thumb { Width = 4, HorizontalAlignment = HorizontalAlignment.Right, Opacity = 0, Cursor = Cursors.SizeWE };
                    grip.SetBinding(VisibilityProperty, new System.Windows.Data.Binding("Visibility") { Source = field });
                    grip.DragDelta += (s, e) =>
                    {
                        var width = (field.Width.HasValue ? field.Width.Value.Value : label.ActualWidth) + e.HorizontalChange;
                        field.Width = new FieldLength(Math.Max(8, width));
                    };
                    PlaceInSlot(grip, i + (hasExpander ? 1 : 0), ViewOrientation);
                    panel.Children.Add(grip);
                }
            }
            _header.Content = panel;
        }

        private int ExpectedHeaderChildren(FieldLayout layout)
        {
            if (layout == null)
            {
                return 0;
            }
            var labels = layout.Fields.Count(f => !f.IsExpandable);
            return ViewOrientation == Orientation.Vertical ? labels * 2 : labels;
        }

        internal static bool LayoutHasExpandableFields(FieldLayout layout)
        {
            return layout != null && layout.Fields.Any(f => f.IsExpandable);
        }

        /// <summary>One column (rows when horizontal) per field, shared by the header and every record of the layout.</summary>
        internal static void AddSlots(Grid panel, FieldLayout layout, int fieldCount, bool hasExpander, Orientation orientation)
        {
            var prefix = "L" + (layout == null ? 0 : layout.Id);
            var count = fieldCount + (hasExpander ? 1 : 0);
            for (var i = 0; i < count; i++)
            {
                var group = hasExpander && i == 0 ? prefix + "E" : prefix + "F" + (i - (hasExpander ? 1 : 0));
                if (orientation == Orientation.Vertical)
                {
                    panel.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, SharedSizeGroup = group });
                }
                else
                {
                    panel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto, SharedSizeGroup = group });
                }
            }
        }

        internal static void PlaceInSlot(UIElement element, int slot, Orientation orientation)
        {
            if (orientation == Orientation.Vertical)
            {
                Grid.SetColumn(element, slot);
            }
            else
            {
                Grid.SetRow(element, slot);
            }
        }

        internal DataRecordPresenter GetPresenter(DataRecord record)
        {
            var presenter = record.Presenter;
            if (presenter == null)
            {
                presenter = new DataRecordPresenter();
                presenter.Build(record, ViewOrientation);
            }
            else
            {
                presenter.RefreshChildren();
            }
            return presenter;
        }

        /// <summary>
        /// Makes the panel hold exactly <paramref name="desired"/>, in order. Elements already in place stay
        /// (and keep keyboard focus); elements held by another panel are moved.
        /// </summary>
        internal static void SyncChildren(Panel panel, IList<UIElement> desired)
        {
            var wanted = new HashSet<UIElement>(desired);
            for (var i = panel.Children.Count - 1; i >= 0; i--)
            {
                if (!wanted.Contains(panel.Children[i]))
                {
                    panel.Children.RemoveAt(i);
                }
            }
            for (var i = 0; i < desired.Count; i++)
            {
                var element = desired[i];
                if (i < panel.Children.Count && panel.Children[i] == element)
                {
                    continue;
                }
                var owner = VisualTreeHelper.GetParent(element) as Panel;
                if (owner != null)
                {
                    owner.Children.Remove(element);
                }
                panel.Children.Insert(i, element);
            }
        }

        /// <summary>Drops every record presenter, so the next refresh builds them anew.</summary>
        private void InvalidatePresenters()
        {
            foreach (var record in AllRecords(_rootManager))
            {
                record.Presenter = null;
            }
            _header.Content = null;
            ScheduleViewRefresh();
        }

        private void ScheduleViewRefresh()
        {
            if (_updateDepth > 0)
            {
                _viewDirty = true;
            }
            else
            {
                RefreshRecordsView();
            }
        }

        private void RaiseRecordsInViewChangedLater()
        {
            if (_recordsInViewPending)
            {
                return;
            }
            _recordsInViewPending = true;
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
            {
                _recordsInViewPending = false;
                RaiseEvent(new RecordsInViewChangedEventArgs(RecordsInViewChangedEvent));
            }));
        }

        #endregion

        #region Records, layouts and fields

        private void OnDataSourceChanged()
        {
            if (_initPending)
            {
                _reloadPending = true;
                return;
            }
            ReloadRecords();
        }

        /// <summary>Makes all records anew from the data source.</summary>
        private void ReloadRecords()
        {
            _reloadPending = false;
            BeginRecordUpdate();
            try
            {
                _rootManager.Detach();
                ClearActiveAndSelection();
                foreach (var layout in _fieldLayouts)
                {
                    layout.GeneratedSignatures.Clear();
                }
                InvalidatePresenters();
                _rootManager.SetSource(DataSource);
            }
            finally
            {
                EndRecordUpdate();
            }
        }

        private void ClearActiveAndSelection()
        {
            _editPresenter = null;
            _activeCell = null;
            _activeRecord = null;
            _selectionAnchor = null;
            _selectionBatch++;
            try
            {
                _selectedItems.Cells.Clear();
                _selectedItems.Records.Clear();
            }
            finally
            {
                EndSelectionBatch();
            }
        }

        internal void BeginRecordUpdate()
        {
            _updateDepth++;
        }

        internal void EndRecordUpdate()
        {
            if (--_updateDepth > 0)
            {
                return;
            }
            var created = _createdRecords.ToList();
            _createdRecords.Clear();
            if (_viewDirty || created.Count > 0)
            {
                RefreshRecordsView();
            }
            if (_selectionDirty && _selectionBatch == 0)
            {
                _selectionDirty = false;
                RaiseEvent(new SelectedItemsChangedEventArgs(SelectedItemsChangedEvent));
            }
            foreach (var record in created)
            {
                if (!record.IsDeleted)
                {
                    RaiseEvent(new InitializeRecordEventArgs(InitializeRecordEvent, record, false));
                }
            }
        }

        internal DataRecord CreateDataRecord(RecordManager manager, object item, int index)
        {
            var layout = AssignLayout(item, manager.ParentRecord);
            var record = new DataRecord(this, manager, item, index, layout);
            foreach (var field in layout.Fields)
            {
                var property = record.GetProperty(field);
                if (property != null && IsChildCollectionType(property.PropertyType))
                {
                    field.IsExpandable = true;
                }
            }
            foreach (var field in layout.Fields.Where(f => f.IsExpandable).ToList())
            {
                var expandable = new ExpandableFieldRecord(this, record, field);
                record.ExpandableRecords.Add(expandable);
                expandable.Index = record.ExpandableRecords.Count - 1;
                expandable.ChildManager.SetSource(expandable.ReadChildren());
            }
            _createdRecords.Add(record);
            return record;
        }

        private static bool IsChildCollectionType(Type type)
        {
            return typeof(IEnumerable).IsAssignableFrom(type) && type != typeof(string) && type != typeof(byte[]);
        }

        /// <summary>
        /// Chooses the layout of an item: a layout keyed by the item's type name, else the first declared
        /// layout; AssigningFieldLayoutToItem may change it. Without one a layout is generated. Fields are
        /// added for the item's properties unless FieldLayoutSettings.AutoGenerateFields is false.
        /// </summary>
        private FieldLayout AssignLayout(object item, ExpandableFieldRecord parent)
        {
            var properties = item == null ? new PropertyDescriptorCollection(null) : TypeDescriptor.GetProperties(item);
            var signature = (item == null ? "null" : item.GetType().FullName) + ":" +
                string.Join(",", properties.Cast<PropertyDescriptor>().Select(p => p.Name));
            FieldLayout layout = null;
            if (item != null)
            {
                var type = item.GetType();
                layout = _fieldLayouts.FirstOrDefault(l => Equals(l.Key, type) || Equals(l.Key, type.Name) || Equals(l.Key, type.FullName));
            }
            if (layout == null)
            {
                layout = _fieldLayouts.FirstOrDefault(l => l.GeneratedFor == null || l.GeneratedFor == signature);
            }
            var args = new AssigningFieldLayoutToItemEventArgs(AssigningFieldLayoutToItemEvent, item, layout, parent);
            RaiseEvent(args);
            layout = args.FieldLayout;
            _generatingFields = true;
            try
            {
                if (layout == null)
                {
                    layout = _fieldLayouts.FirstOrDefault(l => l.GeneratedFor == signature);
                    if (layout == null)
                    {
                        layout = new FieldLayout { GeneratedFor = signature };
                        _fieldLayouts.Add(layout);
                    }
                }
                else if (!_fieldLayouts.Contains(layout))
                {
                    _fieldLayouts.Add(layout);
                }
                if ((_fieldLayoutSettings.AutoGenerateFields ?? true) && layout.GeneratedSignatures.Add(signature))
                {
                    foreach (PropertyDescriptor property in properties)
                    {
                        if (layout.Fields[property.Name] == null)
                        {
                            layout.Fields.Add(new Field { Name = property.Name });
                        }
                    }
                }
            }
            finally
            {
                _generatingFields = false;
            }
            return layout;
        }

        /// <summary>Orders records by the layout's sort descriptions, ties (and no sort) by data source order.</summary>
        internal IEnumerable<DataRecord> SortRecords(IEnumerable<DataRecord> records, FieldLayout layout)
        {
            IOrderedEnumerable<DataRecord> ordered = null;
            if (layout != null)
            {
                foreach (var description in layout.SortedFields)
                {
                    var field = description == null ? null : layout.Fields[description.FieldName];
                    if (field == null || field.IsExpandable)
                    {
                        continue;
                    }
                    var comparer = ValueComparer.For(field.ResolveSetting(s => s.SortComparer));
                    Func<DataRecord, object> key = r =>
                    {
                        var cell = r.Cells[field];
                        return cell == null ? null : cell.Value;
                    };
                    var descending = description.Direction == ListSortDirection.Descending;
                    if (ordered == null)
                    {
                        ordered = descending ? records.OrderByDescending(key, comparer) : records.OrderBy(key, comparer);
                    }
                    else
                    {
                        ordered = descending ? ordered.ThenByDescending(key, comparer) : ordered.ThenBy(key, comparer);
                    }
                }
            }
            return ordered == null ? records.OrderBy(r => r.DataItemIndex) : ordered.ThenBy(r => r.DataItemIndex);
        }

        internal void OnRecordOrderChanged()
        {
            ScheduleViewRefresh();
        }

        internal void OnRecordRemoved(DataRecord record)
        {
            var removed = new HashSet<DataRecord>(AllRecords(record));
            if (_activeCell != null && removed.Contains(_activeCell.Record))
            {
                _editPresenter = null;
                _activeCell = null;
            }
            if (_activeRecord is DataRecord active && removed.Contains(active))
            {
                _activeRecord = null;
            }
            _selectionBatch++;
            try
            {
                foreach (var cell in _selectedItems.Cells.Where(c => removed.Contains(c.Record)).ToList())
                {
                    _selectedItems.Cells.Remove(cell);
                }
                foreach (var selected in _selectedItems.Records.ToList())
                {
                    if ((selected is DataRecord data && removed.Contains(data)) ||
                        (selected is ExpandableFieldRecord expandable && removed.Contains(expandable.ParentDataRecord)))
                    {
                        _selectedItems.Records.Remove(selected);
                    }
                }
            }
            finally
            {
                EndSelectionBatch();
            }
        }

        internal void OnRecordExpansionChanged(DataRecord record)
        {
            if (record.Presenter != null)
            {
                record.Presenter.RefreshChildren();
            }
            RaiseRecordsInViewChangedLater();
        }

        private void OnLayoutsChanged()
        {
            if (_generatingFields)
            {
                return;
            }
            if (!_initPending && _rootManager.List.Count > 0)
            {
                ReloadRecords();
            }
        }

        internal void OnLayoutFieldsChanged(FieldLayout layout)
        {
            if (_generatingFields)
            {
                InvalidateLayoutPresenters(layout);
                return;
            }
            if (!_initPending && _rootManager.List.Count > 0)
            {
                ReloadRecords();
            }
        }

        private void InvalidateLayoutPresenters(FieldLayout layout)
        {
            foreach (var record in AllRecords(_rootManager))
            {
                if (record.FieldLayout == layout)
                {
                    record.Presenter = null;
                }
            }
            _header.Content = null;
            _viewDirty = true;
        }

        internal void OnLayoutSortChanged(FieldLayout layout)
        {
            if (_suspendSort)
            {
                return;
            }
            foreach (var manager in AllManagers(_rootManager))
            {
                if (manager.List.Count > 0 && manager.List[0].FieldLayout == layout)
                {
                    manager.Arrange();
                }
            }
            ScheduleViewRefresh();
        }

        /// <summary>Applies a field's sizes, styles and label to the presenters showing it.</summary>
        internal void OnFieldChanged(Field field)
        {
            LabelPresenter label;
            if (_header.Labels.TryGetValue(field, out label))
            {
                label.ApplyFieldSettings();
            }
            foreach (var record in AllRecords(_rootManager))
            {
                if (record.FieldLayout != field.Owner || record.Presenter == null)
                {
                    continue;
                }
                foreach (var presenter in record.Presenter.CellPresenters)
                {
                    if (presenter.Field == field)
                    {
                        presenter.ApplyFieldSettings();
                    }
                }
            }
        }

        /// <summary>Grid-wide field settings changed: every label and cell presenter takes them again.</summary>
        private void OnFieldSettingsChanged(object sender, EventArgs e)
        {
            if (_fieldLayouts == null)
            {
                return;
            }
            foreach (var label in _header.Labels.Values)
            {
                label.ApplyFieldSettings();
            }
            foreach (var record in AllRecords(_rootManager))
            {
                if (record.Presenter == null)
                {
                    continue;
                }
                foreach (var presenter in record.Presenter.CellPresenters)
                {
                    presenter.ApplyFieldSettings();
                }
            }
        }

        private void OnFieldLayoutSettingsChanged(object sender, EventArgs e)
        {
            ApplyOrientation();
        }

        internal void OnViewSettingsChanged()
        {
            ApplyOrientation();
            InvalidatePresenters();
        }

        internal void OnCellPresenterCreated(CellValuePresenter presenter)
        {
            RaiseEvent(new InitializeCellValuePresenterEventArgs(InitializeCellValuePresenterEvent, presenter));
        }

        private static IEnumerable<RecordManager> AllManagers(RecordManager manager)
        {
            yield return manager;
            foreach (var record in manager.List.ToList())
            {
                foreach (var expandable in record.ExpandableRecords)
                {
                    foreach (var child in AllManagers(expandable.ChildManager))
                    {
                        yield return child;
                    }
                }
            }
        }

        private static IEnumerable<DataRecord> AllRecords(RecordManager manager)
        {
            return AllManagers(manager).SelectMany(m => m.List).ToList();
        }

        private static IEnumerable<DataRecord> AllRecords(DataRecord record)
        {
            yield return record;
            foreach (var expandable in record.ExpandableRecords)
            {
                foreach (var child in AllRecords(expandable.ChildManager))
                {
                    yield return child;
                }
            }
        }

        /// <summary>The data records in the order shown, children of expanded records after their parent.</summary>
        private List<DataRecord> DisplayedRecords()
        {
            var result = new List<DataRecord>();
            AddDisplayed(_rootManager, result);
            return result;
        }

        private static void AddDisplayed(RecordManager manager, List<DataRecord> result)
        {
            foreach (var record in manager.List)
            {
                result.Add(record);
                if (record.IsExpanded)
                {
                    foreach (var expandable in record.ExpandableRecords)
                    {
                        AddDisplayed(expandable.ChildManager, result);
                    }
                }
            }
        }

        #endregion

        #region Activation, selection and editing

        internal Cell EditCell
        {
            get { return _editPresenter == null ? null : _editPresenter.Cell; }
        }

        private bool SetActiveRecord(Record value)
        {
            if (value == _activeRecord)
            {
                return true;
            }
            if (value != null)
            {
                var activating = new RecordActivatingEventArgs(RecordActivatingEvent, value);
                RaiseEvent(activating);
                if (activating.Cancel)
                {
                    return false;
                }
            }
            if (_activeCell != null && _activeCell.Record != value)
            {
                if (EditCell != null && !EndEditModeCore(true))
                {
                    return false;
                }
                _activeCell = null;
            }
            var previous = _activeRecord;
            _activeRecord = value;
            if (previous != null)
            {
                previous.RaisePropertyChanged("IsActive");
            }
            if (value != null)
            {
                value.RaisePropertyChanged("IsActive");
                RaiseEvent(new RecordActivatedEventArgs(RecordActivatedEvent, value));
            }
            return true;
        }

        private bool SetActiveCell(Cell cell)
        {
            if (cell == _activeCell)
            {
                return true;
            }
            if (EditCell != null && EditCell != cell && !EndEditModeCore(true))
            {
                return false;
            }
            if (cell != null && cell.Record != _activeRecord && !SetActiveRecord(cell.Record))
            {
                return false;
            }
            _activeCell = cell;
            if (cell != null)
            {
                RaiseEvent(new CellActivatedEventArgs(CellActivatedEvent, cell));
            }
            return true;
        }

        private void OnSelectedRecordsChanged(IList<Record> changed)
        {
            foreach (var record in changed)
            {
                record.RaisePropertyChanged("IsSelected");
            }
            RaiseSelectedItemsChanged();
        }

        private void OnSelectedCellsChanged(IList<Cell> changed)
        {
            RaiseSelectedItemsChanged();
        }

        private void RaiseSelectedItemsChanged()
        {
            if (_selectionBatch > 0 || _updateDepth > 0)
            {
                _selectionDirty = true;
                return;
            }
            RaiseEvent(new SelectedItemsChangedEventArgs(SelectedItemsChangedEvent));
        }

        private void EndSelectionBatch()
        {
            if (--_selectionBatch == 0 && _selectionDirty && _updateDepth == 0)
            {
                _selectionDirty = false;
                RaiseEvent(new SelectedItemsChangedEventArgs(SelectedItemsChangedEvent));
            }
        }

        /// <summary>Selects a record as a click would: alone, or added/ranged with Ctrl/Shift when Extended.</summary>
        private void SelectRecordByUser(Record record, ModifierKeys modifiers)
        {
            var type = _fieldLayoutSettings.SelectionTypeRecord;
            if (type == SelectionType.None || record == null)
            {
                return;
            }
            _selectionBatch++;
            try
            {
                if (type == SelectionType.Extended && (modifiers & ModifierKeys.Control) != 0)
                {
                    record.IsSelected = !record.IsSelected;
                    _selectionAnchor = record;
                }
                else if (type == SelectionType.Extended && (modifiers & ModifierKeys.Shift) != 0 && _selectionAnchor is DataRecord anchor && record is DataRecord target)
                {
                    var displayed = DisplayedRecords();
                    var from = displayed.IndexOf(anchor);
                    var to = displayed.IndexOf(target);
                    _selectedItems.Cells.Clear();
                    _selectedItems.Records.Clear();
                    if (from >= 0 && to >= 0)
                    {
                        for (var i = Math.Min(from, to); i <= Math.Max(from, to); i++)
                        {
                            _selectedItems.Records.Add(displayed[i]);
                        }
                    }
                }
                else
                {
                    _selectedItems.Cells.Clear();
                    _selectedItems.Records.Clear();
                    _selectedItems.Records.Add(record);
                    _selectionAnchor = record;
                }
            }
            finally
            {
                EndSelectionBatch();
            }
        }

        internal void OnCellMouseDown(CellValuePresenter presenter, MouseButtonEventArgs e)
        {
            var cell = presenter.Cell;
            var wasActive = _activeCell == cell;
            if (!SetActiveCell(cell))
            {
                return;
            }
            SelectRecordByUser(cell.Record, Keyboard.Modifiers);
            // A click on the cell that is already active starts editing it.
            if (wasActive && e.ClickCount == 1 && EditCell != cell)
            {
                StartEditModeCore(cell);
            }
        }

        internal void OnCellFocused(CellValuePresenter presenter)
        {
            SetActiveCell(presenter.Cell);
        }

        internal bool StartEditModeCore(Cell cell)
        {
            if (cell == null)
            {
                return false;
            }
            if (EditCell == cell)
            {
                return true;
            }
            if (!cell.Field.AllowEditResolved)
            {
                return false;
            }
            if (_activeCell != cell && !SetActiveCell(cell))
            {
                return false;
            }
            var presenter = CellValuePresenter.FromCell(cell);
            var editor = presenter == null ? null : presenter.Editor;
            if (editor == null || editor.IsReadOnly)
            {
                return false;
            }
            var starting = new EditModeStartingEventArgs(EditModeStartingEvent, cell, editor);
            OnEditModeStarting(starting);
            if (starting.Cancel)
            {
                return false;
            }
            if (EditCell == cell)
            {
                return true;
            }
            if (EditCell != null && !EndEditModeCore(true))
            {
                return false;
            }
            if (!editor.EnterEditMode())
            {
                return false;
            }
            _editPresenter = presenter;
            if (IsKeyboardFocusWithin)
            {
                var site = (IInputElement)editor.FocusSite ?? editor;
                site.Focus();
            }
            OnEditModeStarted(new EditModeStartedEventArgs(EditModeStartedEvent, cell));
            return true;
        }

        /// <summary>Ends the edit of the edited cell, writing the value to the cell or restoring the old one.</summary>
        internal bool EndEditModeCore(bool acceptChanges)
        {
            var presenter = _editPresenter;
            if (presenter == null)
            {
                return false;
            }
            var ending = new EditModeEndingEventArgs(EditModeEndingEvent, presenter.Cell, acceptChanges);
            OnEditModeEnding(ending);
            if (ending.Cancel || _editPresenter != presenter)
            {
                return false;
            }
            _editPresenter = null;
            var editor = presenter.Editor;
            if (editor != null)
            {
                editor.LeaveEditMode(ending.AcceptChanges);
            }
            if (ending.AcceptChanges)
            {
                presenter.CommitValue();
            }
            else
            {
                presenter.RefreshValue();
            }
            return true;
        }

        #endregion

        #region Commands

        private bool PerformCommand(RoutedCommand command, object parameter)
        {
            var vertical = ViewOrientation == Orientation.Vertical;
            if (command == DataPresenterCommands.CellAbove)
            {
                return vertical ? MoveToRecordCell(-1) : MoveWithinRecord(-1, false);
            }
            if (command == DataPresenterCommands.CellBelow)
            {
                return vertical ? MoveToRecordCell(1) : MoveWithinRecord(1, false);
            }
            if (command == DataPresenterCommands.CellLeft)
            {
                return vertical ? MoveWithinRecord(-1, false) : MoveToRecordCell(-1);
            }
            if (command == DataPresenterCommands.CellRight)
            {
                return vertical ? MoveWithinRecord(1, false) : MoveToRecordCell(1);
            }
            if (command == DataPresenterCommands.CellNext || command == DataPresenterCommands.CellNextByTab)
            {
                return MoveWithinRecord(1, true);
            }
            if (command == DataPresenterCommands.CellPrevious || command == DataPresenterCommands.CellPreviousByTab)
            {
                return MoveWithinRecord(-1, true);
            }
            if (command == DataPresenterCommands.CellFirstInRecord)
            {
                var record = (_activeCell != null ? _activeCell.Record : null) ?? _activeRecord as DataRecord;
                return record != null && MoveToCell(FirstCell(record));
            }
            if (command == DataPresenterCommands.CellFirstOverall)
            {
                var records = DisplayedRecords();
                return records.Count > 0 && MoveToCell(FirstCell(records[0]));
            }
            if (command == DataPresenterCommands.CellLastOverall)
            {
                var records = DisplayedRecords();
                return records.Count > 0 && MoveToCell(LastCell(records[records.Count - 1]));
            }
            if (command == DataPresenterCommands.RecordAbove || command == DataPresenterCommands.RecordPrevious)
            {
                return MoveToRecord(-1);
            }
            if (command == DataPresenterCommands.RecordBelow || command == DataPresenterCommands.RecordNext)
            {
                return MoveToRecord(1);
            }
            if (command == DataPresenterCommands.RecordFirstOverall)
            {
                var records = DisplayedRecords();
                return records.Count > 0 && ActivateRecord(records[0]);
            }
            if (command == DataPresenterCommands.RecordLastOverall)
            {
                var records = DisplayedRecords();
                return records.Count > 0 && ActivateRecord(records[records.Count - 1]);
            }
            if (command == DataPresenterCommands.RecordFirstDisplayed)
            {
                var inView = GetRecordsInView(false).OfType<DataRecord>().FirstOrDefault() ?? DisplayedRecords().FirstOrDefault();
                return inView != null && ActivateRecord(inView);
            }
            if (command == DataPresenterCommands.StartEditMode)
            {
                return StartEditModeCore(parameter as Cell ?? _activeCell);
            }
            if (command == DataPresenterCommands.EndEditModeAndAcceptChanges)
            {
                return EndEditModeCore(true);
            }
            if (command == DataPresenterCommands.EndEditModeAndDiscardChanges)
            {
                return EndEditModeCore(false);
            }
            if (command == DataPresenterCommands.ClearAllSelected)
            {
                _selectionBatch++;
                try
                {
                    _selectedItems.Cells.Clear();
                    _selectedItems.Records.Clear();
                }
                finally
                {
                    EndSelectionBatch();
                }
                return true;
            }
            return false;
        }

        private static List<Field> ShownFields(DataRecord record)
        {
            return record.FieldLayout == null ? new List<Field>() : record.FieldLayout.Fields.Where(f => f.IsShown).ToList();
        }

        private static Cell FirstCell(DataRecord record)
        {
            var field = ShownFields(record).FirstOrDefault();
            return field == null ? null : record.Cells[field];
        }

        private static Cell LastCell(DataRecord record)
        {
            var field = ShownFields(record).LastOrDefault();
            return field == null ? null : record.Cells[field];
        }

        /// <summary>The same field in the record <paramref name="step"/> places away.</summary>
        private bool MoveToRecordCell(int step)
        {
            if (_activeCell == null)
            {
                return false;
            }
            var records = DisplayedRecords();
            var index = records.IndexOf(_activeCell.Record) + step;
            if (index < 0 || index >= records.Count)
            {
                return false;
            }
            var target = records[index];
            return MoveToCell(target.Cells[_activeCell.Field] ?? target.Cells[_activeCell.Field.Name] ?? FirstCell(target));
        }

        /// <summary>The next/previous shown field of the active record; with <paramref name="wrap"/> on into the next/previous record.</summary>
        private bool MoveWithinRecord(int step, bool wrap)
        {
            var record = _activeCell != null ? _activeCell.Record : _activeRecord as DataRecord;
            if (record == null)
            {
                if (!wrap)
                {
                    return false;
                }
                var all = DisplayedRecords();
                if (all.Count == 0)
                {
                    return false;
                }
                return MoveToCell(step > 0 ? FirstCell(all[0]) : LastCell(all[all.Count - 1]));
            }
            if (_activeCell == null)
            {
                return wrap && MoveToCell(step > 0 ? FirstCell(record) : LastCell(record));
            }
            var fields = ShownFields(record);
            var index = fields.IndexOf(_activeCell.Field) + step;
            if (index >= 0 && index < fields.Count)
            {
                return MoveToCell(record.Cells[fields[index]]);
            }
            if (!wrap)
            {
                return false;
            }
            var records = DisplayedRecords();
            var recordIndex = records.IndexOf(record) + step;
            if (recordIndex < 0 || recordIndex >= records.Count)
            {
                return false;
            }
            return MoveToCell(step > 0 ? FirstCell(records[recordIndex]) : LastCell(records[recordIndex]));
        }

        private bool MoveToRecord(int step)
        {
            var current = _activeRecord as DataRecord;
            if (current == null)
            {
                return false;
            }
            var records = DisplayedRecords();
            var index = records.IndexOf(current) + step;
            if (index < 0 || index >= records.Count)
            {
                return false;
            }
            return ActivateRecord(records[index]);
        }

        /// <summary>Activates a record, keeping the active cell's field when the record has it.</summary>
        private bool ActivateRecord(DataRecord record)
        {
            if (_activeCell != null)
            {
                var cell = record.Cells[_activeCell.Field] ?? record.Cells[_activeCell.Field.Name];
                if (cell != null)
                {
                    return MoveToCell(cell);
                }
            }
            var changed = _activeRecord != record;
            if (!SetActiveRecord(record))
            {
                return false;
            }
            if (changed)
            {
                SelectRecordByUser(record, ModifierKeys.None);
            }
            BringRecordIntoView(record);
            return true;
        }

        private bool MoveToCell(Cell cell)
        {
            if (cell == null)
            {
                return false;
            }
            var recordChanged = _activeRecord != cell.Record;
            if (!SetActiveCell(cell))
            {
                return false;
            }
            if (recordChanged)
            {
                SelectRecordByUser(cell.Record, ModifierKeys.None);
            }
            var presenter = CellValuePresenter.FromCell(cell);
            if (presenter != null)
            {
                presenter.BringIntoView();
                if (IsKeyboardFocusWithin && !presenter.IsKeyboardFocusWithin)
                {
                    presenter.Focus();
                }
            }
            return true;
        }

        #endregion

        /// <summary>Compares cell values for sorting: a given comparer, else nulls first, then the values themselves.</summary>
        private sealed class ValueComparer : IComparer<object>
        {
            private static readonly ValueComparer Default = new ValueComparer(null);
            private readonly IComparer _comparer;

            private ValueComparer(IComparer comparer)
            {
                _comparer = comparer;
            }

            internal static ValueComparer For(IComparer comparer)
            {
                return comparer == null ? Default : new ValueComparer(comparer);
            }

            public int Compare(object x, object y)
            {
                if (_comparer != null)
                {
                    return _comparer.Compare(x, y);
                }
                if (x == null || y == null)
                {
                    return x == null ? (y == null ? 0 : -1) : 1;
                }
                if (x.GetType() == y.GetType() && x is IComparable comparable)
                {
                    return comparable.CompareTo(y);
                }
                return string.Compare(Convert.ToString(x, System.Globalization.CultureInfo.CurrentCulture),
                    Convert.ToString(y, System.Globalization.CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
            }
        }

        internal void SortByLabelClick(Field field)
        {
            var layout = field.Owner;
            if (layout == null || field.IsExpandable)
            {
                return;
            }
            var current = layout.SortedFields.FirstOrDefault(d => d != null && d.FieldName == field.Name);
            var direction = current != null && current.Direction == ListSortDirection.Ascending
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;
            var description = new FieldSortDescription(field.Name, direction, false);
            var sorting = new SortingEventArgs(SortingEvent, description);
            RaiseEvent(sorting);
            if (sorting.Cancel)
            {
                return;
            }
            _suspendSort = true;
            try
            {
                layout.SortedFields.Clear();
                layout.SortedFields.Add(description);
            }
            finally
            {
                _suspendSort = false;
            }
            OnLayoutSortChanged(layout);
            RaiseEvent(new SortedEventArgs(SortedEvent, description));
        }
    }
}
