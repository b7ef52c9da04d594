/*
 * Code-behind for a UserControl whose content comes entirely from its XAML, loaded in the
 * constructor.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharai
{
  using System.Windows.Controls;

  /// <summary>
  /// StaticLayerNendoLeft.xaml の相互作用ロジック
  /// </summary>
  public partial class StaticLayerNendoLeft : UserControl
  {
    public StaticLayerNendoLeft()
    {
      this.InitializeComponent();
    }
  }
}
