/*
 * OCR layer of page 4. Its code only loads the content defined in XAML and sets no data context or
 * handlers of its own.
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
  public partial class OCRLayer : UserControl
  {
    public OCRLayer()
    {
      InitializeComponent();
    }
  }
}
