/*
 * Grid combo box column with two modes chosen by IsEditable. When false, cells use the base combo
 * box. Its display element gets side margins and centring, and its editor writes each selection to
 * its source at once. It also tells the enclosing KaikeiDataGrid to suspend focus moves while the
 * list is open. When true, cells display a TextBlock bound to TextBinding and edit with a new
 * EditableComboBox that takes its input rules, items and paths from the column, accepts free text
 * and pushes each keystroke to the source while the cell is editing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;



namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    public class KaikeiDataGridComboBoxColumn : Microsoft.Windows.Controls.DataGridComboBoxColumn
    {
        public static readonly System.Windows.DependencyProperty HissuProperty = DependencyProperty.Register("Hissu", typeof(bool), typeof(KaikeiDataGridComboBoxColumn));
        public bool Hissu 
        {
            get { return (bool)GetValue(HissuProperty); }
            set { SetValue(HissuProperty, value); }
        }

        /// <summary>
        /// Default false, so without a setter the column uses the base combo box for both display
        /// and editing.
        /// </summary>
        public static readonly System.Windows.DependencyProperty IsEditableProperty = DependencyProperty.Register("IsEditable", typeof(bool), typeof(KaikeiDataGridComboBoxColumn));
        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }

        public static readonly System.Windows.DependencyProperty FooterProperty = DependencyProperty.Register("Footer", typeof(object), typeof(KaikeiDataGridComboBoxColumn));
        public object Footer
        {
            get { return GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }

        /// <summary>
        /// CheckLength through UseRoman are not read on the base path; they are copied into each
        /// EditableComboBox when it is created, so a change made while a cell is in edit only
        /// reaches editors created later.
        /// </summary>
        public static readonly System.Windows.DependencyProperty CheckLengthProperty = DependencyProperty.Register("CheckLength", typeof(int), typeof(KaikeiDataGridComboBoxColumn), new UIPropertyMetadata(0));
        public int CheckLength
        {
            get { return (int)GetValue(CheckLengthProperty); }
            set { SetValue(CheckLengthProperty, value); }
        }

        public static readonly System.Windows.DependencyProperty CodeCheckProperty = DependencyProperty.Register("CodeCheck", typeof(Obtato.CommonApp.WPF.Control.Misc.CodeCheck), typeof(KaikeiDataGridComboBoxColumn), new UIPropertyMetadata(Obtato.CommonApp.WPF.Control.Misc.CodeCheck.CheckSuji));
        public Obtato.CommonApp.WPF.Control.Misc.CodeCheck CodeCheck
        {
            get { return (Obtato.CommonApp.WPF.Control.Misc.CodeCheck)GetValue(CodeCheckProperty); }
            set { SetValue(CodeCheckProperty, value); }
        }

        public static readonly System.Windows.DependencyProperty LengthCheckProperty = DependencyProperty.Register("LengthCheck", typeof(Obtato.CommonApp.WPF.Control.Misc.LengthCheck), typeof(KaikeiDataGridComboBoxColumn), new UIPropertyMetadata(Obtato.CommonApp.WPF.Control.Misc.LengthCheck.HalfAndCode));
        public Obtato.CommonApp.WPF.Control.Misc.LengthCheck LengthCheck
        {
            get { return (Obtato.CommonApp.WPF.Control.Misc.LengthCheck)GetValue(LengthCheckProperty); }
            set { SetValue(LengthCheckProperty, value); }
        }

        public static readonly System.Windows.DependencyProperty UseImeProperty = DependencyProperty.Register("UseIme", typeof(bool), typeof(KaikeiDataGridComboBoxColumn), new UIPropertyMetadata(false));
        public bool UseIme
        {
            get { return (bool)GetValue(UseImeProperty); }
            set { SetValue(UseImeProperty, value); }
        }

        public static readonly System.Windows.DependencyProperty IMEConversionModeProperty = DependencyProperty.Register("IMEConversionMode", typeof(System.Windows.Input.ImeConversionModeValues), typeof(KaikeiDataGridComboBoxColumn), new UIPropertyMetadata(System.Windows.Input.ImeConversionModeValues.DoNotCare));
        public ImeConversionModeValues IMEConversionMode
        {
            get { return (ImeConversionModeValues)GetValue(IMEConversionModeProperty); }
            set { SetValue(IMEConversionModeProperty, value); }
        }

        public static readonly System.Windows.DependencyProperty UseRomanProperty = DependencyProperty.Register("UseRoman", typeof(bool), typeof(KaikeiDataGridComboBoxColumn), new UIPropertyMetadata(false));
        public bool UseRoman
        {
            get { return (bool)GetValue(UseRomanProperty); }
            set { SetValue(UseRomanProperty, value); }
        }

        protected override FrameworkElement GenerateElement(Microsoft.Windows.Controls.DataGridCell cell, object dataItem)
        {
            // Both branches apply the same 4-unit left and right margin and vertical centring to
            // the display element.
            if (!IsEditable)
            {
                FrameworkElement fe = base.GenerateElement(cell, dataItem);
                fe.Margin = new Thickness(4, 0, 4, 0);
                fe.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                return fe;
            }
            else
            {
                // A plain TextBlock shows the bound text itself, so a value typed in free-text
                // mode displays even if it matches no item; with no TextBinding the cell stays
                // blank.
                System.Windows.Controls.TextBlock fe = new TextBlock();
                fe.Margin = new Thickness(4, 0, 4, 0);
                fe.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                if (TextBinding != null)
                {
                    BindingOperations.SetBinding(fe, TextBlock.TextProperty, TextBinding);
                }
                return fe;
            }
        }
        protected override FrameworkElement GenerateEditingElement(Microsoft.Windows.Controls.DataGridCell cell, object dataItem)
        {
            // Non-editable path: reuses the base editor and only adds behaviour when that editor
            // is a ComboBox.
            if (!IsEditable)
            {
                FrameworkElement fe = base.GenerateEditingElement(cell, dataItem);
                ComboBox cb = fe as ComboBox;
                if (cb != null)
                {
                    // The grid is found among the cell's visual ancestors; when none is found the
                    // drop-down hooks are skipped, but the selection push below still applies.
                    KaikeiDataGrid dg = Obtato.Kaikei.Shotoku.Library.ToolKit.VisualUtility.FindVisualAnscestor<KaikeiDataGrid>(cell);
                    if (dg != null)
                    {
                        // SuspendMoveFocus is true only between the list opening and closing.
                        cb.DropDownOpened += (s, e) =>
                        {
                            dg.SuspendMoveFocus = true;
                        };
                        cb.DropDownClosed += (s, e) =>
                        {
                            dg.SuspendMoveFocus = false;
                        };
                    }
                    // Each selection is pushed to the source at once, not when the cell edit is
                    // committed. When SelectedValue is not bound, nothing is pushed here.
                    cb.SelectionChanged += (s, e) =>
                    {
                        BindingExpression be = BindingOperations.GetBindingExpression(cb, ComboBox.SelectedValueProperty);
                        if (be != null) be.UpdateSource();
                    };
                }
                return fe;
            }
            else
            {
                // Editable path: a fresh editor is built for each edit instead of the base one.
                Obtato.CommonApp.WPF.Control.Misc.EditableComboBox fe = new Obtato.CommonApp.WPF.Control.Misc.EditableComboBox();
                fe.CheckLength = this.CheckLength;
                fe.LengthCheck = this.LengthCheck;
                fe.UseIme = this.UseIme;
                fe.IMEConversionMode = this.IMEConversionMode;
                fe.UseRoman = this.UseRoman;
                fe.CodeCheck = CodeCheck;
                // With no ItemsSource value, the column's ItemsSource binding object is applied to
                // the editor, where it resolves against the editor's own DataContext, the row
                // item.
                if (this.ItemsSource == null)
                {
                    Binding isBinding = BindingOperations.GetBinding(this, ItemsSourceProperty);
                    fe.SetBinding(ItemsControl.ItemsSourceProperty, isBinding);
                }
                else
                {
                    fe.ItemsSource = this.ItemsSource;
                }
                // Lets the user type text that is not in the list; the editor gets no
                // SelectedValue or SelectedItem binding, so only TextBinding carries the value to
                // the source.
                fe.IsEditable = true;
                fe.DisplayMemberPath = this.DisplayMemberPath;
                fe.SelectedValuePath = this.SelectedValuePath;
                if (TextBinding != null)
                {
                    BindingOperations.SetBinding(fe, ComboBox.TextProperty, TextBinding);
                }
                // Set as a local value, so it overrides any foreground the editor would inherit
                // from the cell.
                fe.Foreground = SystemColors.ControlTextBrush;
                // Runs once the template is applied; it relies on the template holding a
                // LimitTextBox and focuses it so typing goes straight into the text part.
                fe.Loaded += (s, e) =>
                {
                    Obtato.CommonApp.WPF.Control.Misc.LimitTextBox c = Obtato.Kaikei.Shotoku.Library.ToolKit.VisualUtility.FindVisualChild<Obtato.CommonApp.WPF.Control.Misc.LimitTextBox>(fe);
                    c.Focus();
                    c.PreviewKeyDown += (a, b) =>
                    {
                        // Plain Enter moves focus from the text part to the combo box itself,
                        // while Shift+Enter is left alone; the key is not marked handled, so it
                        // keeps routing.
                        if (b.Key == Key.Return &&
                            ((Keyboard.Modifiers & ModifierKeys.Shift) == 0))
                        {
                            fe.Focus();
                        }
                    };
                    c.TextChanged += (a, b) =>
                    {
                        // Only while the cell is in edit mode: the inner box's Text binding is
                        // pushed first, then the combo box's Text binding to the TextBinding
                        // source, so the row item sees each keystroke rather than only the
                        // committed text. The second push is guarded because without TextBinding
                        // the combo box Text has no binding expression.
                        if (cell.IsEditing)
                        {
                            c.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                            if (TextBinding != null) fe.GetBindingExpression(ComboBox.TextProperty).UpdateSource();
                        }
                    };
                };
                {
                    // Same focus suspension around the drop-down as on the non-editable path.
                    KaikeiDataGrid dg = Obtato.Kaikei.Shotoku.Library.ToolKit.VisualUtility.FindVisualAnscestor<KaikeiDataGrid>(cell);
                    if (dg != null)
                    {
                        fe.DropDownOpened += (s, e) =>
                        {
                            dg.SuspendMoveFocus = true;
                        };
                        fe.DropDownClosed += (s, e) =>
                        {
                            dg.SuspendMoveFocus = false;
                        };
                    }
                }
                return fe;
            }
        }
    }
}
