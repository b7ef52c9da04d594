/*
 * Code-behind for a grid of CSV detail rows that belong to one employee, where checking a row
 * makes it the sole correction target. The view model's EmployeeId is the key into the presenter's
 * CorrectionDic. Checking a row stores that row's Sequence under the key and clears 訂正対象 on every
 * other row. Unchecking removes the key once no row is still flagged.
 */
using Infragistics.Windows.Controls.Events;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.ViewParts
{
    /// <summary>
    /// Interaction logic for PCdeskCSVDetailView.xaml
    /// </summary>
    public partial class PCdeskCSVDetailView : UserControl
    {
        /// <summary>
        /// Supplied by the constructor; only its CorrectionDic is read and changed here.
        /// </summary>
        private PCdeskDialogPresenter _presenter;
        public PCdeskCSVDetailView( PCdeskCSVDetailViewModel viewModel, PCdeskDialogPresenter presenter)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;

            this._presenter = presenter;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The DataRecord's Index is matched against position in ModelList, so the grid's
            // record order has to follow the list order. For example, checking record 2 stores
            // ModelList[2].Sequence and sets 訂正対象 to false on items 0, 1 and 3.
            int index = ((DataRecord)(sender as CheckBox).DataContext).Index;
            PCdeskCSVDetailViewModel model = (PCdeskCSVDetailViewModel)this.DataContext;
            int count = 0;
            foreach (PCdeskCSVDetailModel item in model.ModelList)
            {
                if (count == index)
                {
                    if (_presenter.CorrectionDic.ContainsKey(model.EmployeeId))
                    {
                        // Overwriting keeps a single Sequence per employee when a different row is
                        // checked.
                        _presenter.CorrectionDic[model.EmployeeId] = item.Sequence;
                    }
                    else
                    {
                        _presenter.CorrectionDic.Add(model.EmployeeId, item.Sequence);
                    }
                }
                else
                {
                    item.訂正対象 = false;
                }
                count++;
            }

            this.DataContext = model;
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            int index = ((DataRecord)(sender as CheckBox).DataContext).Index;
            PCdeskCSVDetailViewModel model = (PCdeskCSVDetailViewModel)this.DataContext;

            bool any = false;
            foreach (var item in model.ModelList)
            {
                if (item.訂正対象)
                { 
                    any = true;
                }
            }
            // If any row is still flagged, the dictionary entry is left as it was. Only when no
            // row is flagged is the employee removed from CorrectionDic.
            if (!any)
            {
                if (_presenter.CorrectionDic.ContainsKey(model.EmployeeId))
                {
                    _presenter.CorrectionDic.Remove(model.EmployeeId);
                }
            }

            this.DataContext = model;
        }
    }
}
