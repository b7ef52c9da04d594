using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    [Serializable]
    [GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [DataContract(Name = "青色申告決算書_農業所得用Page3")]
    public class 青色申告決算書_農業所得用Page3 : INotifyPropertyChanged
    {
        private ObservableCollection<青色申告決算書_農業所得用Page3固定資産> 固定資産Field;

        private decimal? 固定資産_普通償却費_計Field;

        private decimal? 固定資産_割増償却費_計Field;

        private decimal? 固定資産_償却費合計_計Field;

        private decimal? 固定資産_必要経費算入額_計Field;

        private decimal? 固定資産_未償却残高_計Field;

        private decimal? 固定資産_減価償却費合計Field;

        private decimal? 固定資産_決算額Field;

        private decimal? 固定資産_決算額との差額Field;

        private bool 償却費合計_BizチェックField;

        private ObservableCollection<青色申告決算書_農業所得用Page3育成費用> 育成費用Field;

        private ObservableCollection<青色申告決算書_農業所得用Page3計算方法> 計算方法Field;

        private decimal? 前年からの繰越額_計Field;

        private decimal? 育成費用明細_1_計Field;

        private decimal? 育成費用明細_2_計Field;

        private decimal? 育成費用明細_3_計Field;

        private decimal? 育成費用明細_4_計Field;

        private decimal? 育成費用明細_5_計Field;

        private decimal? 取得価額_計Field;

        private decimal? 翌年への繰越額_計Field;

        private decimal? 育成費用_決算額Field;

        private decimal? 育成費用_決算額との差額Field;

        private ObservableCollection<青色申告決算書_農業所得用Page3地代賃借> 地代賃借Field;

        private decimal? 地代家賃_計Field;

        private decimal? 地代家賃_決算額Field;

        private decimal? 地代家賃_決算額との差額Field;

        private ObservableCollection<青色申告決算書_農業所得用Page3利子割引料> 利子割引料Field;

        private decimal? 利子割引料_計Field;

        private decimal? 利子割引料_決算書との差額Field;

        private ObservableCollection<青色申告決算書_農業所得用Page3税理士等の報酬> 税理士等の報酬Field;

        public 青色申告決算書_農業所得用Page3()
        {
            this.税理士等の報酬Field = new ObservableCollection<青色申告決算書_農業所得用Page3税理士等の報酬>();
            this.利子割引料Field = new ObservableCollection<青色申告決算書_農業所得用Page3利子割引料>();
            this.地代賃借Field = new ObservableCollection<青色申告決算書_農業所得用Page3地代賃借>();
            this.計算方法Field = new ObservableCollection<青色申告決算書_農業所得用Page3計算方法>();
            this.育成費用Field = new ObservableCollection<青色申告決算書_農業所得用Page3育成費用>();
            this.固定資産Field = new ObservableCollection<青色申告決算書_農業所得用Page3固定資産>();
        }

        [XmlElement("固定資産", Order = 0)]
        [DataMember]
        public ObservableCollection<青色申告決算書_農業所得用Page3固定資産> 固定資産
        {
            get
            {
                return this.固定資産Field;
            }

            set
            {
                if ((this.固定資産Field != value))
                {
                    this.固定資産Field = value;
                    this.OnPropertyChanged("固定資産");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 1)]
        [DataMember]
        public decimal? 固定資産_普通償却費_計
        {
            get
            {
                return this.固定資産_普通償却費_計Field;
            }

            set
            {
                if ((this.固定資産_普通償却費_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.固定資産_普通償却費_計Field.HasValue != value.HasValue))
                {
                    this.固定資産_普通償却費_計Field = value;
                    this.OnPropertyChanged("固定資産_普通償却費_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 2)]
        [DataMember]
        public decimal? 固定資産_割増償却費_計
        {
            get
            {
                return this.固定資産_割増償却費_計Field;
            }

            set
            {
                if ((this.固定資産_割増償却費_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.固定資産_割増償却費_計Field.HasValue != value.HasValue))
                {
                    this.固定資産_割増償却費_計Field = value;
                    this.OnPropertyChanged("固定資産_割増償却費_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 3)]
        [DataMember]
        public decimal? 固定資産_償却費合計_計
        {
            get
            {
                return this.固定資産_償却費合計_計Field;
            }

            set
            {
                if ((this.固定資産_償却費合計_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.固定資産_償却費合計_計Field.HasValue != value.HasValue))
                {
                    this.固定資産_償却費合計_計Field = value;
                    this.OnPropertyChanged("固定資産_償却費合計_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 4)]
        [DataMember]
        public decimal? 固定資産_必要経費算入額_計
        {
            get
            {
                return this.固定資産_必要経費算入額_計Field;
            }

            set
            {
                if ((this.固定資産_必要経費算入額_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.固定資産_必要経費算入額_計Field.HasValue != value.HasValue))
                {
                    this.固定資産_必要経費算入額_計Field = value;
                    this.OnPropertyChanged("固定資産_必要経費算入額_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 5)]
        [DataMember]
        public decimal? 固定資産_未償却残高_計
        {
            get
            {
                return this.固定資産_未償却残高_計Field;
            }

            set
            {
                if ((this.固定資産_未償却残高_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.固定資産_未償却残高_計Field.HasValue != value.HasValue))
                {
                    this.固定資産_未償却残高_計Field = value;
                    this.OnPropertyChanged("固定資産_未償却残高_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 6)]
        [DataMember]
        public decimal? 固定資産_減価償却費合計
        {
            get
            {
                return this.固定資産_減価償却費合計Field;
            }

            set
            {
                if ((this.固定資産_減価償却費合計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.固定資産_減価償却費合計Field.HasValue != value.HasValue))
                {
                    this.固定資産_減価償却費合計Field = value;
                    this.OnPropertyChanged("固定資産_減価償却費合計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 7)]
        [DataMember]
        public decimal? 固定資産_決算額
        {
            get
            {
                return this.固定資産_決算額Field;
            }

            set
            {
                if ((this.固定資産_決算額Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.固定資産_決算額Field.HasValue != value.HasValue))
                {
                    this.固定資産_決算額Field = value;
                    this.OnPropertyChanged("固定資産_決算額");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 8)]
        [DataMember]
        public decimal? 固定資産_決算額との差額
        {
            get
            {
                return this.固定資産_決算額との差額Field;
            }

            set
            {
                if ((this.固定資産_決算額との差額Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.固定資産_決算額との差額Field.HasValue != value.HasValue))
                {
                    this.固定資産_決算額との差額Field = value;
                    this.OnPropertyChanged("固定資産_決算額との差額");
                }
            }
        }

        [XmlElement(Order = 9)]
        [DataMember]
        public bool 償却費合計_Bizチェック
        {
            get
            {
                return this.償却費合計_BizチェックField;
            }

            set
            {
                if ((this.償却費合計_BizチェックField != value))
                {
                    this.償却費合計_BizチェックField = value;
                    this.OnPropertyChanged("償却費合計_Bizチェック");
                }
            }
        }

        [XmlElement("育成費用", Order = 10)]
        [DataMember]
        public ObservableCollection<青色申告決算書_農業所得用Page3育成費用> 育成費用
        {
            get
            {
                return this.育成費用Field;
            }

            set
            {
                if ((this.育成費用Field != value))
                {
                    this.育成費用Field = value;
                    this.OnPropertyChanged("育成費用");
                }
            }
        }

        [XmlElement("計算方法", Order = 11)]
        [DataMember]
        public ObservableCollection<青色申告決算書_農業所得用Page3計算方法> 計算方法
        {
            get
            {
                return this.計算方法Field;
            }

            set
            {
                if ((this.計算方法Field != value))
                {
                    this.計算方法Field = value;
                    this.OnPropertyChanged("計算方法");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 12)]
        [DataMember]
        public decimal? 前年からの繰越額_計
        {
            get
            {
                return this.前年からの繰越額_計Field;
            }

            set
            {
                if ((this.前年からの繰越額_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.前年からの繰越額_計Field.HasValue != value.HasValue))
                {
                    this.前年からの繰越額_計Field = value;
                    this.OnPropertyChanged("前年からの繰越額_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 13)]
        [DataMember]
        public decimal? 育成費用明細_1_計
        {
            get
            {
                return this.育成費用明細_1_計Field;
            }

            set
            {
                if ((this.育成費用明細_1_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.育成費用明細_1_計Field.HasValue != value.HasValue))
                {
                    this.育成費用明細_1_計Field = value;
                    this.OnPropertyChanged("育成費用明細_1_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 14)]
        [DataMember]
        public decimal? 育成費用明細_2_計
        {
            get
            {
                return this.育成費用明細_2_計Field;
            }

            set
            {
                if ((this.育成費用明細_2_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.育成費用明細_2_計Field.HasValue != value.HasValue))
                {
                    this.育成費用明細_2_計Field = value;
                    this.OnPropertyChanged("育成費用明細_2_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 15)]
        [DataMember]
        public decimal? 育成費用明細_3_計
        {
            get
            {
                return this.育成費用明細_3_計Field;
            }

            set
            {
                if ((this.育成費用明細_3_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.育成費用明細_3_計Field.HasValue != value.HasValue))
                {
                    this.育成費用明細_3_計Field = value;
                    this.OnPropertyChanged("育成費用明細_3_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 16)]
        [DataMember]
        public decimal? 育成費用明細_4_計
        {
            get
            {
                return this.育成費用明細_4_計Field;
            }

            set
            {
                if ((this.育成費用明細_4_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.育成費用明細_4_計Field.HasValue != value.HasValue))
                {
                    this.育成費用明細_4_計Field = value;
                    this.OnPropertyChanged("育成費用明細_4_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 17)]
        [DataMember]
        public decimal? 育成費用明細_5_計
        {
            get
            {
                return this.育成費用明細_5_計Field;
            }

            set
            {
                if ((this.育成費用明細_5_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.育成費用明細_5_計Field.HasValue != value.HasValue))
                {
                    this.育成費用明細_5_計Field = value;
                    this.OnPropertyChanged("育成費用明細_5_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 18)]
        [DataMember]
        public decimal? 取得価額_計
        {
            get
            {
                return this.取得価額_計Field;
            }

            set
            {
                if ((this.取得価額_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.取得価額_計Field.HasValue != value.HasValue))
                {
                    this.取得価額_計Field = value;
                    this.OnPropertyChanged("取得価額_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 19)]
        [DataMember]
        public decimal? 翌年への繰越額_計
        {
            get
            {
                return this.翌年への繰越額_計Field;
            }

            set
            {
                if ((this.翌年への繰越額_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.翌年への繰越額_計Field.HasValue != value.HasValue))
                {
                    this.翌年への繰越額_計Field = value;
                    this.OnPropertyChanged("翌年への繰越額_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 20)]
        [DataMember]
        public decimal? 育成費用_決算額
        {
            get
            {
                return this.育成費用_決算額Field;
            }

            set
            {
                if ((this.育成費用_決算額Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.育成費用_決算額Field.HasValue != value.HasValue))
                {
                    this.育成費用_決算額Field = value;
                    this.OnPropertyChanged("育成費用_決算額");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 21)]
        [DataMember]
        public decimal? 育成費用_決算額との差額
        {
            get
            {
                return this.育成費用_決算額との差額Field;
            }

            set
            {
                if ((this.育成費用_決算額との差額Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.育成費用_決算額との差額Field.HasValue != value.HasValue))
                {
                    this.育成費用_決算額との差額Field = value;
                    this.OnPropertyChanged("育成費用_決算額との差額");
                }
            }
        }

        [XmlElement("地代賃借", Order = 22)]
        [DataMember]
        public ObservableCollection<青色申告決算書_農業所得用Page3地代賃借> 地代賃借
        {
            get
            {
                return this.地代賃借Field;
            }

            set
            {
                if ((this.地代賃借Field != value))
                {
                    this.地代賃借Field = value;
                    this.OnPropertyChanged("地代賃借");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 23)]
        [DataMember]
        public decimal? 地代家賃_計
        {
            get
            {
                return this.地代家賃_計Field;
            }

            set
            {
                if ((this.地代家賃_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.地代家賃_計Field.HasValue != value.HasValue))
                {
                    this.地代家賃_計Field = value;
                    this.OnPropertyChanged("地代家賃_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 24)]
        [DataMember]
        public decimal? 地代家賃_決算額
        {
            get
            {
                return this.地代家賃_決算額Field;
            }

            set
            {
                if ((this.地代家賃_決算額Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.地代家賃_決算額Field.HasValue != value.HasValue))
                {
                    this.地代家賃_決算額Field = value;
                    this.OnPropertyChanged("地代家賃_決算額");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 25)]
        [DataMember]
        public decimal? 地代家賃_決算額との差額
        {
            get
            {
                return this.地代家賃_決算額との差額Field;
            }

            set
            {
                if ((this.地代家賃_決算額との差額Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.地代家賃_決算額との差額Field.HasValue != value.HasValue))
                {
                    this.地代家賃_決算額との差額Field = value;
                    this.OnPropertyChanged("地代家賃_決算額との差額");
                }
            }
        }

        [XmlElement("利子割引料", Order = 26)]
        [DataMember]
        public ObservableCollection<青色申告決算書_農業所得用Page3利子割引料> 利子割引料
        {
            get
            {
                return this.利子割引料Field;
            }

            set
            {
                if ((this.利子割引料Field != value))
                {
                    this.利子割引料Field = value;
                    this.OnPropertyChanged("利子割引料");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 27)]
        [DataMember]
        public decimal? 利子割引料_計
        {
            get
            {
                return this.利子割引料_計Field;
            }

            set
            {
                if ((this.利子割引料_計Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.利子割引料_計Field.HasValue != value.HasValue))
                {
                    this.利子割引料_計Field = value;
                    this.OnPropertyChanged("利子割引料_計");
                }
            }
        }

        [XmlElement(IsNullable = true, Order = 28)]
        [DataMember]
        public decimal? 利子割引料_決算書との差額
        {
            get
            {
                return this.利子割引料_決算書との差額Field;
            }

            set
            {
                if ((this.利子割引料_決算書との差額Field.GetValueOrDefault() != value.GetValueOrDefault()) || (this.利子割引料_決算書との差額Field.HasValue != value.HasValue))
                {
                    this.利子割引料_決算書との差額Field = value;
                    this.OnPropertyChanged("利子割引料_決算書との差額");
                }
            }
        }

        [XmlElement("税理士等の報酬", Order = 29)]
        [DataMember]
        public ObservableCollection<青色申告決算書_農業所得用Page3税理士等の報酬> 税理士等の報酬
        {
            get
            {
                return this.税理士等の報酬Field;
            }

            set
            {
                if ((this.税理士等の報酬Field != value))
                {
                    this.税理士等の報酬Field = value;
                    this.OnPropertyChanged("税理士等の報酬");
                }
            }
        }

        public virtual int 固定資産_普通償却費_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 固定資産_割増償却費_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 固定資産_償却費合計_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 固定資産_必要経費算入額_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 固定資産_未償却残高_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 固定資産_減価償却費合計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 固定資産_決算額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 固定資産_決算額との差額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 育成費用_totalDigits
        {
            get
            {
                return 2;
            }
        }

        public virtual int 計算方法_totalDigits
        {
            get
            {
                return 4;
            }
        }

        public virtual int 前年からの繰越額_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 育成費用明細_1_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 育成費用明細_2_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 育成費用明細_3_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 育成費用明細_4_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 育成費用明細_5_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 取得価額_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 翌年への繰越額_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 育成費用_決算額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 育成費用_決算額との差額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 地代賃借_totalDigits
        {
            get
            {
                return 2;
            }
        }

        public virtual int 地代家賃_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 地代家賃_決算額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 地代家賃_決算額との差額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 利子割引料_totalDigits
        {
            get
            {
                return 2;
            }
        }

        public virtual int 利子割引料_計_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 利子割引料_決算書との差額_totalDigits
        {
            get
            {
                return 12;
            }
        }

        public virtual int 固定資産_普通償却費_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 固定資産_割増償却費_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 固定資産_償却費合計_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 固定資産_必要経費算入額_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 固定資産_未償却残高_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 固定資産_減価償却費合計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 固定資産_決算額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 固定資産_決算額との差額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 前年からの繰越額_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 育成費用明細_1_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 育成費用明細_2_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 育成費用明細_3_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 育成費用明細_4_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 育成費用明細_5_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 取得価額_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 翌年への繰越額_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 育成費用_決算額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 育成費用_決算額との差額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 地代家賃_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 地代家賃_決算額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 地代家賃_決算額との差額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 利子割引料_計_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public virtual int 利子割引料_決算書との差額_fractionDigits
        {
            get
            {
                return 0;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
