/*
 * Lays out a print grid of per-denomination count and amount columns, plus optional grouping and
 * cash-balance columns, and sizes its rows for page layout. RecordSize and GridHeaderSize report
 * doubled heights from the grid's field settings. RefreshGridFieldVisibility copies the
 * presenter's view-model choices onto column visibility in every field layout of the grid.
 * Settings are read afresh from the presenter on each call, and the control keeps no state of its
 * own beyond the grid built from XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.PrintForm
{
    /// <summary>
    /// Interaction logic for KinsyuhyoPrintGridControl.xaml
    /// </summary>
    public partial class KinsyuhyoPrintGridControl : UserControl
    {
        public KinsyuhyoPrintGridControl()
        {
            // Builds xamDataGrid from the XAML; the size properties and RefreshGridFieldVisibility
            // all read that grid, so it must exist before they are used.
            InitializeComponent();
        }

        /// <summary>
        /// Row height used for page layout is twice the configured cell height; a cell height of 20
        /// gives 40.
        /// </summary>
        public double RecordSize
        {
            get
            {
                // CellHeight is read on every access, so a later change to the grid's field
                // settings shows up in the next layout pass without a cached value going stale.
                return this.xamDataGrid.FieldSettings.CellHeight * 2;
            }
        }

        /// <summary>
        /// Header height for layout is likewise twice the label height; 15 gives 30.
        /// </summary>
        public double GridHeaderSize
        {
            get
            {
                // LabelHeight is read live in the same way, so header and row sizes stay
                // consistent with the grid's current settings.
                return this.xamDataGrid.FieldSettings.LabelHeight * 2;
            }
        }

        /// <summary>
        /// DataPresenterの表示設定を更新する.
        /// </summary>
        /// <param name="presenter">プレゼンタ</param>
        public void RefreshGridFieldVisibility(KinsyuhyoPresenter presenter)
        {
            // A null presenter leaves the field visibility unchanged.
            if (presenter == null) return;

            // 可視性を取得
            Func<bool, Visibility> getVisibility = (isSelected) =>
            {
                // False maps to Collapsed, not Hidden, so a deselected column takes no width in
                // the WPF layout of the printed grid.
                return isSelected ? Visibility.Visible : Visibility.Collapsed;
            };

            // Each field layout is updated the same way, and the indexers throw if any named field
            // is missing from a layout.
            foreach (var fieldLayout in this.xamDataGrid.FieldLayouts)
            {
                var fields = fieldLayout.Fields;
                // The selection model is fetched inside the loop, but every layout reads the same
                // presenter, so all layouts end up with identical visibility.
                KinsyuSentakuModel sentakuModel = presenter.ViewModel.KinsyuSentakuModel;

                // Each denomination's count and amount columns are shown or hidden together by its
                // selection flag.
                fields["一万_枚数"].Visibility = getVisibility(sentakuModel.IsSelected一万);
                // Ten denominations give twenty columns; if only IsSelected一万 is true, 一万_枚数 and
                // 一万_金額 are visible and the other eighteen are collapsed.
                fields["一万_金額"].Visibility = getVisibility(sentakuModel.IsSelected一万);
                fields["五千_枚数"].Visibility = getVisibility(sentakuModel.IsSelected五千);
                fields["五千_金額"].Visibility = getVisibility(sentakuModel.IsSelected五千);
                fields["二千_枚数"].Visibility = getVisibility(sentakuModel.IsSelected二千);
                fields["二千_金額"].Visibility = getVisibility(sentakuModel.IsSelected二千);
                fields["一千_枚数"].Visibility = getVisibility(sentakuModel.IsSelected一千);
                fields["一千_金額"].Visibility = getVisibility(sentakuModel.IsSelected一千);
                fields["五百_枚数"].Visibility = getVisibility(sentakuModel.IsSelected五百);
                fields["五百_金額"].Visibility = getVisibility(sentakuModel.IsSelected五百);
                fields["百_枚数"].Visibility = getVisibility(sentakuModel.IsSelected百);
                fields["百_金額"].Visibility = getVisibility(sentakuModel.IsSelected百);
                fields["五十_枚数"].Visibility = getVisibility(sentakuModel.IsSelected五十);
                fields["五十_金額"].Visibility = getVisibility(sentakuModel.IsSelected五十);
                fields["十_枚数"].Visibility = getVisibility(sentakuModel.IsSelected十);
                fields["十_金額"].Visibility = getVisibility(sentakuModel.IsSelected十);
                fields["五_枚数"].Visibility = getVisibility(sentakuModel.IsSelected五);
                fields["五_金額"].Visibility = getVisibility(sentakuModel.IsSelected五);
                fields["一_枚数"].Visibility = getVisibility(sentakuModel.IsSelected一);
                fields["一_金額"].Visibility = getVisibility(sentakuModel.IsSelected一);

                // The summary mode decides which grouping columns appear, independent of the
                // denomination selection above.
                KinsyuhyoSummaryMode summaryMode = presenter.ViewModel.SummaryMode;

                // Department grouping uses all five tree levels and the department column; payment
                // type grouping only uses two levels.
                if (summaryMode == KinsyuhyoSummaryMode.Department)
                {
                    fields["階層Label"].Visibility = Visibility.Visible;
                    fields["階層Lv1"].Visibility = Visibility.Visible;
                    fields["階層Lv2"].Visibility = Visibility.Visible;
                    fields["階層Lv3"].Visibility = Visibility.Visible;
                    fields["階層Lv4"].Visibility = Visibility.Visible;
                    fields["階層Lv5"].Visibility = Visibility.Visible;
                    fields["部門"].Visibility = Visibility.Visible;
                    // Department mode collapses the payment-type column so only the department
                    // column identifies each group.
                    fields["支給形態"].Visibility = Visibility.Collapsed;
                }
                else if (summaryMode == KinsyuhyoSummaryMode.PaymentType)
                {
                    fields["階層Label"].Visibility = Visibility.Visible;
                    fields["階層Lv1"].Visibility = Visibility.Visible;
                    fields["階層Lv2"].Visibility = Visibility.Visible;
                    fields["階層Lv3"].Visibility = Visibility.Collapsed;
                    fields["階層Lv4"].Visibility = Visibility.Collapsed;
                    fields["階層Lv5"].Visibility = Visibility.Collapsed;
                    fields["部門"].Visibility = Visibility.Collapsed;
                    // Payment-type mode shows 支給形態 in place of 部門, while the label column stays
                    // visible as it does for departments.
                    fields["支給形態"].Visibility = Visibility.Visible;
                }
                else
                {
                    // Any mode other than Department or PaymentType hides every grouping column,
                    // leaving only the denomination columns and, when enabled, the cash balance.
                    fields["階層Label"].Visibility = Visibility.Collapsed;
                    fields["階層Lv1"].Visibility = Visibility.Collapsed;
                    fields["階層Lv2"].Visibility = Visibility.Collapsed;
                    fields["階層Lv3"].Visibility = Visibility.Collapsed;
                    fields["階層Lv4"].Visibility = Visibility.Collapsed;
                    fields["階層Lv5"].Visibility = Visibility.Collapsed;
                    fields["部門"].Visibility = Visibility.Collapsed;
                    fields["支給形態"].Visibility = Visibility.Collapsed;
                }

                // 現金残高の表示
                fields["現金残高"].Visibility = presenter.ViewModel.Is現金残高あり ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
