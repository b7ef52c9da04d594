/*
 * Lets the user pick a destination from the view model's BnsGrpList, with a search box that
 * narrows the list by name or code. On load the first row is selected and focused. Each change in
 * the search text replaces the ListView source with either the full list or a filtered copy. It
 * then reselects the first row and enables the Next button only when at least one row remains.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    public partial class DestinationListPage : BasePage
    {
        /// <summary>
        /// Holds the unfiltered list captured once at construction; every search filters this list,
        /// so clearing the box restores every row.
        /// </summary>
        private List<BnsGrp> BaseBnsGrpList;

        public DestinationListPage(SettingViewModel parentVM)
        {
            DataContext = parentVM;
            this.BaseBnsGrpList = parentVM.BnsGrpList;
            InitializeComponent();
        }

        public override DataDef.ResultType ResultCode()
        {
            return DataDef.ResultType.Abort;
        }

        public override bool IsCloseButton()
        {
            return false;
        }

        public override string DisplayID => "ID:SS00014";

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DisplayIDString.Text = this.DisplayID;
            ListView.SelectedIndex = 0;
            // Items[0] throws when the list has no rows, so this page assumes BnsGrpList is not
            // empty on first load.
            ListView.SelectedItem = ListView.Items[ListView.SelectedIndex];
            ListView.Focus();
        }

        private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (SearchBox.Text == string.Empty)
            {
                ListView.ItemsSource = BaseBnsGrpList;
            }
            else
            {
                // FindAll returns a new List, so the cast below still works; string.Contains is
                // case-sensitive, e.g. the text "12" keeps a group whose DestinationCode is
                // "0123".
                ListView.ItemsSource =
                    BaseBnsGrpList.FindAll(c => c.DestinationName.Contains(SearchBox.Text)
                                                || c.DestinationCode.Contains(SearchBox.Text));
            }

            // Both branches assign a List<BnsGrp>, so the cast never yields null here.
            if ((ListView.ItemsSource as List<BnsGrp>)!.Count > 0)
            {
                NextBtn.IsEnabled = true;
                // 表示対象があってもリストを空にすると再度ListViewを押下可能になってしまうのでリスト選択を初期化する
                ListView.SelectedIndex = 0;
                ListView.SelectedItem = ListView.Items[ListView.SelectedIndex];
            }
            else
            {
                NextBtn.IsEnabled = false;
            }

           NextBtn.IsEnabled = (ListView.ItemsSource as List<BnsGrp>)!.Count > 0;
        }
    }
}
