/*
 * User control whose content comes from its XAML, loaded by the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4 {
  /// <summary>
  /// 帳票のレイアウトを担当するユーザーコントロール
  /// </summary>
  public partial class FormLayer : UserControl {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FormLayer() {
      InitializeComponent();
    }
  }
}
