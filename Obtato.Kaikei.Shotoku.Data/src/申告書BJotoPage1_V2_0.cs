using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
  [Serializable]
  [XmlInclude(typeof(申告書BJotoPage1_V3_0))]
  [GeneratedCode("Xsd2Code", "3.4.4.17605")]
  [DesignerCategory("code")]
  [XmlRoot(Namespace = "", IsNullable = true)]
  [DataContract(Name = "申告書BJotoPage1_V2_0")]
  [KnownType(typeof(申告書BJotoPage1_V3_0))]
  public partial class 申告書BJotoPage1_V2_0 : 申告書BJotoPage1, INotifyPropertyChanged
  {
    private string 収入金額_譲渡_未公開分_開始括弧Field;
    private decimal? 収入金額_譲渡_未公開分_外書きField;
    private string 収入金額_譲渡_未公開分_外書き括弧付き文字Field;
    private bool 収入金額_譲渡_未公開分_外書きの有無Field;
    private string 収入金額_譲渡_未公開分_終了括弧Field;
    private decimal? 収入金額_譲渡_未公開分_本書きField;
    private bool 収入金額_譲渡_未公開分_編集チェック1Field;
    private string 収入金額_譲渡_上場分_開始括弧Field;
    private decimal? 収入金額_譲渡_上場分_外書きField;
    private string 収入金額_譲渡_上場分_外書き括弧付き文字Field;
    private bool 収入金額_譲渡_上場分_外書きの有無Field;
    private string 収入金額_譲渡_上場分_終了括弧Field;
    private decimal? 収入金額_譲渡_上場分_本書きField;
    private string 収入金額_その他_未公開分_開始括弧Field;
    private decimal? 収入金額_その他_未公開分_外書きField;
    private string 収入金額_その他_未公開分_外書き括弧付き文字Field;
    private bool 収入金額_その他_未公開分_外書きの有無Field;
    private string 収入金額_その他_未公開分_終了括弧Field;
    private decimal? 収入金額_その他_未公開分_本書きField;
    private string 収入金額_その他_上場分_開始括弧Field;
    private decimal? 収入金額_その他_上場分_外書きField;
    private string 収入金額_その他_上場分_外書き括弧付き文字Field;
    private bool 収入金額_その他_上場分_外書きの有無Field;
    private string 収入金額_その他_上場分_終了括弧Field;
    private decimal? 収入金額_その他_上場分_本書きField;
    private string 収入金額_小計_未公開分_開始括弧Field;
    private decimal? 収入金額_小計_未公開分_外書きField;
    private string 収入金額_小計_未公開分_外書き括弧付き文字Field;
    private bool 収入金額_小計_未公開分_外書きの有無Field;
    private string 収入金額_小計_未公開分_終了括弧Field;
    private decimal? 収入金額_小計_未公開分_本書きField;
    private string 収入金額_小計_上場分_開始括弧Field;
    private decimal? 収入金額_小計_上場分_外書きField;
    private string 収入金額_小計_上場分_外書き括弧付き文字Field;
    private bool 収入金額_小計_上場分_外書きの有無Field;
    private string 収入金額_小計_上場分_終了括弧Field;
    private decimal? 収入金額_小計_上場分_本書きField;
    private string 必要経費又は譲渡に要した費用等_取得費_未公開分_開始括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_取得費_未公開分_外書きField;
    private string 必要経費又は譲渡に要した費用等_取得費_未公開分_外書き括弧付き文字Field;
    private bool 必要経費又は譲渡に要した費用等_取得費_未公開分_外書きの有無Field;
    private string 必要経費又は譲渡に要した費用等_取得費_未公開分_終了括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_取得費_未公開分_本書きField;
    private string 必要経費又は譲渡に要した費用等_取得費_上場分_開始括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_取得費_上場分_外書きField;
    private string 必要経費又は譲渡に要した費用等_取得費_上場分_外書き括弧付き文字Field;
    private bool 必要経費又は譲渡に要した費用等_取得費_上場分_外書きの有無Field;
    private string 必要経費又は譲渡に要した費用等_取得費_上場分_終了括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_取得費_上場分_本書きField;
    private string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_開始括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きField;
    private string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き括弧付き文字Field;
    private bool 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きの有無Field;
    private string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_終了括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書きField;
    private string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_開始括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きField;
    private string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き括弧付き文字Field;
    private bool 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きの有無Field;
    private string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_終了括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書きField;
    private string 必要経費又は譲渡に要した費用等_その他_未公開分_開始括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_その他_未公開分_外書きField;
    private string 必要経費又は譲渡に要した費用等_その他_未公開分_外書き括弧付き文字Field;
    private bool 必要経費又は譲渡に要した費用等_その他_未公開分_外書きの有無Field;
    private string 必要経費又は譲渡に要した費用等_その他_未公開分_終了括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_その他_未公開分_本書きField;
    private string 必要経費又は譲渡に要した費用等_その他_上場分_開始括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_その他_上場分_外書きField;
    private string 必要経費又は譲渡に要した費用等_その他_上場分_外書き括弧付き文字Field;
    private bool 必要経費又は譲渡に要した費用等_その他_上場分_外書きの有無Field;
    private string 必要経費又は譲渡に要した費用等_その他_上場分_終了括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_その他_上場分_本書きField;
    private string 必要経費又は譲渡に要した費用等_小計_未公開分_開始括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_小計_未公開分_外書きField;
    private string 必要経費又は譲渡に要した費用等_小計_未公開分_外書き括弧付き文字Field;
    private bool 必要経費又は譲渡に要した費用等_小計_未公開分_外書きの有無Field;
    private string 必要経費又は譲渡に要した費用等_小計_未公開分_終了括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_小計_未公開分_本書きField;
    private string 必要経費又は譲渡に要した費用等_小計_上場分_開始括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_小計_上場分_外書きField;
    private string 必要経費又は譲渡に要した費用等_小計_上場分_外書き括弧付き文字Field;
    private bool 必要経費又は譲渡に要した費用等_小計_上場分_外書きの有無Field;
    private string 必要経費又は譲渡に要した費用等_小計_上場分_終了括弧Field;
    private decimal? 必要経費又は譲渡に要した費用等_小計_上場分_本書きField;
    private string 特定管理株式等のみなし譲渡損失の金額_未公開分_開始括弧Field;
    private decimal? 特定管理株式等のみなし譲渡損失の金額_未公開分_外書きField;
    private string 特定管理株式等のみなし譲渡損失の金額_未公開分_外書き括弧付き文字Field;
    private bool 特定管理株式等のみなし譲渡損失の金額_未公開分_外書きの有無Field;
    private string 特定管理株式等のみなし譲渡損失の金額_未公開分_終了括弧Field;
    private decimal? 特定管理株式等のみなし譲渡損失の金額_未公開分_本書きField;
    private string 差引金額_未公開分_開始括弧Field;
    private decimal? 差引金額_未公開分_外書きField;
    private string 差引金額_未公開分_外書き括弧付き文字Field;
    private bool 差引金額_未公開分_外書きの有無Field;
    private string 差引金額_未公開分_終了括弧Field;
    private decimal? 差引金額_未公開分_本書きField;
    private string 差引金額_上場分_開始括弧Field;
    private decimal? 差引金額_上場分_外書きField;
    private string 差引金額_上場分_外書き括弧付き文字Field;
    private bool 差引金額_上場分_外書きの有無Field;
    private string 差引金額_上場分_終了括弧Field;
    private decimal? 差引金額_上場分_本書きField;
    private string 特定投資株式の取得に要した金額の控除_未公開分_開始括弧Field;
    private decimal? 特定投資株式の取得に要した金額の控除_未公開分_外書きField;
    private string 特定投資株式の取得に要した金額の控除_未公開分_外書き括弧付き文字Field;
    private bool 特定投資株式の取得に要した金額の控除_未公開分_外書きの有無Field;
    private string 特定投資株式の取得に要した金額の控除_未公開分_終了括弧Field;
    private decimal? 特定投資株式の取得に要した金額の控除_未公開分_本書きField;
    private string 特定投資株式の取得に要した金額の控除_上場分_開始括弧Field;
    private decimal? 特定投資株式の取得に要した金額の控除_上場分_外書きField;
    private string 特定投資株式の取得に要した金額の控除_上場分_外書き括弧付き文字Field;
    private bool 特定投資株式の取得に要した金額の控除_上場分_外書きの有無Field;
    private string 特定投資株式の取得に要した金額の控除_上場分_終了括弧Field;
    private decimal? 特定投資株式の取得に要した金額の控除_上場分_本書きField;
    private string 所得金額_未公開分_開始括弧Field;
    private decimal? 所得金額_未公開分_外書きField;
    private string 所得金額_未公開分_外書き括弧付き文字Field;
    private bool 所得金額_未公開分_外書きの有無Field;
    private string 所得金額_未公開分_終了括弧Field;
    private decimal? 所得金額_未公開分_本書きField;
    private string 所得金額_上場分_開始括弧Field;
    private decimal? 所得金額_上場分_外書きField;
    private string 所得金額_上場分_外書き括弧付き文字Field;
    private bool 所得金額_上場分_外書きの有無Field;
    private string 所得金額_上場分_終了括弧Field;
    private decimal? 所得金額_上場分_本書きField;
    private string 損失の金額_未公開分_開始括弧Field;
    private decimal? 損失の金額_未公開分_外書きField;
    private string 損失の金額_未公開分_外書き括弧付き文字Field;
    private bool 損失の金額_未公開分_外書きの有無Field;
    private string 損失の金額_未公開分_終了括弧Field;
    private decimal? 損失の金額_未公開分_本書きField;
    private string 損失の金額_上場分_開始括弧Field;
    private decimal? 損失の金額_上場分_外書きField;
    private string 損失の金額_上場分_外書き括弧付き文字Field;
    private bool 損失の金額_上場分_外書きの有無Field;
    private string 損失の金額_上場分_終了括弧Field;
    private decimal? 損失の金額_上場分_本書きField;
    private string 繰越控除後の所得金額_未公開分_開始括弧Field;
    private decimal? 繰越控除後の所得金額_未公開分_外書きField;
    private string 繰越控除後の所得金額_未公開分_外書き括弧付き文字Field;
    private bool 繰越控除後の所得金額_未公開分_外書きの有無Field;
    private string 繰越控除後の所得金額_未公開分_終了括弧Field;
    private decimal? 繰越控除後の所得金額_未公開分_本書きField;
    private string 繰越控除後の所得金額_上場分_開始括弧Field;
    private decimal? 繰越控除後の所得金額_上場分_外書きField;
    private string 繰越控除後の所得金額_上場分_外書き括弧付き文字Field;
    private bool 繰越控除後の所得金額_上場分_外書きの有無Field;
    private string 繰越控除後の所得金額_上場分_終了括弧Field;
    private decimal? 繰越控除後の所得金額_上場分_本書きField;

    public 申告書BJotoPage1_V2_0()
    {
      収入金額_譲渡_未公開分_開始括弧Field = "(";
      収入金額_譲渡_未公開分_終了括弧Field = ")";
      収入金額_譲渡_上場分_開始括弧Field = "(";
      収入金額_譲渡_上場分_終了括弧Field = ")";
      収入金額_その他_未公開分_開始括弧Field = "(";
      収入金額_その他_未公開分_終了括弧Field = ")";
      収入金額_その他_上場分_開始括弧Field = "(";
      収入金額_その他_上場分_終了括弧Field = ")";
      収入金額_小計_未公開分_開始括弧Field = "(";
      収入金額_小計_未公開分_終了括弧Field = ")";
      収入金額_小計_上場分_開始括弧Field = "(";
      収入金額_小計_上場分_終了括弧Field = ")";
      必要経費又は譲渡に要した費用等_取得費_未公開分_開始括弧Field = "(";
      必要経費又は譲渡に要した費用等_取得費_未公開分_終了括弧Field = ")";
      必要経費又は譲渡に要した費用等_取得費_上場分_開始括弧Field = "(";
      必要経費又は譲渡に要した費用等_取得費_上場分_終了括弧Field = ")";
      必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_開始括弧Field = "(";
      必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_終了括弧Field = ")";
      必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_開始括弧Field = "(";
      必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_終了括弧Field = ")";
      必要経費又は譲渡に要した費用等_その他_未公開分_開始括弧Field = "(";
      必要経費又は譲渡に要した費用等_その他_未公開分_終了括弧Field = ")";
      必要経費又は譲渡に要した費用等_その他_上場分_開始括弧Field = "(";
      必要経費又は譲渡に要した費用等_その他_上場分_終了括弧Field = ")";
      必要経費又は譲渡に要した費用等_小計_未公開分_開始括弧Field = "(";
      必要経費又は譲渡に要した費用等_小計_未公開分_終了括弧Field = ")";
      必要経費又は譲渡に要した費用等_小計_上場分_開始括弧Field = "(";
      必要経費又は譲渡に要した費用等_小計_上場分_終了括弧Field = ")";
      特定管理株式等のみなし譲渡損失の金額_未公開分_開始括弧Field = "(";
      特定管理株式等のみなし譲渡損失の金額_未公開分_終了括弧Field = ")";
      差引金額_未公開分_開始括弧Field = "(";
      差引金額_未公開分_終了括弧Field = ")";
      差引金額_上場分_開始括弧Field = "(";
      差引金額_上場分_終了括弧Field = ")";
      特定投資株式の取得に要した金額の控除_未公開分_開始括弧Field = "(";
      特定投資株式の取得に要した金額の控除_未公開分_終了括弧Field = ")";
      特定投資株式の取得に要した金額の控除_上場分_開始括弧Field = "(";
      特定投資株式の取得に要した金額の控除_上場分_終了括弧Field = ")";
      所得金額_未公開分_開始括弧Field = "(";
      所得金額_未公開分_終了括弧Field = ")";
      所得金額_上場分_開始括弧Field = "(";
      所得金額_上場分_終了括弧Field = ")";
      損失の金額_未公開分_開始括弧Field = "(";
      損失の金額_未公開分_終了括弧Field = ")";
      損失の金額_上場分_開始括弧Field = "(";
      損失の金額_上場分_終了括弧Field = ")";
      繰越控除後の所得金額_未公開分_開始括弧Field = "(";
      繰越控除後の所得金額_未公開分_終了括弧Field = ")";
      繰越控除後の所得金額_上場分_開始括弧Field = "(";
      繰越控除後の所得金額_上場分_終了括弧Field = ")";
    }

    #region 収入金額
    [XmlElement(Order = 0)]
    [DataMember]
    public string 収入金額_譲渡_未公開分_開始括弧
    {
      get { return 収入金額_譲渡_未公開分_開始括弧Field; }
      set
      {
        if (収入金額_譲渡_未公開分_開始括弧Field != value)
        {
          収入金額_譲渡_未公開分_開始括弧Field = value;
          OnPropertyChanged("収入金額_譲渡_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 1)]
    [DataMember]
    public decimal? 収入金額_譲渡_未公開分_外書き
    {
      get { return 収入金額_譲渡_未公開分_外書きField; }
      set
      {
        if (収入金額_譲渡_未公開分_外書きField != value)
        {
          収入金額_譲渡_未公開分_外書きField = value;
          OnPropertyChanged("収入金額_譲渡_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 2)]
    [DataMember]
    public string 収入金額_譲渡_未公開分_外書き括弧付き文字
    {
      get { return 収入金額_譲渡_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (収入金額_譲渡_未公開分_外書き括弧付き文字Field != value)
        {
          収入金額_譲渡_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("収入金額_譲渡_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 3)]
    [DataMember]
    public bool 収入金額_譲渡_未公開分_外書きの有無
    {
      get { return 収入金額_譲渡_未公開分_外書きの有無Field; }
      set
      {
        if (収入金額_譲渡_未公開分_外書きの有無Field != value)
        {
          収入金額_譲渡_未公開分_外書きの有無Field = value;
          OnPropertyChanged("収入金額_譲渡_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 4)]
    [DataMember]
    public string 収入金額_譲渡_未公開分_終了括弧
    {
      get { return 収入金額_譲渡_未公開分_終了括弧Field; }
      set
      {
        if (収入金額_譲渡_未公開分_終了括弧Field != value)
        {
          収入金額_譲渡_未公開分_終了括弧Field = value;
          OnPropertyChanged("収入金額_譲渡_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 5)]
    [DataMember]
    public decimal? 収入金額_譲渡_未公開分_本書き
    {
      get { return 収入金額_譲渡_未公開分_本書きField; }
      set
      {
        if (収入金額_譲渡_未公開分_本書きField != value)
        {
          収入金額_譲渡_未公開分_本書きField = value;
          OnPropertyChanged("収入金額_譲渡_未公開分_本書き");
        }
      }
    }

    [XmlElement("収入金額_譲渡_未公開分_編集チェック", Order = 6)]
    [DataMember]
    public bool 収入金額_譲渡_未公開分_編集チェック1
    {
      get { return 収入金額_譲渡_未公開分_編集チェック1Field; }
      set
      {
        if (収入金額_譲渡_未公開分_編集チェック1Field != value)
        {
          収入金額_譲渡_未公開分_編集チェック1Field = value;
          OnPropertyChanged("収入金額_譲渡_未公開分_編集チェック1");
        }
      }
    }

    [XmlElement(Order = 7)]
    [DataMember]
    public string 収入金額_譲渡_上場分_開始括弧
    {
      get { return 収入金額_譲渡_上場分_開始括弧Field; }
      set
      {
        if (収入金額_譲渡_上場分_開始括弧Field != value)
        {
          収入金額_譲渡_上場分_開始括弧Field = value;
          OnPropertyChanged("収入金額_譲渡_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 8)]
    [DataMember]
    public decimal? 収入金額_譲渡_上場分_外書き
    {
      get { return 収入金額_譲渡_上場分_外書きField; }
      set
      {
        if (収入金額_譲渡_上場分_外書きField != value)
        {
          収入金額_譲渡_上場分_外書きField = value;
          OnPropertyChanged("収入金額_譲渡_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 9)]
    [DataMember]
    public string 収入金額_譲渡_上場分_外書き括弧付き文字
    {
      get { return 収入金額_譲渡_上場分_外書き括弧付き文字Field; }
      set
      {
        if (収入金額_譲渡_上場分_外書き括弧付き文字Field != value)
        {
          収入金額_譲渡_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("収入金額_譲渡_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 10)]
    [DataMember]
    public bool 収入金額_譲渡_上場分_外書きの有無
    {
      get { return 収入金額_譲渡_上場分_外書きの有無Field; }
      set
      {
        if (収入金額_譲渡_上場分_外書きの有無Field != value)
        {
          収入金額_譲渡_上場分_外書きの有無Field = value;
          OnPropertyChanged("収入金額_譲渡_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 11)]
    [DataMember]
    public string 収入金額_譲渡_上場分_終了括弧
    {
      get { return 収入金額_譲渡_上場分_終了括弧Field; }
      set
      {
        if (収入金額_譲渡_上場分_終了括弧Field != value)
        {
          収入金額_譲渡_上場分_終了括弧Field = value;
          OnPropertyChanged("収入金額_譲渡_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 12)]
    [DataMember]
    public decimal? 収入金額_譲渡_上場分_本書き
    {
      get { return 収入金額_譲渡_上場分_本書きField; }
      set
      {
        if (収入金額_譲渡_上場分_本書きField != value)
        {
          収入金額_譲渡_上場分_本書きField = value;
          OnPropertyChanged("収入金額_譲渡_上場分_本書き");
        }
      }
    }

    [XmlElement(Order = 13)]
    [DataMember]
    public string 収入金額_その他_未公開分_開始括弧
    {
      get { return 収入金額_その他_未公開分_開始括弧Field; }
      set
      {
        if (収入金額_その他_未公開分_開始括弧Field != value)
        {
          収入金額_その他_未公開分_開始括弧Field = value;
          OnPropertyChanged("収入金額_その他_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 14)]
    [DataMember]
    public decimal? 収入金額_その他_未公開分_外書き
    {
      get { return 収入金額_その他_未公開分_外書きField; }
      set
      {
        if (収入金額_その他_未公開分_外書きField != value)
        {
          収入金額_その他_未公開分_外書きField = value;
          OnPropertyChanged("収入金額_その他_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 15)]
    [DataMember]
    public string 収入金額_その他_未公開分_外書き括弧付き文字
    {
      get { return 収入金額_その他_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (収入金額_その他_未公開分_外書き括弧付き文字Field != value)
        {
          収入金額_その他_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("収入金額_その他_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 16)]
    [DataMember]
    public bool 収入金額_その他_未公開分_外書きの有無
    {
      get { return 収入金額_その他_未公開分_外書きの有無Field; }
      set
      {
        if (収入金額_その他_未公開分_外書きの有無Field != value)
        {
          収入金額_その他_未公開分_外書きの有無Field = value;
          OnPropertyChanged("収入金額_その他_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 17)]
    [DataMember]
    public string 収入金額_その他_未公開分_終了括弧
    {
      get { return 収入金額_その他_未公開分_終了括弧Field; }
      set
      {
        if (収入金額_その他_未公開分_終了括弧Field != value)
        {
          収入金額_その他_未公開分_終了括弧Field = value;
          OnPropertyChanged("収入金額_その他_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 18)]
    [DataMember]
    public decimal? 収入金額_その他_未公開分_本書き
    {
      get { return 収入金額_その他_未公開分_本書きField; }
      set
      {
        if (収入金額_その他_未公開分_本書きField != value)
        {
          収入金額_その他_未公開分_本書きField = value;
          OnPropertyChanged("収入金額_その他_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 19)]
    [DataMember]
    public string 収入金額_その他_上場分_開始括弧
    {
      get { return 収入金額_その他_上場分_開始括弧Field; }
      set
      {
        if (収入金額_その他_上場分_開始括弧Field != value)
        {
          収入金額_その他_上場分_開始括弧Field = value;
          OnPropertyChanged("収入金額_その他_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 20)]
    [DataMember]
    public decimal? 収入金額_その他_上場分_外書き
    {
      get { return 収入金額_その他_上場分_外書きField; }
      set
      {
        if (収入金額_その他_上場分_外書きField != value)
        {
          収入金額_その他_上場分_外書きField = value;
          OnPropertyChanged("収入金額_その他_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 21)]
    [DataMember]
    public string 収入金額_その他_上場分_外書き括弧付き文字
    {
      get { return 収入金額_その他_上場分_外書き括弧付き文字Field; }
      set
      {
        if (収入金額_その他_上場分_外書き括弧付き文字Field != value)
        {
          収入金額_その他_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("収入金額_その他_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 22)]
    [DataMember]
    public bool 収入金額_その他_上場分_外書きの有無
    {
      get { return 収入金額_その他_上場分_外書きの有無Field; }
      set
      {
        if (収入金額_その他_上場分_外書きの有無Field != value)
        {
          収入金額_その他_上場分_外書きの有無Field = value;
          OnPropertyChanged("収入金額_その他_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 23)]
    [DataMember]
    public string 収入金額_その他_上場分_終了括弧
    {
      get { return 収入金額_その他_上場分_終了括弧Field; }
      set
      {
        if (収入金額_その他_上場分_終了括弧Field != value)
        {
          収入金額_その他_上場分_終了括弧Field = value;
          OnPropertyChanged("収入金額_その他_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 24)]
    [DataMember]
    public decimal? 収入金額_その他_上場分_本書き
    {
      get { return 収入金額_その他_上場分_本書きField; }
      set
      {
        if (収入金額_その他_上場分_本書きField != value)
        {
          収入金額_その他_上場分_本書きField = value;
          OnPropertyChanged("収入金額_その他_上場分_本書き");
        }
      }
    }

    [XmlElement(Order = 25)]
    [DataMember]
    public string 収入金額_小計_未公開分_開始括弧
    {
      get { return 収入金額_小計_未公開分_開始括弧Field; }
      set
      {
        if (収入金額_小計_未公開分_開始括弧Field != value)
        {
          収入金額_小計_未公開分_開始括弧Field = value;
          OnPropertyChanged("収入金額_小計_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 26)]
    [DataMember]
    public decimal? 収入金額_小計_未公開分_外書き
    {
      get { return 収入金額_小計_未公開分_外書きField; }
      set
      {
        if (収入金額_小計_未公開分_外書きField != value)
        {
          収入金額_小計_未公開分_外書きField = value;
          OnPropertyChanged("収入金額_小計_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 27)]
    [DataMember]
    public string 収入金額_小計_未公開分_外書き括弧付き文字
    {
      get { return 収入金額_小計_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (収入金額_小計_未公開分_外書き括弧付き文字Field != value)
        {
          収入金額_小計_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("収入金額_小計_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 28)]
    [DataMember]
    public bool 収入金額_小計_未公開分_外書きの有無
    {
      get { return 収入金額_小計_未公開分_外書きの有無Field; }
      set
      {
        if (収入金額_小計_未公開分_外書きの有無Field != value)
        {
          収入金額_小計_未公開分_外書きの有無Field = value;
          OnPropertyChanged("収入金額_小計_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 29)]
    [DataMember]
    public string 収入金額_小計_未公開分_終了括弧
    {
      get { return 収入金額_小計_未公開分_終了括弧Field; }
      set
      {
        if (収入金額_小計_未公開分_終了括弧Field != value)
        {
          収入金額_小計_未公開分_終了括弧Field = value;
          OnPropertyChanged("収入金額_小計_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 30)]
    [DataMember]
    public decimal? 収入金額_小計_未公開分_本書き
    {
      get { return 収入金額_小計_未公開分_本書きField; }
      set
      {
        if (収入金額_小計_未公開分_本書きField != value)
        {
          収入金額_小計_未公開分_本書きField = value;
          OnPropertyChanged("収入金額_小計_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 31)]
    [DataMember]
    public string 収入金額_小計_上場分_開始括弧
    {
      get { return 収入金額_小計_上場分_開始括弧Field; }
      set
      {
        if (収入金額_小計_上場分_開始括弧Field != value)
        {
          収入金額_小計_上場分_開始括弧Field = value;
          OnPropertyChanged("収入金額_小計_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 32)]
    [DataMember]
    public decimal? 収入金額_小計_上場分_外書き
    {
      get { return 収入金額_小計_上場分_外書きField; }
      set
      {
        if (収入金額_小計_上場分_外書きField != value)
        {
          収入金額_小計_上場分_外書きField = value;
          OnPropertyChanged("収入金額_小計_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 33)]
    [DataMember]
    public string 収入金額_小計_上場分_外書き括弧付き文字
    {
      get { return 収入金額_小計_上場分_外書き括弧付き文字Field; }
      set
      {
        if (収入金額_小計_上場分_外書き括弧付き文字Field != value)
        {
          収入金額_小計_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("収入金額_小計_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 34)]
    [DataMember]
    public bool 収入金額_小計_上場分_外書きの有無
    {
      get { return 収入金額_小計_上場分_外書きの有無Field; }
      set
      {
        if (収入金額_小計_上場分_外書きの有無Field != value)
        {
          収入金額_小計_上場分_外書きの有無Field = value;
          OnPropertyChanged("収入金額_小計_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 35)]
    [DataMember]
    public string 収入金額_小計_上場分_終了括弧
    {
      get { return 収入金額_小計_上場分_終了括弧Field; }
      set
      {
        if (収入金額_小計_上場分_終了括弧Field != value)
        {
          収入金額_小計_上場分_終了括弧Field = value;
          OnPropertyChanged("収入金額_小計_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 36)]
    [DataMember]
    public decimal? 収入金額_小計_上場分_本書き
    {
      get { return 収入金額_小計_上場分_本書きField; }
      set
      {
        if (収入金額_小計_上場分_本書きField != value)
        {
          収入金額_小計_上場分_本書きField = value;
          OnPropertyChanged("収入金額_小計_上場分_本書き");
        }
      }
    }
    #endregion

    #region 必要経費又は譲渡に要した費用等
    [XmlElement(Order = 37)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_取得費_未公開分_開始括弧
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_未公開分_開始括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_未公開分_開始括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_取得費_未公開分_開始括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 38)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_取得費_未公開分_外書き
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_未公開分_外書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_未公開分_外書きField != value)
        {
          必要経費又は譲渡に要した費用等_取得費_未公開分_外書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 39)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_取得費_未公開分_外書き括弧付き文字
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_未公開分_外書き括弧付き文字Field != value)
        {
          必要経費又は譲渡に要した費用等_取得費_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 40)]
    [DataMember]
    public bool 必要経費又は譲渡に要した費用等_取得費_未公開分_外書きの有無
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_未公開分_外書きの有無Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_未公開分_外書きの有無Field != value)
        {
          必要経費又は譲渡に要した費用等_取得費_未公開分_外書きの有無Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 41)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_取得費_未公開分_終了括弧
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_未公開分_終了括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_未公開分_終了括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_取得費_未公開分_終了括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 42)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_取得費_未公開分_本書き
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_未公開分_本書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_未公開分_本書きField != value)
        {
          必要経費又は譲渡に要した費用等_取得費_未公開分_本書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 43)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_取得費_上場分_開始括弧
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_上場分_開始括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_上場分_開始括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_取得費_上場分_開始括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 44)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_取得費_上場分_外書き
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_上場分_外書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_上場分_外書きField != value)
        {
          必要経費又は譲渡に要した費用等_取得費_上場分_外書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 45)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_取得費_上場分_外書き括弧付き文字
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_上場分_外書き括弧付き文字Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_上場分_外書き括弧付き文字Field != value)
        {
          必要経費又は譲渡に要した費用等_取得費_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 46)]
    [DataMember]
    public bool 必要経費又は譲渡に要した費用等_取得費_上場分_外書きの有無
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_上場分_外書きの有無Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_上場分_外書きの有無Field != value)
        {
          必要経費又は譲渡に要した費用等_取得費_上場分_外書きの有無Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 47)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_取得費_上場分_終了括弧
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_上場分_終了括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_上場分_終了括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_取得費_上場分_終了括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 48)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_取得費_上場分_本書き
    {
      get { return 必要経費又は譲渡に要した費用等_取得費_上場分_本書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_取得費_上場分_本書きField != value)
        {
          必要経費又は譲渡に要した費用等_取得費_上場分_本書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_取得費_上場分_本書き");
        }
      }
    }

    [XmlElement(Order = 49)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_開始括弧
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_開始括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_開始括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_開始括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 50)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きField != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 51)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き括弧付き文字
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き括弧付き文字Field != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 52)]
    [DataMember]
    public bool 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きの有無
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きの有無Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きの有無Field != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きの有無Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 53)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_終了括弧
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_終了括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_終了括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_終了括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 54)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書き
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書きField != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 55)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_開始括弧
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_開始括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_開始括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_開始括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 56)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きField != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 57)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き括弧付き文字
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き括弧付き文字Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き括弧付き文字Field != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 58)]
    [DataMember]
    public bool 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きの有無
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きの有無Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きの有無Field != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きの有無Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 59)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_終了括弧
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_終了括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_終了括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_終了括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 60)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書き
    {
      get { return 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書きField != value)
        {
          必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書き");
        }
      }
    }

    [XmlElement(Order = 61)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_その他_未公開分_開始括弧
    {
      get { return 必要経費又は譲渡に要した費用等_その他_未公開分_開始括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_未公開分_開始括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_その他_未公開分_開始括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 62)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_その他_未公開分_外書き
    {
      get { return 必要経費又は譲渡に要した費用等_その他_未公開分_外書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_未公開分_外書きField != value)
        {
          必要経費又は譲渡に要した費用等_その他_未公開分_外書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 63)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_その他_未公開分_外書き括弧付き文字
    {
      get { return 必要経費又は譲渡に要した費用等_その他_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_未公開分_外書き括弧付き文字Field != value)
        {
          必要経費又は譲渡に要した費用等_その他_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 64)]
    [DataMember]
    public bool 必要経費又は譲渡に要した費用等_その他_未公開分_外書きの有無
    {
      get { return 必要経費又は譲渡に要した費用等_その他_未公開分_外書きの有無Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_未公開分_外書きの有無Field != value)
        {
          必要経費又は譲渡に要した費用等_その他_未公開分_外書きの有無Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 65)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_その他_未公開分_終了括弧
    {
      get { return 必要経費又は譲渡に要した費用等_その他_未公開分_終了括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_未公開分_終了括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_その他_未公開分_終了括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 66)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_その他_未公開分_本書き
    {
      get { return 必要経費又は譲渡に要した費用等_その他_未公開分_本書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_未公開分_本書きField != value)
        {
          必要経費又は譲渡に要した費用等_その他_未公開分_本書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 67)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_その他_上場分_開始括弧
    {
      get { return 必要経費又は譲渡に要した費用等_その他_上場分_開始括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_上場分_開始括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_その他_上場分_開始括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 68)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_その他_上場分_外書き
    {
      get { return 必要経費又は譲渡に要した費用等_その他_上場分_外書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_上場分_外書きField != value)
        {
          必要経費又は譲渡に要した費用等_その他_上場分_外書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 69)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_その他_上場分_外書き括弧付き文字
    {
      get { return 必要経費又は譲渡に要した費用等_その他_上場分_外書き括弧付き文字Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_上場分_外書き括弧付き文字Field != value)
        {
          必要経費又は譲渡に要した費用等_その他_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 70)]
    [DataMember]
    public bool 必要経費又は譲渡に要した費用等_その他_上場分_外書きの有無
    {
      get { return 必要経費又は譲渡に要した費用等_その他_上場分_外書きの有無Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_上場分_外書きの有無Field != value)
        {
          必要経費又は譲渡に要した費用等_その他_上場分_外書きの有無Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 71)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_その他_上場分_終了括弧
    {
      get { return 必要経費又は譲渡に要した費用等_その他_上場分_終了括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_上場分_終了括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_その他_上場分_終了括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 72)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_その他_上場分_本書き
    {
      get { return 必要経費又は譲渡に要した費用等_その他_上場分_本書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_その他_上場分_本書きField != value)
        {
          必要経費又は譲渡に要した費用等_その他_上場分_本書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_その他_上場分_本書き");
        }
      }
    }

    [XmlElement(Order = 73)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_小計_未公開分_開始括弧
    {
      get { return 必要経費又は譲渡に要した費用等_小計_未公開分_開始括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_未公開分_開始括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_小計_未公開分_開始括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 74)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_小計_未公開分_外書き
    {
      get { return 必要経費又は譲渡に要した費用等_小計_未公開分_外書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_未公開分_外書きField != value)
        {
          必要経費又は譲渡に要した費用等_小計_未公開分_外書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 75)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_小計_未公開分_外書き括弧付き文字
    {
      get { return 必要経費又は譲渡に要した費用等_小計_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_未公開分_外書き括弧付き文字Field != value)
        {
          必要経費又は譲渡に要した費用等_小計_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 76)]
    [DataMember]
    public bool 必要経費又は譲渡に要した費用等_小計_未公開分_外書きの有無
    {
      get { return 必要経費又は譲渡に要した費用等_小計_未公開分_外書きの有無Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_未公開分_外書きの有無Field != value)
        {
          必要経費又は譲渡に要した費用等_小計_未公開分_外書きの有無Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 77)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_小計_未公開分_終了括弧
    {
      get { return 必要経費又は譲渡に要した費用等_小計_未公開分_終了括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_未公開分_終了括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_小計_未公開分_終了括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 78)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_小計_未公開分_本書き
    {
      get { return 必要経費又は譲渡に要した費用等_小計_未公開分_本書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_未公開分_本書きField != value)
        {
          必要経費又は譲渡に要した費用等_小計_未公開分_本書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 79)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_小計_上場分_開始括弧
    {
      get { return 必要経費又は譲渡に要した費用等_小計_上場分_開始括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_上場分_開始括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_小計_上場分_開始括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 80)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_小計_上場分_外書き
    {
      get { return 必要経費又は譲渡に要した費用等_小計_上場分_外書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_上場分_外書きField != value)
        {
          必要経費又は譲渡に要した費用等_小計_上場分_外書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 81)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_小計_上場分_外書き括弧付き文字
    {
      get { return 必要経費又は譲渡に要した費用等_小計_上場分_外書き括弧付き文字Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_上場分_外書き括弧付き文字Field != value)
        {
          必要経費又は譲渡に要した費用等_小計_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 82)]
    [DataMember]
    public bool 必要経費又は譲渡に要した費用等_小計_上場分_外書きの有無
    {
      get { return 必要経費又は譲渡に要した費用等_小計_上場分_外書きの有無Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_上場分_外書きの有無Field != value)
        {
          必要経費又は譲渡に要した費用等_小計_上場分_外書きの有無Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 83)]
    [DataMember]
    public string 必要経費又は譲渡に要した費用等_小計_上場分_終了括弧
    {
      get { return 必要経費又は譲渡に要した費用等_小計_上場分_終了括弧Field; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_上場分_終了括弧Field != value)
        {
          必要経費又は譲渡に要した費用等_小計_上場分_終了括弧Field = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 84)]
    [DataMember]
    public decimal? 必要経費又は譲渡に要した費用等_小計_上場分_本書き
    {
      get { return 必要経費又は譲渡に要した費用等_小計_上場分_本書きField; }
      set
      {
        if (必要経費又は譲渡に要した費用等_小計_上場分_本書きField != value)
        {
          必要経費又は譲渡に要した費用等_小計_上場分_本書きField = value;
          OnPropertyChanged("必要経費又は譲渡に要した費用等_小計_上場分_本書き");
        }
      }
    }
    #endregion

    #region 特定管理株式等のみなし譲渡損失の金額
    [XmlElement(Order = 85)]
    [DataMember]
    public string 特定管理株式等のみなし譲渡損失の金額_未公開分_開始括弧
    {
      get { return 特定管理株式等のみなし譲渡損失の金額_未公開分_開始括弧Field; }
      set
      {
        if (特定管理株式等のみなし譲渡損失の金額_未公開分_開始括弧Field != value)
        {
          特定管理株式等のみなし譲渡損失の金額_未公開分_開始括弧Field = value;
          OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 86)]
    [DataMember]
    public decimal? 特定管理株式等のみなし譲渡損失の金額_未公開分_外書き
    {
      get { return 特定管理株式等のみなし譲渡損失の金額_未公開分_外書きField; }
      set
      {
        if (特定管理株式等のみなし譲渡損失の金額_未公開分_外書きField != value)
        {
          特定管理株式等のみなし譲渡損失の金額_未公開分_外書きField = value;
          OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 87)]
    [DataMember]
    public string 特定管理株式等のみなし譲渡損失の金額_未公開分_外書き括弧付き文字
    {
      get { return 特定管理株式等のみなし譲渡損失の金額_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (特定管理株式等のみなし譲渡損失の金額_未公開分_外書き括弧付き文字Field != value)
        {
          特定管理株式等のみなし譲渡損失の金額_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 88)]
    [DataMember]
    public bool 特定管理株式等のみなし譲渡損失の金額_未公開分_外書きの有無
    {
      get { return 特定管理株式等のみなし譲渡損失の金額_未公開分_外書きの有無Field; }
      set
      {
        if (特定管理株式等のみなし譲渡損失の金額_未公開分_外書きの有無Field != value)
        {
          特定管理株式等のみなし譲渡損失の金額_未公開分_外書きの有無Field = value;
          OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 89)]
    [DataMember]
    public string 特定管理株式等のみなし譲渡損失の金額_未公開分_終了括弧
    {
      get { return 特定管理株式等のみなし譲渡損失の金額_未公開分_終了括弧Field; }
      set
      {
        if (特定管理株式等のみなし譲渡損失の金額_未公開分_終了括弧Field != value)
        {
          特定管理株式等のみなし譲渡損失の金額_未公開分_終了括弧Field = value;
          OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 90)]
    [DataMember]
    public decimal? 特定管理株式等のみなし譲渡損失の金額_未公開分_本書き
    {
      get { return 特定管理株式等のみなし譲渡損失の金額_未公開分_本書きField; }
      set
      {
        if (特定管理株式等のみなし譲渡損失の金額_未公開分_本書きField != value)
        {
          特定管理株式等のみなし譲渡損失の金額_未公開分_本書きField = value;
          OnPropertyChanged("特定管理株式等のみなし譲渡損失の金額_未公開分_本書き");
        }
      }
    }
    #endregion

    #region 差引金額
    [XmlElement(Order = 91)]
    [DataMember]
    public string 差引金額_未公開分_開始括弧
    {
      get { return 差引金額_未公開分_開始括弧Field; }
      set
      {
        if (差引金額_未公開分_開始括弧Field != value)
        {
          差引金額_未公開分_開始括弧Field = value;
          OnPropertyChanged("差引金額_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 92)]
    [DataMember]
    public decimal? 差引金額_未公開分_外書き
    {
      get { return 差引金額_未公開分_外書きField; }
      set
      {
        if (差引金額_未公開分_外書きField != value)
        {
          差引金額_未公開分_外書きField = value;
          OnPropertyChanged("差引金額_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 93)]
    [DataMember]
    public string 差引金額_未公開分_外書き括弧付き文字
    {
      get { return 差引金額_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (差引金額_未公開分_外書き括弧付き文字Field != value)
        {
          差引金額_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("差引金額_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 94)]
    [DataMember]
    public bool 差引金額_未公開分_外書きの有無
    {
      get { return 差引金額_未公開分_外書きの有無Field; }
      set
      {
        if (差引金額_未公開分_外書きの有無Field != value)
        {
          差引金額_未公開分_外書きの有無Field = value;
          OnPropertyChanged("差引金額_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 95)]
    [DataMember]
    public string 差引金額_未公開分_終了括弧
    {
      get { return 差引金額_未公開分_終了括弧Field; }
      set
      {
        if (差引金額_未公開分_終了括弧Field != value)
        {
          差引金額_未公開分_終了括弧Field = value;
          OnPropertyChanged("差引金額_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 96)]
    [DataMember]
    public decimal? 差引金額_未公開分_本書き
    {
      get { return 差引金額_未公開分_本書きField; }
      set
      {
        if (差引金額_未公開分_本書きField != value)
        {
          差引金額_未公開分_本書きField = value;
          OnPropertyChanged("差引金額_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 97)]
    [DataMember]
    public string 差引金額_上場分_開始括弧
    {
      get { return 差引金額_上場分_開始括弧Field; }
      set
      {
        if (差引金額_上場分_開始括弧Field != value)
        {
          差引金額_上場分_開始括弧Field = value;
          OnPropertyChanged("差引金額_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 98)]
    [DataMember]
    public decimal? 差引金額_上場分_外書き
    {
      get { return 差引金額_上場分_外書きField; }
      set
      {
        if (差引金額_上場分_外書きField != value)
        {
          差引金額_上場分_外書きField = value;
          OnPropertyChanged("差引金額_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 99)]
    [DataMember]
    public string 差引金額_上場分_外書き括弧付き文字
    {
      get { return 差引金額_上場分_外書き括弧付き文字Field; }
      set
      {
        if (差引金額_上場分_外書き括弧付き文字Field != value)
        {
          差引金額_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("差引金額_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 100)]
    [DataMember]
    public bool 差引金額_上場分_外書きの有無
    {
      get { return 差引金額_上場分_外書きの有無Field; }
      set
      {
        if (差引金額_上場分_外書きの有無Field != value)
        {
          差引金額_上場分_外書きの有無Field = value;
          OnPropertyChanged("差引金額_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 101)]
    [DataMember]
    public string 差引金額_上場分_終了括弧
    {
      get { return 差引金額_上場分_終了括弧Field; }
      set
      {
        if (差引金額_上場分_終了括弧Field != value)
        {
          差引金額_上場分_終了括弧Field = value;
          OnPropertyChanged("差引金額_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 102)]
    [DataMember]
    public decimal? 差引金額_上場分_本書き
    {
      get { return 差引金額_上場分_本書きField; }
      set
      {
        if (差引金額_上場分_本書きField != value)
        {
          差引金額_上場分_本書きField = value;
          OnPropertyChanged("差引金額_上場分_本書き");
        }
      }
    }
    #endregion

    #region 特定投資株式の取得に要した金額の控除
    [XmlElement(Order = 103)]
    [DataMember]
    public string 特定投資株式の取得に要した金額の控除_未公開分_開始括弧
    {
      get { return 特定投資株式の取得に要した金額の控除_未公開分_開始括弧Field; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_未公開分_開始括弧Field != value)
        {
          特定投資株式の取得に要した金額の控除_未公開分_開始括弧Field = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 104)]
    [DataMember]
    public decimal? 特定投資株式の取得に要した金額の控除_未公開分_外書き
    {
      get { return 特定投資株式の取得に要した金額の控除_未公開分_外書きField; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_未公開分_外書きField != value)
        {
          特定投資株式の取得に要した金額の控除_未公開分_外書きField = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 105)]
    [DataMember]
    public string 特定投資株式の取得に要した金額の控除_未公開分_外書き括弧付き文字
    {
      get { return 特定投資株式の取得に要した金額の控除_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_未公開分_外書き括弧付き文字Field != value)
        {
          特定投資株式の取得に要した金額の控除_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 106)]
    [DataMember]
    public bool 特定投資株式の取得に要した金額の控除_未公開分_外書きの有無
    {
      get { return 特定投資株式の取得に要した金額の控除_未公開分_外書きの有無Field; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_未公開分_外書きの有無Field != value)
        {
          特定投資株式の取得に要した金額の控除_未公開分_外書きの有無Field = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 107)]
    [DataMember]
    public string 特定投資株式の取得に要した金額の控除_未公開分_終了括弧
    {
      get { return 特定投資株式の取得に要した金額の控除_未公開分_終了括弧Field; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_未公開分_終了括弧Field != value)
        {
          特定投資株式の取得に要した金額の控除_未公開分_終了括弧Field = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 108)]
    [DataMember]
    public decimal? 特定投資株式の取得に要した金額の控除_未公開分_本書き
    {
      get { return 特定投資株式の取得に要した金額の控除_未公開分_本書きField; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_未公開分_本書きField != value)
        {
          特定投資株式の取得に要した金額の控除_未公開分_本書きField = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 109)]
    [DataMember]
    public string 特定投資株式の取得に要した金額の控除_上場分_開始括弧
    {
      get { return 特定投資株式の取得に要した金額の控除_上場分_開始括弧Field; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_上場分_開始括弧Field != value)
        {
          特定投資株式の取得に要した金額の控除_上場分_開始括弧Field = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 110)]
    [DataMember]
    public decimal? 特定投資株式の取得に要した金額の控除_上場分_外書き
    {
      get { return 特定投資株式の取得に要した金額の控除_上場分_外書きField; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_上場分_外書きField != value)
        {
          特定投資株式の取得に要した金額の控除_上場分_外書きField = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 111)]
    [DataMember]
    public string 特定投資株式の取得に要した金額の控除_上場分_外書き括弧付き文字
    {
      get { return 特定投資株式の取得に要した金額の控除_上場分_外書き括弧付き文字Field; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_上場分_外書き括弧付き文字Field != value)
        {
          特定投資株式の取得に要した金額の控除_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 112)]
    [DataMember]
    public bool 特定投資株式の取得に要した金額の控除_上場分_外書きの有無
    {
      get { return 特定投資株式の取得に要した金額の控除_上場分_外書きの有無Field; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_上場分_外書きの有無Field != value)
        {
          特定投資株式の取得に要した金額の控除_上場分_外書きの有無Field = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 113)]
    [DataMember]
    public string 特定投資株式の取得に要した金額の控除_上場分_終了括弧
    {
      get { return 特定投資株式の取得に要した金額の控除_上場分_終了括弧Field; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_上場分_終了括弧Field != value)
        {
          特定投資株式の取得に要した金額の控除_上場分_終了括弧Field = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 114)]
    [DataMember]
    public decimal? 特定投資株式の取得に要した金額の控除_上場分_本書き
    {
      get { return 特定投資株式の取得に要した金額の控除_上場分_本書きField; }
      set
      {
        if (特定投資株式の取得に要した金額の控除_上場分_本書きField != value)
        {
          特定投資株式の取得に要した金額の控除_上場分_本書きField = value;
          OnPropertyChanged("特定投資株式の取得に要した金額の控除_上場分_本書き");
        }
      }
    }
    #endregion

    #region 所得金額
    [XmlElement(Order = 115)]
    [DataMember]
    public string 所得金額_未公開分_開始括弧
    {
      get { return 所得金額_未公開分_開始括弧Field; }
      set
      {
        if (所得金額_未公開分_開始括弧Field != value)
        {
          所得金額_未公開分_開始括弧Field = value;
          OnPropertyChanged("所得金額_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 116)]
    [DataMember]
    public decimal? 所得金額_未公開分_外書き
    {
      get { return 所得金額_未公開分_外書きField; }
      set
      {
        if (所得金額_未公開分_外書きField != value)
        {
          所得金額_未公開分_外書きField = value;
          OnPropertyChanged("所得金額_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 117)]
    [DataMember]
    public string 所得金額_未公開分_外書き括弧付き文字
    {
      get { return 所得金額_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (所得金額_未公開分_外書き括弧付き文字Field != value)
        {
          所得金額_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("所得金額_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 118)]
    [DataMember]
    public bool 所得金額_未公開分_外書きの有無
    {
      get { return 所得金額_未公開分_外書きの有無Field; }
      set
      {
        if (所得金額_未公開分_外書きの有無Field != value)
        {
          所得金額_未公開分_外書きの有無Field = value;
          OnPropertyChanged("所得金額_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 119)]
    [DataMember]
    public string 所得金額_未公開分_終了括弧
    {
      get { return 所得金額_未公開分_終了括弧Field; }
      set
      {
        if (所得金額_未公開分_終了括弧Field != value)
        {
          所得金額_未公開分_終了括弧Field = value;
          OnPropertyChanged("所得金額_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 120)]
    [DataMember]
    public decimal? 所得金額_未公開分_本書き
    {
      get { return 所得金額_未公開分_本書きField; }
      set
      {
        if (所得金額_未公開分_本書きField != value)
        {
          所得金額_未公開分_本書きField = value;
          OnPropertyChanged("所得金額_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 121)]
    [DataMember]
    public string 所得金額_上場分_開始括弧
    {
      get { return 所得金額_上場分_開始括弧Field; }
      set
      {
        if (所得金額_上場分_開始括弧Field != value)
        {
          所得金額_上場分_開始括弧Field = value;
          OnPropertyChanged("所得金額_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 122)]
    [DataMember]
    public decimal? 所得金額_上場分_外書き
    {
      get { return 所得金額_上場分_外書きField; }
      set
      {
        if (所得金額_上場分_外書きField != value)
        {
          所得金額_上場分_外書きField = value;
          OnPropertyChanged("所得金額_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 123)]
    [DataMember]
    public string 所得金額_上場分_外書き括弧付き文字
    {
      get { return 所得金額_上場分_外書き括弧付き文字Field; }
      set
      {
        if (所得金額_上場分_外書き括弧付き文字Field != value)
        {
          所得金額_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("所得金額_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 124)]
    [DataMember]
    public bool 所得金額_上場分_外書きの有無
    {
      get { return 所得金額_上場分_外書きの有無Field; }
      set
      {
        if (所得金額_上場分_外書きの有無Field != value)
        {
          所得金額_上場分_外書きの有無Field = value;
          OnPropertyChanged("所得金額_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 125)]
    [DataMember]
    public string 所得金額_上場分_終了括弧
    {
      get { return 所得金額_上場分_終了括弧Field; }
      set
      {
        if (所得金額_上場分_終了括弧Field != value)
        {
          所得金額_上場分_終了括弧Field = value;
          OnPropertyChanged("所得金額_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 126)]
    [DataMember]
    public decimal? 所得金額_上場分_本書き
    {
      get { return 所得金額_上場分_本書きField; }
      set
      {
        if (所得金額_上場分_本書きField != value)
        {
          所得金額_上場分_本書きField = value;
          OnPropertyChanged("所得金額_上場分_本書き");
        }
      }
    }
    #endregion

    #region 損失の金額
    [XmlElement(Order = 127)]
    [DataMember]
    public string 損失の金額_未公開分_開始括弧
    {
      get { return 損失の金額_未公開分_開始括弧Field; }
      set
      {
        if (損失の金額_未公開分_開始括弧Field != value)
        {
          損失の金額_未公開分_開始括弧Field = value;
          OnPropertyChanged("損失の金額_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 128)]
    [DataMember]
    public decimal? 損失の金額_未公開分_外書き
    {
      get { return 損失の金額_未公開分_外書きField; }
      set
      {
        if (損失の金額_未公開分_外書きField != value)
        {
          損失の金額_未公開分_外書きField = value;
          OnPropertyChanged("損失の金額_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 129)]
    [DataMember]
    public string 損失の金額_未公開分_外書き括弧付き文字
    {
      get { return 損失の金額_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (損失の金額_未公開分_外書き括弧付き文字Field != value)
        {
          損失の金額_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("損失の金額_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 130)]
    [DataMember]
    public bool 損失の金額_未公開分_外書きの有無
    {
      get { return 損失の金額_未公開分_外書きの有無Field; }
      set
      {
        if (損失の金額_未公開分_外書きの有無Field != value)
        {
          損失の金額_未公開分_外書きの有無Field = value;
          OnPropertyChanged("損失の金額_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 131)]
    [DataMember]
    public string 損失の金額_未公開分_終了括弧
    {
      get { return 損失の金額_未公開分_終了括弧Field; }
      set
      {
        if (損失の金額_未公開分_終了括弧Field != value)
        {
          損失の金額_未公開分_終了括弧Field = value;
          OnPropertyChanged("損失の金額_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 132)]
    [DataMember]
    public decimal? 損失の金額_未公開分_本書き
    {
      get { return 損失の金額_未公開分_本書きField; }
      set
      {
        if (損失の金額_未公開分_本書きField != value)
        {
          損失の金額_未公開分_本書きField = value;
          OnPropertyChanged("損失の金額_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 133)]
    [DataMember]
    public string 損失の金額_上場分_開始括弧
    {
      get { return 損失の金額_上場分_開始括弧Field; }
      set
      {
        if (損失の金額_上場分_開始括弧Field != value)
        {
          損失の金額_上場分_開始括弧Field = value;
          OnPropertyChanged("損失の金額_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 134)]
    [DataMember]
    public decimal? 損失の金額_上場分_外書き
    {
      get { return 損失の金額_上場分_外書きField; }
      set
      {
        if (損失の金額_上場分_外書きField != value)
        {
          損失の金額_上場分_外書きField = value;
          OnPropertyChanged("損失の金額_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 135)]
    [DataMember]
    public string 損失の金額_上場分_外書き括弧付き文字
    {
      get { return 損失の金額_上場分_外書き括弧付き文字Field; }
      set
      {
        if (損失の金額_上場分_外書き括弧付き文字Field != value)
        {
          損失の金額_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("損失の金額_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 136)]
    [DataMember]
    public bool 損失の金額_上場分_外書きの有無
    {
      get { return 損失の金額_上場分_外書きの有無Field; }
      set
      {
        if (損失の金額_上場分_外書きの有無Field != value)
        {
          損失の金額_上場分_外書きの有無Field = value;
          OnPropertyChanged("損失の金額_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 137)]
    [DataMember]
    public string 損失の金額_上場分_終了括弧
    {
      get { return 損失の金額_上場分_終了括弧Field; }
      set
      {
        if (損失の金額_上場分_終了括弧Field != value)
        {
          損失の金額_上場分_終了括弧Field = value;
          OnPropertyChanged("損失の金額_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 138)]
    [DataMember]
    public decimal? 損失の金額_上場分_本書き
    {
      get { return 損失の金額_上場分_本書きField; }
      set
      {
        if (損失の金額_上場分_本書きField != value)
        {
          損失の金額_上場分_本書きField = value;
          OnPropertyChanged("損失の金額_上場分_本書き");
        }
      }
    }
    #endregion

    #region 繰越控除後の所得金額
    [XmlElement(Order = 139)]
    [DataMember]
    public string 繰越控除後の所得金額_未公開分_開始括弧
    {
      get { return 繰越控除後の所得金額_未公開分_開始括弧Field; }
      set
      {
        if (繰越控除後の所得金額_未公開分_開始括弧Field != value)
        {
          繰越控除後の所得金額_未公開分_開始括弧Field = value;
          OnPropertyChanged("繰越控除後の所得金額_未公開分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 140)]
    [DataMember]
    public decimal? 繰越控除後の所得金額_未公開分_外書き
    {
      get { return 繰越控除後の所得金額_未公開分_外書きField; }
      set
      {
        if (繰越控除後の所得金額_未公開分_外書きField != value)
        {
          繰越控除後の所得金額_未公開分_外書きField = value;
          OnPropertyChanged("繰越控除後の所得金額_未公開分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 141)]
    [DataMember]
    public string 繰越控除後の所得金額_未公開分_外書き括弧付き文字
    {
      get { return 繰越控除後の所得金額_未公開分_外書き括弧付き文字Field; }
      set
      {
        if (繰越控除後の所得金額_未公開分_外書き括弧付き文字Field != value)
        {
          繰越控除後の所得金額_未公開分_外書き括弧付き文字Field = value;
          OnPropertyChanged("繰越控除後の所得金額_未公開分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 142)]
    [DataMember]
    public bool 繰越控除後の所得金額_未公開分_外書きの有無
    {
      get { return 繰越控除後の所得金額_未公開分_外書きの有無Field; }
      set
      {
        if (繰越控除後の所得金額_未公開分_外書きの有無Field != value)
        {
          繰越控除後の所得金額_未公開分_外書きの有無Field = value;
          OnPropertyChanged("繰越控除後の所得金額_未公開分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 143)]
    [DataMember]
    public string 繰越控除後の所得金額_未公開分_終了括弧
    {
      get { return 繰越控除後の所得金額_未公開分_終了括弧Field; }
      set
      {
        if (繰越控除後の所得金額_未公開分_終了括弧Field != value)
        {
          繰越控除後の所得金額_未公開分_終了括弧Field = value;
          OnPropertyChanged("繰越控除後の所得金額_未公開分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 144)]
    [DataMember]
    public decimal? 繰越控除後の所得金額_未公開分_本書き
    {
      get { return 繰越控除後の所得金額_未公開分_本書きField; }
      set
      {
        if (繰越控除後の所得金額_未公開分_本書きField != value)
        {
          繰越控除後の所得金額_未公開分_本書きField = value;
          OnPropertyChanged("繰越控除後の所得金額_未公開分_本書き");
        }
      }
    }

    [XmlElement(Order = 145)]
    [DataMember]
    public string 繰越控除後の所得金額_上場分_開始括弧
    {
      get { return 繰越控除後の所得金額_上場分_開始括弧Field; }
      set
      {
        if (繰越控除後の所得金額_上場分_開始括弧Field != value)
        {
          繰越控除後の所得金額_上場分_開始括弧Field = value;
          OnPropertyChanged("繰越控除後の所得金額_上場分_開始括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 146)]
    [DataMember]
    public decimal? 繰越控除後の所得金額_上場分_外書き
    {
      get { return 繰越控除後の所得金額_上場分_外書きField; }
      set
      {
        if (繰越控除後の所得金額_上場分_外書きField != value)
        {
          繰越控除後の所得金額_上場分_外書きField = value;
          OnPropertyChanged("繰越控除後の所得金額_上場分_外書き");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 147)]
    [DataMember]
    public string 繰越控除後の所得金額_上場分_外書き括弧付き文字
    {
      get { return 繰越控除後の所得金額_上場分_外書き括弧付き文字Field; }
      set
      {
        if (繰越控除後の所得金額_上場分_外書き括弧付き文字Field != value)
        {
          繰越控除後の所得金額_上場分_外書き括弧付き文字Field = value;
          OnPropertyChanged("繰越控除後の所得金額_上場分_外書き括弧付き文字");
        }
      }
    }

    [XmlElement(Order = 148)]
    [DataMember]
    public bool 繰越控除後の所得金額_上場分_外書きの有無
    {
      get { return 繰越控除後の所得金額_上場分_外書きの有無Field; }
      set
      {
        if (繰越控除後の所得金額_上場分_外書きの有無Field != value)
        {
          繰越控除後の所得金額_上場分_外書きの有無Field = value;
          OnPropertyChanged("繰越控除後の所得金額_上場分_外書きの有無");
        }
      }
    }

    [XmlElement(Order = 149)]
    [DataMember]
    public string 繰越控除後の所得金額_上場分_終了括弧
    {
      get { return 繰越控除後の所得金額_上場分_終了括弧Field; }
      set
      {
        if (繰越控除後の所得金額_上場分_終了括弧Field != value)
        {
          繰越控除後の所得金額_上場分_終了括弧Field = value;
          OnPropertyChanged("繰越控除後の所得金額_上場分_終了括弧");
        }
      }
    }

    [XmlElement(IsNullable = true, Order = 150)]
    [DataMember]
    public decimal? 繰越控除後の所得金額_上場分_本書き
    {
      get { return 繰越控除後の所得金額_上場分_本書きField; }
      set
      {
        if (繰越控除後の所得金額_上場分_本書きField != value)
        {
          繰越控除後の所得金額_上場分_本書きField = value;
          OnPropertyChanged("繰越控除後の所得金額_上場分_本書き");
        }
      }
    }
    #endregion

    #region 桁数
    public virtual int 収入金額_譲渡_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_譲渡_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_譲渡_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_譲渡_上場分_本書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_その他_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_その他_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_その他_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_その他_上場分_本書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_小計_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_小計_未公開分_本書き_totalDigits { get { return 10; } }
    public virtual int 収入金額_小計_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 収入金額_小計_上場分_本書き_totalDigits { get { return 10; } }
    public virtual int 必要経費又は譲渡に要した費用等_取得費_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_取得費_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_取得費_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_取得費_上場分_本書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_その他_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_その他_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_その他_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_その他_上場分_本書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_小計_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_小計_未公開分_本書き_totalDigits { get { return 10; } }
    public virtual int 必要経費又は譲渡に要した費用等_小計_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 必要経費又は譲渡に要した費用等_小計_上場分_本書き_totalDigits { get { return 10; } }
    public virtual int 特定管理株式等のみなし譲渡損失の金額_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 特定管理株式等のみなし譲渡損失の金額_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 差引金額_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 差引金額_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 差引金額_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 差引金額_上場分_本書き_totalDigits { get { return 9; } }
    public virtual int 特定投資株式の取得に要した金額の控除_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 特定投資株式の取得に要した金額の控除_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 特定投資株式の取得に要した金額の控除_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 特定投資株式の取得に要した金額の控除_上場分_本書き_totalDigits { get { return 9; } }
    public virtual int 所得金額_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 所得金額_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 所得金額_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 所得金額_上場分_本書き_totalDigits { get { return 9; } }
    public virtual int 損失の金額_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 損失の金額_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 損失の金額_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 損失の金額_上場分_本書き_totalDigits { get { return 9; } }
    public virtual int 繰越控除後の所得金額_未公開分_外書き_totalDigits { get { return 9; } }
    public virtual int 繰越控除後の所得金額_未公開分_本書き_totalDigits { get { return 9; } }
    public virtual int 繰越控除後の所得金額_上場分_外書き_totalDigits { get { return 9; } }
    public virtual int 繰越控除後の所得金額_上場分_本書き_totalDigits { get { return 9; } }

    public virtual int 収入金額_譲渡_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_譲渡_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_譲渡_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_譲渡_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_その他_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_その他_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_その他_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_その他_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_小計_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_小計_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_小計_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 収入金額_小計_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_取得費_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_取得費_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_取得費_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_取得費_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_その他_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_その他_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_その他_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_その他_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_小計_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_小計_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_小計_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 必要経費又は譲渡に要した費用等_小計_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 特定管理株式等のみなし譲渡損失の金額_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 特定管理株式等のみなし譲渡損失の金額_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 差引金額_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 差引金額_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 差引金額_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 差引金額_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 特定投資株式の取得に要した金額の控除_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 特定投資株式の取得に要した金額の控除_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 特定投資株式の取得に要した金額の控除_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 特定投資株式の取得に要した金額の控除_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 所得金額_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 所得金額_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 所得金額_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 所得金額_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 損失の金額_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 損失の金額_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 損失の金額_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 損失の金額_上場分_本書き_fractionDigits { get { return 0; } }
    public virtual int 繰越控除後の所得金額_未公開分_外書き_fractionDigits { get { return 0; } }
    public virtual int 繰越控除後の所得金額_未公開分_本書き_fractionDigits { get { return 0; } }
    public virtual int 繰越控除後の所得金額_上場分_外書き_fractionDigits { get { return 0; } }
    public virtual int 繰越控除後の所得金額_上場分_本書き_fractionDigits { get { return 0; } }
    #endregion
  }
}
