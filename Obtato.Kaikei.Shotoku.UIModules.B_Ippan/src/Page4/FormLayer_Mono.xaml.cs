/*
 * User control whose content comes from its XAML, loaded by the constructor.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View.Page4 {
  /// <summary>
  /// 帳票のレイアウトを担当するユーザーコントロール
  /// </summary>
  public partial class FormLayer_Mono : UserControl {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public FormLayer_Mono() {
      InitializeComponent();
    }
  }
}
