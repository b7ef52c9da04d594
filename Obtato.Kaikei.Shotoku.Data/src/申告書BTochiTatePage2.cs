namespace Obtato.Kaikei.Shotoku.Data
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    
    
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BTochiTatePage2_V2_0))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(申告書BTochiTatePage2_V13))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DataContractAttribute(Name="申告書BTochiTatePage2")]
    [KnownType(typeof(申告書BTochiTatePage2_V2_0))]
    [KnownType(typeof(申告書BTochiTatePage2_V13))]
    public class 申告書BTochiTatePage2 : object, INotifyPropertyChanged
    {
        
        private string 所在地_所在地番Field;

        private 住所Type 所在地_住居表示Field;

        private bool 土地_宅地Field;

        private bool 土地_田Field;

        private bool 土地_山林Field;

        private bool 土地_畑Field;

        private bool 土地_雑種地Field;

        private bool 土地_借地権Field;

        private bool 土地_その他_チェックField;

        private string 土地_その他_名称Field;

        private System.Nullable<decimal> 土地_実測Field;

        private System.Nullable<decimal> 土地_公簿等Field;

        private bool 建物_居宅Field;

        private bool 建物_マンションField;

        private bool 建物_店舗Field;

        private bool 建物_事務所Field;

        private bool 建物_その他_チェックField;

        private string 建物_その他_名称Field;

        private System.Nullable<decimal> 建物_面積Field;

        private bool 利用状況_選択項目1Field;

        private bool 利用状況_選択項目2Field;

        private bool 利用状況_選択項目3Field;

        private bool 利用状況_選択項目4Field;

        private bool 利用状況_選択項目5Field;

        private string 利用状況_その他_名称Field;

        private System.Nullable<System.DateTime> 売買契約日Field;

        private System.Nullable<System.DateTime> 引き渡した日Field;

        private System.Nullable<decimal> あなたの持分_土地_上段Field;

        private System.Nullable<decimal> あなたの持分_土地_下段Field;

        private System.Nullable<decimal> あなたの持分_建物_上段Field;

        private System.Nullable<decimal> あなたの持分_建物_下段Field;

        private System.Nullable<decimal> 譲渡価額Field;

        #region 所在地_所在地番プロパティ

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [DataMemberAttribute()]
        public string 所在地_所在地番 {
            get {
                return this.所在地_所在地番Field;
            }
            set {
                if ((this.所在地_所在地番Field != value)) {
                    this.所在地_所在地番Field = value;
                    this.OnPropertyChanged("所在地_所在地番");
                }
            }
        }
        #endregion

        #region 所在地_住居表示プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [DataMemberAttribute()]
        public 住所Type 所在地_住居表示 {
            get {
                return this.所在地_住居表示Field;
            }
            set {
                if ((object.ReferenceEquals(this.所在地_住居表示Field, value) != true)) {
                    this.所在地_住居表示Field = value;
                    this.OnPropertyChanged("所在地_住居表示");
                }
            }
        }
        #endregion

        #region 土地_宅地プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [DataMemberAttribute()]
        public bool 土地_宅地 {
            get {
                return this.土地_宅地Field;
            }
            set {
                if ((this.土地_宅地Field != value)) {
                    this.土地_宅地Field = value;
                    this.OnPropertyChanged("土地_宅地");
                }
            }
        }
        #endregion

        #region 土地_田プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [DataMemberAttribute()]
        public bool 土地_田 {
            get {
                return this.土地_田Field;
            }
            set {
                if ((this.土地_田Field != value)) {
                    this.土地_田Field = value;
                    this.OnPropertyChanged("土地_田");
                }
            }
        }
        #endregion

        #region 土地_山林プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [DataMemberAttribute()]
        public bool 土地_山林 {
            get {
                return this.土地_山林Field;
            }
            set {
                if ((this.土地_山林Field != value)) {
                    this.土地_山林Field = value;
                    this.OnPropertyChanged("土地_山林");
                }
            }
        }
        #endregion

        #region 土地_畑プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        [DataMemberAttribute()]
        public bool 土地_畑 {
            get {
                return this.土地_畑Field;
            }
            set {
                if ((this.土地_畑Field != value)) {
                    this.土地_畑Field = value;
                    this.OnPropertyChanged("土地_畑");
                }
            }
        }
        #endregion

        #region 土地_雑種地プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        [DataMemberAttribute()]
        public bool 土地_雑種地 {
            get {
                return this.土地_雑種地Field;
            }
            set {
                if ((this.土地_雑種地Field != value)) {
                    this.土地_雑種地Field = value;
                    this.OnPropertyChanged("土地_雑種地");
                }
            }
        }
        #endregion

        #region 土地_借地権プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        [DataMemberAttribute()]
        public bool 土地_借地権 {
            get {
                return this.土地_借地権Field;
            }
            set {
                if ((this.土地_借地権Field != value)) {
                    this.土地_借地権Field = value;
                    this.OnPropertyChanged("土地_借地権");
                }
            }
        }
        #endregion

        #region 土地_その他_チェックプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [DataMemberAttribute()]
        public bool 土地_その他_チェック {
            get {
                return this.土地_その他_チェックField;
            }
            set {
                if ((this.土地_その他_チェックField != value)) {
                    this.土地_その他_チェックField = value;
                    this.OnPropertyChanged("土地_その他_チェック");
                }
            }
        }
        #endregion

        #region 土地_その他_名称プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [DataMemberAttribute()]
        public string 土地_その他_名称 {
            get {
                return this.土地_その他_名称Field;
            }
            set {
                if ((this.土地_その他_名称Field != value)) {
                    this.土地_その他_名称Field = value;
                    this.OnPropertyChanged("土地_その他_名称");
                }
            }
        }
        #endregion

        #region 土地_実測プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 土地_実測 {
            get {
                return this.土地_実測Field;
            }
            set {
                if ((this.土地_実測Field.Equals(value) != true)) {
                    this.土地_実測Field = value;
                    this.OnPropertyChanged("土地_実測");
                }
            }
        }
        #endregion

        #region 土地_公簿等プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 土地_公簿等 {
            get {
                return this.土地_公簿等Field;
            }
            set {
                if ((this.土地_公簿等Field.Equals(value) != true)) {
                    this.土地_公簿等Field = value;
                    this.OnPropertyChanged("土地_公簿等");
                }
            }
        }
        #endregion

        #region 建物_居宅プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        [DataMemberAttribute()]
        public bool 建物_居宅 {
            get {
                return this.建物_居宅Field;
            }
            set {
                if ((this.建物_居宅Field != value)) {
                    this.建物_居宅Field = value;
                    this.OnPropertyChanged("建物_居宅");
                }
            }
        }
        #endregion

        #region 建物_マンションプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        [DataMemberAttribute()]
        public bool 建物_マンション {
            get {
                return this.建物_マンションField;
            }
            set {
                if ((this.建物_マンションField != value)) {
                    this.建物_マンションField = value;
                    this.OnPropertyChanged("建物_マンション");
                }
            }
        }
        #endregion

        #region 建物_店舗プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [DataMemberAttribute()]
        public bool 建物_店舗 {
            get {
                return this.建物_店舗Field;
            }
            set {
                if ((this.建物_店舗Field != value)) {
                    this.建物_店舗Field = value;
                    this.OnPropertyChanged("建物_店舗");
                }
            }
        }
        #endregion

        #region 建物_事務所プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        [DataMemberAttribute()]
        public bool 建物_事務所 {
            get {
                return this.建物_事務所Field;
            }
            set {
                if ((this.建物_事務所Field != value)) {
                    this.建物_事務所Field = value;
                    this.OnPropertyChanged("建物_事務所");
                }
            }
        }
        #endregion

        #region 建物_その他_チェックプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        [DataMemberAttribute()]
        public bool 建物_その他_チェック {
            get {
                return this.建物_その他_チェックField;
            }
            set {
                if ((this.建物_その他_チェックField != value)) {
                    this.建物_その他_チェックField = value;
                    this.OnPropertyChanged("建物_その他_チェック");
                }
            }
        }
        #endregion

        #region 建物_その他_名称プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        [DataMemberAttribute()]
        public string 建物_その他_名称 {
            get {
                return this.建物_その他_名称Field;
            }
            set {
                if ((this.建物_その他_名称Field != value)) {
                    this.建物_その他_名称Field = value;
                    this.OnPropertyChanged("建物_その他_名称");
                }
            }
        }
        #endregion

        #region 建物_面積プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 建物_面積 {
            get {
                return this.建物_面積Field;
            }
            set {
                if ((this.建物_面積Field.Equals(value) != true)) {
                    this.建物_面積Field = value;
                    this.OnPropertyChanged("建物_面積");
                }
            }
        }
        #endregion

        #region 利用状況_選択項目1プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        [DataMemberAttribute()]
        public bool 利用状況_選択項目1 {
            get {
                return this.利用状況_選択項目1Field;
            }
            set {
                if ((this.利用状況_選択項目1Field != value)) {
                    this.利用状況_選択項目1Field = value;
                    this.OnPropertyChanged("利用状況_選択項目1");
                }
            }
        }
        #endregion

        #region 利用状況_選択項目2プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        [DataMemberAttribute()]
        public bool 利用状況_選択項目2 {
            get {
                return this.利用状況_選択項目2Field;
            }
            set {
                if ((this.利用状況_選択項目2Field != value)) {
                    this.利用状況_選択項目2Field = value;
                    this.OnPropertyChanged("利用状況_選択項目2");
                }
            }
        }
        #endregion

        #region 利用状況_選択項目3プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        [DataMemberAttribute()]
        public bool 利用状況_選択項目3 {
            get {
                return this.利用状況_選択項目3Field;
            }
            set {
                if ((this.利用状況_選択項目3Field != value)) {
                    this.利用状況_選択項目3Field = value;
                    this.OnPropertyChanged("利用状況_選択項目3");
                }
            }
        }
        #endregion

        #region 利用状況_選択項目4プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        [DataMemberAttribute()]
        public bool 利用状況_選択項目4 {
            get {
                return this.利用状況_選択項目4Field;
            }
            set {
                if ((this.利用状況_選択項目4Field != value)) {
                    this.利用状況_選択項目4Field = value;
                    this.OnPropertyChanged("利用状況_選択項目4");
                }
            }
        }
        #endregion

        #region 利用状況_選択項目5プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        [DataMemberAttribute()]
        public bool 利用状況_選択項目5 {
            get {
                return this.利用状況_選択項目5Field;
            }
            set {
                if ((this.利用状況_選択項目5Field != value)) {
                    this.利用状況_選択項目5Field = value;
                    this.OnPropertyChanged("利用状況_選択項目5");
                }
            }
        }
        #endregion

        #region 利用状況_その他_名称プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        [DataMemberAttribute()]
        public string 利用状況_その他_名称 {
            get {
                return this.利用状況_その他_名称Field;
            }
            set {
                if ((this.利用状況_その他_名称Field != value)) {
                    this.利用状況_その他_名称Field = value;
                    this.OnPropertyChanged("利用状況_その他_名称");
                }
            }
        }
        #endregion

        #region 売買契約日プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> 売買契約日 {
            get {
                return this.売買契約日Field;
            }
            set {
                if ((this.売買契約日Field.HasValue != value.HasValue ||
                            (this.売買契約日Field.HasValue == true && this.売買契約日Field.Value != value.Value))) {
                    this.売買契約日Field = value;
                    this.OnPropertyChanged("売買契約日");
                }
            }
        }
        #endregion

        #region 引き渡した日プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> 引き渡した日 {
            get {
                return this.引き渡した日Field;
            }
            set {
                if ((this.引き渡した日Field.HasValue != value.HasValue ||
                            (this.引き渡した日Field.HasValue == true && this.引き渡した日Field.Value != value.Value))) {
                    this.引き渡した日Field = value;
                    this.OnPropertyChanged("引き渡した日");
                }
            }
        }
        #endregion

        #region あなたの持分_土地_上段プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> あなたの持分_土地_上段 {
            get {
                return this.あなたの持分_土地_上段Field;
            }
            set {
                if ((this.あなたの持分_土地_上段Field.Equals(value) != true)) {
                    this.あなたの持分_土地_上段Field = value;
                    this.OnPropertyChanged("あなたの持分_土地_上段");
                }
            }
        }
        #endregion

        #region あなたの持分_土地_下段プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> あなたの持分_土地_下段 {
            get {
                return this.あなたの持分_土地_下段Field;
            }
            set {
                if ((this.あなたの持分_土地_下段Field.Equals(value) != true)) {
                    this.あなたの持分_土地_下段Field = value;
                    this.OnPropertyChanged("あなたの持分_土地_下段");
                }
            }
        }
        #endregion

        #region あなたの持分_建物_上段プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> あなたの持分_建物_上段 {
            get {
                return this.あなたの持分_建物_上段Field;
            }
            set {
                if ((this.あなたの持分_建物_上段Field.Equals(value) != true)) {
                    this.あなたの持分_建物_上段Field = value;
                    this.OnPropertyChanged("あなたの持分_建物_上段");
                }
            }
        }
        #endregion

        #region あなたの持分_建物_下段プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> あなたの持分_建物_下段 {
            get {
                return this.あなたの持分_建物_下段Field;
            }
            set {
                if ((this.あなたの持分_建物_下段Field.Equals(value) != true)) {
                    this.あなたの持分_建物_下段Field = value;
                    this.OnPropertyChanged("あなたの持分_建物_下段");
                }
            }
        }
        #endregion

        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage2共有者> 共有者Field;

        private 住所Type 買主_住所_上段Field;

        private 住所Type 買主_住所_下段Field;

        private 氏名Type 買主_氏名Field;

        private 業種名Type 買主_職業Field;

        private string 譲渡価額_上段Field;

        private bool 譲渡価額_BizチェックField;

        private System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage2受領状況> 受領状況Field;

        private bool お売りになった理由_買主から頼まれたためField;

        private bool お売りになった理由_他の資産を購入するためField;

        private bool お売りになった理由_事業資金を捻出するためField;

        private bool お売りになった理由_借入金を返済するためField;

        private bool お売りになった理由_その他_チェックField;

        private string お売りになった理由_その他_理由Field;

        #region 共有者プロパティ
        [System.Xml.Serialization.XmlElementAttribute("共有者", Order=31)]
        [DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage2共有者> 共有者 {
            get {
                return this.共有者Field;
            }
            set {
                if ((object.ReferenceEquals(this.共有者Field, value) != true)) {
                    this.共有者Field = value;
                    this.OnPropertyChanged("共有者");
                }
            }
        }
        #endregion

        #region 買主_住所_上段プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        [DataMemberAttribute()]
        public 住所Type 買主_住所_上段 {
            get {
                return this.買主_住所_上段Field;
            }
            set {
                if ((object.ReferenceEquals(this.買主_住所_上段Field, value) != true)) {
                    this.買主_住所_上段Field = value;
                    this.OnPropertyChanged("買主_住所_上段");
                }
            }
        }
        #endregion

        #region 買主_住所_下段プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        [DataMemberAttribute()]
        public 住所Type 買主_住所_下段 {
            get {
                return this.買主_住所_下段Field;
            }
            set {
                if ((object.ReferenceEquals(this.買主_住所_下段Field, value) != true)) {
                    this.買主_住所_下段Field = value;
                    this.OnPropertyChanged("買主_住所_下段");
                }
            }
        }
        #endregion

        #region 買主_氏名プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        [DataMemberAttribute()]
        public 氏名Type 買主_氏名 {
            get {
                return this.買主_氏名Field;
            }
            set {
                if ((object.ReferenceEquals(this.買主_氏名Field, value) != true)) {
                    this.買主_氏名Field = value;
                    this.OnPropertyChanged("買主_氏名");
                }
            }
        }
        #endregion

        #region 買主_職業プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        [DataMemberAttribute()]
        public 業種名Type 買主_職業 {
            get {
                return this.買主_職業Field;
            }
            set {
                if ((object.ReferenceEquals(this.買主_職業Field, value) != true)) {
                    this.買主_職業Field = value;
                    this.OnPropertyChanged("買主_職業");
                }
            }
        }
        #endregion

        #region 譲渡価額プロパティ
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        [DataMemberAttribute()]
        public System.Nullable<decimal> 譲渡価額 {
            get {
                return this.譲渡価額Field;
            }
            set {
                if ((this.譲渡価額Field.Equals(value) != true)) {
                    this.譲渡価額Field = value;
                    this.OnPropertyChanged("譲渡価額");
                }
            }
        }
        #endregion

        #region 譲渡価額_上段プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        [DataMemberAttribute()]
        public string 譲渡価額_上段 {
            get {
                return this.譲渡価額_上段Field;
            }
            set {
                if ((this.譲渡価額_上段Field != value)) {
                    this.譲渡価額_上段Field = value;
                    this.OnPropertyChanged("譲渡価額_上段");
                }
            }
        }
        #endregion

        #region 譲渡価額_Bizチェックプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        [DataMemberAttribute()]
        public bool 譲渡価額_Bizチェック {
            get {
                return this.譲渡価額_BizチェックField;
            }
            set {
                if ((this.譲渡価額_BizチェックField != value)) {
                    this.譲渡価額_BizチェックField = value;
                    this.OnPropertyChanged("譲渡価額_Bizチェック");
                }
            }
        }
        #endregion

        #region 受領状況プロパティ
        [System.Xml.Serialization.XmlElementAttribute("受領状況", Order=39)]
        [DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage2受領状況> 受領状況 {
            get {
                return this.受領状況Field;
            }
            set {
                if ((object.ReferenceEquals(this.受領状況Field, value) != true)) {
                    this.受領状況Field = value;
                    this.OnPropertyChanged("受領状況");
                }
            }
        }
        #endregion

        #region お売りになった理由_買主から頼まれたためプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        [DataMemberAttribute()]
        public bool お売りになった理由_買主から頼まれたため {
            get {
                return this.お売りになった理由_買主から頼まれたためField;
            }
            set {
                if ((this.お売りになった理由_買主から頼まれたためField != value)) {
                    this.お売りになった理由_買主から頼まれたためField = value;
                    this.OnPropertyChanged("お売りになった理由_買主から頼まれたため");
                }
            }
        }
        #endregion

        #region お売りになった理由_他の資産を購入するためプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        [DataMemberAttribute()]
        public bool お売りになった理由_他の資産を購入するため {
            get {
                return this.お売りになった理由_他の資産を購入するためField;
            }
            set {
                if ((this.お売りになった理由_他の資産を購入するためField != value)) {
                    this.お売りになった理由_他の資産を購入するためField = value;
                    this.OnPropertyChanged("お売りになった理由_他の資産を購入するため");
                }
            }
        }
        #endregion

        #region お売りになった理由_事業資金を捻出するためプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        [DataMemberAttribute()]
        public bool お売りになった理由_事業資金を捻出するため {
            get {
                return this.お売りになった理由_事業資金を捻出するためField;
            }
            set {
                if ((this.お売りになった理由_事業資金を捻出するためField != value)) {
                    this.お売りになった理由_事業資金を捻出するためField = value;
                    this.OnPropertyChanged("お売りになった理由_事業資金を捻出するため");
                }
            }
        }
        #endregion

        #region お売りになった理由_借入金を返済するためプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        [DataMemberAttribute()]
        public bool お売りになった理由_借入金を返済するため {
            get {
                return this.お売りになった理由_借入金を返済するためField;
            }
            set {
                if ((this.お売りになった理由_借入金を返済するためField != value)) {
                    this.お売りになった理由_借入金を返済するためField = value;
                    this.OnPropertyChanged("お売りになった理由_借入金を返済するため");
                }
            }
        }
        #endregion

        #region お売りになった理由_その他_チェックプロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        [DataMemberAttribute()]
        public bool お売りになった理由_その他_チェック {
            get {
                return this.お売りになった理由_その他_チェックField;
            }
            set {
                if ((this.お売りになった理由_その他_チェックField != value)) {
                    this.お売りになった理由_その他_チェックField = value;
                    this.OnPropertyChanged("お売りになった理由_その他_チェック");
                }
            }
        }
        #endregion

        #region お売りになった理由_その他_理由プロパティ
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        [DataMemberAttribute()]
        public string お売りになった理由_その他_理由 {
            get {
                return this.お売りになった理由_その他_理由Field;
            }
            set {
                if ((this.お売りになった理由_その他_理由Field != value)) {
                    this.お売りになった理由_その他_理由Field = value;
                    this.OnPropertyChanged("お売りになった理由_その他_理由");
                }
            }
        }
        #endregion

        public 申告書BTochiTatePage2()
        {
            this.受領状況Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage2受領状況>();
            this.買主_職業Field = new 業種名Type();
            this.買主_氏名Field = new 氏名Type();
            this.買主_住所_下段Field = new 住所Type();
            this.買主_住所_上段Field = new 住所Type();
            this.共有者Field = new System.Collections.ObjectModel.ObservableCollection<申告書BTochiTatePage2共有者>();
            this.所在地_住居表示Field = new 住所Type();
        }

#region カスタマイズ保存プロパティ
        public virtual int 所在地_所在地番_totalDigits {
            get {
                return 50;
            }
        }
        public virtual int 所在地_住居表示_totalDigits {
            get {
                return 50;
            }
        }
        public virtual int 土地_その他_名称_totalDigits {
            get {
                return 20;
            }
        }
        public virtual int 土地_実測_totalDigits {
            get {
                return 6;
            }
        }
        public virtual int 土地_公簿等_totalDigits {
            get {
                return 6;
            }
        }
        public virtual int 建物_その他_名称_totalDigits {
            get {
                return 20;
            }
        }
        public virtual int 建物_面積_totalDigits {
            get {
                return 6;
            }
        }
        public virtual int 利用状況_その他_名称_totalDigits {
            get {
                return 20;
            }
        }
        public virtual int あなたの持分_土地_上段_totalDigits {
            get {
                return 2;
            }
        }
        public virtual int あなたの持分_土地_下段_totalDigits {
            get {
                return 2;
            }
        }
        public virtual int あなたの持分_建物_上段_totalDigits {
            get {
                return 2;
            }
        }
        public virtual int あなたの持分_建物_下段_totalDigits {
            get {
                return 2;
            }
        }
        public virtual int 共有者_totalDigits {
            get {
                return 2;
            }
        }
        public virtual int 買主_住所_上段_totalDigits {
            get {
                return 20;
            }
        }
        public virtual int 買主_住所_下段_totalDigits {
            get {
                return 20;
            }
        }
        public virtual int 買主_氏名_totalDigits {
            get {
                return 20;
            }
        }
        public virtual int 譲渡価額_totalDigits {
            get {
                return 9;
            }
        }
        public virtual int 譲渡価額_上段_totalDigits {
            get {
                return 20;
            }
        }
        public int 受領状況_未収分 {
            get {
                return (this.受領状況_totalDigits - 1);
            }
        }
        public virtual int 受領状況_totalDigits {
            get {
                return 4;
            }
        }
        public virtual int お売りになった理由_その他_理由_totalDigits {
            get {
                return 20;
            }
        }
        public virtual int 土地_実測_fractionDigits {
            get {
                return 2;
            }
        }
        public virtual int 土地_公簿等_fractionDigits {
            get {
                return 2;
            }
        }
        public virtual int 建物_面積_fractionDigits {
            get {
                return 2;
            }
        }
        public virtual int あなたの持分_土地_上段_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int あなたの持分_土地_下段_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int あなたの持分_建物_上段_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int あなたの持分_建物_下段_fractionDigits {
            get {
                return 0;
            }
        }
        public virtual int 譲渡価額_fractionDigits {
            get {
                return 0;
            }
        }
#endregion
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        #region Create鑑取_名寄せ用明細
        public void CreateMeisai()
        {
        		申告書B.CreateList<申告書BTochiTatePage2共有者>(共有者, 共有者_totalDigits);
        		申告書B.CreateList<申告書BTochiTatePage2受領状況>(受領状況, 受領状況_totalDigits);
        }
        #endregion
    }
}
