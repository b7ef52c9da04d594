/*
 * Code-behind for the static layer of page 2. It loads its XAML and, through BindData, makes the
 * presenter's 収支内訳書_一般用 object its DataContext, so the layer's bindings read from that same
 * object. It holds no state of its own apart from what the base control keeps.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.Infrastructure;
using Microsoft.Practices.Composite.Regions;
using Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury;
using Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury.View.Page;
using Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury.View.Parts;
using Obtato.Kaikei.Shotoku.Library.Control;
using Obtato.Kaikei.Shotoku.Library.File.Validation;
using Obtato.Kaikei.Shotoku.Library.Control.Formula;
using Obtato.Kaikei.Shotoku.Library.Toolkit.Special;
using Obtato.Kaikei.Shotoku.Library.RetainingAssets;
using Obtato.Kaikei.Shotoku.Library.ToolKit.Special;
using Obtato.Kaikei.Shotoku.Library.Toolkit.ZeroOut;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Commands;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Regions;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Utility.Common;
using CASCommon.Control.Helper;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.CommonApp.Print.OutputDevice;


namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Loaded handler has an empty body, so loading the condensed text runs no code here.
        /// </summary>
        private void CondensedText_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public void BindData(W_IppanPage2Presenter presenter)
        {
            // Bindings in the layer resolve against whatever BindData holds when this runs; a
            // later reassignment of presenter.BindData is not picked up unless BindData is called
            // again.
            this.DataContext = presenter.BindData;
        }

    }
}
