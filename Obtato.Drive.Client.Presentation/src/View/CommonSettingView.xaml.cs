/*
 * Drives a settings window whose grid lists entries, each with an IsChecked cell. Adding reads the
 * ID text box, lets the view model validate it, and runs the add command only when no error is
 * shown. Removing gathers every checked row into DeleteData before running the remove command.
 * Confirm runs the confirm command and closes, while cancel closes without running any command.
 * New rows start unchecked, and a grid command that leaves focus on an IsChecked cell moves
 * keyboard focus to the check box inside it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Editors.Events;
using Obtato.Drive.Client.Presentation.ViewModel;
using System.Windows.Input;
using Infragistics.Windows.Controls.Events;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// CommonSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class CommonSettingView : Window
    {
        public CommonSettingView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ADDボタンClickした
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            CommonSettingViewModel vm = this.DataContext as CommonSettingViewModel;
            // Validation sets ErrorVisibility on the view model, and the ID is copied and the add
            // command run only when it stays false.
            vm.CheckObtatoID(comsolraRiaId.Text);
            if (!vm.ErrorVisibility)
            {
                ((CommonSettingViewModel)this.DataContext).ObtatoId = comsolraRiaId.Text;
                ((CommonSettingViewModel)this.DataContext).CommonAddCommand.Execute();
            }
        }


        /// <summary>
        /// 削除ボタンClickした
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // A new collection is built on each click, so DeleteData holds only the rows checked
            // right now. With none checked, the remove command still runs with an empty list.
            ObservableCollection<Model.Presentation.CommonInfoModel> itemList = new ObservableCollection<Model.Presentation.CommonInfoModel>();
            foreach (DataRecord item in this.dgCommonSetting.Records)
            {
                if (Convert.ToBoolean(item.Cells["IsChecked"].Value) == true)
                {
                    itemList.Add((Model.Presentation.CommonInfoModel)item.DataItem);
                }
            }
            ((CommonSettingViewModel)this.DataContext).DeleteData = itemList;
            ((CommonSettingViewModel)this.DataContext).CommonRemoveCommand.Execute();
        }

        /// <summary>
        /// 閉じるボタンClickした
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 確認ボタンClickした
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfim_Click(object sender, RoutedEventArgs e)
        {
            ((CommonSettingViewModel)this.DataContext).CommonConfimCommand.Execute();
            this.Close();
        }

        private void dgCommonSetting_InitializeRecord(object sender, InitializeRecordEventArgs e)
        {
            DataRecord dataRecord = e.Record as DataRecord;
            // ReInitialize is true when the grid reinitializes an existing record, so only the
            // first initialization clears the check and a user's choice survives later refreshes.
            if (dataRecord != null && e.ReInitialize == false)
            {
                dataRecord.Cells["IsChecked"].Value = false;
            }
        }

        protected void SetControlFocusByName(string name, FrameworkElement parentCtrl)
        {
            // The search starts from the parent of the given element, so a sibling such as the
            // check box next to the cell presenter can be found.
            var check = (IInputElement)Infragistics.Windows.Utilities.GetDescendantFromName(parentCtrl.Parent, name);
            Keyboard.Focus(check);
        }

        private void dgCommonSetting_ExecutedCommand(object sender, ExecutedCommandEventArgs e)
        {
            DataItemPresenter dip = Keyboard.FocusedElement as DataItemPresenter;
            if (dip != null && dip.Field.Name == "IsChecked")
            {
                SetControlFocusByName("chkField", dip);
            }
        }
    }
}
