using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    /// <summary>
    /// 帳票の文字列項目: the text (Value) and the most bytes the form takes (maxbytes, Shift_JIS
    /// bytes, so a full-width character counts two). Each item type below sets its own maxbytes.
    /// </summary>
    [System.Serializable]
    [DataContract(Name = "帳票文字列Type")]
    public abstract class 帳票文字列Type : INotifyPropertyChanged
    {
        private int maxbytesField;

        // An item not yet filled in is empty text, not null: the models trim it as it is.
        private string valueField = string.Empty;

        protected 帳票文字列Type(int maxbytes)
        {
            this.maxbytesField = maxbytes;
        }

        [XmlAttribute]
        [DataMember]
        public int maxbytes
        {
            get { return this.maxbytesField; }
            set
            {
                if (this.maxbytesField != value)
                {
                    this.maxbytesField = value;
                    this.OnPropertyChanged("maxbytes");
                }
            }
        }

        [XmlText]
        [DataMember]
        public string Value
        {
            get { return this.valueField; }
            set
            {
                if (this.valueField != value)
                {
                    this.valueField = value;
                    this.OnPropertyChanged("Value");
                }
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

    /// <summary>氏名</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<氏名Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "氏名Type")]
    public class 氏名Type : 帳票文字列Type
    {
        public 氏名Type() : base(40) { }
    }

    /// <summary>B表の氏名</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<B表氏名Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "B表氏名Type")]
    public class B表氏名Type : 帳票文字列Type
    {
        public B表氏名Type() : base(40) { }
    }

    /// <summary>フリガナ</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<フリガナType>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "フリガナType")]
    public class フリガナType : 帳票文字列Type
    {
        public フリガナType() : base(60) { }
    }

    /// <summary>B表のフリガナ</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<B表フリガナType>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "B表フリガナType")]
    public class B表フリガナType : 帳票文字列Type
    {
        public B表フリガナType() : base(60) { }
    }

    /// <summary>B表の名称</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<B表名称Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "B表名称Type")]
    public class B表名称Type : 帳票文字列Type
    {
        public B表名称Type() : base(40) { }
    }

    /// <summary>住所（上段・下段の一行分）</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<住所Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "住所Type")]
    public class 住所Type : 帳票文字列Type
    {
        public 住所Type() : base(60) { }
    }

    /// <summary>一行に収める住所</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<住所1行Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "住所1行Type")]
    public class 住所1行Type : 帳票文字列Type
    {
        public 住所1行Type() : base(100) { }
    }

    /// <summary>屋号</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<屋号Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "屋号Type")]
    public class 屋号Type : 帳票文字列Type
    {
        public 屋号Type() : base(60) { }
    }

    /// <summary>業種名</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<業種名Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "業種名Type")]
    public class 業種名Type : 帳票文字列Type
    {
        public 業種名Type() : base(30) { }
    }

    /// <summary>電話番号の市外局番</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<市外局番Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "市外局番Type")]
    public class 市外局番Type : 帳票文字列Type
    {
        public 市外局番Type() : base(6) { }
    }

    /// <summary>電話番号の市内局番</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<市内局番Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "市内局番Type")]
    public class 市内局番Type : 帳票文字列Type
    {
        public 市内局番Type() : base(4) { }
    }

    /// <summary>電話番号の加入者番号</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<加入者番号Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "加入者番号Type")]
    public class 加入者番号Type : 帳票文字列Type
    {
        public 加入者番号Type() : base(4) { }
    }

    /// <summary>個人番号</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<個人番号Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "個人番号Type")]
    public class 個人番号Type : 帳票文字列Type
    {
        public 個人番号Type() : base(12) { }
    }

    /// <summary>続柄</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<続柄Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "続柄Type")]
    public class 続柄Type : 帳票文字列Type
    {
        public 続柄Type() : base(12) { }
    }

    /// <summary>B表の続柄</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<B表続柄8Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "B表続柄8Type")]
    public class B表続柄8Type : 帳票文字列Type
    {
        public B表続柄8Type() : base(8) { }
    }

    /// <summary>決算書の項目名称</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<決算書項目名称Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "決算書項目名称Type")]
    public class 決算書項目名称Type : 帳票文字列Type
    {
        public 決算書項目名称Type() : base(14) { }
    }

    /// <summary>用途</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<用途Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "用途Type")]
    public class 用途Type : 帳票文字列Type
    {
        public 用途Type() : base(20) { }
    }

    /// <summary>貸家・貸地等の別</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<貸家貸地等の別Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "貸家貸地等の別Type")]
    public class 貸家貸地等の別Type : 帳票文字列Type
    {
        public 貸家貸地等の別Type() : base(20) { }
    }

    /// <summary>本年中における特殊事情</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<特殊事情Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "特殊事情Type")]
    public class 特殊事情Type : 帳票文字列Type
    {
        public 特殊事情Type() : base(400) { }
    }

    /// <summary>本年中における特殊事情（青色申告決算書 不動産所得用）</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<青不特殊事情Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "青不特殊事情Type")]
    public class 青不特殊事情Type : 帳票文字列Type
    {
        public 青不特殊事情Type() : base(400) { }
    }

    /// <summary>計算方法</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<計算方法Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "計算方法Type")]
    public class 計算方法Type : 帳票文字列Type
    {
        public 計算方法Type() : base(100) { }
    }

    /// <summary>計算過程等 その他</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<計算過程等その他Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "計算過程等その他Type")]
    public class 計算過程等その他Type : 帳票文字列Type
    {
        public 計算過程等その他Type() : base(100) { }
    }

    /// <summary>農産物の数量（小数点以下2桁）</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<農産物数量Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "農産物数量Type")]
    public class 農産物数量Type : 帳票文字列Type
    {
        public 農産物数量Type() : base(7) { }
    }

    /// <summary>農産物以外の数量（小数点以下2桁）</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<農産物以外数量Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "農産物以外数量Type")]
    public class 農産物以外数量Type : 帳票文字列Type
    {
        public 農産物以外数量Type() : base(7) { }
    }

    /// <summary>収穫量・生産頭羽数（小数点以下1桁）</summary>
    [System.Serializable]
    [TypeConverter(typeof(帳票データTypeConverter<収穫量数量Type>))]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "収穫量数量Type")]
    public class 収穫量数量Type : 帳票文字列Type
    {
        public 収穫量数量Type() : base(7) { }
    }
}
