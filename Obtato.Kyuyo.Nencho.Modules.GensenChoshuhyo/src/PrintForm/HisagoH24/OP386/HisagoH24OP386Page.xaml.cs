/*
 * Code-behind for a WPF print page that maps the base class's StaticLayer, FormLayer and PrintPage
 * properties to three elements named in its XAML, so code holding the base type can reach each
 * layer.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Interfaces;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm;
using YC = Obtato.CommonApp.Print.OutputDevice.Controls;


namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH24.OP386
{
    /// <summary>
    /// HisagoH24OP386Page.xaml の相互作用ロジック
    /// </summary>
    public partial class HisagoH24OP386Page : GensenChosyuhyoPrintPageBase
    {
        #region Overrides GensenChosyuhyoPrintPageBase

        public override System.Windows.Controls.UserControl StaticLayer
        {
            get { return this.hisago386StaticLayer; }
        }

        public override System.Windows.Controls.UserControl FormLayer
        {
            get { return this.hisago386FormLayer; }
        }

        public override YC.PrintPage PrintPage
        {
            get { return this.HisagoH24OP386; }
        }

        #endregion

        /// <summary>
        /// InitializeComponent assigns the named element fields; until it runs, the three
        /// properties return null.
        /// </summary>
        public HisagoH24OP386Page()
        {
            InitializeComponent();
        }
    }
}
