using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm
{
    /// <summary>
    /// A sheet of paper of the summary report: its places hold summary sheets, one under the other,
    /// or envelope labels, two across.
    /// </summary>
    public partial class SokatsuhyoPrintPage : Page
    {
        public SokatsuhyoPrintPage(bool addressLabels, int places)
        {
            InitializeComponent();
            int columns = addressLabels ? 2 : 1;
            var panel = new FrameworkElementFactory(typeof(UniformGrid));
            panel.SetValue(UniformGrid.ColumnsProperty, columns);
            panel.SetValue(UniformGrid.RowsProperty, (places + columns - 1) / columns);
            this.Places.ItemsPanel = new ItemsPanelTemplate(panel);
            this.Places.ItemTemplate = (DataTemplate)this.Resources[addressLabels ? "AddressTemplate" : "SheetTemplate"];
        }

        public PrintPage PrintPage
        {
            get { return this.SokatsuhyoPage; }
        }
    }
}
