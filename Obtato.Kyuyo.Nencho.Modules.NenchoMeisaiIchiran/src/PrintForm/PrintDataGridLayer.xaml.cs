/*
 * Code-behind for the print grid layer. BindData makes the print view model the DataContext and
 * copies it into an ObjectDataProvider resource, so XAML bindings that go through that resource
 * can reach it. The copy is repeated when the control loads. BindData also copies the presenter's
 * date display format into a static field shared by all instances. SwapRowColumn turns the grid
 * vertical and swaps every field's row and column.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.NenchoMeisaiIchiranView;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.PrintForm
{
    /// <summary>
    /// PrintDataGridLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintDataGridLayer : UserControl
    {
        #region PresenterReference
        public NenchoMeisaiIchiranPresenter Presenter
        {
            get;
            set;
        }

        /// <summary>
        /// Static, so the last BindData that had a presenter sets this value for every instance.
        /// </summary>
        public static CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分 yearCulture;
        #endregion

        #region Constractor

        /// <summary>
        /// Constructor
        /// </summary>
        public PrintDataGridLayer()
        {
            this.InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Pushes the current DataContext, including an inherited one, into the provider when
            // the control loads.
            BindObjectDataProvider();
        }
        #endregion

        internal void BindData(NenchoMeisaiIchiranPrintViewModel<NenchoMeisaiIchiranModel> nenchoMeisaiIchiranViewModel)
        {
            this.DataContext = nenchoMeisaiIchiranViewModel;

            BindObjectDataProvider();

            // If Presenter is null, yearCulture keeps whatever value it already had.
            if (Presenter != null)
            {
                yearCulture = Presenter.CommonMasterModel.PaymentRule.日付の表示形式;
            }
        }

        public void SwapRowColumn()
        {
            this.gridViewSettings.Orientation = Orientation.Vertical;

            // Only the first field layout is changed. A field at Row 0, Column 3 moves to Row 3,
            // Column 0. A second call restores the positions but leaves the orientation vertical.
            foreach (var item in xamDataGrid.FieldLayouts[0].Fields)
            {
                int temp = item.Row;
                item.Row = item.Column;
                item.Column = temp;
            }
        }

        // ObjectDataProviderにDataContextをバインド
        private void BindObjectDataProvider()
        {
            var objectDataProvider = this.Resources["DATA_NenchoMeisaiIchiranViewModel"] as ObjectDataProvider;
            // If the resource is missing or is not an ObjectDataProvider, the step is skipped
            // without error.
            if (null != objectDataProvider)
            {
                objectDataProvider.ObjectInstance = this.DataContext;
            }
        }
    }
}
