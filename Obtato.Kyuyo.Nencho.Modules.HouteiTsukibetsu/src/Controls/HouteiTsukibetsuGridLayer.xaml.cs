/*
 * Code-behind for the monthly breakdown grid that keeps its last rows fixed at the bottom of the
 * view.
 */
using System.Linq;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Controls {

    public partial class HouteiTsukibetsuGridLayer : UserControl {

        public HouteiTsukibetsuGridLayer() {
            InitializeComponent();
        }

        private void XamDataGrid_InitializeRecord(object sender, InitializeRecordEventArgs e) {

            // In the list built by HouteiTsukibetsuModelCollection, the last four rows are the
            // subtotal, shortfall, excess and total rows; with fewer than four records, all of
            // them are pinned.
            var goukeiRecords = XamDataGrid.Records.Reverse().Take(4);

            foreach (Record record in goukeiRecords) {
                record.FixedLocation = FixedRecordLocation.FixedToBottom;
            }
        }
    }
}
