/*
 * Defines small value-type combo box entries for the declarant-status dialog. Each entry pairs an
 * enum value from the data layer with the text the combo box shows for it, so a selection yields
 * the enum directly while the user sees the caption.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
  #region ダイアログ用のコンボボックスデータ

  //要因
  public struct YoinComboBoxItem
  {
    public Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ本人該当事項等本人該当事項要因 要因 { get; set; }
    /// <summary>
    /// As a string in a struct, 表示内容 is null in an entry created with default, so such an entry has
    /// no caption until one is set.
    /// </summary>
    public String 表示内容 { get; set; }
  }

  //障害者区分
  public struct ShogaishaKubunComboBoxItem
  {
    public Obtato.Kaikei.Shotoku.Data.障害者区分 障害者区分種類 { get; set; }
    public String 表示内容 { get; set; }
  }

  //寡婦（寡夫）区分
  public struct KafuHitorioyaKojoKubunComboBoxItem
  {
    public Obtato.Kaikei.Shotoku.Data.寡婦ひとり親控除区分 寡婦ひとり親控除区分種類 { get; set; }
    public String 表示内容 { get; set; }
  }

  //同居区分項目のコンボボックスデータ
  public struct DoukyoKubunComboBoxItem
  {
    public Obtato.Kaikei.Shotoku.Data.同居区分 同居区分種類 { get; set; }
    public String 表示内容 { get; set; }
  }

  //配偶者特別控除額の調整区分のコンボボックスデータ
  public struct ChoseiKubunComboBoxItem
  {
    public Obtato.Kaikei.Shotoku.Data.配偶者扶養親族調整区分 配偶者扶養親族調整区分種類 { get; set; }
    public String 表示内容 { get; set; }
  }

  #endregion
}
