/*
 * A combo box for rows of an Infragistics data presenter that rebuilds its item list when it gains
 * or loses focus and fills in an unset selection from the row's model. Focus and selection
 * handlers are attached on Loaded and detached on Unloaded. Focus events go through
 * ChangeComboBoxItems, which finds the row model through the DataRecord in DataContext, stores the
 * focus state on it, asks it to rebuild the items, then restores the previous SelectedIndex. The
 * derived class does the same with DepRetirementModel through its own GetModel.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// NonResidentKubunComboBox
    /// </summary>
    public class NonResidentKubunComboBox : ComboBox
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonResidentKubunComboBox" /> class.
        /// </summary>
        public NonResidentKubunComboBox()
        {
            // Only load and unload are wired here; the other handlers are added per load, so each
            // load is paired with an unload that removes them.
            this.Loaded += new RoutedEventHandler(this.NonResidentKubunComboBox_Loaded);
            this.Unloaded += new RoutedEventHandler(this.NonResidentKubunComboBox_Unloaded);
        }

        private void NonResidentKubunComboBox_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a new delegate instance works because delegates compare equal by target and
            // method, so repeated load and unload cycles never stack duplicate handlers.
            this.GotFocus -= new RoutedEventHandler(this.NonResidentKubunComboBox_GotFocus);
            this.LostFocus -= new RoutedEventHandler(this.NonResidentKubunComboBox_LostFocus);
            this.SelectionChanged -=
                new SelectionChangedEventHandler(this.NonResidentKubunComboBox_SelectionChanged);
        }

        private void NonResidentKubunComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            this.GotFocus += new RoutedEventHandler(this.NonResidentKubunComboBox_GotFocus);
            this.LostFocus += new RoutedEventHandler(this.NonResidentKubunComboBox_LostFocus);
            this.SelectionChanged += new SelectionChangedEventHandler(this.NonResidentKubunComboBox_SelectionChanged);
        }

        [Conditional("DEBUG")]
        private void DiagnosticsTraceOnLoaded(object sender, RoutedEventArgs e)
        {
            var c = (sender as ComboBox).DataContext as Infragistics.Windows.DataPresenter.DataRecord;
            if (c != null)
            {
                var m = c.DataItem as DependantModel;
            }
        }

        [Conditional("DEBUG")]
        private void DiagnosticsTrace(string callFrom, object sender, RoutedEventArgs e)
        {
            var c = sender as ComboBox;
        }

        private void NonResidentKubunComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // While the drop-down is open the box may not report IsFocused, so the open list still
            // counts as focused and keeps its focused item set.
            this.ChangeComboBoxItems(sender as ComboBox, this.IsFocused || this.IsDropDownOpen);
        }

        private void NonResidentKubunComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Uses the same test as LostFocus, so both events compare the same notion of focus
            // with the flag stored on the model.
            this.ChangeComboBoxItems(sender as ComboBox, this.IsFocused || this.IsDropDownOpen);
        }

        /// <summary>
        /// ChangeComboBoxItems
        /// </summary>
        /// <param name="c">ComboBox</param>
        /// <param name="isFocused">isFocused</param>
        protected virtual void ChangeComboBoxItems(ComboBox c, bool isFocused)
        {
            // No DataContext, a context that is not a DataRecord, or an item of another model type
            // all end here with nothing changed.
            var model = GetModel(c);
            if (model == null)
            {
                return;
            }

            // The flag lives on the row model, so a repeated event with an unchanged state, such
            // as a second GotFocus, skips the rebuild.
            if (model.IsNonResidentKubunComboBoxItemsFocused == isFocused)
            {
                return;
            }

            model.IsNonResidentKubunComboBoxItemsFocused = isFocused;

            // The selection is saved before the items are rebuilt and written back by position, so
            // the chosen entry must sit at the same index in both item lists.
            var index = c.SelectedIndex;
            var nonresidentKubun = model.NonResidentKubun;

            model.SetupNonResidentKubunComboBoxItems(isFocused);

            c.SelectedIndex = index;
        }

        /// <summary>
        /// NonResidentKubunComboBox_SelectionChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">SelectionChangedEventArgs</param>
        protected virtual void NonResidentKubunComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var model = GetModel(sender as ComboBox);
            if (model != null
                && model.SelectedNonResidentKubunComboBoxIndex == -1)
            {
                // An unset index of -1 is filled from NonResidentKubun, so the kubun value doubles
                // as a list position; a kubun of 2 selects index 2.
                model.SelectedNonResidentKubunComboBoxIndex = model.NonResidentKubun;
            }
        }

        /// <summary>
        /// Each broken link in the chain from combo box to DataContext to DataRecord to DataItem
        /// gives null, and the as casts turn type mismatches into null instead of exceptions.
        /// </summary>
        private static DependantModel GetModel(ComboBox c)
        {
            if (c == null)
            {
                return null;
            }

            if (c.DataContext == null)
            {
                return null;
            }

            var dr = c.DataContext as Infragistics.Windows.DataPresenter.DataRecord;
            if (dr == null)
            {
                return null;
            }

            return dr.DataItem as DependantModel;
        }
    }

    /// <summary>
    /// NonResidentKubunComboBoxForDepRetirement
    /// </summary>
    public class NonResidentKubunComboBoxForDepRetirement : NonResidentKubunComboBox
    {
        /// <summary>
        /// ChangeComboBoxItems
        /// </summary>
        /// <param name="c">ComboBox</param>
        /// <param name="isFocused">isFocused</param>
        protected override void ChangeComboBoxItems(ComboBox c, bool isFocused)
        {
            // Same steps as the base method, but against DepRetirementModel, so the focus flag and
            // rebuild apply to that row type.
            var model = GetModel(c);
            if (model == null)
            {
                return;
            }

            if (model.IsNonResidentKubunComboBoxItemsFocused == isFocused)
            {
                return;
            }

            model.IsNonResidentKubunComboBoxItemsFocused = isFocused;

            var index = c.SelectedIndex;
            var nonresidentKubun = model.NonResidentKubun;

            model.SetupNonResidentKubunComboBoxItems(isFocused);

            c.SelectedIndex = index;
        }

        /// <summary>
        /// The base GetModel is private and typed to DependantModel, so this class needs its own
        /// lookup for DepRetirementModel rows.
        /// </summary>
        private static DepRetirementModel GetModel(ComboBox c)
        {
            if (c == null)
            {
                return null;
            }

            if (c.DataContext == null)
            {
                return null;
            }

            var dr = c.DataContext as Infragistics.Windows.DataPresenter.DataRecord;
            if (dr == null)
            {
                return null;
            }

            return dr.DataItem as DepRetirementModel;
        }

        /// <summary>
        /// NonResidentKubunComboBox_SelectionChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">SelectionChangedEventArgs</param>
        protected override void NonResidentKubunComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Fills an unset index of -1 from NonResidentKubun, as the base handler does, for
            // DepRetirementModel rows.
            var model = GetModel(sender as ComboBox);
            if (model != null
                && model.SelectedNonResidentKubunComboBoxIndex == -1)
            {
                model.SelectedNonResidentKubunComboBoxIndex = model.NonResidentKubun;
            }
        }
    }
}
