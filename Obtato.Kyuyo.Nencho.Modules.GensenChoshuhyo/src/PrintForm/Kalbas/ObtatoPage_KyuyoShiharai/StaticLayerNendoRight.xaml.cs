/*
 * Code-behind for a UserControl whose content comes entirely from its XAML, loaded in the
 * constructor.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharai
{
  using System.Windows.Controls;

  /// <summary>
  /// StaticLayerNendoRight.xaml の相互作用ロジック
  /// </summary>
  public partial class StaticLayerNendoRight : UserControl
  {
    public StaticLayerNendoRight()
    {
      this.InitializeComponent();
    }
  }
}
