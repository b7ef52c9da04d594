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

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHoreiH25.MC_3_A4
{
    /// <summary>
    /// NihonHoreiH25A4Page.xaml の相互作用ロジック
    /// </summary>
    public partial class NihonHoreiH25A4Page : GensenChosyuhyoPrintPageBase
    {
        #region Overrides GensenChosyuhyoPrintPageBase

        public override System.Windows.Controls.UserControl StaticLayer
        {
            get { return this.NihonHoreiH25MC3A4StaticLayer; }
        }

        public override System.Windows.Controls.UserControl FormLayer
        {
            get { return this.NihonHoreiH25MC3A4FormLayer; }
        }

        public override YC.PrintPage PrintPage
        {
            get { return this.NihonHoreiH25MC3A4; }
        }

        #endregion

        /// <summary>
        /// InitializeComponent assigns the named element fields; until it runs, the three
        /// properties return null.
        /// </summary>
        public NihonHoreiH25A4Page()
        {
            InitializeComponent();
        }
    }
}
