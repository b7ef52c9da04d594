/*
 * Edits one report's print settings held in a FudosanPrintSetting and writes them into the shared
 * XML print settings. InitControl attaches the setting object, fills both combo boxes and the date
 * field from it, and raises PropertyChanged so the bound title, office-name, date and sort
 * properties read the new object. Those property setters and the combo boxes write straight back
 * into the same object. When the base class raises UpdateSetting, UpdateXdocumentSetting copies
 * the object into the matching 固有設定 element of Xdoc, or adds that element if none matches. Edits
 * raise SettingChanged so other code can react.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using System.Xml.Linq;
using System.ComponentModel;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models.Fudosan;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.Toolkit;

namespace Obtato.Kaikei.Shotoku.UIModules.Print.View
{
  /// <summary>
  /// FudosanSetteiControl.xaml の相互作用ロジック
  /// </summary>
  public partial class FudosanSetteiControl : PrintControlBase, INotifyPropertyChanged
  {
    /// <summary>
    /// Raised by OnPropertyChaged and at the end of Combo_LostFocus; setters reach OnPropertyChaged
    /// only while PropertyChanged has a subscriber.
    /// </summary>
    public event Action SettingChanged;
    /// <summary>
    /// Keys are the labels shown in the page-number combo box; InitControl maps the enum value to a
    /// label and Combo_LostFocus maps a label back to the enum value.
    /// </summary>
    private static Dictionary<string, PageNumberFormatType> PageNumberFormatTypes = new Dictionary<string, PageNumberFormatType>()
    {
      { "印刷しない", PageNumberFormatType.None},
      { "123頁", PageNumberFormatType.Page},
      { "123ページ", PageNumberFormatType.PageNo}
    };
    /// <summary>
    /// Same two-way label map as above, for the date format combo box.
    /// </summary>
    private static Dictionary<string, ShoribiType> ShoribiTypes= new Dictionary<string, ShoribiType>()
    {
      { "印刷しない", ShoribiType.None},
      { "本日の日付", ShoribiType.Hinichi},
      { "指定日付", ShoribiType.IkouNo}
    };
    /// <summary>
    /// Stays null until InitControl receives a non-null setting; each property and the XML writer
    /// return early while it is null.
    /// </summary>
    private FudosanPrintSetting _setting;
    public FudosanPrintSetting Setting
    {
      get { return this._setting; }
    }
    public FudosanSetteiControl(IPrintControlContext context)
      : base(context)
    {
      this.InitializeComponent();
      // The base class decides when to raise UpdateSetting; this control only answers by copying
      // its setting into Xdoc.
      this.UpdateSetting += UpdateXdocumentSetting;
      // Because the items are the dictionary keys, SelectedItem and SelectionBoxItem are label
      // strings.
      this.PageNoFormatComboBox.ItemsSource = PageNumberFormatTypes.Keys;
      this.DateFormatComboBox.ItemsSource = ShoribiTypes.Keys;
    }

    /// <summary>
    /// 不動産帳票を初期化します
    /// </summary>
    public void InitControl(FudosanPrintSetting setting)
    {
      // Stored before the null check, so passing null detaches the previous setting as well.
      this._setting = setting;
      if (setting == null)
        return;

      this.MainExpander.Caption = this._setting.Chohyomei + "の設定";
      if (this.PropertyChanged != null)
      {
        // Calls PropertyChanged directly rather than through OnPropertyChaged, so loading a
        // setting refreshes the bindings without raising SettingChanged.
        foreach(string t in new string[] { "ChohyoTitle", "Jigyoshomei", "Shoribi", "Sort" })
          this.PropertyChanged(this, new PropertyChangedEventArgs(t));
      }
      // A ShoribiType missing from the map falls back to the first label, 印刷しない; only the display
      // falls back, the setting itself is left unchanged.
      this.DateFormatComboBox.SelectedItem = 
        (ShoribiTypes.ContainsValue(this._setting.ShoribiType) ? 
        ShoribiTypes.First(item => item.Value == this._setting.ShoribiType) : 
        ShoribiTypes.First()).Key;
      // The combo box is transparent unless focused, so the text box is what shows the current
      // label.
      this.DateFormatTextBox.Text = this.DateFormatComboBox.SelectedItem as string;
      this.PageNoFormatComboBox.SelectedItem = 
        (PageNumberFormatTypes.ContainsValue(this._setting.PageNumberFormatType) ?
        PageNumberFormatTypes.First(item => item.Value == this._setting.PageNumberFormatType) :
        PageNumberFormatTypes.First()).Key;
      this.PageNoFormatTextBox.Text = this.PageNoFormatComboBox.SelectedItem as string;
      
      // The sort option row is shown only for the ChominNinteiGoInformation report type.
      if(this._setting.ChohyoType == ChohyoType.ChominNinteiGoInformation)
        this.SortCondition.Visibility = System.Windows.Visibility.Visible;
      else
        this.SortCondition.Visibility = System.Windows.Visibility.Collapsed;
      // Must come after the null return, because EnableShoribi reads _setting without checking it.
      this.EnableShoribi();
    }

    /// <summary>
    /// Copies the current setting into the 固有設定 element whose 帳票名 attribute equals Chohyomei; enum
    /// values are stored as ints and the sort flag as a bool.
    /// </summary>
    private void UpdateXdocumentSetting()
    {
      // 帳票のxmlにセットされていなかったら、 nullがくるの
      if (this._setting == null)
        return;

      XElement childE;
      try
      {
        // FirstOrDefault gives null when no element matches; the first SetAttributeValue then
        // throws and the catch block builds the element instead.
        childE= Xdoc.Descendants("固有設定")
                 .Where(settei => (string)settei.Attribute("帳票名") == this._setting.Chohyomei)
                 .FirstOrDefault();

        childE.SetAttributeValue("タイトル", this._setting.Title);
        childE.SetAttributeValue("事業所名印刷", this._setting.IsPrintJigyousho);
        childE.SetAttributeValue("ページ番号形式", (int)this._setting.PageNumberFormatType);
        childE.SetAttributeValue("ソート条件", this._setting.SortType == SortType.Yes);
        childE.SetAttributeValue("処理日付形式", (int)this._setting.ShoribiType);
        // Passing a null value to SetAttributeValue removes the attribute, so clearing the date
        // also removes it from the XML.
        if (!this._setting.Shoribi.HasValue)
          childE.SetAttributeValue("処理日付", (string)null);
        else
          childE.SetAttributeValue("処理日付", this._setting.Shoribi.Value.ToShortDateString());
      }
      catch
      {
        // Xdoc内のElementに書き込めない場合は自分で足してあげる
        if(Xdoc.Descendants("固有設定")
                .Where(settei => (string)settei.Attribute("帳票名") == this._setting.Chohyomei)
                .FirstOrDefault() == null)
        {
          // Appended under the 印刷設定 root only when no matching element exists; the null entry for
          // a missing date is skipped by the XElement constructor, so that attribute is simply
          // left out.
          Xdoc.Element("印刷設定").Add
          (
            new XElement("固有設定",
              new XAttribute("帳票名", this._setting.Chohyomei),
              new XAttribute("タイトル", this._setting.Title),
              new XAttribute("事業所名印刷", this._setting.IsPrintJigyousho),
              new XAttribute("ページ番号形式", (int)this._setting.PageNumberFormatType),
              new XAttribute("処理日付形式", (int)this._setting.ShoribiType),
              new XAttribute("ソート条件", this._setting.SortType == SortType.Yes),
              this._setting.Shoribi.HasValue ? new XAttribute("処理日付", this._setting.Shoribi.Value.ToShortDateString()) : null
            )
          );
        }
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Each call notifies bindings first and then SettingChanged subscribers.
    /// </summary>
    protected virtual void OnPropertyChaged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      if (this.SettingChanged != null)
        this.SettingChanged();
    }
    /* 帳票名 */
    public string ChohyoTitle
    {
      get
      {
        // With no setting attached, reads return defaults and writes are ignored.
        if (this._setting == null)
          return null;
        return this._setting.Title;
      }
      set
      {
        if (this._setting == null)
          return;
        this._setting.Title = value;
        // Notifies only while PropertyChanged has a subscriber, so with no binding SettingChanged
        // is not raised either; the other setters share this rule.
        if (this.PropertyChanged != null)
          this.OnPropertyChaged("ChohyoTitle");
      }
    }
    /* 事業所名 */
    public bool Jigyoshomei
    {
      get
      {
        if (this._setting == null)
          return false;
        return this._setting.IsPrintJigyousho;
      }
      set
      {
        if (this._setting == null)
          return;
        this._setting.IsPrintJigyousho = value;
        if (this.PropertyChanged != null)
          this.OnPropertyChaged("Jigyoshomei");
      }
    }
    /* ソート条件 */
    public bool Sort
    {
      get
      {
        if (this._setting == null)
          return false;
        // Only SortType.Yes reads as true; any other value reads as false.
        return this._setting.SortType == SortType.Yes;
      }
      set
      {
        if (this._setting == null)
          return;
        this._setting.SortType = value ? SortType.Yes : SortType.No;
        if (this.PropertyChanged != null)
          this.OnPropertyChaged("Sort");
      }
    }
    /* 指定日付 */
    public DateTime? Shoribi
    {
      get
      {
        if (this._setting != null && this._setting.Shoribi.HasValue)
          return this._setting.Shoribi;
        else
          return null;
      }
      set
      {
        if (this._setting == null)
          return;
        this._setting.Shoribi = value;
        if (this.PropertyChanged != null)
          this.OnPropertyChaged("Shoribi");
        // Refreshes the date field so a newly entered date appears when the format is 指定日付.
        this.EnableShoribi();
      }
    }

    /// <summary>
    /// Makes the date field editable only for IkouNo, swaps its style to match, and sets what it
    /// shows: None clears it, IkouNo shows Shoribi, and Hinichi shows the time of this call.
    /// </summary>
    private void EnableShoribi()
    {
      // 処理日付が指定日のときだけ入力を受ける
      this.ShoribiBlock.IsEnabled = this._setting.ShoribiType == ShoribiType.IkouNo ? true : false;
      this.ShoribiBox.IsEnabled = this._setting.ShoribiType == ShoribiType.IkouNo ? true : false;
      // スタイル変更
      if (this.ShoribiBlock.IsEnabled)
        this.ShoribiBlock.Style = this.Resources["EditableDateFieldStyle"] as Style;
      else
        this.ShoribiBlock.Style = this.Resources["ReadOnlyDateFieldStyle"] as Style;

      // DateBlockの日付を操作する
      switch (this._setting.ShoribiType)
      {
        case ShoribiType.None:
          this.ShoribiBlock.Date = null;
          break;
        case ShoribiType.IkouNo:
          this.ShoribiBlock.Date = this.Shoribi;
          break;
        case ShoribiType.Hinichi:
          this.ShoribiBlock.Date = DateTime.Now;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// The combo box is made visible only while it holds focus.
    /// </summary>
    private void Combo_GotFocus(object sender, RoutedEventArgs e)
    {

      ComboBox cmbMain = sender as ComboBox;
      if (cmbMain != null)
        cmbMain.Opacity = 1;

    }
    private void Combo_LostFocus(object sender, RoutedEventArgs e)
    {

      ComboBox cmbMain = sender as ComboBox;
      if (cmbMain != null)
      {
        cmbMain.Opacity = 0;
        if (this._setting == null)
          return;

        // 選んだリストを反映させる　処理日付と頁ナンバー
        if (cmbMain == DateFormatComboBox)
        {
          // An empty or unknown label leaves ShoribiType and the text box unchanged.
          if (!string.IsNullOrEmpty(DateFormatComboBox.SelectionBoxItem as string) && ShoribiTypes.ContainsKey(DateFormatComboBox.SelectionBoxItem as string))
          {
            this._setting.ShoribiType = ShoribiTypes[DateFormatComboBox.SelectionBoxItem as string];
            this.DateFormatTextBox.Text = DateFormatComboBox.SelectionBoxItem as string;
          }
        }
        else if (cmbMain == PageNoFormatComboBox)
        {
          // Same guard for the page-number label.
          if (!string.IsNullOrEmpty(PageNoFormatComboBox.SelectionBoxItem as string) && PageNumberFormatTypes.ContainsKey(PageNoFormatComboBox.SelectionBoxItem as string))
          {
            this._setting.PageNumberFormatType = PageNumberFormatTypes[PageNoFormatComboBox.SelectionBoxItem as string];
            this.PageNoFormatTextBox.Text = PageNoFormatComboBox.SelectionBoxItem as string;
          }
        }
        
      }
      // 処理日付の表示を更新する
      this.EnableShoribi();
      // Raised each time a combo box loses focus, even when the selection did not change.
      if (this.SettingChanged != null)
        this.SettingChanged();
    }
  }
}
