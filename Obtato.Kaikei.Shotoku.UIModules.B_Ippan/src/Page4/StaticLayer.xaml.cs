/*
 * Static layer of page 4, whose content binds to the presenter's data. It keeps no reference to
 * the presenter and only takes its BindData as its DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Library.WPF;
using Obtato.Kaikei.Library.WPF.CommonControl.Misc;
using Obtato.Kaikei.Shotoku.B_Ippan.Resources;
using Obtato.Kaikei.Shotoku.B_Ippan.Mapping.Common;
using Obtato.Kaikei.Shotoku.B_Ippan.Mapping.B_Ippan;
using Obtato.Kaikei.Shotoku.B_Ippan.Mapping.B_Ippan.Page4;
using Obtato.Kaikei.Shotoku.B_Ippan.Common.Logic;
using Obtato.Kaikei.Shotoku.B_Ippan.Common.Utilities;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4
{
  public partial class StaticLayer : UserControl
  {
    public StaticLayer()
    {
      InitializeComponent();
    }

    /// <summary>
    /// データとのバインド。
    /// </summary>
    /// <param name="presenter">プレゼンター。</param>
    public void BindData( B_IppanPage4Presenter presenter )
    {
      // Unlike InputLayer.BindData, nothing is stored here, so calling it again with another
      // presenter simply rebinds the layer.
      this.DataContext = presenter.BindData;
    }
  }
}
