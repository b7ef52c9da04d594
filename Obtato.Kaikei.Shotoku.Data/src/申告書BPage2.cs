using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V2_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V3_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V4_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V5_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V6_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V7_0))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V9))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V10))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V11))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V12))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書BPage2_V13))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
    [DataContract(Name = "申告書BPage2")]
    [KnownType(typeof(申告書BPage2_V2_0))]
    [KnownType(typeof(申告書BPage2_V3_0))]
    [KnownType(typeof(申告書BPage2_V4_0))]
    [KnownType(typeof(申告書BPage2_V5_0))]
    [KnownType(typeof(申告書BPage2_V6_0))]
    [KnownType(typeof(申告書BPage2_V7_0))]
	[KnownType(typeof(申告書BPage2_V9))]
    [KnownType(typeof(申告書BPage2_V10))]
    [KnownType(typeof(申告書BPage2_V11))]
    [KnownType(typeof(申告書BPage2_V12))]
    [KnownType(typeof(申告書BPage2_V13))]
    public class 申告書BPage2 : INotifyPropertyChanged
    {
        #region Privateフィールド
        private System.Nullable<decimal> 年分Field;

        private 住所Type 住所_上段Field;

        private 住所Type 住所_下段Field;

        private 屋号Type 屋号Field;

        private B表フリガナType フリガナField;

        private B表氏名Type 氏名Field;

        private string 番号Field;

        private ObservableCollection<申告書BPage2所得内訳> 所得内訳Field;

        private System.Nullable<decimal> 所得内訳_源泉徴収税額_計Field;

        private ObservableCollection<申告書BPage2事業専従者> 事業専従者Field;

        private System.Nullable<decimal> 事業専従者_専従者給与_計Field;

        private string 特例適用条文等Field;

        private ObservableCollection<申告書BPage2雑所得等> 雑所得等Field;

        private string 雑損控除_損害の原因Field;

        private System.Nullable<System.DateTime> 雑損控除_損害年月日Field;

        private string 雑損控除_損害を受けた資産の種類Field;

        private System.Nullable<decimal> 雑損控除_損害金額Field;

        private System.Nullable<decimal> 雑損控除_補てん対象額Field;

        private System.Nullable<decimal> 雑損控除_災害関連支出額Field;

        private System.Nullable<decimal> 医療費控除_支払医療費Field;

        private System.Nullable<decimal> 医療費控除_補てん対象額Field;

        private ObservableCollection<申告書BPage2社会保険料控除> 社会保険料控除Field;

        private System.Nullable<decimal> 社会保険料控除_計Field;

        private ObservableCollection<申告書BPage2小規模企業共済等掛金控除> 小規模企業共済等掛金控除Field;

        private System.Nullable<decimal> 小規模企業共済等掛金控除_計Field;

        private System.Nullable<decimal> 生命保険料控除_一般_計Field;

        private System.Nullable<decimal> 生命保険料控除_個人年金_計Field;

        private bool 生命保険料控除_源泉徴収票の金額を入力するField;

        private string 生命保険料控除_一般_計_源泉徴収票の通りField;

        private string 生命保険料控除_個人年金_計_源泉徴収票の通りField;

        private System.Nullable<decimal> 地震保険料控除_地震保険_計Field;

        private System.Nullable<decimal> 地震保険料控除_旧長期損害_計Field;

        private bool 地震保険料控除_源泉徴収票の金額を入力するField;

        private string 地震保険料控除_地震保険_計_源泉徴収票の通りField;

        private string 地震保険料控除_旧長期損害_計_源泉徴収票の通りField;

        private string 寄附先の所在地Field;

        private string 寄附先の名称Field;

        private System.Nullable<decimal> 寄附金額Field;

        private bool 寡婦控除Field;

        private bool 寡婦控除_要因_死別Field;

        private bool 寡婦控除_要因_生死不明Field;

        private bool 寡婦控除_要因_離婚Field;

        private bool 寡婦控除_要因_未帰還Field;

        private bool 勤労学生控除Field;

        private string 勤労学生控除_学校名Field;

        private ObservableCollection<申告書BPage2障害者控除> 障害者控除Field;

        private B表氏名Type 配偶者控除_氏名Field;

        private System.Nullable<System.DateTime> 配偶者控除_生年月日Field;

        private bool 配偶者控除_配偶者控除Field;

        private bool 配偶者控除_配偶者特別控除Field;

        private ObservableCollection<申告書BPage2扶養控除> 扶養控除Field;

        private ObservableCollection<申告書BPage2扶養控除_印刷> 扶養控除_印刷Field;

        private System.Nullable<decimal> 扶養控除額_計Field;

        private System.Nullable<decimal> 扶養控除額_計_印刷Field;

        private bool 給与から差引きField;

        private bool 自分で納付Field;

        private bool 徴収方法の選択_BizチェックField;

        private B表氏名Type 別居控除対象者等_氏名Field;

        private string 別居控除対象者等_住所_上段Field;

        private string 別居控除対象者等_住所_下段Field;

        private B表氏名Type 控除対象配偶者とした専従者_氏名Field;

        private System.Nullable<decimal> 控除対象配偶者とした専従者_給与Field;

        private System.Nullable<decimal> 住民税_配当に関する住民税の特例Field;

        private System.Nullable<decimal> 住民税_非居住者特例Field;

        private System.Nullable<decimal> 住民税_配当割額控除額Field;

        private System.Nullable<decimal> 住民税_株式等割額控除額Field;

        private System.Nullable<decimal> 寄附金税額控除_都道府県市区町村Field;

        private System.Nullable<decimal> 寄附金税額控除_募金等Field;

        private System.Nullable<decimal> 条例指定分_都道府県Field;

        private System.Nullable<decimal> 条例指定分_市区町村Field;

        private System.Nullable<decimal> 事業税_非課税所得_番号Field;

        private System.Nullable<decimal> 事業税_非課税所得_所得金額Field;

        private System.Nullable<decimal> 事業税_不動産所得Field;

        private System.Nullable<decimal> 事業税_青色申告特別控除額Field;

        private bool 事業税_青色申告特別控除額_BizチェックField;

        private System.Nullable<decimal> 事業税_譲渡損失などField;

        private 申告書BPage2前年中の開廃業 前年中の開廃業Field;

        private 申告書BPage2OCR印刷オプション oCR印刷オプションField;
        #endregion

        #region Constantsプロパティ
        public const int 所得の内訳_項目数 = 6;

        public const int 事業専従者に関する事項_項目数 = 3;

        public const int 雑所得_項目数 = 4;

        public const int 社会保険料控除_項目数 = 3;

        public const int 小規模企業共済等掛金控除_項目数 = 3;

        public const int 障害者控除_項目数 = 3;

        public const int 扶養控除_項目数 = 4;
        #endregion

        #region コンストラクタ
        public 申告書BPage2()
        {
            this.oCR印刷オプションField = new 申告書BPage2OCR印刷オプション();
            this.前年中の開廃業Field = new 申告書BPage2前年中の開廃業();
            this.控除対象配偶者とした専従者_氏名Field = new B表氏名Type();
            this.別居控除対象者等_氏名Field = new B表氏名Type();
            this.扶養控除_印刷Field = new ObservableCollection<申告書BPage2扶養控除_印刷>();
            this.扶養控除Field = new ObservableCollection<申告書BPage2扶養控除>();
            this.配偶者控除_氏名Field = new B表氏名Type();
            this.障害者控除Field = new ObservableCollection<申告書BPage2障害者控除>();
            this.小規模企業共済等掛金控除Field = new ObservableCollection<申告書BPage2小規模企業共済等掛金控除>();
            this.社会保険料控除Field = new ObservableCollection<申告書BPage2社会保険料控除>();
            this.雑所得等Field = new ObservableCollection<申告書BPage2雑所得等>();
            this.事業専従者Field = new ObservableCollection<申告書BPage2事業専従者>();
            this.所得内訳Field = new ObservableCollection<申告書BPage2所得内訳>();
            this.氏名Field = new B表氏名Type();
            this.フリガナField = new B表フリガナType();
            this.屋号Field = new 屋号Type();
            this.住所_下段Field = new 住所Type();
            this.住所_上段Field = new 住所Type();
        }
        #endregion

        #region Publicプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order = 0, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 年分
        {
            get { return this.年分Field; }
            set
            {
                if ((this.年分Field.Equals(value) != true))
                {
                    this.年分Field = value;
                    this.OnPropertyChanged("年分");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [DataMember]
        [TypeConverter(typeof(帳票データTypeConverter<住所Type>))]
        public 住所Type 住所_上段
        {
            get { return this.住所_上段Field; }
            set
            {
                if ((object.ReferenceEquals(this.住所_上段Field, value) != true))
                {
                    this.住所_上段Field = value;
                    this.OnPropertyChanged("住所_上段");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [DataMember]
        public 住所Type 住所_下段
        {
            get { return this.住所_下段Field; }
            set
            {
                if ((object.ReferenceEquals(this.住所_下段Field, value) != true))
                {
                    this.住所_下段Field = value;
                    this.OnPropertyChanged("住所_下段");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [DataMember]
        public 屋号Type 屋号
        {
            get { return this.屋号Field; }
            set
            {
                if ((object.ReferenceEquals(this.屋号Field, value) != true))
                {
                    this.屋号Field = value;
                    this.OnPropertyChanged("屋号");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        [DataMember]
        public B表フリガナType フリガナ
        {
            get { return this.フリガナField; }
            set
            {
                if ((object.ReferenceEquals(this.フリガナField, value) != true))
                {
                    this.フリガナField = value;
                    this.OnPropertyChanged("フリガナ");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        [DataMember]
        public B表氏名Type 氏名
        {
            get { return this.氏名Field; }
            set
            {
                if ((object.ReferenceEquals(this.氏名Field, value) != true))
                {
                    this.氏名Field = value;
                    this.OnPropertyChanged("氏名");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        [DataMember]
        public string 番号
        {
            get { return this.番号Field; }
            set
            {
                if ((this.番号Field != value))
                {
                    this.番号Field = value;
                    this.OnPropertyChanged("番号");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("所得内訳", Order = 7)]
        [DataMember]
        public ObservableCollection<申告書BPage2所得内訳> 所得内訳
        {
            get { return this.所得内訳Field; }
            set
            {
                if ((object.ReferenceEquals(this.所得内訳Field, value) != true))
                {
                    this.所得内訳Field = value;
                    this.OnPropertyChanged("所得内訳");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 所得内訳_源泉徴収税額_計
        {
            get { return this.所得内訳_源泉徴収税額_計Field; }
            set
            {
                if ((this.所得内訳_源泉徴収税額_計Field.Equals(value) != true))
                {
                    this.所得内訳_源泉徴収税額_計Field = value;
                    this.OnPropertyChanged("所得内訳_源泉徴収税額_計");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("事業専従者", Order = 9)]
        [DataMember]
        public ObservableCollection<申告書BPage2事業専従者> 事業専従者
        {
            get { return this.事業専従者Field; }
            set
            {
                if ((object.ReferenceEquals(this.事業専従者Field, value) != true))
                {
                    this.事業専従者Field = value;
                    this.OnPropertyChanged("事業専従者");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 事業専従者_専従者給与_計
        {
            get { return this.事業専従者_専従者給与_計Field; }
            set
            {
                if ((this.事業専従者_専従者給与_計Field.Equals(value) != true))
                {
                    this.事業専従者_専従者給与_計Field = value;
                    this.OnPropertyChanged("事業専従者_専従者給与_計");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        [DataMember]
        public string 特例適用条文等
        {
            get { return this.特例適用条文等Field; }
            set
            {
                if ((this.特例適用条文等Field != value))
                {
                    this.特例適用条文等Field = value;
                    this.OnPropertyChanged("特例適用条文等");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("雑所得等", Order = 12)]
        [DataMember]
        public ObservableCollection<申告書BPage2雑所得等> 雑所得等
        {
            get { return this.雑所得等Field; }
            set
            {
                if ((object.ReferenceEquals(this.雑所得等Field, value) != true))
                {
                    this.雑所得等Field = value;
                    this.OnPropertyChanged("雑所得等");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        [DataMember]
        public string 雑損控除_損害の原因
        {
            get { return this.雑損控除_損害の原因Field; }
            set
            {
                if ((this.雑損控除_損害の原因Field != value))
                {
                    this.雑損控除_損害の原因Field = value;
                    this.OnPropertyChanged("雑損控除_損害の原因");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14, IsNullable = true)]
        [DataMember]
        public System.Nullable<System.DateTime> 雑損控除_損害年月日
        {
            get { return this.雑損控除_損害年月日Field; }
            set
            {
                if ((this.雑損控除_損害年月日Field.Equals(value) != true))
                {
                    this.雑損控除_損害年月日Field = value;
                    this.OnPropertyChanged("雑損控除_損害年月日");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        [DataMember]
        public string 雑損控除_損害を受けた資産の種類
        {
            get { return this.雑損控除_損害を受けた資産の種類Field; }
            set
            {
                if ((this.雑損控除_損害を受けた資産の種類Field != value))
                {
                    this.雑損控除_損害を受けた資産の種類Field = value;
                    this.OnPropertyChanged("雑損控除_損害を受けた資産の種類");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 雑損控除_損害金額
        {
            get { return this.雑損控除_損害金額Field; }
            set
            {
                if ((this.雑損控除_損害金額Field.Equals(value) != true))
                {
                    this.雑損控除_損害金額Field = value;
                    this.OnPropertyChanged("雑損控除_損害金額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 雑損控除_補てん対象額
        {
            get { return this.雑損控除_補てん対象額Field; }
            set
            {
                if ((this.雑損控除_補てん対象額Field.Equals(value) != true))
                {
                    this.雑損控除_補てん対象額Field = value;
                    this.OnPropertyChanged("雑損控除_補てん対象額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 雑損控除_災害関連支出額
        {
            get { return this.雑損控除_災害関連支出額Field; }
            set
            {
                if ((this.雑損控除_災害関連支出額Field.Equals(value) != true))
                {
                    this.雑損控除_災害関連支出額Field = value;
                    this.OnPropertyChanged("雑損控除_災害関連支出額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 医療費控除_支払医療費
        {
            get { return this.医療費控除_支払医療費Field; }
            set
            {
                if ((this.医療費控除_支払医療費Field.Equals(value) != true))
                {
                    this.医療費控除_支払医療費Field = value;
                    this.OnPropertyChanged("医療費控除_支払医療費");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 20, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 医療費控除_補てん対象額
        {
            get { return this.医療費控除_補てん対象額Field; }
            set
            {
                if ((this.医療費控除_補てん対象額Field.Equals(value) != true))
                {
                    this.医療費控除_補てん対象額Field = value;
                    this.OnPropertyChanged("医療費控除_補てん対象額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("社会保険料控除", Order = 21)]
        [DataMember]
        public ObservableCollection<申告書BPage2社会保険料控除> 社会保険料控除
        {
            get { return this.社会保険料控除Field; }
            set
            {
                if ((object.ReferenceEquals(this.社会保険料控除Field, value) != true))
                {
                    this.社会保険料控除Field = value;
                    this.OnPropertyChanged("社会保険料控除");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 22, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 社会保険料控除_計
        {
            get { return this.社会保険料控除_計Field; }
            set
            {
                if ((this.社会保険料控除_計Field.Equals(value) != true))
                {
                    this.社会保険料控除_計Field = value;
                    this.OnPropertyChanged("社会保険料控除_計");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("小規模企業共済等掛金控除", Order = 23)]
        [DataMember]
        public ObservableCollection<申告書BPage2小規模企業共済等掛金控除> 小規模企業共済等掛金控除
        {
            get { return this.小規模企業共済等掛金控除Field; }
            set
            {
                if ((object.ReferenceEquals(this.小規模企業共済等掛金控除Field, value) != true))
                {
                    this.小規模企業共済等掛金控除Field = value;
                    this.OnPropertyChanged("小規模企業共済等掛金控除");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 24, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 小規模企業共済等掛金控除_計
        {
            get { return this.小規模企業共済等掛金控除_計Field; }
            set
            {
                if ((this.小規模企業共済等掛金控除_計Field.Equals(value) != true))
                {
                    this.小規模企業共済等掛金控除_計Field = value;
                    this.OnPropertyChanged("小規模企業共済等掛金控除_計");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 25, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 生命保険料控除_一般_計
        {
            get { return this.生命保険料控除_一般_計Field; }
            set
            {
                if ((this.生命保険料控除_一般_計Field.Equals(value) != true))
                {
                    this.生命保険料控除_一般_計Field = value;
                    this.OnPropertyChanged("生命保険料控除_一般_計");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 26, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 生命保険料控除_個人年金_計
        {
            get { return this.生命保険料控除_個人年金_計Field; }
            set
            {
                if ((this.生命保険料控除_個人年金_計Field.Equals(value) != true))
                {
                    this.生命保険料控除_個人年金_計Field = value;
                    this.OnPropertyChanged("生命保険料控除_個人年金_計");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        [DataMember]
        public bool 生命保険料控除_源泉徴収票の金額を入力する
        {
            get { return this.生命保険料控除_源泉徴収票の金額を入力するField; }
            set
            {
                if ((this.生命保険料控除_源泉徴収票の金額を入力するField.Equals(value) != true))
                {
                    this.生命保険料控除_源泉徴収票の金額を入力するField = value;
                    this.OnPropertyChanged("生命保険料控除_源泉徴収票の金額を入力する");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 28)]
        [DataMember]
        public string 生命保険料控除_一般_計_源泉徴収票の通り
        {
            get { return this.生命保険料控除_一般_計_源泉徴収票の通りField; }
            set
            {
                if ((this.生命保険料控除_一般_計_源泉徴収票の通りField != value))
                {
                    this.生命保険料控除_一般_計_源泉徴収票の通りField = value;
                    this.OnPropertyChanged("生命保険料控除_一般_計_源泉徴収票の通り");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 29)]
        [DataMember]
        public string 生命保険料控除_個人年金_計_源泉徴収票の通り
        {
            get { return this.生命保険料控除_個人年金_計_源泉徴収票の通りField; }
            set
            {
                if ((this.生命保険料控除_個人年金_計_源泉徴収票の通りField != value))
                {
                    this.生命保険料控除_個人年金_計_源泉徴収票の通りField = value;
                    this.OnPropertyChanged("生命保険料控除_個人年金_計_源泉徴収票の通り");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 30, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 地震保険料控除_地震保険_計
        {
            get { return this.地震保険料控除_地震保険_計Field; }
            set
            {
                if ((this.地震保険料控除_地震保険_計Field.Equals(value) != true))
                {
                    this.地震保険料控除_地震保険_計Field = value;
                    this.OnPropertyChanged("地震保険料控除_地震保険_計");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 31, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 地震保険料控除_旧長期損害_計
        {
            get { return this.地震保険料控除_旧長期損害_計Field; }
            set
            {
                if ((this.地震保険料控除_旧長期損害_計Field.Equals(value) != true))
                {
                    this.地震保険料控除_旧長期損害_計Field = value;
                    this.OnPropertyChanged("地震保険料控除_旧長期損害_計");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 32)]
        [DataMember]
        public bool 地震保険料控除_源泉徴収票の金額を入力する
        {
            get { return this.地震保険料控除_源泉徴収票の金額を入力するField; }
            set
            {
                if ((this.地震保険料控除_源泉徴収票の金額を入力するField.Equals(value) != true))
                {
                    this.地震保険料控除_源泉徴収票の金額を入力するField = value;
                    this.OnPropertyChanged("地震保険料控除_源泉徴収票の金額を入力する");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 33)]
        [DataMember]
        public string 地震保険料控除_地震保険_計_源泉徴収票の通り
        {
            get { return this.地震保険料控除_地震保険_計_源泉徴収票の通りField; }
            set
            {
                if ((this.地震保険料控除_地震保険_計_源泉徴収票の通りField != value))
                {
                    this.地震保険料控除_地震保険_計_源泉徴収票の通りField = value;
                    this.OnPropertyChanged("地震保険料控除_地震保険_計_源泉徴収票の通り");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 34)]
        [DataMember]
        public string 地震保険料控除_旧長期損害_計_源泉徴収票の通り
        {
            get { return this.地震保険料控除_旧長期損害_計_源泉徴収票の通りField; }
            set
            {
                if ((this.地震保険料控除_旧長期損害_計_源泉徴収票の通りField != value))
                {
                    this.地震保険料控除_旧長期損害_計_源泉徴収票の通りField = value;
                    this.OnPropertyChanged("地震保険料控除_旧長期損害_計_源泉徴収票の通り");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 35)]
        [DataMember]
        public string 寄附先の所在地
        {
            get { return this.寄附先の所在地Field; }
            set
            {
                if ((this.寄附先の所在地Field != value))
                {
                    this.寄附先の所在地Field = value;
                    this.OnPropertyChanged("寄附先の所在地");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 36)]
        [DataMember]
        public string 寄附先の名称
        {
            get { return this.寄附先の名称Field; }
            set
            {
                if ((this.寄附先の名称Field != value))
                {
                    this.寄附先の名称Field = value;
                    this.OnPropertyChanged("寄附先の名称");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 37, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 寄附金額
        {
            get { return this.寄附金額Field; }
            set
            {
                if ((this.寄附金額Field.Equals(value) != true))
                {
                    this.寄附金額Field = value;
                    this.OnPropertyChanged("寄附金額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 38)]
        [DataMember]
        public bool 寡婦控除
        {
            get { return this.寡婦控除Field; }
            set
            {
                if ((this.寡婦控除Field.Equals(value) != true))
                {
                    this.寡婦控除Field = value;
                    this.OnPropertyChanged("寡婦控除");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 39)]
        [DataMember]
        public bool 寡婦控除_要因_死別
        {
            get { return this.寡婦控除_要因_死別Field; }
            set
            {
                if ((this.寡婦控除_要因_死別Field.Equals(value) != true))
                {
                    this.寡婦控除_要因_死別Field = value;
                    this.OnPropertyChanged("寡婦控除_要因_死別");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 40)]
        [DataMember]
        public bool 寡婦控除_要因_生死不明
        {
            get { return this.寡婦控除_要因_生死不明Field; }
            set
            {
                if ((this.寡婦控除_要因_生死不明Field.Equals(value) != true))
                {
                    this.寡婦控除_要因_生死不明Field = value;
                    this.OnPropertyChanged("寡婦控除_要因_生死不明");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 41)]
        [DataMember]
        public bool 寡婦控除_要因_離婚
        {
            get { return this.寡婦控除_要因_離婚Field; }
            set
            {
                if ((this.寡婦控除_要因_離婚Field.Equals(value) != true))
                {
                    this.寡婦控除_要因_離婚Field = value;
                    this.OnPropertyChanged("寡婦控除_要因_離婚");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 42)]
        [DataMember]
        public bool 寡婦控除_要因_未帰還
        {
            get { return this.寡婦控除_要因_未帰還Field; }
            set
            {
                if ((this.寡婦控除_要因_未帰還Field.Equals(value) != true))
                {
                    this.寡婦控除_要因_未帰還Field = value;
                    this.OnPropertyChanged("寡婦控除_要因_未帰還");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 43)]
        [DataMember]
        public bool 勤労学生控除
        {
            get { return this.勤労学生控除Field; }
            set
            {
                if ((this.勤労学生控除Field.Equals(value) != true))
                {
                    this.勤労学生控除Field = value;
                    this.OnPropertyChanged("勤労学生控除");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 44)]
        [DataMember]
        public string 勤労学生控除_学校名
        {
            get { return this.勤労学生控除_学校名Field; }
            set
            {
                if ((this.勤労学生控除_学校名Field != value))
                {
                    this.勤労学生控除_学校名Field = value;
                    this.OnPropertyChanged("勤労学生控除_学校名");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("障害者控除", Order = 45)]
        [DataMember]
        public ObservableCollection<申告書BPage2障害者控除> 障害者控除
        {
            get { return this.障害者控除Field; }
            set
            {
                if ((object.ReferenceEquals(this.障害者控除Field, value) != true))
                {
                    this.障害者控除Field = value;
                    this.OnPropertyChanged("障害者控除");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 46)]
        [DataMember]
        public B表氏名Type 配偶者控除_氏名
        {
            get { return this.配偶者控除_氏名Field; }
            set
            {
                if ((object.ReferenceEquals(this.配偶者控除_氏名Field, value) != true))
                {
                    this.配偶者控除_氏名Field = value;
                    this.OnPropertyChanged("配偶者控除_氏名");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 47, IsNullable = true)]
        [DataMember]
        public System.Nullable<System.DateTime> 配偶者控除_生年月日
        {
            get { return this.配偶者控除_生年月日Field; }
            set
            {
                if ((this.配偶者控除_生年月日Field.Equals(value) != true))
                {
                    this.配偶者控除_生年月日Field = value;
                    this.OnPropertyChanged("配偶者控除_生年月日");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 48)]
        [DataMember]
        public bool 配偶者控除_配偶者控除
        {
            get { return this.配偶者控除_配偶者控除Field; }
            set
            {
                if ((this.配偶者控除_配偶者控除Field.Equals(value) != true))
                {
                    this.配偶者控除_配偶者控除Field = value;
                    this.OnPropertyChanged("配偶者控除_配偶者控除");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 49)]
        [DataMember]
        public bool 配偶者控除_配偶者特別控除
        {
            get { return this.配偶者控除_配偶者特別控除Field; }
            set
            {
                if ((this.配偶者控除_配偶者特別控除Field.Equals(value) != true))
                {
                    this.配偶者控除_配偶者特別控除Field = value;
                    this.OnPropertyChanged("配偶者控除_配偶者特別控除");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("扶養控除", Order = 50)]
        [DataMember]
        public ObservableCollection<申告書BPage2扶養控除> 扶養控除
        {
            get { return this.扶養控除Field; }
            set
            {
                if ((object.ReferenceEquals(this.扶養控除Field, value) != true))
                {
                    this.扶養控除Field = value;
                    this.OnPropertyChanged("扶養控除");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("扶養控除_印刷", Order = 51)]
        [DataMember]
        public ObservableCollection<申告書BPage2扶養控除_印刷> 扶養控除_印刷
        {
            get { return this.扶養控除_印刷Field; }
            set
            {
                if ((object.ReferenceEquals(this.扶養控除_印刷Field, value) != true))
                {
                    this.扶養控除_印刷Field = value;
                    this.OnPropertyChanged("扶養控除_印刷");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 52, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 扶養控除額_計
        {
            get { return this.扶養控除額_計Field; }
            set
            {
                if ((this.扶養控除額_計Field.Equals(value) != true))
                {
                    this.扶養控除額_計Field = value;
                    this.OnPropertyChanged("扶養控除額_計");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 53, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 扶養控除額_計_印刷
        {
            get { return this.扶養控除額_計_印刷Field; }
            set
            {
                if ((this.扶養控除額_計_印刷Field.Equals(value) != true))
                {
                    this.扶養控除額_計_印刷Field = value;
                    this.OnPropertyChanged("扶養控除額_計_印刷");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 54)]
        [DataMember]
        public bool 給与から差引き
        {
            get { return this.給与から差引きField; }
            set
            {
                if ((this.給与から差引きField.Equals(value) != true))
                {
                    this.給与から差引きField = value;
                    this.OnPropertyChanged("給与から差引き");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 55)]
        [DataMember]
        public bool 自分で納付
        {
            get { return this.自分で納付Field; }
            set
            {
                if ((this.自分で納付Field.Equals(value) != true))
                {
                    this.自分で納付Field = value;
                    this.OnPropertyChanged("自分で納付");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 56)]
        [DataMember]
        public bool 徴収方法の選択_Bizチェック
        {
            get { return this.徴収方法の選択_BizチェックField; }
            set
            {
                if ((this.徴収方法の選択_BizチェックField.Equals(value) != true))
                {
                    this.徴収方法の選択_BizチェックField = value;
                    this.OnPropertyChanged("徴収方法の選択_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 57)]
        [DataMember]
        public B表氏名Type 別居控除対象者等_氏名
        {
            get { return this.別居控除対象者等_氏名Field; }
            set
            {
                if ((object.ReferenceEquals(this.別居控除対象者等_氏名Field, value) != true))
                {
                    this.別居控除対象者等_氏名Field = value;
                    this.OnPropertyChanged("別居控除対象者等_氏名");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 58)]
        [DataMember]
        public string 別居控除対象者等_住所_上段
        {
            get { return this.別居控除対象者等_住所_上段Field; }
            set
            {
                if ((this.別居控除対象者等_住所_上段Field != value))
                {
                    this.別居控除対象者等_住所_上段Field = value;
                    this.OnPropertyChanged("別居控除対象者等_住所_上段");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 59)]
        [DataMember]
        public string 別居控除対象者等_住所_下段
        {
            get { return this.別居控除対象者等_住所_下段Field; }
            set
            {
                if ((this.別居控除対象者等_住所_下段Field != value))
                {
                    this.別居控除対象者等_住所_下段Field = value;
                    this.OnPropertyChanged("別居控除対象者等_住所_下段");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 60)]
        [DataMember]
        public B表氏名Type 控除対象配偶者とした専従者_氏名
        {
            get { return this.控除対象配偶者とした専従者_氏名Field; }
            set
            {
                if ((object.ReferenceEquals(this.控除対象配偶者とした専従者_氏名Field, value) != true))
                {
                    this.控除対象配偶者とした専従者_氏名Field = value;
                    this.OnPropertyChanged("控除対象配偶者とした専従者_氏名");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 61, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 控除対象配偶者とした専従者_給与
        {
            get { return this.控除対象配偶者とした専従者_給与Field; }
            set
            {
                if ((this.控除対象配偶者とした専従者_給与Field.Equals(value) != true))
                {
                    this.控除対象配偶者とした専従者_給与Field = value;
                    this.OnPropertyChanged("控除対象配偶者とした専従者_給与");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 62, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 住民税_配当に関する住民税の特例
        {
            get { return this.住民税_配当に関する住民税の特例Field; }
            set
            {
                if ((this.住民税_配当に関する住民税の特例Field.Equals(value) != true))
                {
                    this.住民税_配当に関する住民税の特例Field = value;
                    this.OnPropertyChanged("住民税_配当に関する住民税の特例");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 63, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 住民税_非居住者特例
        {
            get { return this.住民税_非居住者特例Field; }
            set
            {
                if ((this.住民税_非居住者特例Field.Equals(value) != true))
                {
                    this.住民税_非居住者特例Field = value;
                    this.OnPropertyChanged("住民税_非居住者特例");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 64, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 住民税_配当割額控除額
        {
            get { return this.住民税_配当割額控除額Field; }
            set
            {
                if ((this.住民税_配当割額控除額Field.Equals(value) != true))
                {
                    this.住民税_配当割額控除額Field = value;
                    this.OnPropertyChanged("住民税_配当割額控除額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 65, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 住民税_株式等割額控除額
        {
            get { return this.住民税_株式等割額控除額Field; }
            set
            {
                if ((this.住民税_株式等割額控除額Field.Equals(value) != true))
                {
                    this.住民税_株式等割額控除額Field = value;
                    this.OnPropertyChanged("住民税_株式等割額控除額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 66, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 寄附金税額控除_都道府県市区町村
        {
            get { return this.寄附金税額控除_都道府県市区町村Field; }
            set
            {
                if ((this.寄附金税額控除_都道府県市区町村Field.Equals(value) != true))
                {
                    this.寄附金税額控除_都道府県市区町村Field = value;
                    this.OnPropertyChanged("寄附金税額控除_都道府県市区町村");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 67, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 寄附金税額控除_募金等
        {
            get { return this.寄附金税額控除_募金等Field; }
            set
            {
                if ((this.寄附金税額控除_募金等Field.Equals(value) != true))
                {
                    this.寄附金税額控除_募金等Field = value;
                    this.OnPropertyChanged("寄附金税額控除_募金等");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 68, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 条例指定分_都道府県
        {
            get { return this.条例指定分_都道府県Field; }
            set
            {
                if ((this.条例指定分_都道府県Field.Equals(value) != true))
                {
                    this.条例指定分_都道府県Field = value;
                    this.OnPropertyChanged("条例指定分_都道府県");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 69, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 条例指定分_市区町村
        {
            get { return this.条例指定分_市区町村Field; }
            set
            {
                if ((this.条例指定分_市区町村Field.Equals(value) != true))
                {
                    this.条例指定分_市区町村Field = value;
                    this.OnPropertyChanged("条例指定分_市区町村");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 70, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 事業税_非課税所得_番号
        {
            get { return this.事業税_非課税所得_番号Field; }
            set
            {
                if ((this.事業税_非課税所得_番号Field.Equals(value) != true))
                {
                    this.事業税_非課税所得_番号Field = value;
                    this.OnPropertyChanged("事業税_非課税所得_番号");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 71, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 事業税_非課税所得_所得金額
        {
            get { return this.事業税_非課税所得_所得金額Field; }
            set
            {
                if ((this.事業税_非課税所得_所得金額Field.Equals(value) != true))
                {
                    this.事業税_非課税所得_所得金額Field = value;
                    this.OnPropertyChanged("事業税_非課税所得_所得金額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 72, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 事業税_不動産所得
        {
            get { return this.事業税_不動産所得Field; }
            set
            {
                if ((this.事業税_不動産所得Field.Equals(value) != true))
                {
                    this.事業税_不動産所得Field = value;
                    this.OnPropertyChanged("事業税_不動産所得");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 73, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 事業税_青色申告特別控除額
        {
            get { return this.事業税_青色申告特別控除額Field; }
            set
            {
                if ((this.事業税_青色申告特別控除額Field.Equals(value) != true))
                {
                    this.事業税_青色申告特別控除額Field = value;
                    this.OnPropertyChanged("事業税_青色申告特別控除額");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 74)]
        [DataMember]
        public bool 事業税_青色申告特別控除額_Bizチェック
        {
            get { return this.事業税_青色申告特別控除額_BizチェックField; }
            set
            {
                if ((this.事業税_青色申告特別控除額_BizチェックField.Equals(value) != true))
                {
                    this.事業税_青色申告特別控除額_BizチェックField = value;
                    this.OnPropertyChanged("事業税_青色申告特別控除額_Bizチェック");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 75, IsNullable = true)]
        [DataMember]
        public System.Nullable<decimal> 事業税_譲渡損失など
        {
            get { return this.事業税_譲渡損失などField; }
            set
            {
                if ((this.事業税_譲渡損失などField.Equals(value) != true))
                {
                    this.事業税_譲渡損失などField = value;
                    this.OnPropertyChanged("事業税_譲渡損失など");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 76)]
        [DataMember]
        public 申告書BPage2前年中の開廃業 前年中の開廃業
        {
            get { return this.前年中の開廃業Field; }
            set
            {
                if ((object.ReferenceEquals(this.前年中の開廃業Field, value) != true))
                {
                    this.前年中の開廃業Field = value;
                    this.OnPropertyChanged("前年中の開廃業");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 77)]
        [DataMember]
        public 申告書BPage2OCR印刷オプション OCR印刷オプション
        {
            get { return this.oCR印刷オプションField; }
            set
            {
                if ((object.ReferenceEquals(this.oCR印刷オプションField, value) != true))
                {
                    this.oCR印刷オプションField = value;
                    this.OnPropertyChanged("OCR印刷オプション");
                }
            }
        }

        #region 桁数
        public virtual int 年分_totalDigits { get { return 2; } }

        public virtual int 番号_totalDigits { get { return 8; } }

        public virtual int 所得内訳_totalDigits { get { return 5; } }

        public virtual int 所得内訳_源泉徴収税額_計_totalDigits { get { return 10; } }

        public virtual int 事業専従者_totalDigits { get { return 2; } }

        public virtual int 事業専従者_専従者給与_計_totalDigits { get { return 10; } }

        public virtual int 特例適用条文等_totalDigits { get { return 32; } }

        public virtual int 雑所得等_totalDigits { get { return 4; } }

        public virtual int 雑損控除_損害の原因_totalDigits { get { return 12; } }

        public virtual int 雑損控除_損害を受けた資産の種類_totalDigits { get { return 20; } }

        public virtual int 雑損控除_損害金額_totalDigits { get { return 9; } }

        public virtual int 雑損控除_補てん対象額_totalDigits { get { return 9; } }

        public virtual int 雑損控除_災害関連支出額_totalDigits { get { return 9; } }

        public virtual int 医療費控除_支払医療費_totalDigits { get { return 9; } }

        public virtual int 医療費控除_補てん対象額_totalDigits { get { return 9; } }

        public virtual int 社会保険料控除_totalDigits { get { return 3; } }

        public virtual int 社会保険料控除_計_totalDigits { get { return 10; } }

        public virtual int 小規模企業共済等掛金控除_totalDigits { get { return 3; } }

        public virtual int 小規模企業共済等掛金控除_計_totalDigits { get { return 10; } }

        public virtual int 生命保険料控除_一般_計_totalDigits { get { return 9; } }

        public virtual int 生命保険料控除_個人年金_計_totalDigits { get { return 9; } }

        public virtual int 生命保険料控除_一般_計_源泉徴収票の通り_totalDigits { get { return 18; } }

        public virtual int 生命保険料控除_個人年金_計_源泉徴収票の通り_totalDigits { get { return 18; } }

        public virtual int 地震保険料控除_地震保険_計_totalDigits { get { return 10; } }

        public virtual int 地震保険料控除_旧長期損害_計_totalDigits { get { return 9; } }

        public virtual int 地震保険料控除_地震保険_計_源泉徴収票の通り_totalDigits { get { return 18; } }

        public virtual int 地震保険料控除_旧長期損害_計_源泉徴収票の通り_totalDigits { get { return 18; } }

        public virtual int 寄附先の所在地_totalDigits { get { return 20; } }

        public virtual int 寄附先の名称_totalDigits { get { return 20; } }

        public virtual int 寄附金額_totalDigits { get { return 9; } }

        public virtual int 勤労学生控除_学校名_totalDigits { get { return 24; } }

        public virtual int 障害者控除_totalDigits { get { return 3; } }

        public virtual int 扶養控除_totalDigits { get { return 3; } }

        public virtual int 扶養控除_印刷_totalDigits { get { return 10; } }

        public virtual int 扶養控除額_計_totalDigits { get { return 7; } }

        public virtual int 扶養控除額_計_印刷_totalDigits { get { return 7; } }

        public virtual int 別居控除対象者等_住所_上段_totalDigits { get { return 20; } }

        public virtual int 別居控除対象者等_住所_下段_totalDigits { get { return 20; } }

        public virtual int 控除対象配偶者とした専従者_給与_totalDigits { get { return 9; } }

        public virtual int 住民税_配当に関する住民税の特例_totalDigits { get { return 10; } }

        public virtual int 住民税_非居住者特例_totalDigits { get { return 9; } }

        public virtual int 住民税_配当割額控除額_totalDigits { get { return 9; } }

        public virtual int 住民税_株式等割額控除額_totalDigits { get { return 9; } }

        public virtual int 寄附金税額控除_都道府県市区町村_totalDigits { get { return 9; } }

        public virtual int 寄附金税額控除_募金等_totalDigits { get { return 9; } }

        public virtual int 条例指定分_都道府県_totalDigits { get { return 9; } }

        public virtual int 条例指定分_市区町村_totalDigits { get { return 9; } }

        public virtual int 事業税_非課税所得_番号_totalDigits { get { return 2; } }

        public virtual int 事業税_非課税所得_所得金額_totalDigits { get { return 9; } }

        public virtual int 事業税_不動産所得_totalDigits { get { return 9; } }

        public virtual int 事業税_青色申告特別控除額_totalDigits { get { return 6; } }

        public virtual int 事業税_譲渡損失など_totalDigits { get { return 9; } }

        public virtual int 年分_fractionDigits { get { return 0; } }

        public virtual int 所得内訳_源泉徴収税額_計_fractionDigits { get { return 0; } }

        public virtual int 事業専従者_専従者給与_計_fractionDigits { get { return 0; } }

        public virtual int 雑損控除_損害金額_fractionDigits { get { return 0; } }

        public virtual int 雑損控除_補てん対象額_fractionDigits { get { return 0; } }

        public virtual int 雑損控除_災害関連支出額_fractionDigits { get { return 0; } }

        public virtual int 医療費控除_支払医療費_fractionDigits { get { return 0; } }

        public virtual int 医療費控除_補てん対象額_fractionDigits { get { return 0; } }

        public virtual int 社会保険料控除_計_fractionDigits { get { return 0; } }

        public virtual int 小規模企業共済等掛金控除_計_fractionDigits { get { return 0; } }

        public virtual int 生命保険料控除_一般_計_fractionDigits { get { return 0; } }

        public virtual int 生命保険料控除_個人年金_計_fractionDigits { get { return 0; } }

        public virtual int 地震保険料控除_地震保険_計_fractionDigits { get { return 0; } }

        public virtual int 地震保険料控除_旧長期損害_計_fractionDigits { get { return 0; } }

        public virtual int 寄附金額_fractionDigits { get { return 0; } }

        public virtual int 扶養控除額_計_fractionDigits { get { return 0; } }

        public virtual int 扶養控除額_計_印刷_fractionDigits { get { return 0; } }

        public virtual int 控除対象配偶者とした専従者_給与_fractionDigits { get { return 0; } }

        public virtual int 住民税_配当に関する住民税の特例_fractionDigits { get { return 0; } }

        public virtual int 住民税_非居住者特例_fractionDigits { get { return 0; } }

        public virtual int 住民税_配当割額控除額_fractionDigits { get { return 0; } }

        public virtual int 住民税_株式等割額控除額_fractionDigits { get { return 0; } }

        public virtual int 寄附金税額控除_都道府県市区町村_fractionDigits { get { return 0; } }

        public virtual int 寄附金税額控除_募金等_fractionDigits { get { return 0; } }

        public virtual int 条例指定分_都道府県_fractionDigits { get { return 0; } }

        public virtual int 条例指定分_市区町村_fractionDigits { get { return 0; } }

        public virtual int 事業税_非課税所得_番号_fractionDigits { get { return 0; } }

        public virtual int 事業税_非課税所得_所得金額_fractionDigits { get { return 0; } }

        public virtual int 事業税_不動産所得_fractionDigits { get { return 0; } }

        public virtual int 事業税_青色申告特別控除額_fractionDigits { get { return 0; } }

        public virtual int 事業税_譲渡損失など_fractionDigits { get { return 0; } }
        #endregion // 桁数

        #endregion

        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion // INotifyPropertyChanged メンバ

        #region プロパティ
        /// <summary>
        /// マイナス符号の種類
        /// </summary>
        [XmlIgnore]
        public MinusSignType MinusSign
        {
            get { return _MinusSign; }
            set
            {
                try
                {
                    if (_MinusSign != GlobalValue.MinusSign)
                    {
                        _MinusSign = GlobalValue.MinusSign;
                        OnPropertyChanged("MinusSign");
                    }
                }
                catch { }
            }
        }

        private MinusSignType _MinusSign;

        #endregion
        public virtual void CreatePage()
        {
            申告書B.CreateList<申告書BPage2所得内訳>(所得内訳, 所得の内訳_項目数);
            申告書B.CreateList<申告書BPage2事業専従者>(事業専従者, 事業専従者に関する事項_項目数);
            申告書B.CreateList<申告書BPage2雑所得等>(雑所得等, 雑所得_項目数);
            申告書B.CreateList<申告書BPage2社会保険料控除>(社会保険料控除, 社会保険料控除_項目数);
            申告書B.CreateList<申告書BPage2小規模企業共済等掛金控除>(小規模企業共済等掛金控除, 小規模企業共済等掛金控除_項目数);
            申告書B.CreateList<申告書BPage2障害者控除>(障害者控除, 障害者控除_項目数);
            申告書B.CreateList<申告書BPage2扶養控除>(扶養控除, 扶養控除_項目数);
            申告書B.CreateList<申告書BPage2扶養控除_印刷>(扶養控除_印刷, 扶養控除_項目数 + 6);
        }

		public 申告書BPage2_V7_0 AsV70()
        {
            return this as 申告書BPage2_V7_0;
        }

        public 申告書BPage2_V9 AsV90()
        {
            return this as 申告書BPage2_V9;
        }
    }
}
