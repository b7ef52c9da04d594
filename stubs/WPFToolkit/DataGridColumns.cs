// Stand-in for the WPF Toolkit (WPFToolkit.dll): the DataGrid columns. A column builds the
// element of each of its cells (GenerateElement for display, GenerateEditingElement while the
// cell edits) and commits or cancels the edit by pushing or re-reading the editing element's
// bindings. Text, template and combo-box columns are the kinds the callers declare or extend.
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// One column of a <see cref="DataGrid"/>: its header, width and sort settings, and the
    /// elements of its cells.
    /// </summary>
    public abstract class DataGridColumn : DependencyObject
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(DataGridColumn), new PropertyMetadata(null, OnLayoutChanged));

        /// <summary>Fixed width in device-independent pixels; NaN sizes the column to its content.</summary>
        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register(nameof(Width), typeof(double), typeof(DataGridColumn), new PropertyMetadata(double.NaN, OnLayoutChanged));

        public static readonly DependencyProperty VisibilityProperty =
            DependencyProperty.Register(nameof(Visibility), typeof(Visibility), typeof(DataGridColumn), new PropertyMetadata(Visibility.Visible, OnLayoutChanged));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(DataGridColumn), new PropertyMetadata(false));

        public static readonly DependencyProperty CanUserSortProperty =
            DependencyProperty.Register(nameof(CanUserSort), typeof(bool), typeof(DataGridColumn), new PropertyMetadata(true));

        public static readonly DependencyProperty SortMemberPathProperty =
            DependencyProperty.Register(nameof(SortMemberPath), typeof(string), typeof(DataGridColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty SortDirectionProperty =
            DependencyProperty.Register(nameof(SortDirection), typeof(ListSortDirection?), typeof(DataGridColumn), new PropertyMetadata(null));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public Visibility Visibility
        {
            get { return (Visibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public bool CanUserSort
        {
            get { return (bool)GetValue(CanUserSortProperty); }
            set { SetValue(CanUserSortProperty, value); }
        }

        /// <summary>The property path a header click sorts by.</summary>
        public string SortMemberPath
        {
            get { return (string)GetValue(SortMemberPathProperty); }
            set { SetValue(SortMemberPathProperty, value); }
        }

        public ListSortDirection? SortDirection
        {
            get { return (ListSortDirection?)GetValue(SortDirectionProperty); }
            set { SetValue(SortDirectionProperty, value); }
        }

        /// <summary>The grid the column belongs to, or null while it is in no grid.</summary>
        public DataGrid DataGridOwner { get; internal set; }

        /// <summary>Builds the element a cell of this column shows while not editing.</summary>
        protected abstract FrameworkElement GenerateElement(DataGridCell cell, object dataItem);

        /// <summary>Builds the element a cell of this column shows while editing.</summary>
        protected abstract FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem);

        /// <summary>
        /// Called once the editing element is loaded; returns the value to restore on cancel.
        /// </summary>
        protected virtual object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            return null;
        }

        /// <summary>Pushes the editing element's bindings to the row item; false when one fails validation.</summary>
        protected virtual bool CommitCellEdit(FrameworkElement editingElement)
        {
            return UpdateBindings(editingElement, true);
        }

        /// <summary>Re-reads the editing element's bindings from the row item, dropping the typed values.</summary>
        protected virtual void CancelCellEdit(FrameworkElement editingElement, object uneditedValue)
        {
            UpdateBindings(editingElement, false);
        }

        /// <summary>The element the cell of this column shows for the given row item, or null.</summary>
        public FrameworkElement GetCellContent(object dataItem)
        {
            return DataGridOwner?.GetCell(new DataGridCellInfo(dataItem, this))?.Content as FrameworkElement;
        }

        internal FrameworkElement BuildElement(DataGridCell cell, object dataItem, bool editing)
        {
            return editing ? GenerateEditingElement(cell, dataItem) : GenerateElement(cell, dataItem);
        }

        internal object Prepare(FrameworkElement editingElement, RoutedEventArgs editingEventArgs) => PrepareCellForEdit(editingElement, editingEventArgs);

        internal bool Commit(FrameworkElement editingElement) => editingElement == null || CommitCellEdit(editingElement);

        internal void Cancel(FrameworkElement editingElement, object uneditedValue)
        {
            if (editingElement != null)
            {
                CancelCellEdit(editingElement, uneditedValue);
            }
        }

        /// <summary>
        /// Updates every binding set on the element and on its visual descendants: to the source on
        /// commit, from the source on cancel. Returns false when a source update has a validation
        /// error.
        /// </summary>
        private static bool UpdateBindings(DependencyObject element, bool toSource)
        {
            bool ok = true;
            var local = element.GetLocalValueEnumerator();
            while (local.MoveNext())
            {
                var expression = BindingOperations.GetBindingExpressionBase(element, local.Current.Property);
                if (expression == null)
                {
                    continue;
                }
                if (toSource)
                {
                    try
                    {
                        expression.UpdateSource();
                    }
                    catch (System.InvalidOperationException)
                    {
                        // A one-way binding has no source to update.
                    }
                    ok &= !expression.HasError;
                }
                else
                {
                    expression.UpdateTarget();
                }
            }
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
            {
                int count = VisualTreeHelper.GetChildrenCount(element);
                for (int i = 0; i < count; i++)
                {
                    ok &= UpdateBindings(VisualTreeHelper.GetChild(element, i), toSource);
                }
            }
            return ok;
        }

        private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DataGridColumn)d).DataGridOwner?.OnColumnLayoutChanged();
        }
    }

    /// <summary>
    /// A column whose cells show one value of the row item, named by <see cref="Binding"/>.
    /// </summary>
    public abstract class DataGridBoundColumn : DataGridColumn
    {
        private BindingBase _binding;

        /// <summary>The binding of the cell value; its path is also the default sort path.</summary>
        public virtual BindingBase Binding
        {
            get { return _binding; }
            set
            {
                _binding = value;
                if (string.IsNullOrEmpty(SortMemberPath) && value is Binding binding && binding.Path != null)
                {
                    SortMemberPath = binding.Path.Path;
                }
                DataGridOwner?.OnColumnContentChanged(this);
            }
        }
    }

    /// <summary>A column of text: a TextBlock to show, a TextBox to edit.</summary>
    public class DataGridTextColumn : DataGridBoundColumn
    {
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var textBlock = new TextBlock { Margin = new Thickness(2, 0, 2, 0), VerticalAlignment = VerticalAlignment.Center };
            if (Binding != null)
            {
                BindingOperations.SetBinding(textBlock, TextBlock.TextProperty, Binding);
            }
            return textBlock;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            var textBox = new TextBox { BorderThickness = new Thickness(0), Padding = new Thickness(0) };
            if (Binding != null)
            {
                BindingOperations.SetBinding(textBox, TextBox.TextProperty, Binding);
            }
            return textBox;
        }

        /// <summary>Focuses the text box with its text selected, so typing replaces it.</summary>
        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            var textBox = editingElement as TextBox;
            if (textBox == null)
            {
                return null;
            }
            textBox.Focus();
            textBox.SelectAll();
            return textBox.Text;
        }
    }

    /// <summary>A column whose cells show the row item through data templates.</summary>
    public class DataGridTemplateColumn : DataGridColumn
    {
        public static readonly DependencyProperty CellTemplateProperty =
            DependencyProperty.Register(nameof(CellTemplate), typeof(DataTemplate), typeof(DataGridTemplateColumn), new PropertyMetadata(null, OnTemplateChanged));

        public static readonly DependencyProperty CellEditingTemplateProperty =
            DependencyProperty.Register(nameof(CellEditingTemplate), typeof(DataTemplate), typeof(DataGridTemplateColumn), new PropertyMetadata(null, OnTemplateChanged));

        public DataTemplate CellTemplate
        {
            get { return (DataTemplate)GetValue(CellTemplateProperty); }
            set { SetValue(CellTemplateProperty, value); }
        }

        /// <summary>The template while editing; without one the cell keeps its display template.</summary>
        public DataTemplate CellEditingTemplate
        {
            get { return (DataTemplate)GetValue(CellEditingTemplateProperty); }
            set { SetValue(CellEditingTemplateProperty, value); }
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            return Present(CellTemplate);
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return Present(CellEditingTemplate ?? CellTemplate);
        }

        private static FrameworkElement Present(DataTemplate template)
        {
            var presenter = new ContentPresenter { ContentTemplate = template };
            // The content is the cell's data context, that is the row item.
            presenter.SetBinding(ContentPresenter.ContentProperty, new Binding());
            return presenter;
        }

        private static void OnTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var column = (DataGridColumn)d;
            column.DataGridOwner?.OnColumnContentChanged(column);
        }
    }

    /// <summary>
    /// A column whose cells choose a value from a list: a read-only combo box to show, a combo
    /// box to edit. The row value is bound through SelectedValueBinding, SelectedItemBinding or
    /// TextBinding.
    /// </summary>
    public class DataGridComboBoxColumn : DataGridColumn
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(DataGridComboBoxColumn), new PropertyMetadata(null, OnListChanged));

        public static readonly DependencyProperty DisplayMemberPathProperty =
            DependencyProperty.Register(nameof(DisplayMemberPath), typeof(string), typeof(DataGridComboBoxColumn), new PropertyMetadata(string.Empty, OnListChanged));

        public static readonly DependencyProperty SelectedValuePathProperty =
            DependencyProperty.Register(nameof(SelectedValuePath), typeof(string), typeof(DataGridComboBoxColumn), new PropertyMetadata(string.Empty, OnListChanged));

        private static ControlTemplate _displayTemplate;

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public string DisplayMemberPath
        {
            get { return (string)GetValue(DisplayMemberPathProperty); }
            set { SetValue(DisplayMemberPathProperty, value); }
        }

        public string SelectedValuePath
        {
            get { return (string)GetValue(SelectedValuePathProperty); }
            set { SetValue(SelectedValuePathProperty, value); }
        }

        public BindingBase SelectedValueBinding { get; set; }

        public BindingBase SelectedItemBinding { get; set; }

        public BindingBase TextBinding { get; set; }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var comboBox = CreateComboBox();
            // Display only: the box shows the chosen item and takes no input.
            comboBox.Template = DisplayTemplate;
            comboBox.IsHitTestVisible = false;
            comboBox.Focusable = false;
            return comboBox;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return CreateComboBox();
        }

        protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs)
        {
            var comboBox = editingElement as ComboBox;
            if (comboBox == null)
            {
                return null;
            }
            comboBox.Focus();
            return comboBox.SelectedItem;
        }

        private ComboBox CreateComboBox()
        {
            var comboBox = new ComboBox
            {
                DisplayMemberPath = DisplayMemberPath,
                SelectedValuePath = SelectedValuePath,
            };
            // The list goes in before the value bindings, so the bound value finds its item.
            var itemsBinding = BindingOperations.GetBindingBase(this, ItemsSourceProperty);
            if (itemsBinding != null)
            {
                comboBox.SetBinding(ItemsControl.ItemsSourceProperty, itemsBinding);
            }
            else
            {
                comboBox.ItemsSource = ItemsSource;
            }
            if (SelectedItemBinding != null)
            {
                comboBox.SetBinding(Selector.SelectedItemProperty, SelectedItemBinding);
            }
            if (SelectedValueBinding != null)
            {
                comboBox.SetBinding(Selector.SelectedValueProperty, SelectedValueBinding);
            }
            if (TextBinding != null)
            {
                comboBox.SetBinding(ComboBox.TextProperty, TextBinding);
            }
            return comboBox;
        }

        /// <summary>A combo-box template that shows only the selection box content.</summary>
        private static ControlTemplate DisplayTemplate
        {
            get
            {
                if (_displayTemplate == null)
                {
                    var presenter = new FrameworkElementFactory(typeof(ContentPresenter));
                    presenter.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(ComboBox.SelectionBoxItemProperty));
                    presenter.SetValue(ContentPresenter.ContentTemplateProperty, new TemplateBindingExtension(ComboBox.SelectionBoxItemTemplateProperty));
                    presenter.SetValue(FrameworkElement.MarginProperty, new Thickness(2, 0, 2, 0));
                    presenter.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
                    var template = new ControlTemplate(typeof(ComboBox)) { VisualTree = presenter };
                    template.Seal();
                    _displayTemplate = template;
                }
                return _displayTemplate;
            }
        }

        private static void OnListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var column = (DataGridColumn)d;
            column.DataGridOwner?.OnColumnContentChanged(column);
        }
    }
}
