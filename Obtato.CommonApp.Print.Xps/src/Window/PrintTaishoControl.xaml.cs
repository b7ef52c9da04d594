/*
 * Shows a three-level checklist of print rows and reports when the set of ticked boxes changes.
 * PrintTaishoItem holds one row: a name, a level, and an IsSet flag that raises PropertyChanged.
 * SetItem turns a flat list of rows into a TreeView inside TaishoListBox and binds each check box
 * two-way to its row's IsSet. Selections reads the tree's check states into a list of bools in
 * tree order, and can also write such a list back. CheckChangeAndUpdate compares that list with
 * the last snapshot and raises UpdatePreview only when the two differ.
 */
namespace Obtato.CommonApp.Print.Window {
    using System; 
    using System.Collections.Generic; 
    using System.Linq; 
    using System.Windows; 
    using System.Windows.Documents; 
    using System.Windows.Controls; 
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.ComponentModel;
    using Obtato.CommonApp.Print.OutputDevice.Controls;

    /// <summary>
    /// Level sets where SetItem places the row: 0 is a heading, 1 is a check box with
    /// HeaderClicked, and 2 is a check box under a level-1 row; SetItem skips any other level.
    /// Constructors that take no level use 1, and those that take no isSet use true.
    /// </summary>
    public class PrintTaishoItem : INotifyPropertyChanged
    {
        private bool _isSet;
        public string Meisho { get; set; }
        public int Level { get; set; }
        /// <summary>
        /// Bound to the row's check box, so a click and a set from code both reach it.
        /// </summary>
        public bool IsSet
        {
            get { return this._isSet; }
            set
            {
                // Raises the event on every set, even when the value has not changed.
                this._isSet = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("IsSet"));
                }
            }
        }
        /// <summary>
        /// Stays null when the row is built with the string-and-level constructors.
        /// </summary>
        public IEnumerable<PrintPage> Pages { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public PrintTaishoItem(string s, int level, bool isSet)
        {
            this.Meisho = s;
            this.Level = level;
            this.IsSet = isSet;
        }

        public PrintTaishoItem(string s, int level)
            : this(s, level, true)
        {
        }

        public PrintTaishoItem(string s, PrintPage page, int level, bool isSet)
            : this(s, level, isSet)
        {
            this.Pages = new PrintPage[] { page };
        }

        public PrintTaishoItem(string s, PrintPage page)
            : this(s, page, 1, true)
        {
        }

        public PrintTaishoItem(string s, PrintPage page, bool isSet)
            : this(s, page, 1, isSet)
        {
        }

        public PrintTaishoItem(string s, IEnumerable<PrintPage> pages, int level, bool isSet)
            : this(s, level, isSet)
        {
            this.Pages = pages;
        }

        public PrintTaishoItem(string s, IEnumerable<PrintPage> pages)
            : this(s, pages, 1, true)
        {
        }

        public PrintTaishoItem(string s, IEnumerable<PrintPage> pages, bool isSet)
            : this(s, pages, 1, isSet)
        {
        }
    }

    /// <summary>
    /// PrintTaishoControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintTaishoControl : PrintControlBase
    {
        private List<bool> _selections;
        /// <summary>
        /// Flattens the tree in tree order: true as a placeholder for each heading, then each
        /// level-1 box followed by its level-2 boxes, with an indeterminate box counting as false.
        /// E.g. heading A, then x ticked, its child y unticked, then z ticked, gives [true, true,
        /// false, true]. Returns null until SetItem has put a tree in the list box.
        /// </summary>
        public List<bool> Selections
        {
            get
            {
                if (this.TaishoListBox.Items.Count == 0)
                {
                    return null;
                }

                var s = new List<bool>();
                var view = this.TaishoListBox.Items.GetItemAt(0) as TreeView;

                if (view == null)
                {
                    return null;
                }

                foreach (var ti in view.Items)
                {
                    var hti = ti as TreeViewItem;

                    s.Add(true);
                    foreach (var oti in hti.Items)
                    {
                        var ci = oti as TreeViewItem;
                        var cb = ci.Header as CheckBox;

                        s.Add(cb.IsChecked ?? false);

                        foreach (var ccb in ci.Items)
                        {
                            var ccb2 = ccb as CheckBox;

                            s.Add(ccb2.IsChecked ?? false);
                        }
                    }
                }

                return s;
            }

            // Reads the list in the getter's order and skips the heading placeholder, so a list
            // taken from the getter can be written back. A short list stops early, extra values
            // are ignored, and a null list does nothing. Setting IsChecked from code raises no
            // Click, so the finally block runs the change check instead, and it does so on an
            // early return too.
            set
            {
                var view = this.TaishoListBox.Items.GetItemAt(0) as TreeView;
                if (value != null && view != null)
                {
                    var e = value.GetEnumerator();
                    try
                    {
                        foreach (var ti in view.Items)
                        {
                            var hti = ti as TreeViewItem;
                            if (!e.MoveNext()) { return; }

                            foreach (var oti in hti.Items)
                            {
                                var ci = oti as TreeViewItem;
                                var cb = ci.Header as CheckBox;

                                if (!e.MoveNext()) { return; }

                                cb.IsChecked = e.Current;

                                foreach (var ccb in ci.Items)
                                {
                                    var ccb2 = ccb as CheckBox;

                                    if (!e.MoveNext()) { return; }

                                    ccb2.IsChecked = e.Current;
                                }
                            }
                        }
                    }
                    finally
                    {
                        CheckChangeAndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Raised after every SetItem rebuild, and whenever a click or the Selections setter
        /// changes the flattened selections.
        /// </summary>
        public event Action UpdatePreview;

        /// <summary>
        /// The rows last given to SetItem, in list order; null until then.
        /// </summary>
        public List<PrintTaishoItem> Items { get; private set; }

        public PrintTaishoControl()
            : this(null)
        {
        }

        public PrintTaishoControl(IPrintControlContext incontext)
            : base(incontext)
        {
            this.InitializeComponent();
        }

        public PrintTaishoControl(IPrintControlContext incontext, List<PrintTaishoItem> list)
            : base(incontext)
        {
            this.InitializeComponent();
            // TaishoListBox exists only after InitializeComponent. No UpdatePreview handler can be
            // attached this early, so none runs here.
            this.SetItem(list);
        }

        public void SetItem(List<PrintTaishoItem> list)
        {
            // A null list leaves the current tree and Items as they were.
            if (list == null) { return; }
            this.Items = list;

            // The list box holds only this one TreeView, and Selections reads it as item 0.
            if (this.TaishoListBox.Items.Count > 0)
            {
                this.TaishoListBox.Items.Clear();
            }

            var tree = new TreeView();
            var thk4 = new Thickness(0, 0, 0, 0);
            tree.BorderThickness = thk4;

            TreeViewItem thi = null;
            TreeViewItem shi = null;

            foreach (var item in list)
            {
                switch (item.Level)
                {
                    case 0:
                        thi = new TreeViewItem()
                        {
                            Header = item.Meisho,
                            IsExpanded = true,
                            IsTabStop = true,
                        };

                        tree.Items.Add(thi);
                        break;
                    case 1:
                        // A level-1 row that comes before any heading has nowhere to go and is
                        // skipped.
                        if (thi != null)
                        {
                            var ccb1 = new CheckBox()
                            {
                                Content = item.Meisho,
                                IsTabStop = true,
                            };
                            // TwoWay keeps the box and item.IsSet in step, so clicks update the
                            // rows held in Items.
                            ccb1.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsSet") { Source = item, Mode = BindingMode.TwoWay });

                            ccb1.Click += this.HeaderClicked;

                            shi = new TreeViewItem()
                            {
                                Header = ccb1,
                                IsExpanded = true,
                                IsTabStop = true,
                            };

                            thi.Items.Add(shi);
                        }
                        break;
                    case 2:
                        // Level-2 rows join the most recent level-1 row, and are skipped if no
                        // level-1 row has appeared yet.
                        if (shi != null)
                        {
                            var ccb2 = new CheckBox()
                            {
                                Content = item.Meisho,
                            };
                            ccb2.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsSet") { Source = item, Mode = BindingMode.TwoWay });

                            ccb2.Click += this.ChildClicked;

                            shi.Items.Add(ccb2);
                        }
                        break;
                }
            }
            this.TaishoListBox.Items.Add(tree);
            // The baseline for CheckChangeAndUpdate, taken after the tree is added so that the
            // getter can see it.
            this._selections = this.Selections;

            // Raised once per rebuild, whether or not the selections differ from before.
            if (UpdatePreview != null)
            {
                UpdatePreview();
            }
        }

        /// <summary>
        /// Enables the header's level-2 boxes when it is ticked or indeterminate and disables them
        /// when it is unticked. Their ticks are left unchanged, so disabled boxes still count in
        /// Selections.
        /// </summary>
        private void HeaderClicked(object sender, RoutedEventArgs e)
        {
            var hcb = sender as CheckBox;
            // The box's Parent is the TreeViewItem whose Header it is.
            if (hcb != null && hcb.Parent is TreeViewItem)
            {
                var view = hcb.Parent as TreeViewItem;

                foreach(var co in view.Items)
                {
                    var cb = co as CheckBox;
                    cb.IsEnabled = hcb.IsChecked ?? true;
                }
            }

            CheckChangeAndUpdate();
        }

        private void ChildClicked(object sender, RoutedEventArgs e)
        {
            CheckChangeAndUpdate();
        }

        /// <summary>
        /// Raises UpdatePreview only when the flattened selections differ from the snapshot, and
        /// then keeps the new list as the snapshot. A null reading counts as an empty list, unless
        /// the snapshot is also null.
        /// </summary>
        private void CheckChangeAndUpdate()
        {
            var s = Selections;
            if (s == null && _selections == null)
            {
                return;
            }

            if (s == null)
            {
                s = new List<bool>();
            }

            if (!s.SequenceEqual(_selections))
            {
                _selections = s;
                if (UpdatePreview != null)
                {
                    UpdatePreview();
                }
            }
        }
        /// <summary>
        /// Passes straight through to TaishoListBox.Height.
        /// </summary>
        public double InnerListHeight { get { return this.TaishoListBox.Height; } set { this.TaishoListBox.Height = value; } }
    }
}
