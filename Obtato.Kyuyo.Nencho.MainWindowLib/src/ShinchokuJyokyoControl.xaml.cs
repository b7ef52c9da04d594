/*
 * A WPF user control that turns four radio buttons into a ShinkokushoStatus value and reports each
 * change through StatusChanged. Checked handlers are attached once, on the first Loaded. Assigning
 * SelectedStatus raises the event, while SetStatus only stores the value.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.UserControls
{
    /// <summary>
    /// ShinchokuJyokyoControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ShinchokuJyokyoControl : UserControl
    {
        #region イベントハンドラー

        public ShinchokuJyokyoControl()
        {
            InitializeComponent();

            Loaded += ShinchokuJyokyoControl_Loaded;
        }

        private void ShinchokuJyokyoControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler removes itself so that a later Loaded, such as after the control is
            // re-parented, doesn't attach the Checked handlers a second time.
            Loaded -= ShinchokuJyokyoControl_Loaded;
            // Because these handlers are attached only at Loaded, any Checked raised earlier, such
            // as during InitializeComponent, doesn't reach radioButton_Checked.
            notDoneRadioButton.Checked += radioButton_Checked;
            doneRadioButton.Checked += radioButton_Checked;
            doingRadioButton.Checked += radioButton_Checked;
            notRequiredRadioButton.Checked += radioButton_Checked;
        }

        #endregion

        private Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus _selectedStatus;

        public Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus SelectedStatus
        {
            get { return _selectedStatus; }
            set
            {
                _selectedStatus = value;
                // Raised on every assignment, even when the value hasn't changed.
                if (StatusChanged != null)
                    StatusChanged(_selectedStatus);
            }
        }

        /// <summary>
        /// Buttons are tested in a fixed order and the first checked one wins; if none is checked,
        /// the status falls back to 未処理.
        /// </summary>
        private void radioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (notDoneRadioButton.IsChecked.HasValue && notDoneRadioButton.IsChecked.Value)
            {
                SelectedStatus = DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.未処理;
            }
            else if (doneRadioButton.IsChecked.HasValue && doneRadioButton.IsChecked.Value)
            {
                SelectedStatus = DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.完了;
            }
            else if (doingRadioButton.IsChecked.HasValue && doingRadioButton.IsChecked.Value)
            {
                SelectedStatus = DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.途中;
            }
            else if (notRequiredRadioButton.IsChecked.HasValue && notRequiredRadioButton.IsChecked.Value)
            {
                SelectedStatus = DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.不要;
            }
            else
            {
                SelectedStatus = DataContract.EmployeeNenchoStatusData.ShinkokushoStatus.未処理;
            }
        }

        /// <summary>
        /// Only the stored value changes here; the radio buttons aren't updated and StatusChanged
        /// isn't raised.
        /// </summary>
        public void SetStatus(DataContract.EmployeeNenchoStatusData.ShinkokushoStatus status)
        {
            _selectedStatus = status;
        }

        #region イベントデリゲート

        public delegate void ShinkokushoStatusChangedEventHandler(Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus selectedStatus);
        public event ShinkokushoStatusChangedEventHandler StatusChanged;

        #endregion
    }
}
