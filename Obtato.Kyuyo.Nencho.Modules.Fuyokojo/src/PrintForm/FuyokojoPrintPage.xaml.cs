/*
 * Code-behind for the page that FuyokojoPrintFormBase fills: the two-argument constructor
 * collapses _formLayer only when formName equals the exact literal and isPreview is false, and
 * BindData passes the model on to the _StaticLayer_CompanyInfoOnly element.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm
{
    /// <summary>
    /// FuyokojoPrintPage.xaml の相互作用ロジック
    /// </summary>
    public partial class FuyokojoPrintPage : Page
    {
        public PrintPage PrintPage { get { return this._printPage;} }

        public FuyokojoPrintPage()
        {
            InitializeComponent();
        }

        public FuyokojoPrintPage(string formName, bool isPreview) : this()
        {
            // Ordinal string equality; any other name, or a preview, leaves the layer visible.
            if (formName == "官庁指定用紙(専用紙)")
            {
                if (!isPreview)
                {
                    this._formLayer.Visibility = Visibility.Collapsed;
                }
            }
        }

        public void BindData(FuyokojoModel fuyou)
        {
            this._StaticLayer_CompanyInfoOnly.BindData(fuyou);
        }
    }
}
