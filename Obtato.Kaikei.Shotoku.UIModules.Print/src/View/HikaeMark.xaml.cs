/*
 * Loads the XAML for the mark layer that InsatsuSetteiControl places on pages.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.Print.View
{
  /// <summary>
  /// 控えマークのビューのクラスです
  /// </summary>
  public partial class HikaeMark : UserControl
  {
    public HikaeMark()
    {
      this.InitializeComponent();
    }
  }
}
