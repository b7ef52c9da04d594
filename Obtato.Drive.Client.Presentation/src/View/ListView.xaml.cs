/*
 * Wraps a data grid so that its custom action and its sorting are controlled from this control. A
 * CustomAction command is exposed as a dependency property for binding, and the grid's
 * custom-action event hands the selected data items to it. The sorting handlers keep the FileKind
 * field at the front of the sort order, so any sort the user applies is nested under FileKind in
 * the same direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.Drive.Client.Presentation.View.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors.Events;
using System.Windows.Input;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// ListView.xaml の相互作用ロジック
    /// </summary>
    public partial class ListView : UserControl
    {
        public static readonly DependencyProperty CustomActionProperty
           = DependencyProperty.Register("CustomAction", typeof(ICommand), typeof(ListView));

        public ListView()
        {
            InitializeComponent();
            this.DataGrid.CustomActionEvent += new Action<object, Controls.BaseListViewDataGrid.CustomActionEventArgs>(this.DataGrid_CustomActionEvent);
            this.DataGrid.Sorting += DataGrid_Sorting;
            this.DataGrid.Sorted += DataGrid_Sorted;
        }

        public ICommand CustomAction
        {
            get { return (ICommand)GetValue(CustomActionProperty); }
            set { SetValue(CustomActionProperty, value); }
        }

        void DataGrid_Sorting(object sender, SortingEventArgs e)
        {
            var sf = this.DataGrid.FieldLayouts[0].SortedFields;
            if (string.Equals(e.SortDescription.FieldName, "FileKind", StringComparison.Ordinal))
            {
                // When the user sorts by FileKind itself, its comparer is switched to the resource
                // named fileKindComparer before the sort runs.
                this.DataGrid.FieldLayouts[0].Fields["FileKind"].Settings.SortComparer =
                    this.Resources["fileKindComparer"] as System.Collections.IComparer;
            }
        }
        void DataGrid_Sorted(object sender, SortedEventArgs e)
        {
            var sf = this.DataGrid.FieldLayouts[0].SortedFields;
            // If FileKind is already among the sorted fields, it is removed here so the insert
            // below leaves a single entry. Otherwise it gets the fileKindLimitedComparer resource.
            var target = sf.FirstOrDefault(n => { return string.Equals(n.FieldName, "FileKind", StringComparison.Ordinal); });
            if (target != null)
            {
                sf.Remove(target);
            }
            else
            {
                this.DataGrid.FieldLayouts[0].Fields["FileKind"].Settings.SortComparer =
                    this.Resources["fileKindLimitedComparer"] as System.Collections.IComparer;
            }

            // Example: when the sorted fields hold only Name descending, the list becomes FileKind
            // descending followed by Name descending.
            this.DataGrid.FieldLayouts[0].SortedFields.Insert(0,
                new FieldSortDescription("FileKind", e.SortDescription.Direction, false));
        }

        /// <summary>
        /// CustomActionボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_CustomActionEvent(object sender, Controls.BaseListViewDataGrid.CustomActionEventArgs e)
        {
            ICommand command = this.GetValue(CustomActionProperty) as ICommand;

            if (command == null)
            {
                return;
            }

            // A null DataItem becomes an empty list, which the count check then rejects, so the
            // command never runs with nothing selected.
            IList<object> itemList = e.DataItem == null ? new List<object>() : e.DataItem.ToList();

            if (itemList.Count > 0 && command.CanExecute(itemList))
            {
                command.Execute(itemList);
            }
        }
    }
}
