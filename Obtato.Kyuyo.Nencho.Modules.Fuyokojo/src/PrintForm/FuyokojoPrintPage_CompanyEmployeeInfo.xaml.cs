/*
 * Same structure as FuyokojoPrintPage, but the model is bound through
 * _StaticLayer_CompanyEmployeeInfo; the two-argument constructor hides _formLayer only for real
 * output on the exactly matching form name.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm
{
    /// <summary>
    /// FuyokojoPrintPage_CompanyEmployeeInfo.xaml の相互作用ロジック
    /// </summary>
    public partial class FuyokojoPrintPage_CompanyEmployeeInfo : Page
    {
        public PrintPage PrintPage { get { return this._printPage; } }

        public FuyokojoPrintPage_CompanyEmployeeInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent has created _formLayer
        /// before it is touched.
        /// </summary>
        public FuyokojoPrintPage_CompanyEmployeeInfo(string formName, bool isPreview) : this()
        {
            if (formName == "官庁指定用紙(専用紙)")
            {
                if (!isPreview)
                {
                    // Collapsed, unlike Hidden, also frees the layer's layout space.
                    this._formLayer.Visibility = Visibility.Collapsed;
                }
            }
        }

        public void BindData(FuyokojoModel fuyou)
        {
            this._StaticLayer_CompanyEmployeeInfo.BindData(fuyou);
        }
    }
}
