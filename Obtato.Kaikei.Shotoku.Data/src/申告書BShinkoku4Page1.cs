using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.Shotoku.Data
{
    using System.Xml.Serialization;

    [Serializable]
    [XmlInclude(typeof(申告書BShinkoku4Page1_V3_0))]
    [XmlInclude(typeof(申告書BShinkoku4Page1_V4_0))]
    [XmlInclude(typeof(申告書BShinkoku4Page1_V9))]
    [XmlInclude(typeof(申告書BShinkoku4Page1_V11))]
    [GeneratedCode("Xsd2Code", "3.4.4.17605")]
    [DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = true)]
    [DataContract(Name = "申告書BShinkoku4Page1")]
    [KnownType(typeof(申告書BShinkoku4Page1_V3_0))]
    [KnownType(typeof(申告書BShinkoku4Page1_V4_0))]
    [KnownType(typeof(申告書BShinkoku4Page1_V9))]
    [KnownType(typeof(申告書BShinkoku4Page1_V11))]
    public class 申告書BShinkoku4Page1 : INotifyPropertyChanged
    {
        private decimal? 年分Field;
        private 申告書BPage1納税地 納税地Field;
        private string 確定申請書Field;
        private B表フリガナType フリガナField;
        private B表氏名Type 氏名Field;
        private string 事業主番号Field;
        private decimal? a_経常所得Field;
        private bool a_経常所得_編集チェックField;
        private bool b_譲渡_短期_分離_編集チェックField;
        private bool b_譲渡_短期_分離_警告_BizチェックField;
        private bool b_譲渡_短期_分離_情報_BizチェックField;
        private 申告書BShinkoku4Page1B_譲渡_短期_分離_区分 b_譲渡_短期_分離_区分Field;
        private 住所Type b_譲渡_短期_分離_所得の生ずる場所Field;
        private decimal? b_譲渡_短期_分離_A収入金額Field;
        private decimal? b_譲渡_短期_分離_B必要経費等Field;
        private decimal? b_譲渡_短期_分離_C差引金額上段Field;
        private decimal? b_譲渡_短期_分離_C差引金額下段Field;
        private string b_譲渡_短期_分離_C差引金額下段_文字列Field;
        private decimal? b_譲渡_短期_分離_E損失額又は所得金額Field;
        private bool b_譲渡_短期_分離_E損失額又は所得金額_編集チェックField;
        private decimal? b_譲渡_短期_総合_C差引金額上段Field;
        private bool b_譲渡_短期_総合_C差引金額上段_編集チェックField;
        private decimal? b_譲渡_短期_総合_C差引金額下段Field;
        private string b_譲渡_短期_総合_C差引金額下段_文字列Field;
        private decimal? b_譲渡_短期_総合_D特別控除額Field;
        private decimal? b_譲渡_短期_分離_E損失額又は所得金額上段Field;
        private decimal? b_譲渡_短期_分離_E損失額又は所得金額下段Field;
        private string b_譲渡_短期_分離_E損失額又は所得金額下段_文字列Field;
        private bool b_譲渡_短期_分離_E損失額又は所得金額下段_編集チェックField;
        private decimal? b_譲渡_短期_総合_E損失額又は所得金額上段Field;
        private bool b_譲渡_短期_総合_E損失額又は所得金額上段_編集チェックField;
        private decimal? b_譲渡_短期_総合_E損失額又は所得金額下段Field;
        private string b_譲渡_短期_総合_E損失額又は所得金額下段_文字列Field;
        private bool b_譲渡_長期_分離_編集チェックField;
        private bool b_譲渡_長期_分離_警告_BizチェックField;
        private bool b_譲渡_長期_分離_情報_BizチェックField;
        private 申告書BShinkoku4Page1B_譲渡_長期_分離_区分 b_譲渡_長期_分離_区分Field;
        private 住所Type b_譲渡_長期_分離_所得の生ずる場所Field;
        private decimal? b_譲渡_長期_分離_A収入金額Field;
        private decimal? b_譲渡_長期_分離_B必要経費等Field;
        private decimal? b_譲渡_長期_分離_C差引金額上段Field;
        private decimal? b_譲渡_長期_分離_C差引金額下段Field;
        private string b_譲渡_長期_分離_C差引金額下段_文字列Field;
        private decimal? b_譲渡_長期_分離_E損失額又は所得金額_上段Field;
        private bool b_譲渡_長期_分離_E損失額又は所得金額_上段_編集チェックField;
        private decimal? b_譲渡_長期_分離_E損失額又は所得金額_下段Field;
        private string b_譲渡_長期_分離_E損失額又は所得金額_下段_文字列Field;
        private bool b_譲渡_長期_分離_E損失額又は所得金額_下段_編集チェックField;
        private decimal? b_譲渡_長期_総合_C差引金額上段Field;
        private bool b_譲渡_長期_総合_C差引金額上段_編集チェックField;
        private decimal? b_譲渡_長期_総合_C差引金額下段Field;
        private string b_譲渡_長期_総合_C差引金額下段_文字列Field;
        private decimal? b_譲渡_長期_総合_D特別控除額Field;
        private decimal? b_譲渡_長期_総合_E損失額又は所得金額上段Field;
        private bool b_譲渡_長期_総合_E損失額又は所得金額上段_編集チェックField;
        private decimal? b_譲渡_長期_総合_E損失額又は所得金額下段Field;
        private string b_譲渡_長期_総合_E損失額又は所得金額下段_文字列Field;
        private decimal? b_一時_C差引金額Field;
        private decimal? b_一時_D特別控除額Field;
        private decimal? b_一時_E損失額又は所得金額上段Field;
        private bool b_一時_E損失額又は所得金額上段_編集チェックField;
        private decimal? b_一時_E損失額又は所得金額下段Field;
        private string b_一時_E損失額又は所得金額下段_文字列Field;
        private bool b_一時_E損失額又は所得金額下段_編集チェックField;
        private decimal? c_山林_A収入金額Field;
        private decimal? c_山林_E損失額又は所得金額Field;
        private 住所Type d_退職_所得の生ずる場所Field;
        private decimal? d_退職_A収入金額Field;
        private decimal? d_退職_B必要経費等Field;
        private decimal? d_退職_C差引金額Field;
        private decimal? d_退職_E損失額又は所得金額_61Field;
        private decimal? e_株式等の譲渡_未公開分_A収入金額Field;
        private bool e_株式等の譲渡_未公開分_A収入金額_編集チェックField;
        private bool e_株式等の譲渡_未公開分_A収入金額_編集チェック_表示チェックField;
        private decimal? e_株式等の譲渡_未公開分_E損失額又は所得金額Field;
        private bool e_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェックField;
        private bool e_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック_表示チェックField;
        private decimal? e_株式等の譲渡_上場分_A収入金額Field;
        private bool e_株式等の譲渡_上場分_A収入金額_編集チェックField;
        private bool e_株式等の譲渡_上場分_A収入金額_編集チェック_表示チェックField;
        private decimal? e_株式等の譲渡_上場分_E損失額又は所得金額Field;
        private bool e_株式等の譲渡_上場分_E損失額又は所得金額_編集チェックField;
        private bool e_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック_表示チェックField;
        private string e_上場株式等の配当_区分等Field;
        private bool e_上場株式等の配当_編集チェックField;
        private 住所Type e_上場株式等の配当_所得の生ずる場所Field;
        private decimal? e_上場株式等の配当_A収入金額Field;
        private decimal? e_上場株式等の配当_B必要経費等Field;
        private decimal? e_上場株式等の配当_C差引金額Field;
        private decimal? e_上場株式等の配当_E損失額又は取得金額Field;
        private bool e_上場株式等の配当_E損失額又は取得金額_編集チェックField;
        private decimal? f_先物取引_A収入金額Field;
        private decimal? f_先物取引_E損失額又は所得金額Field;
        private string 特例適用条文Field;
        private bool 申告書BShinkoku4Page1特例適用条文_BizチェックField;
        private decimal? a_経常所得_A通算前Field;
        private decimal? a_経常所得_B第1次Field;
        private bool a_経常所得_B第1次_編集チェックField;
        private decimal? a_経常所得_C第2次Field;
        private bool a_経常所得_C第2次_編集チェックField;
        private decimal? a_経常所得_D第3次Field;
        private bool a_経常所得_D第3次_編集チェックField;
        private decimal? a_経常所得_E損失額又は所得金額Field;
        private bool a_経常所得_E損失額又は所得金額_編集チェックField;
        private decimal? b_譲渡_短期_総合_A通算前Field;
        private decimal? b_譲渡_短期_総合_B第1次Field;
        private bool b_譲渡_短期_総合_B第1次_編集チェックField;
        private decimal? b_譲渡_短期_総合_C第2次Field;
        private bool b_譲渡_短期_総合_C第2次_編集チェックField;
        private decimal? b_譲渡_短期_総合_D第3次Field;
        private bool b_譲渡_短期_総合_D第3次_編集チェックField;
        private decimal? b_譲渡_短期_総合_E損失額又は所得金額Field;
        private bool b_譲渡_短期_総合_E損失額又は所得金額_編集チェックField;
        private decimal? b_譲渡_短期_総合_E損失額又は所得金額_下段Field;
        private string b_譲渡_短期_総合_E損失額又は所得金額_下段_文字列Field;
        private decimal? b_譲渡_長期_分離_A通算前Field;
        private decimal? b_譲渡_長期_分離_B第1次Field;
        private bool b_譲渡_長期_分離_B第1次_編集チェックField;
        private decimal? b_譲渡_長期_分離_C第2次Field;
        private bool b_譲渡_長期_分離_C第2次_編集チェックField;
        private decimal? b_譲渡_長期_分離_D第3次Field;
        private bool b_譲渡_長期_分離_D第3次_編集チェックField;
        private decimal? b_譲渡_長期_分離_E損失額又は所得金額Field;
        private bool b_譲渡_長期_分離_E損失額又は所得金額_編集チェックField;
        private decimal? b_譲渡_長期_総合_A通算前Field;
        private decimal? b_譲渡_長期_総合_B第1次Field;
        private bool b_譲渡_長期_総合_B第1次_編集チェックField;
        private decimal? b_譲渡_長期_総合_C第2次Field;
        private bool b_譲渡_長期_総合_C第2次_編集チェックField;
        private decimal? b_譲渡_長期_総合_D第3次Field;
        private bool b_譲渡_長期_総合_D第3次_編集チェックField;
        private decimal? b_一時_A通算前Field;
        private decimal? b_一時_B第1次Field;
        private bool b_一時_B第1次_編集チェックField;
        private decimal? b_一時_C第2次Field;
        private bool b_一時_C第2次_編集チェックField;
        private decimal? b_一時_D第3次Field;
        private bool b_一時_D第3次_編集チェックField;
        private decimal? b_譲渡一時_E損失額又は所得金額Field;
        private bool b_譲渡一時_E損失額又は所得金額_編集チェックField;
        private decimal? c_山林_B第1次Field;
        private decimal? c_山林_C第2次Field;
        private bool c_山林_C第2次_編集チェックField;
        private decimal? c_山林_D第3次Field;
        private bool c_山林_D第3次_編集チェックField;
        private decimal? タC_山林_E損失額又は所得金額Field;
        private bool タC_山林_E損失額又は所得金額_編集チェックField;
        private decimal? d_退職_C第2次Field;
        private decimal? d_退職_D第3次Field;
        private bool d_退職_D第3次_編集チェックField;
        private decimal? d_退職_E損失額又は所得金額_93Field;
        private bool d_退職_E損失額又は所得金額_93_編集チェックField;
        private decimal? 損失額又は所得金額の合計額Field;
        private 申告書BShinkoku4OCR印刷オプション oCR印刷オプションField;

        public 申告書BShinkoku4Page1()
        {
            oCR印刷オプションField = new 申告書BShinkoku4OCR印刷オプション();
            e_上場株式等の配当_所得の生ずる場所Field = new 住所Type();
            d_退職_所得の生ずる場所Field = new 住所Type();
            b_譲渡_長期_分離_所得の生ずる場所Field = new 住所Type();
            b_譲渡_短期_分離_所得の生ずる場所Field = new 住所Type();
            氏名Field = new B表氏名Type();
            フリガナField = new B表フリガナType();
            納税地Field = new 申告書BPage1納税地();
            確定申請書Field = "確定";
        }

        [XmlElement(IsNullable = true, Order = 0)]
        [DataMember]
        public decimal? 年分
        {
            get { return 年分Field; }
            set { if (年分Field != value) { 年分Field = value; OnPropertyChanged("年分"); } }
        }

        [XmlElement(Order = 1)]
        [DataMember]
        public 申告書BPage1納税地 納税地
        {
            get { return 納税地Field; }
            set { if (納税地Field != value) { 納税地Field = value; OnPropertyChanged("納税地"); } }
        }

        [XmlElement(Order = 2)]
        [DataMember]
        public string 確定申請書
        {
            get { return 確定申請書Field; }
            set { if (確定申請書Field != value) { 確定申請書Field = value; OnPropertyChanged("確定申請書"); } }
        }

        [XmlElement(Order = 3)]
        [DataMember]
        public B表フリガナType フリガナ
        {
            get { return フリガナField; }
            set { if (フリガナField != value) { フリガナField = value; OnPropertyChanged("フリガナ"); } }
        }

        [XmlElement(Order = 4)]
        [DataMember]
        public B表氏名Type 氏名
        {
            get { return 氏名Field; }
            set { if (氏名Field != value) { 氏名Field = value; OnPropertyChanged("氏名"); } }
        }

        [XmlElement(Order = 5)]
        [DataMember]
        public string 事業主番号
        {
            get { return 事業主番号Field; }
            set { if (事業主番号Field != value) { 事業主番号Field = value; OnPropertyChanged("事業主番号"); } }
        }

        [XmlElement(IsNullable = true, Order = 6)]
        [DataMember]
        public decimal? A_経常所得
        {
            get { return a_経常所得Field; }
            set { if (a_経常所得Field != value) { a_経常所得Field = value; OnPropertyChanged("A_経常所得"); } }
        }

        [XmlElement(Order = 7)]
        [DataMember]
        public bool A_経常所得_編集チェック
        {
            get { return a_経常所得_編集チェックField; }
            set { if (a_経常所得_編集チェックField != value) { a_経常所得_編集チェックField = value; OnPropertyChanged("A_経常所得_編集チェック"); } }
        }

        [XmlElement(Order = 8)]
        [DataMember]
        public bool B_譲渡_短期_分離_編集チェック
        {
            get { return b_譲渡_短期_分離_編集チェックField; }
            set { if (b_譲渡_短期_分離_編集チェックField != value) { b_譲渡_短期_分離_編集チェックField = value; OnPropertyChanged("B_譲渡_短期_分離_編集チェック"); } }
        }

        [XmlElement(Order = 9)]
        [DataMember]
        public bool B_譲渡_短期_分離_警告_Bizチェック
        {
            get { return b_譲渡_短期_分離_警告_BizチェックField; }
            set { if (b_譲渡_短期_分離_警告_BizチェックField != value) { b_譲渡_短期_分離_警告_BizチェックField = value; OnPropertyChanged("B_譲渡_短期_分離_警告_Bizチェック"); } }
        }

        [XmlElement(Order = 10)]
        [DataMember]
        public bool B_譲渡_短期_分離_情報_Bizチェック
        {
            get { return b_譲渡_短期_分離_情報_BizチェックField; }
            set { if (b_譲渡_短期_分離_情報_BizチェックField != value) { b_譲渡_短期_分離_情報_BizチェックField = value; OnPropertyChanged("B_譲渡_短期_分離_情報_Bizチェック"); } }
        }

        [XmlElement(Order = 11)]
        [DataMember]
        public 申告書BShinkoku4Page1B_譲渡_短期_分離_区分 B_譲渡_短期_分離_区分
        {
            get { return b_譲渡_短期_分離_区分Field; }
            set { if (b_譲渡_短期_分離_区分Field != value) { b_譲渡_短期_分離_区分Field = value; OnPropertyChanged("B_譲渡_短期_分離_区分"); } }
        }

        [XmlElement(Order = 12)]
        [DataMember]
        public 住所Type B_譲渡_短期_分離_所得の生ずる場所
        {
            get { return b_譲渡_短期_分離_所得の生ずる場所Field; }
            set { if (b_譲渡_短期_分離_所得の生ずる場所Field != value) { b_譲渡_短期_分離_所得の生ずる場所Field = value; OnPropertyChanged("B_譲渡_短期_分離_所得の生ずる場所"); } }
        }

        [XmlElement(IsNullable = true, Order = 13)]
        [DataMember]
        public decimal? B_譲渡_短期_分離_A収入金額
        {
            get { return b_譲渡_短期_分離_A収入金額Field; }
            set { if (b_譲渡_短期_分離_A収入金額Field != value) { b_譲渡_短期_分離_A収入金額Field = value; OnPropertyChanged("B_譲渡_短期_分離_A収入金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 14)]
        [DataMember]
        public decimal? B_譲渡_短期_分離_B必要経費等
        {
            get { return b_譲渡_短期_分離_B必要経費等Field; }
            set { if (b_譲渡_短期_分離_B必要経費等Field != value) { b_譲渡_短期_分離_B必要経費等Field = value; OnPropertyChanged("B_譲渡_短期_分離_B必要経費等"); } }
        }

        [XmlElement(IsNullable = true, Order = 15)]
        [DataMember]
        public decimal? B_譲渡_短期_分離_C差引金額上段
        {
            get { return b_譲渡_短期_分離_C差引金額上段Field; }
            set { if (b_譲渡_短期_分離_C差引金額上段Field != value) { b_譲渡_短期_分離_C差引金額上段Field = value; OnPropertyChanged("B_譲渡_短期_分離_C差引金額上段"); } }
        }

        [XmlElement(IsNullable = true, Order = 16)]
        [DataMember]
        public decimal? B_譲渡_短期_分離_C差引金額下段
        {
            get { return b_譲渡_短期_分離_C差引金額下段Field; }
            set { if (b_譲渡_短期_分離_C差引金額下段Field != value) { b_譲渡_短期_分離_C差引金額下段Field = value; OnPropertyChanged("B_譲渡_短期_分離_C差引金額下段"); } }
        }

        [XmlElement(Order = 17)]
        [DataMember]
        public string B_譲渡_短期_分離_C差引金額下段_文字列
        {
            get { return b_譲渡_短期_分離_C差引金額下段_文字列Field; }
            set { if (b_譲渡_短期_分離_C差引金額下段_文字列Field != value) { b_譲渡_短期_分離_C差引金額下段_文字列Field = value; OnPropertyChanged("B_譲渡_短期_分離_C差引金額下段_文字列"); } }
        }

        [XmlElement(IsNullable = true, Order = 18)]
        [DataMember]
        public decimal? B_譲渡_短期_分離_E損失額又は所得金額
        {
            get { return b_譲渡_短期_分離_E損失額又は所得金額Field; }
            set { if (b_譲渡_短期_分離_E損失額又は所得金額Field != value) { b_譲渡_短期_分離_E損失額又は所得金額Field = value; OnPropertyChanged("B_譲渡_短期_分離_E損失額又は所得金額"); } }
        }

        [XmlElement(Order = 19)]
        [DataMember]
        public bool B_譲渡_短期_分離_E損失額又は所得金額_編集チェック
        {
            get { return b_譲渡_短期_分離_E損失額又は所得金額_編集チェックField; }
            set { if (b_譲渡_短期_分離_E損失額又は所得金額_編集チェックField != value) { b_譲渡_短期_分離_E損失額又は所得金額_編集チェックField = value; OnPropertyChanged("B_譲渡_短期_分離_E損失額又は所得金額_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 20)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_C差引金額上段
        {
            get { return b_譲渡_短期_総合_C差引金額上段Field; }
            set { if (b_譲渡_短期_総合_C差引金額上段Field != value) { b_譲渡_短期_総合_C差引金額上段Field = value; OnPropertyChanged("B_譲渡_短期_総合_C差引金額上段"); } }
        }

        [XmlElement(Order = 21)]
        [DataMember]
        public bool B_譲渡_短期_総合_C差引金額上段_編集チェック
        {
            get { return b_譲渡_短期_総合_C差引金額上段_編集チェックField; }
            set { if (b_譲渡_短期_総合_C差引金額上段_編集チェックField != value) { b_譲渡_短期_総合_C差引金額上段_編集チェックField = value; OnPropertyChanged("B_譲渡_短期_総合_C差引金額上段_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 22)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_C差引金額下段
        {
            get { return b_譲渡_短期_総合_C差引金額下段Field; }
            set { if (b_譲渡_短期_総合_C差引金額下段Field != value) { b_譲渡_短期_総合_C差引金額下段Field = value; OnPropertyChanged("B_譲渡_短期_総合_C差引金額下段"); } }
        }

        [XmlElement(Order = 23)]
        [DataMember]
        public string B_譲渡_短期_総合_C差引金額下段_文字列
        {
            get { return b_譲渡_短期_総合_C差引金額下段_文字列Field; }
            set { if (b_譲渡_短期_総合_C差引金額下段_文字列Field != value) { b_譲渡_短期_総合_C差引金額下段_文字列Field = value; OnPropertyChanged("B_譲渡_短期_総合_C差引金額下段_文字列"); } }
        }

        [XmlElement(IsNullable = true, Order = 24)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_D特別控除額
        {
            get { return b_譲渡_短期_総合_D特別控除額Field; }
            set { if (b_譲渡_短期_総合_D特別控除額Field != value) { b_譲渡_短期_総合_D特別控除額Field = value; OnPropertyChanged("B_譲渡_短期_総合_D特別控除額"); } }
        }

        [XmlElement(IsNullable = true, Order = 25)]
        [DataMember]
        public decimal? B_譲渡_短期_分離_E損失額又は所得金額上段
        {
            get { return b_譲渡_短期_分離_E損失額又は所得金額上段Field; }
            set { if (b_譲渡_短期_分離_E損失額又は所得金額上段Field != value) { b_譲渡_短期_分離_E損失額又は所得金額上段Field = value; OnPropertyChanged("B_譲渡_短期_分離_E損失額又は所得金額上段"); } }
        }

        [XmlElement(IsNullable = true, Order = 26)]
        [DataMember]
        public decimal? B_譲渡_短期_分離_E損失額又は所得金額下段
        {
            get { return b_譲渡_短期_分離_E損失額又は所得金額下段Field; }
            set { if (b_譲渡_短期_分離_E損失額又は所得金額下段Field != value) { b_譲渡_短期_分離_E損失額又は所得金額下段Field = value; OnPropertyChanged("B_譲渡_短期_分離_E損失額又は所得金額下段"); } }
        }

        [XmlElement(Order = 27)]
        [DataMember]
        public string B_譲渡_短期_分離_E損失額又は所得金額下段_文字列
        {
            get { return b_譲渡_短期_分離_E損失額又は所得金額下段_文字列Field; }
            set { if (b_譲渡_短期_分離_E損失額又は所得金額下段_文字列Field != value) { b_譲渡_短期_分離_E損失額又は所得金額下段_文字列Field = value; OnPropertyChanged("B_譲渡_短期_分離_E損失額又は所得金額下段_文字列"); } }
        }

        [XmlElement(Order = 28)]
        [DataMember]
        public bool B_譲渡_短期_分離_E損失額又は所得金額下段_編集チェック
        {
            get { return b_譲渡_短期_分離_E損失額又は所得金額下段_編集チェックField; }
            set { if (b_譲渡_短期_分離_E損失額又は所得金額下段_編集チェックField != value) { b_譲渡_短期_分離_E損失額又は所得金額下段_編集チェックField = value; OnPropertyChanged("B_譲渡_短期_分離_E損失額又は所得金額下段_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 29)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_E損失額又は所得金額上段
        {
            get { return b_譲渡_短期_総合_E損失額又は所得金額上段Field; }
            set { if (b_譲渡_短期_総合_E損失額又は所得金額上段Field != value) { b_譲渡_短期_総合_E損失額又は所得金額上段Field = value; OnPropertyChanged("B_譲渡_短期_総合_E損失額又は所得金額上段"); } }
        }

        [XmlElement(Order = 30)]
        [DataMember]
        public bool B_譲渡_短期_総合_E損失額又は所得金額上段_編集チェック
        {
            get { return b_譲渡_短期_総合_E損失額又は所得金額上段_編集チェックField; }
            set { if (b_譲渡_短期_総合_E損失額又は所得金額上段_編集チェックField != value) { b_譲渡_短期_総合_E損失額又は所得金額上段_編集チェックField = value; OnPropertyChanged("B_譲渡_短期_総合_E損失額又は所得金額上段_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 31)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_E損失額又は所得金額下段
        {
            get { return b_譲渡_短期_総合_E損失額又は所得金額下段Field; }
            set { if (b_譲渡_短期_総合_E損失額又は所得金額下段Field != value) { b_譲渡_短期_総合_E損失額又は所得金額下段Field = value; OnPropertyChanged("B_譲渡_短期_総合_E損失額又は所得金額下段"); } }
        }

        [XmlElement(Order = 32)]
        [DataMember]
        public string B_譲渡_短期_総合_E損失額又は所得金額下段_文字列
        {
            get { return b_譲渡_短期_総合_E損失額又は所得金額下段_文字列Field; }
            set { if (b_譲渡_短期_総合_E損失額又は所得金額下段_文字列Field != value) { b_譲渡_短期_総合_E損失額又は所得金額下段_文字列Field = value; OnPropertyChanged("B_譲渡_短期_総合_E損失額又は所得金額下段_文字列"); } }
        }

        [XmlElement(Order = 33)]
        [DataMember]
        public bool B_譲渡_長期_分離_編集チェック
        {
            get { return b_譲渡_長期_分離_編集チェックField; }
            set { if (b_譲渡_長期_分離_編集チェックField != value) { b_譲渡_長期_分離_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_分離_編集チェック"); } }
        }

        [XmlElement(Order = 34)]
        [DataMember]
        public bool B_譲渡_長期_分離_警告_Bizチェック
        {
            get { return b_譲渡_長期_分離_警告_BizチェックField; }
            set { if (b_譲渡_長期_分離_警告_BizチェックField != value) { b_譲渡_長期_分離_警告_BizチェックField = value; OnPropertyChanged("B_譲渡_長期_分離_警告_Bizチェック"); } }
        }

        [XmlElement(Order = 35)]
        [DataMember]
        public bool B_譲渡_長期_分離_情報_Bizチェック
        {
            get { return b_譲渡_長期_分離_情報_BizチェックField; }
            set { if (b_譲渡_長期_分離_情報_BizチェックField != value) { b_譲渡_長期_分離_情報_BizチェックField = value; OnPropertyChanged("B_譲渡_長期_分離_情報_Bizチェック"); } }
        }

        [XmlElement(Order = 36)]
        [DataMember]
        public 申告書BShinkoku4Page1B_譲渡_長期_分離_区分 B_譲渡_長期_分離_区分
        {
            get { return b_譲渡_長期_分離_区分Field; }
            set { if (b_譲渡_長期_分離_区分Field != value) { b_譲渡_長期_分離_区分Field = value; OnPropertyChanged("B_譲渡_長期_分離_区分"); } }
        }

        [XmlElement(Order = 37)]
        [DataMember]
        public 住所Type B_譲渡_長期_分離_所得の生ずる場所
        {
            get { return b_譲渡_長期_分離_所得の生ずる場所Field; }
            set { if (b_譲渡_長期_分離_所得の生ずる場所Field != value) { b_譲渡_長期_分離_所得の生ずる場所Field = value; OnPropertyChanged("B_譲渡_長期_分離_所得の生ずる場所"); } }
        }

        [XmlElement(IsNullable = true, Order = 38)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_A収入金額
        {
            get { return b_譲渡_長期_分離_A収入金額Field; }
            set { if (b_譲渡_長期_分離_A収入金額Field != value) { b_譲渡_長期_分離_A収入金額Field = value; OnPropertyChanged("B_譲渡_長期_分離_A収入金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 39)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_B必要経費等
        {
            get { return b_譲渡_長期_分離_B必要経費等Field; }
            set { if (b_譲渡_長期_分離_B必要経費等Field != value) { b_譲渡_長期_分離_B必要経費等Field = value; OnPropertyChanged("B_譲渡_長期_分離_B必要経費等"); } }
        }

        [XmlElement(IsNullable = true, Order = 40)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_C差引金額上段
        {
            get { return b_譲渡_長期_分離_C差引金額上段Field; }
            set { if (b_譲渡_長期_分離_C差引金額上段Field != value) { b_譲渡_長期_分離_C差引金額上段Field = value; OnPropertyChanged("B_譲渡_長期_分離_C差引金額上段"); } }
        }

        [XmlElement(IsNullable = true, Order = 41)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_C差引金額下段
        {
            get { return b_譲渡_長期_分離_C差引金額下段Field; }
            set { if (b_譲渡_長期_分離_C差引金額下段Field != value) { b_譲渡_長期_分離_C差引金額下段Field = value; OnPropertyChanged("B_譲渡_長期_分離_C差引金額下段"); } }
        }

        [XmlElement(Order = 42)]
        [DataMember]
        public string B_譲渡_長期_分離_C差引金額下段_文字列
        {
            get { return b_譲渡_長期_分離_C差引金額下段_文字列Field; }
            set { if (b_譲渡_長期_分離_C差引金額下段_文字列Field != value) { b_譲渡_長期_分離_C差引金額下段_文字列Field = value; OnPropertyChanged("B_譲渡_長期_分離_C差引金額下段_文字列"); } }
        }

        [XmlElement(IsNullable = true, Order = 43)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_E損失額又は所得金額_上段
        {
            get { return b_譲渡_長期_分離_E損失額又は所得金額_上段Field; }
            set { if (b_譲渡_長期_分離_E損失額又は所得金額_上段Field != value) { b_譲渡_長期_分離_E損失額又は所得金額_上段Field = value; OnPropertyChanged("B_譲渡_長期_分離_E損失額又は所得金額_上段"); } }
        }

        [XmlElement(Order = 44)]
        [DataMember]
        public bool B_譲渡_長期_分離_E損失額又は所得金額_上段_編集チェック
        {
            get { return b_譲渡_長期_分離_E損失額又は所得金額_上段_編集チェックField; }
            set { if (b_譲渡_長期_分離_E損失額又は所得金額_上段_編集チェックField != value) { b_譲渡_長期_分離_E損失額又は所得金額_上段_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_分離_E損失額又は所得金額_上段_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 45)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_E損失額又は所得金額_下段
        {
            get { return b_譲渡_長期_分離_E損失額又は所得金額_下段Field; }
            set { if (b_譲渡_長期_分離_E損失額又は所得金額_下段Field != value) { b_譲渡_長期_分離_E損失額又は所得金額_下段Field = value; OnPropertyChanged("B_譲渡_長期_分離_E損失額又は所得金額_下段"); } }
        }

        [XmlElement(Order = 46)]
        [DataMember]
        public string B_譲渡_長期_分離_E損失額又は所得金額_下段_文字列
        {
            get { return b_譲渡_長期_分離_E損失額又は所得金額_下段_文字列Field; }
            set { if (b_譲渡_長期_分離_E損失額又は所得金額_下段_文字列Field != value) { b_譲渡_長期_分離_E損失額又は所得金額_下段_文字列Field = value; OnPropertyChanged("B_譲渡_長期_分離_E損失額又は所得金額_下段_文字列"); } }
        }

        [XmlElement(Order = 47)]
        [DataMember]
        public bool B_譲渡_長期_分離_E損失額又は所得金額_下段_編集チェック
        {
            get { return b_譲渡_長期_分離_E損失額又は所得金額_下段_編集チェックField; }
            set { if (b_譲渡_長期_分離_E損失額又は所得金額_下段_編集チェックField != value) { b_譲渡_長期_分離_E損失額又は所得金額_下段_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_分離_E損失額又は所得金額_下段_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 48)]
        [DataMember]
        public decimal? B_譲渡_長期_総合_C差引金額上段
        {
            get { return b_譲渡_長期_総合_C差引金額上段Field; }
            set { if (b_譲渡_長期_総合_C差引金額上段Field != value) { b_譲渡_長期_総合_C差引金額上段Field = value; OnPropertyChanged("B_譲渡_長期_総合_C差引金額上段"); } }
        }

        [XmlElement(Order = 49)]
        [DataMember]
        public bool B_譲渡_長期_総合_C差引金額上段_編集チェック
        {
            get { return b_譲渡_長期_総合_C差引金額上段_編集チェックField; }
            set { if (b_譲渡_長期_総合_C差引金額上段_編集チェックField != value) { b_譲渡_長期_総合_C差引金額上段_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_総合_C差引金額上段_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 50)]
        [DataMember]
        public decimal? B_譲渡_長期_総合_C差引金額下段
        {
            get { return b_譲渡_長期_総合_C差引金額下段Field; }
            set { if (b_譲渡_長期_総合_C差引金額下段Field != value) { b_譲渡_長期_総合_C差引金額下段Field = value; OnPropertyChanged("B_譲渡_長期_総合_C差引金額下段"); } }
        }

        [XmlElement(Order = 51)]
        [DataMember]
        public string B_譲渡_長期_総合_C差引金額下段_文字列
        {
            get { return b_譲渡_長期_総合_C差引金額下段_文字列Field; }
            set { if (b_譲渡_長期_総合_C差引金額下段_文字列Field != value) { b_譲渡_長期_総合_C差引金額下段_文字列Field = value; OnPropertyChanged("B_譲渡_長期_総合_C差引金額下段_文字列"); } }
        }

        [XmlElement(IsNullable = true, Order = 52)]
        [DataMember]
        public decimal? B_譲渡_長期_総合_D特別控除額
        {
            get { return b_譲渡_長期_総合_D特別控除額Field; }
            set { if (b_譲渡_長期_総合_D特別控除額Field != value) { b_譲渡_長期_総合_D特別控除額Field = value; OnPropertyChanged("B_譲渡_長期_総合_D特別控除額"); } }
        }

        [XmlElement(IsNullable = true, Order = 53)]
        [DataMember]
        public decimal? B_譲渡_長期_総合_E損失額又は所得金額上段
        {
            get { return b_譲渡_長期_総合_E損失額又は所得金額上段Field; }
            set { if (b_譲渡_長期_総合_E損失額又は所得金額上段Field != value) { b_譲渡_長期_総合_E損失額又は所得金額上段Field = value; OnPropertyChanged("B_譲渡_長期_総合_E損失額又は所得金額上段"); } }
        }

        [XmlElement(Order = 54)]
        [DataMember]
        public bool B_譲渡_長期_総合_E損失額又は所得金額上段_編集チェック
        {
            get { return b_譲渡_長期_総合_E損失額又は所得金額上段_編集チェックField; }
            set { if (b_譲渡_長期_総合_E損失額又は所得金額上段_編集チェックField != value) { b_譲渡_長期_総合_E損失額又は所得金額上段_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_総合_E損失額又は所得金額上段_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 55)]
        [DataMember]
        public decimal? B_譲渡_長期_総合_E損失額又は所得金額下段
        {
            get { return b_譲渡_長期_総合_E損失額又は所得金額下段Field; }
            set { if (b_譲渡_長期_総合_E損失額又は所得金額下段Field != value) { b_譲渡_長期_総合_E損失額又は所得金額下段Field = value; OnPropertyChanged("B_譲渡_長期_総合_E損失額又は所得金額下段"); } }
        }

        [XmlElement(Order = 56)]
        [DataMember]
        public string B_譲渡_長期_総合_E損失額又は所得金額下段_文字列
        {
            get { return b_譲渡_長期_総合_E損失額又は所得金額下段_文字列Field; }
            set { if (b_譲渡_長期_総合_E損失額又は所得金額下段_文字列Field != value) { b_譲渡_長期_総合_E損失額又は所得金額下段_文字列Field = value; OnPropertyChanged("B_譲渡_長期_総合_E損失額又は所得金額下段_文字列"); } }
        }

        [XmlElement(IsNullable = true, Order = 57)]
        [DataMember]
        public decimal? B_一時_C差引金額
        {
            get { return b_一時_C差引金額Field; }
            set { if (b_一時_C差引金額Field != value) { b_一時_C差引金額Field = value; OnPropertyChanged("B_一時_C差引金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 58)]
        [DataMember]
        public decimal? B_一時_D特別控除額
        {
            get { return b_一時_D特別控除額Field; }
            set { if (b_一時_D特別控除額Field != value) { b_一時_D特別控除額Field = value; OnPropertyChanged("B_一時_D特別控除額"); } }
        }

        [XmlElement(IsNullable = true, Order = 59)]
        [DataMember]
        public decimal? B_一時_E損失額又は所得金額上段
        {
            get { return b_一時_E損失額又は所得金額上段Field; }
            set { if (b_一時_E損失額又は所得金額上段Field != value) { b_一時_E損失額又は所得金額上段Field = value; OnPropertyChanged("B_一時_E損失額又は所得金額上段"); } }
        }

        [XmlElement(Order = 60)]
        [DataMember]
        public bool B_一時_E損失額又は所得金額上段_編集チェック
        {
            get { return b_一時_E損失額又は所得金額上段_編集チェックField; }
            set { if (b_一時_E損失額又は所得金額上段_編集チェックField != value) { b_一時_E損失額又は所得金額上段_編集チェックField = value; OnPropertyChanged("B_一時_E損失額又は所得金額上段_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 61)]
        [DataMember]
        public decimal? B_一時_E損失額又は所得金額下段
        {
            get { return b_一時_E損失額又は所得金額下段Field; }
            set { if (b_一時_E損失額又は所得金額下段Field != value) { b_一時_E損失額又は所得金額下段Field = value; OnPropertyChanged("B_一時_E損失額又は所得金額下段"); } }
        }

        [XmlElement(Order = 62)]
        [DataMember]
        public string B_一時_E損失額又は所得金額下段_文字列
        {
            get { return b_一時_E損失額又は所得金額下段_文字列Field; }
            set { if (b_一時_E損失額又は所得金額下段_文字列Field != value) { b_一時_E損失額又は所得金額下段_文字列Field = value; OnPropertyChanged("B_一時_E損失額又は所得金額下段_文字列"); } }
        }

        [XmlElement(Order = 63)]
        [DataMember]
        public bool B_一時_E損失額又は所得金額下段_編集チェック
        {
            get { return b_一時_E損失額又は所得金額下段_編集チェックField; }
            set { if (b_一時_E損失額又は所得金額下段_編集チェックField != value) { b_一時_E損失額又は所得金額下段_編集チェックField = value; OnPropertyChanged("B_一時_E損失額又は所得金額下段_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 64)]
        [DataMember]
        public decimal? C_山林_A収入金額
        {
            get { return c_山林_A収入金額Field; }
            set { if (c_山林_A収入金額Field != value) { c_山林_A収入金額Field = value; OnPropertyChanged("C_山林_A収入金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 65)]
        [DataMember]
        public decimal? C_山林_E損失額又は所得金額
        {
            get { return c_山林_E損失額又は所得金額Field; }
            set { if (c_山林_E損失額又は所得金額Field != value) { c_山林_E損失額又は所得金額Field = value; OnPropertyChanged("C_山林_E損失額又は所得金額"); } }
        }

        [XmlElement(Order = 66)]
        [DataMember]
        public 住所Type D_退職_所得の生ずる場所
        {
            get { return d_退職_所得の生ずる場所Field; }
            set { if (d_退職_所得の生ずる場所Field != value) { d_退職_所得の生ずる場所Field = value; OnPropertyChanged("D_退職_所得の生ずる場所"); } }
        }

        [XmlElement(IsNullable = true, Order = 67)]
        [DataMember]
        public decimal? D_退職_A収入金額
        {
            get { return d_退職_A収入金額Field; }
            set { if (d_退職_A収入金額Field != value) { d_退職_A収入金額Field = value; OnPropertyChanged("D_退職_A収入金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 68)]
        [DataMember]
        public decimal? D_退職_B必要経費等
        {
            get { return d_退職_B必要経費等Field; }
            set { if (d_退職_B必要経費等Field != value) { d_退職_B必要経費等Field = value; OnPropertyChanged("D_退職_B必要経費等"); } }
        }

        [XmlElement(IsNullable = true, Order = 69)]
        [DataMember]
        public decimal? D_退職_C差引金額
        {
            get { return d_退職_C差引金額Field; }
            set { if (d_退職_C差引金額Field != value) { d_退職_C差引金額Field = value; OnPropertyChanged("D_退職_C差引金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 70)]
        [DataMember]
        public decimal? D_退職_E損失額又は所得金額_61
        {
            get { return d_退職_E損失額又は所得金額_61Field; }
            set { if (d_退職_E損失額又は所得金額_61Field != value) { d_退職_E損失額又は所得金額_61Field = value; OnPropertyChanged("D_退職_E損失額又は所得金額_61"); } }
        }

        [XmlElement(IsNullable = true, Order = 71)]
        [DataMember]
        public decimal? E_株式等の譲渡_未公開分_A収入金額
        {
            get { return e_株式等の譲渡_未公開分_A収入金額Field; }
            set { if (e_株式等の譲渡_未公開分_A収入金額Field != value) { e_株式等の譲渡_未公開分_A収入金額Field = value; OnPropertyChanged("E_株式等の譲渡_未公開分_A収入金額"); } }
        }

        [XmlElement(Order = 72)]
        [DataMember]
        public bool E_株式等の譲渡_未公開分_A収入金額_編集チェック
        {
            get { return e_株式等の譲渡_未公開分_A収入金額_編集チェックField; }
            set { if (e_株式等の譲渡_未公開分_A収入金額_編集チェックField != value) { e_株式等の譲渡_未公開分_A収入金額_編集チェックField = value; OnPropertyChanged("E_株式等の譲渡_未公開分_A収入金額_編集チェック"); } }
        }

        [XmlElement(Order = 73)]
        [DataMember]
        public bool E_株式等の譲渡_未公開分_A収入金額_編集チェック_表示チェック
        {
            get { return e_株式等の譲渡_未公開分_A収入金額_編集チェック_表示チェックField; }
            set { if (e_株式等の譲渡_未公開分_A収入金額_編集チェック_表示チェックField != value) { e_株式等の譲渡_未公開分_A収入金額_編集チェック_表示チェックField = value; OnPropertyChanged("E_株式等の譲渡_未公開分_A収入金額_編集チェック_表示チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 74)]
        [DataMember]
        public decimal? E_株式等の譲渡_未公開分_E損失額又は所得金額
        {
            get { return e_株式等の譲渡_未公開分_E損失額又は所得金額Field; }
            set { if (e_株式等の譲渡_未公開分_E損失額又は所得金額Field != value) { e_株式等の譲渡_未公開分_E損失額又は所得金額Field = value; OnPropertyChanged("E_株式等の譲渡_未公開分_E損失額又は所得金額"); } }
        }

        [XmlElement(Order = 75)]
        [DataMember]
        public bool E_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック
        {
            get { return e_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェックField; }
            set { if (e_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェックField != value) { e_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェックField = value; OnPropertyChanged("E_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック"); } }
        }

        [XmlElement(Order = 76)]
        [DataMember]
        public bool E_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック_表示チェック
        {
            get { return e_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック_表示チェックField; }
            set { if (e_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック_表示チェックField != value) { e_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック_表示チェックField = value; OnPropertyChanged("E_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック_表示チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 77)]
        [DataMember]
        public decimal? E_株式等の譲渡_上場分_A収入金額
        {
            get { return e_株式等の譲渡_上場分_A収入金額Field; }
            set { if (e_株式等の譲渡_上場分_A収入金額Field != value) { e_株式等の譲渡_上場分_A収入金額Field = value; OnPropertyChanged("E_株式等の譲渡_上場分_A収入金額"); } }
        }

        [XmlElement(Order = 78)]
        [DataMember]
        public bool E_株式等の譲渡_上場分_A収入金額_編集チェック
        {
            get { return e_株式等の譲渡_上場分_A収入金額_編集チェックField; }
            set { if (e_株式等の譲渡_上場分_A収入金額_編集チェックField != value) { e_株式等の譲渡_上場分_A収入金額_編集チェックField = value; OnPropertyChanged("E_株式等の譲渡_上場分_A収入金額_編集チェック"); } }
        }

        [XmlElement(Order = 79)]
        [DataMember]
        public bool E_株式等の譲渡_上場分_A収入金額_編集チェック_表示チェック
        {
            get { return e_株式等の譲渡_上場分_A収入金額_編集チェック_表示チェックField; }
            set { if (e_株式等の譲渡_上場分_A収入金額_編集チェック_表示チェックField != value) { e_株式等の譲渡_上場分_A収入金額_編集チェック_表示チェックField = value; OnPropertyChanged("E_株式等の譲渡_上場分_A収入金額_編集チェック_表示チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 80)]
        [DataMember]
        public decimal? E_株式等の譲渡_上場分_E損失額又は所得金額
        {
            get { return e_株式等の譲渡_上場分_E損失額又は所得金額Field; }
            set { if (e_株式等の譲渡_上場分_E損失額又は所得金額Field != value) { e_株式等の譲渡_上場分_E損失額又は所得金額Field = value; OnPropertyChanged("E_株式等の譲渡_上場分_E損失額又は所得金額"); } }
        }

        [XmlElement(Order = 81)]
        [DataMember]
        public bool E_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック
        {
            get { return e_株式等の譲渡_上場分_E損失額又は所得金額_編集チェックField; }
            set { if (e_株式等の譲渡_上場分_E損失額又は所得金額_編集チェックField != value) { e_株式等の譲渡_上場分_E損失額又は所得金額_編集チェックField = value; OnPropertyChanged("E_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック"); } }
        }

        [XmlElement(Order = 82)]
        [DataMember]
        public bool E_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック_表示チェック
        {
            get { return e_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック_表示チェックField; }
            set { if (e_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック_表示チェックField != value) { e_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック_表示チェックField = value; OnPropertyChanged("E_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック_表示チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 83)]
        [DataMember]
        public string E_上場株式等の配当_区分等
        {
            get { return e_上場株式等の配当_区分等Field; }
            set { if (e_上場株式等の配当_区分等Field != value) { e_上場株式等の配当_区分等Field = value; OnPropertyChanged("E_上場株式等の配当_区分等"); } }
        }

        [XmlElement(Order = 84)]
        [DataMember]
        public bool E_上場株式等の配当_編集チェック
        {
            get { return e_上場株式等の配当_編集チェックField; }
            set { if (e_上場株式等の配当_編集チェックField != value) { e_上場株式等の配当_編集チェックField = value; OnPropertyChanged("E_上場株式等の配当_編集チェック"); } }
        }

        [XmlElement(Order = 85)]
        [DataMember]
        public 住所Type E_上場株式等の配当_所得の生ずる場所
        {
            get { return e_上場株式等の配当_所得の生ずる場所Field; }
            set { if (e_上場株式等の配当_所得の生ずる場所Field != value) { e_上場株式等の配当_所得の生ずる場所Field = value; OnPropertyChanged("E_上場株式等の配当_所得の生ずる場所"); } }
        }

        [XmlElement(IsNullable = true, Order = 86)]
        [DataMember]
        public decimal? E_上場株式等の配当_A収入金額
        {
            get { return e_上場株式等の配当_A収入金額Field; }
            set { if (e_上場株式等の配当_A収入金額Field != value) { e_上場株式等の配当_A収入金額Field = value; OnPropertyChanged("E_上場株式等の配当_A収入金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 87)]
        [DataMember]
        public decimal? E_上場株式等の配当_B必要経費等
        {
            get { return e_上場株式等の配当_B必要経費等Field; }
            set { if (e_上場株式等の配当_B必要経費等Field != value) { e_上場株式等の配当_B必要経費等Field = value; OnPropertyChanged("E_上場株式等の配当_B必要経費等"); } }
        }

        [XmlElement(IsNullable = true, Order = 88)]
        [DataMember]
        public decimal? E_上場株式等の配当_C差引金額
        {
            get { return e_上場株式等の配当_C差引金額Field; }
            set { if (e_上場株式等の配当_C差引金額Field != value) { e_上場株式等の配当_C差引金額Field = value; OnPropertyChanged("E_上場株式等の配当_C差引金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 89)]
        [DataMember]
        public decimal? E_上場株式等の配当_E損失額又は取得金額
        {
            get { return e_上場株式等の配当_E損失額又は取得金額Field; }
            set { if (e_上場株式等の配当_E損失額又は取得金額Field != value) { e_上場株式等の配当_E損失額又は取得金額Field = value; OnPropertyChanged("E_上場株式等の配当_E損失額又は取得金額"); } }
        }

        [XmlElement(Order = 90)]
        [DataMember]
        public bool E_上場株式等の配当_E損失額又は取得金額_編集チェック
        {
            get { return e_上場株式等の配当_E損失額又は取得金額_編集チェックField; }
            set { if (e_上場株式等の配当_E損失額又は取得金額_編集チェックField != value) { e_上場株式等の配当_E損失額又は取得金額_編集チェックField = value; OnPropertyChanged("E_上場株式等の配当_E損失額又は取得金額_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 91)]
        [DataMember]
        public decimal? F_先物取引_A収入金額
        {
            get { return f_先物取引_A収入金額Field; }
            set { if (f_先物取引_A収入金額Field != value) { f_先物取引_A収入金額Field = value; OnPropertyChanged("F_先物取引_A収入金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 92)]
        [DataMember]
        public decimal? F_先物取引_E損失額又は所得金額
        {
            get { return f_先物取引_E損失額又は所得金額Field; }
            set { if (f_先物取引_E損失額又は所得金額Field != value) { f_先物取引_E損失額又は所得金額Field = value; OnPropertyChanged("F_先物取引_E損失額又は所得金額"); } }
        }

        [XmlElement(IsNullable = true, Order = 93)]
        [DataMember]
        public string 特例適用条文
        {
            get { return 特例適用条文Field; }
            set { if (特例適用条文Field != value) { 特例適用条文Field = value; OnPropertyChanged("特例適用条文"); } }
        }

        [XmlElement("申告書BShinkoku4Page1.特例適用条文_Bizチェック", Order = 94)]
        [DataMember]
        public bool 申告書BShinkoku4Page1特例適用条文_Bizチェック
        {
            get { return 申告書BShinkoku4Page1特例適用条文_BizチェックField; }
            set { if (申告書BShinkoku4Page1特例適用条文_BizチェックField != value) { 申告書BShinkoku4Page1特例適用条文_BizチェックField = value; OnPropertyChanged("申告書BShinkoku4Page1特例適用条文_Bizチェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 95)]
        [DataMember]
        public decimal? A_経常所得_A通算前
        {
            get { return a_経常所得_A通算前Field; }
            set { if (a_経常所得_A通算前Field != value) { a_経常所得_A通算前Field = value; OnPropertyChanged("A_経常所得_A通算前"); } }
        }

        [XmlElement(IsNullable = true, Order = 96)]
        [DataMember]
        public decimal? A_経常所得_B第1次
        {
            get { return a_経常所得_B第1次Field; }
            set { if (a_経常所得_B第1次Field != value) { a_経常所得_B第1次Field = value; OnPropertyChanged("A_経常所得_B第1次"); } }
        }

        [XmlElement(Order = 97)]
        [DataMember]
        public bool A_経常所得_B第1次_編集チェック
        {
            get { return a_経常所得_B第1次_編集チェックField; }
            set { if (a_経常所得_B第1次_編集チェックField != value) { a_経常所得_B第1次_編集チェックField = value; OnPropertyChanged("A_経常所得_B第1次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 98)]
        [DataMember]
        public decimal? A_経常所得_C第2次
        {
            get { return a_経常所得_C第2次Field; }
            set { if (a_経常所得_C第2次Field != value) { a_経常所得_C第2次Field = value; OnPropertyChanged("A_経常所得_C第2次"); } }
        }

        [XmlElement(Order = 99)]
        [DataMember]
        public bool A_経常所得_C第2次_編集チェック
        {
            get { return a_経常所得_C第2次_編集チェックField; }
            set { if (a_経常所得_C第2次_編集チェックField != value) { a_経常所得_C第2次_編集チェックField = value; OnPropertyChanged("A_経常所得_C第2次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 100)]
        [DataMember]
        public decimal? A_経常所得_D第3次
        {
            get { return a_経常所得_D第3次Field; }
            set { if (a_経常所得_D第3次Field != value) { a_経常所得_D第3次Field = value; OnPropertyChanged("A_経常所得_D第3次"); } }
        }

        [XmlElement(Order = 101)]
        [DataMember]
        public bool A_経常所得_D第3次_編集チェック
        {
            get { return a_経常所得_D第3次_編集チェックField; }
            set { if (a_経常所得_D第3次_編集チェックField != value) { a_経常所得_D第3次_編集チェックField = value; OnPropertyChanged("A_経常所得_D第3次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 102)]
        [DataMember]
        public decimal? A_経常所得_E損失額又は所得金額
        {
            get { return a_経常所得_E損失額又は所得金額Field; }
            set { if (a_経常所得_E損失額又は所得金額Field != value) { a_経常所得_E損失額又は所得金額Field = value; OnPropertyChanged("A_経常所得_E損失額又は所得金額"); } }
        }

        [XmlElement(Order = 103)]
        [DataMember]
        public bool A_経常所得_E損失額又は所得金額_編集チェック
        {
            get { return a_経常所得_E損失額又は所得金額_編集チェックField; }
            set { if (a_経常所得_E損失額又は所得金額_編集チェックField != value) { a_経常所得_E損失額又は所得金額_編集チェックField = value; OnPropertyChanged("A_経常所得_E損失額又は所得金額_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 104)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_A通算前
        {
            get { return b_譲渡_短期_総合_A通算前Field; }
            set { if (b_譲渡_短期_総合_A通算前Field != value) { b_譲渡_短期_総合_A通算前Field = value; OnPropertyChanged("B_譲渡_短期_総合_A通算前"); } }
        }

        [XmlElement(IsNullable = true, Order = 105)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_B第1次
        {
            get { return b_譲渡_短期_総合_B第1次Field; }
            set { if (b_譲渡_短期_総合_B第1次Field != value) { b_譲渡_短期_総合_B第1次Field = value; OnPropertyChanged("B_譲渡_短期_総合_B第1次"); } }
        }

        [XmlElement(Order = 106)]
        [DataMember]
        public bool B_譲渡_短期_総合_B第1次_編集チェック
        {
            get { return b_譲渡_短期_総合_B第1次_編集チェックField; }
            set { if (b_譲渡_短期_総合_B第1次_編集チェックField != value) { b_譲渡_短期_総合_B第1次_編集チェックField = value; OnPropertyChanged("B_譲渡_短期_総合_B第1次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 107)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_C第2次
        {
            get { return b_譲渡_短期_総合_C第2次Field; }
            set { if (b_譲渡_短期_総合_C第2次Field != value) { b_譲渡_短期_総合_C第2次Field = value; OnPropertyChanged("B_譲渡_短期_総合_C第2次"); } }
        }

        [XmlElement(Order = 108)]
        [DataMember]
        public bool B_譲渡_短期_総合_C第2次_編集チェック
        {
            get { return b_譲渡_短期_総合_C第2次_編集チェックField; }
            set { if (b_譲渡_短期_総合_C第2次_編集チェックField != value) { b_譲渡_短期_総合_C第2次_編集チェックField = value; OnPropertyChanged("B_譲渡_短期_総合_C第2次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 109)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_D第3次
        {
            get { return b_譲渡_短期_総合_D第3次Field; }
            set { if (b_譲渡_短期_総合_D第3次Field != value) { b_譲渡_短期_総合_D第3次Field = value; OnPropertyChanged("B_譲渡_短期_総合_D第3次"); } }
        }

        [XmlElement(Order = 110)]
        [DataMember]
        public bool B_譲渡_短期_総合_D第3次_編集チェック
        {
            get { return b_譲渡_短期_総合_D第3次_編集チェックField; }
            set { if (b_譲渡_短期_総合_D第3次_編集チェックField != value) { b_譲渡_短期_総合_D第3次_編集チェックField = value; OnPropertyChanged("B_譲渡_短期_総合_D第3次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 111)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_E損失額又は所得金額
        {
            get { return b_譲渡_短期_総合_E損失額又は所得金額Field; }
            set { if (b_譲渡_短期_総合_E損失額又は所得金額Field != value) { b_譲渡_短期_総合_E損失額又は所得金額Field = value; OnPropertyChanged("B_譲渡_短期_総合_E損失額又は所得金額"); } }
        }

        [XmlElement(Order = 112)]
        [DataMember]
        public bool B_譲渡_短期_総合_E損失額又は所得金額_編集チェック
        {
            get { return b_譲渡_短期_総合_E損失額又は所得金額_編集チェックField; }
            set { if (b_譲渡_短期_総合_E損失額又は所得金額_編集チェックField != value) { b_譲渡_短期_総合_E損失額又は所得金額_編集チェックField = value; OnPropertyChanged("B_譲渡_短期_総合_E損失額又は所得金額_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 113)]
        [DataMember]
        public decimal? B_譲渡_短期_総合_E損失額又は所得金額_下段
        {
            get { return b_譲渡_短期_総合_E損失額又は所得金額_下段Field; }
            set { if (b_譲渡_短期_総合_E損失額又は所得金額_下段Field != value) { b_譲渡_短期_総合_E損失額又は所得金額_下段Field = value; OnPropertyChanged("B_譲渡_短期_総合_E損失額又は所得金額_下段"); } }
        }

        [XmlElement(Order = 114)]
        [DataMember]
        public string B_譲渡_短期_総合_E損失額又は所得金額_下段_文字列
        {
            get { return b_譲渡_短期_総合_E損失額又は所得金額_下段_文字列Field; }
            set { if (b_譲渡_短期_総合_E損失額又は所得金額_下段_文字列Field != value) { b_譲渡_短期_総合_E損失額又は所得金額_下段_文字列Field = value; OnPropertyChanged("B_譲渡_短期_総合_E損失額又は所得金額_下段_文字列"); } }
        }

        [XmlElement(IsNullable = true, Order = 115)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_A通算前
        {
            get { return b_譲渡_長期_分離_A通算前Field; }
            set { if (b_譲渡_長期_分離_A通算前Field != value) { b_譲渡_長期_分離_A通算前Field = value; OnPropertyChanged("B_譲渡_長期_分離_A通算前"); } }
        }

        [XmlElement(IsNullable = true, Order = 116)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_B第1次
        {
            get { return b_譲渡_長期_分離_B第1次Field; }
            set { if (b_譲渡_長期_分離_B第1次Field != value) { b_譲渡_長期_分離_B第1次Field = value; OnPropertyChanged("B_譲渡_長期_分離_B第1次"); } }
        }

        [XmlElement(Order = 117)]
        [DataMember]
        public bool B_譲渡_長期_分離_B第1次_編集チェック
        {
            get { return b_譲渡_長期_分離_B第1次_編集チェックField; }
            set { if (b_譲渡_長期_分離_B第1次_編集チェックField != value) { b_譲渡_長期_分離_B第1次_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_分離_B第1次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 118)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_C第2次
        {
            get { return b_譲渡_長期_分離_C第2次Field; }
            set { if (b_譲渡_長期_分離_C第2次Field != value) { b_譲渡_長期_分離_C第2次Field = value; OnPropertyChanged("B_譲渡_長期_分離_C第2次"); } }
        }

        [XmlElement(Order = 119)]
        [DataMember]
        public bool B_譲渡_長期_分離_C第2次_編集チェック
        {
            get { return b_譲渡_長期_分離_C第2次_編集チェックField; }
            set { if (b_譲渡_長期_分離_C第2次_編集チェックField != value) { b_譲渡_長期_分離_C第2次_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_分離_C第2次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 120)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_D第3次
        {
            get { return b_譲渡_長期_分離_D第3次Field; }
            set { if (b_譲渡_長期_分離_D第3次Field != value) { b_譲渡_長期_分離_D第3次Field = value; OnPropertyChanged("B_譲渡_長期_分離_D第3次"); } }
        }

        [XmlElement(Order = 121)]
        [DataMember]
        public bool B_譲渡_長期_分離_D第3次_編集チェック
        {
            get { return b_譲渡_長期_分離_D第3次_編集チェックField; }
            set { if (b_譲渡_長期_分離_D第3次_編集チェックField != value) { b_譲渡_長期_分離_D第3次_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_分離_D第3次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 122)]
        [DataMember]
        public decimal? B_譲渡_長期_分離_E損失額又は所得金額
        {
            get { return b_譲渡_長期_分離_E損失額又は所得金額Field; }
            set { if (b_譲渡_長期_分離_E損失額又は所得金額Field != value) { b_譲渡_長期_分離_E損失額又は所得金額Field = value; OnPropertyChanged("B_譲渡_長期_分離_E損失額又は所得金額"); } }
        }

        [XmlElement(Order = 123)]
        [DataMember]
        public bool B_譲渡_長期_分離_E損失額又は所得金額_編集チェック
        {
            get { return b_譲渡_長期_分離_E損失額又は所得金額_編集チェックField; }
            set { if (b_譲渡_長期_分離_E損失額又は所得金額_編集チェックField != value) { b_譲渡_長期_分離_E損失額又は所得金額_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_分離_E損失額又は所得金額_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 124)]
        [DataMember]
        public decimal? B_譲渡_長期_総合_A通算前
        {
            get { return b_譲渡_長期_総合_A通算前Field; }
            set { if (b_譲渡_長期_総合_A通算前Field != value) { b_譲渡_長期_総合_A通算前Field = value; OnPropertyChanged("B_譲渡_長期_総合_A通算前"); } }
        }

        [XmlElement(IsNullable = true, Order = 125)]
        [DataMember]
        public decimal? B_譲渡_長期_総合_B第1次
        {
            get { return b_譲渡_長期_総合_B第1次Field; }
            set { if (b_譲渡_長期_総合_B第1次Field != value) { b_譲渡_長期_総合_B第1次Field = value; OnPropertyChanged("B_譲渡_長期_総合_B第1次"); } }
        }

        [XmlElement(Order = 126)]
        [DataMember]
        public bool B_譲渡_長期_総合_B第1次_編集チェック
        {
            get { return b_譲渡_長期_総合_B第1次_編集チェックField; }
            set { if (b_譲渡_長期_総合_B第1次_編集チェックField != value) { b_譲渡_長期_総合_B第1次_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_総合_B第1次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 127)]
        [DataMember]
        public decimal? B_譲渡_長期_総合_C第2次
        {
            get { return b_譲渡_長期_総合_C第2次Field; }
            set { if (b_譲渡_長期_総合_C第2次Field != value) { b_譲渡_長期_総合_C第2次Field = value; OnPropertyChanged("B_譲渡_長期_総合_C第2次"); } }
        }

        [XmlElement(Order = 128)]
        [DataMember]
        public bool B_譲渡_長期_総合_C第2次_編集チェック
        {
            get { return b_譲渡_長期_総合_C第2次_編集チェックField; }
            set { if (b_譲渡_長期_総合_C第2次_編集チェックField != value) { b_譲渡_長期_総合_C第2次_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_総合_C第2次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 129)]
        [DataMember]
        public decimal? B_譲渡_長期_総合_D第3次
        {
            get { return b_譲渡_長期_総合_D第3次Field; }
            set { if (b_譲渡_長期_総合_D第3次Field != value) { b_譲渡_長期_総合_D第3次Field = value; OnPropertyChanged("B_譲渡_長期_総合_D第3次"); } }
        }

        [XmlElement(Order = 130)]
        [DataMember]
        public bool B_譲渡_長期_総合_D第3次_編集チェック
        {
            get { return b_譲渡_長期_総合_D第3次_編集チェックField; }
            set { if (b_譲渡_長期_総合_D第3次_編集チェックField != value) { b_譲渡_長期_総合_D第3次_編集チェックField = value; OnPropertyChanged("B_譲渡_長期_総合_D第3次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 131)]
        [DataMember]
        public decimal? B_一時_A通算前
        {
            get { return b_一時_A通算前Field; }
            set { if (b_一時_A通算前Field != value) { b_一時_A通算前Field = value; OnPropertyChanged("B_一時_A通算前"); } }
        }

        [XmlElement(IsNullable = true, Order = 132)]
        [DataMember]
        public decimal? B_一時_B第1次
        {
            get { return b_一時_B第1次Field; }
            set { if (b_一時_B第1次Field != value) { b_一時_B第1次Field = value; OnPropertyChanged("B_一時_B第1次"); } }
        }

        [XmlElement(Order = 133)]
        [DataMember]
        public bool B_一時_B第1次_編集チェック
        {
            get { return b_一時_B第1次_編集チェックField; }
            set { if (b_一時_B第1次_編集チェックField != value) { b_一時_B第1次_編集チェックField = value; OnPropertyChanged("B_一時_B第1次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 134)]
        [DataMember]
        public decimal? B_一時_C第2次
        {
            get { return b_一時_C第2次Field; }
            set { if (b_一時_C第2次Field != value) { b_一時_C第2次Field = value; OnPropertyChanged("B_一時_C第2次"); } }
        }

        [XmlElement(Order = 135)]
        [DataMember]
        public bool B_一時_C第2次_編集チェック
        {
            get { return b_一時_C第2次_編集チェックField; }
            set { if (b_一時_C第2次_編集チェックField != value) { b_一時_C第2次_編集チェックField = value; OnPropertyChanged("B_一時_C第2次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 136)]
        [DataMember]
        public decimal? B_一時_D第3次
        {
            get { return b_一時_D第3次Field; }
            set { if (b_一時_D第3次Field != value) { b_一時_D第3次Field = value; OnPropertyChanged("B_一時_D第3次"); } }
        }

        [XmlElement(Order = 137)]
        [DataMember]
        public bool B_一時_D第3次_編集チェック
        {
            get { return b_一時_D第3次_編集チェックField; }
            set { if (b_一時_D第3次_編集チェックField != value) { b_一時_D第3次_編集チェックField = value; OnPropertyChanged("B_一時_D第3次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 138)]
        [DataMember]
        public decimal? B_譲渡一時_E損失額又は所得金額
        {
            get { return b_譲渡一時_E損失額又は所得金額Field; }
            set { if (b_譲渡一時_E損失額又は所得金額Field != value) { b_譲渡一時_E損失額又は所得金額Field = value; OnPropertyChanged("B_譲渡一時_E損失額又は所得金額"); } }
        }

        [XmlElement(Order = 139)]
        [DataMember]
        public bool B_譲渡一時_E損失額又は所得金額_編集チェック
        {
            get { return b_譲渡一時_E損失額又は所得金額_編集チェックField; }
            set { if (b_譲渡一時_E損失額又は所得金額_編集チェックField != value) { b_譲渡一時_E損失額又は所得金額_編集チェックField = value; OnPropertyChanged("B_譲渡一時_E損失額又は所得金額_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 140)]
        [DataMember]
        public decimal? C_山林_B第1次
        {
            get { return c_山林_B第1次Field; }
            set { if (c_山林_B第1次Field != value) { c_山林_B第1次Field = value; OnPropertyChanged("C_山林_B第1次"); } }
        }

        [XmlElement(IsNullable = true, Order = 141)]
        [DataMember]
        public decimal? C_山林_C第2次
        {
            get { return c_山林_C第2次Field; }
            set { if (c_山林_C第2次Field != value) { c_山林_C第2次Field = value; OnPropertyChanged("C_山林_C第2次"); } }
        }

        [XmlElement(Order = 142)]
        [DataMember]
        public bool C_山林_C第2次_編集チェック
        {
            get { return c_山林_C第2次_編集チェックField; }
            set { if (c_山林_C第2次_編集チェックField != value) { c_山林_C第2次_編集チェックField = value; OnPropertyChanged("C_山林_C第2次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 143)]
        [DataMember]
        public decimal? C_山林_D第3次
        {
            get { return c_山林_D第3次Field; }
            set { if (c_山林_D第3次Field != value) { c_山林_D第3次Field = value; OnPropertyChanged("C_山林_D第3次"); } }
        }

        [XmlElement(Order = 144)]
        [DataMember]
        public bool C_山林_D第3次_編集チェック
        {
            get { return c_山林_D第3次_編集チェックField; }
            set { if (c_山林_D第3次_編集チェックField != value) { c_山林_D第3次_編集チェックField = value; OnPropertyChanged("C_山林_D第3次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 145)]
        [DataMember]
        public decimal? タC_山林_E損失額又は所得金額
        {
            get { return タC_山林_E損失額又は所得金額Field; }
            set { if (タC_山林_E損失額又は所得金額Field != value) { タC_山林_E損失額又は所得金額Field = value; OnPropertyChanged("タC_山林_E損失額又は所得金額"); } }
        }

        [XmlElement(Order = 146)]
        [DataMember]
        public bool タC_山林_E損失額又は所得金額_編集チェック
        {
            get { return タC_山林_E損失額又は所得金額_編集チェックField; }
            set { if (タC_山林_E損失額又は所得金額_編集チェックField != value) { タC_山林_E損失額又は所得金額_編集チェックField = value; OnPropertyChanged("タC_山林_E損失額又は所得金額_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 147)]
        [DataMember]
        public decimal? D_退職_C第2次
        {
            get { return d_退職_C第2次Field; }
            set { if (d_退職_C第2次Field != value) { d_退職_C第2次Field = value; OnPropertyChanged("D_退職_C第2次"); } }
        }

        [XmlElement(IsNullable = true, Order = 148)]
        [DataMember]
        public decimal? D_退職_D第3次
        {
            get { return d_退職_D第3次Field; }
            set { if (d_退職_D第3次Field != value) { d_退職_D第3次Field = value; OnPropertyChanged("D_退職_D第3次"); } }
        }

        [XmlElement(Order = 149)]
        [DataMember]
        public bool D_退職_D第3次_編集チェック
        {
            get { return d_退職_D第3次_編集チェックField; }
            set { if (d_退職_D第3次_編集チェックField != value) { d_退職_D第3次_編集チェックField = value; OnPropertyChanged("D_退職_D第3次_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 150)]
        [DataMember]
        public decimal? D_退職_E損失額又は所得金額_93
        {
            get { return d_退職_E損失額又は所得金額_93Field; }
            set { if (d_退職_E損失額又は所得金額_93Field != value) { d_退職_E損失額又は所得金額_93Field = value; OnPropertyChanged("D_退職_E損失額又は所得金額_93"); } }
        }

        [XmlElement(Order = 151)]
        [DataMember]
        public bool D_退職_E損失額又は所得金額_93_編集チェック
        {
            get { return d_退職_E損失額又は所得金額_93_編集チェックField; }
            set { if (d_退職_E損失額又は所得金額_93_編集チェックField != value) { d_退職_E損失額又は所得金額_93_編集チェックField = value; OnPropertyChanged("D_退職_E損失額又は所得金額_93_編集チェック"); } }
        }

        [XmlElement(IsNullable = true, Order = 152)]
        [DataMember]
        public decimal? 損失額又は所得金額の合計額
        {
            get { return 損失額又は所得金額の合計額Field; }
            set { if (損失額又は所得金額の合計額Field != value) { 損失額又は所得金額の合計額Field = value; OnPropertyChanged("損失額又は所得金額の合計額"); } }
        }

        [XmlElement(Order = 153)]
        [DataMember]
        public 申告書BShinkoku4OCR印刷オプション OCR印刷オプション
        {
            get { return oCR印刷オプションField; }
            set { if (oCR印刷オプションField != value) { oCR印刷オプションField = value; OnPropertyChanged("OCR印刷オプション"); } }
        }

        public virtual int 年分_totalDigits => 2;
        public virtual int 事業主番号_totalDigits => 8;
        public virtual int A_経常所得_totalDigits => 9;
        public virtual int B_譲渡_短期_分離_A収入金額_totalDigits => 10;
        public virtual int B_譲渡_短期_分離_B必要経費等_totalDigits => 10;
        public virtual int B_譲渡_短期_分離_C差引金額上段_totalDigits => 10;
        public virtual int B_譲渡_短期_分離_C差引金額下段_totalDigits => 10;
        public virtual int B_譲渡_短期_分離_E損失額又は所得金額_totalDigits => 10;
        public virtual int B_譲渡_短期_総合_C差引金額上段_totalDigits => 10;
        public virtual int B_譲渡_短期_総合_C差引金額下段_totalDigits => 10;
        public virtual int B_譲渡_短期_総合_D特別控除額_totalDigits => 10;
        public virtual int B_譲渡_短期_分離_E損失額又は所得金額上段_totalDigits => 10;
        public virtual int B_譲渡_短期_分離_E損失額又は所得金額下段_totalDigits => 10;
        public virtual int B_譲渡_短期_総合_E損失額又は所得金額上段_totalDigits => 10;
        public virtual int B_譲渡_短期_総合_E損失額又は所得金額下段_totalDigits => 10;
        public virtual int B_譲渡_長期_分離_A収入金額_totalDigits => 10;
        public virtual int B_譲渡_長期_分離_B必要経費等_totalDigits => 10;
        public virtual int B_譲渡_長期_分離_C差引金額上段_totalDigits => 10;
        public virtual int B_譲渡_長期_分離_C差引金額下段_totalDigits => 10;
        public virtual int B_譲渡_長期_分離_E損失額又は所得金額_上段_totalDigits => 10;
        public virtual int B_譲渡_長期_分離_E損失額又は所得金額_下段_totalDigits => 10;
        public virtual int B_譲渡_長期_総合_C差引金額上段_totalDigits => 10;
        public virtual int B_譲渡_長期_総合_C差引金額下段_totalDigits => 10;
        public virtual int B_譲渡_長期_総合_D特別控除額_totalDigits => 10;
        public virtual int B_譲渡_長期_総合_E損失額又は所得金額上段_totalDigits => 10;
        public virtual int B_譲渡_長期_総合_E損失額又は所得金額下段_totalDigits => 10;
        public virtual int B_一時_C差引金額_totalDigits => 10;
        public virtual int B_一時_D特別控除額_totalDigits => 10;
        public virtual int B_一時_E損失額又は所得金額上段_totalDigits => 10;
        public virtual int B_一時_E損失額又は所得金額下段_totalDigits => 10;
        public virtual int C_山林_A収入金額_totalDigits => 10;
        public virtual int C_山林_E損失額又は所得金額_totalDigits => 10;
        public virtual int D_退職_A収入金額_totalDigits => 10;
        public virtual int D_退職_B必要経費等_totalDigits => 10;
        public virtual int D_退職_C差引金額_totalDigits => 10;
        public virtual int D_退職_E損失額又は所得金額_61_totalDigits => 10;
        public virtual int E_株式等の譲渡_未公開分_A収入金額_totalDigits => 10;
        public virtual int E_株式等の譲渡_未公開分_E損失額又は所得金額_totalDigits => 10;
        public virtual int E_株式等の譲渡_上場分_A収入金額_totalDigits => 10;
        public virtual int E_株式等の譲渡_上場分_E損失額又は所得金額_totalDigits => 10;
        public virtual int E_上場株式等の配当_区分等_totalDigits => 20;
        public virtual int E_上場株式等の配当_A収入金額_totalDigits => 10;
        public virtual int E_上場株式等の配当_B必要経費等_totalDigits => 10;
        public virtual int E_上場株式等の配当_C差引金額_totalDigits => 10;
        public virtual int E_上場株式等の配当_E損失額又は取得金額_totalDigits => 10;
        public virtual int F_先物取引_A収入金額_totalDigits => 10;
        public virtual int F_先物取引_E損失額又は所得金額_totalDigits => 10;
        public virtual int 特例適用条文_totalDigits => 20;
        public virtual int A_経常所得_A通算前_totalDigits => 9;
        public virtual int A_経常所得_B第1次_totalDigits => 9;
        public virtual int A_経常所得_C第2次_totalDigits => 9;
        public virtual int A_経常所得_D第3次_totalDigits => 9;
        public virtual int A_経常所得_E損失額又は所得金額_totalDigits => 9;
        public virtual int B_譲渡_短期_総合_A通算前_totalDigits => 9;
        public virtual int B_譲渡_短期_総合_B第1次_totalDigits => 9;
        public virtual int B_譲渡_短期_総合_C第2次_totalDigits => 9;
        public virtual int B_譲渡_短期_総合_D第3次_totalDigits => 9;
        public virtual int B_譲渡_短期_総合_E損失額又は所得金額_totalDigits => 9;
        public virtual int B_譲渡_短期_総合_E損失額又は所得金額_下段_totalDigits => 9;
        public virtual int B_譲渡_長期_分離_A通算前_totalDigits => 9;
        public virtual int B_譲渡_長期_分離_B第1次_totalDigits => 9;
        public virtual int B_譲渡_長期_分離_C第2次_totalDigits => 9;
        public virtual int B_譲渡_長期_分離_D第3次_totalDigits => 9;
        public virtual int B_譲渡_長期_分離_E損失額又は所得金額_totalDigits => 9;
        public virtual int B_譲渡_長期_総合_A通算前_totalDigits => 9;
        public virtual int B_譲渡_長期_総合_B第1次_totalDigits => 9;
        public virtual int B_譲渡_長期_総合_C第2次_totalDigits => 9;
        public virtual int B_譲渡_長期_総合_D第3次_totalDigits => 9;
        public virtual int B_一時_A通算前_totalDigits => 9;
        public virtual int B_一時_B第1次_totalDigits => 9;
        public virtual int B_一時_C第2次_totalDigits => 9;
        public virtual int B_一時_D第3次_totalDigits => 9;
        public virtual int B_譲渡一時_E損失額又は所得金額_totalDigits => 9;
        public virtual int C_山林_B第1次_totalDigits => 9;
        public virtual int C_山林_C第2次_totalDigits => 9;
        public virtual int C_山林_D第3次_totalDigits => 9;
        public virtual int タC_山林_E損失額又は所得金額_totalDigits => 9;
        public virtual int D_退職_C第2次_totalDigits => 9;
        public virtual int D_退職_D第3次_totalDigits => 9;
        public virtual int D_退職_E損失額又は所得金額_93_totalDigits => 9;
        public virtual int 損失額又は所得金額の合計額_totalDigits => 9;

        public virtual int 年分_fractionDigits => 0;
        public virtual int A_経常所得_fractionDigits => 0;
        public virtual int B_譲渡_短期_分離_A収入金額_fractionDigits => 0;
        public virtual int B_譲渡_短期_分離_B必要経費等_fractionDigits => 0;
        public virtual int B_譲渡_短期_分離_C差引金額上段_fractionDigits => 0;
        public virtual int B_譲渡_短期_分離_C差引金額下段_fractionDigits => 0;
        public virtual int B_譲渡_短期_分離_E損失額又は所得金額_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_C差引金額上段_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_C差引金額下段_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_D特別控除額_fractionDigits => 0;
        public virtual int B_譲渡_短期_分離_E損失額又は所得金額上段_fractionDigits => 0;
        public virtual int B_譲渡_短期_分離_E損失額又は所得金額下段_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_E損失額又は所得金額上段_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_E損失額又は所得金額下段_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_A収入金額_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_B必要経費等_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_C差引金額上段_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_C差引金額下段_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_E損失額又は所得金額_上段_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_E損失額又は所得金額_下段_fractionDigits => 0;
        public virtual int B_譲渡_長期_総合_C差引金額上段_fractionDigits => 0;
        public virtual int B_譲渡_長期_総合_C差引金額下段_fractionDigits => 0;
        public virtual int B_譲渡_長期_総合_D特別控除額_fractionDigits => 0;
        public virtual int B_譲渡_長期_総合_E損失額又は所得金額上段_fractionDigits => 0;
        public virtual int B_譲渡_長期_総合_E損失額又は所得金額下段_fractionDigits => 0;
        public virtual int B_一時_C差引金額_fractionDigits => 0;
        public virtual int B_一時_D特別控除額_fractionDigits => 0;
        public virtual int B_一時_E損失額又は所得金額上段_fractionDigits => 0;
        public virtual int B_一時_E損失額又は所得金額下段_fractionDigits => 0;
        public virtual int C_山林_A収入金額_fractionDigits => 0;
        public virtual int C_山林_E損失額又は所得金額_fractionDigits => 0;
        public virtual int D_退職_A収入金額_fractionDigits => 0;
        public virtual int D_退職_B必要経費等_fractionDigits => 0;
        public virtual int D_退職_C差引金額_fractionDigits => 0;
        public virtual int D_退職_E損失額又は所得金額_61_fractionDigits => 0;
        public virtual int E_株式等の譲渡_未公開分_A収入金額_fractionDigits => 0;
        public virtual int E_株式等の譲渡_未公開分_E損失額又は所得金額_fractionDigits => 0;
        public virtual int E_株式等の譲渡_上場分_A収入金額_fractionDigits => 0;
        public virtual int E_株式等の譲渡_上場分_E損失額又は所得金額_fractionDigits => 0;
        public virtual int E_上場株式等の配当_A収入金額_fractionDigits => 0;
        public virtual int E_上場株式等の配当_B必要経費等_fractionDigits => 0;
        public virtual int E_上場株式等の配当_C差引金額_fractionDigits => 0;
        public virtual int E_上場株式等の配当_E損失額又は取得金額_fractionDigits => 0;
        public virtual int F_先物取引_A収入金額_fractionDigits => 0;
        public virtual int F_先物取引_E損失額又は所得金額_fractionDigits => 0;
        public virtual int A_経常所得_A通算前_fractionDigits => 0;
        public virtual int A_経常所得_B第1次_fractionDigits => 0;
        public virtual int A_経常所得_C第2次_fractionDigits => 0;
        public virtual int A_経常所得_D第3次_fractionDigits => 0;
        public virtual int A_経常所得_E損失額又は所得金額_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_A通算前_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_B第1次_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_C第2次_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_D第3次_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_E損失額又は所得金額_fractionDigits => 0;
        public virtual int B_譲渡_短期_総合_E損失額又は所得金額_下段_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_A通算前_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_B第1次_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_C第2次_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_D第3次_fractionDigits => 0;
        public virtual int B_譲渡_長期_分離_E損失額又は所得金額_fractionDigits => 0;
        public virtual int B_譲渡_長期_総合_A通算前_fractionDigits => 0;
        public virtual int B_譲渡_長期_総合_B第1次_fractionDigits => 0;
        public virtual int B_譲渡_長期_総合_C第2次_fractionDigits => 0;
        public virtual int B_譲渡_長期_総合_D第3次_fractionDigits => 0;
        public virtual int B_一時_A通算前_fractionDigits => 0;
        public virtual int B_一時_B第1次_fractionDigits => 0;
        public virtual int B_一時_C第2次_fractionDigits => 0;
        public virtual int B_一時_D第3次_fractionDigits => 0;
        public virtual int B_譲渡一時_E損失額又は所得金額_fractionDigits => 0;
        public virtual int C_山林_B第1次_fractionDigits => 0;
        public virtual int C_山林_C第2次_fractionDigits => 0;
        public virtual int C_山林_D第3次_fractionDigits => 0;
        public virtual int タC_山林_E損失額又は所得金額_fractionDigits => 0;
        public virtual int D_退職_C第2次_fractionDigits => 0;
        public virtual int D_退職_D第3次_fractionDigits => 0;
        public virtual int D_退職_E損失額又は所得金額_93_fractionDigits => 0;
        public virtual int 損失額又は所得金額の合計額_fractionDigits => 0;

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region 通算用二次処理転記

        public 申告書BShinkoku4Page1_V9 AsV90() => this as 申告書BShinkoku4Page1_V9;
        public 申告書BShinkoku4Page1_V11 AsV110() => this as 申告書BShinkoku4Page1_V11;

        #region 影響を受ける項目

        [XmlIgnore]
        public decimal? Temporary_13a { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_14a { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_16 { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_16a { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_26a { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_27a { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_29 { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_29a { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_13b { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_14b { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_16b { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_26b { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_27b { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_29b { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_26c { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_27c { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_29c { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29e { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_16_Dash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29_Dash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_16aDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_16bDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29aDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29bDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29aDash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29cDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29bDash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29cDash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_15a { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_28a { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_15aDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_28b { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_15aDash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_28c { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_15b { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_28aDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_15bDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_28bDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_15bDash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_28cDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_19 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_33 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_37 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_19_Dash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_33_Dash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29eDash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_29eDash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_28e { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_17a { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_17b { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_31a { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_31b { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_31c { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_31e { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_40_Dash { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_40_Dash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_63_Dash { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_63_Dash2 { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_63_Dash3 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_87_Dash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_87_Dash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_87_Dash3 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_87_Dash4 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_91_Dash { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_91_Dash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_91_Dash3 { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_91_Dash4 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_91_Dash5 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_GroupA { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_GroupA_Dash { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_GroupA_Dash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_GroupB { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_GroupB_Dash { get; set; } = null;
        [XmlIgnore]
        public decimal? Temporary_GroupB_Dash2 { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_GroupC { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_GroupC_Dash { get; set; } = null;

        [XmlIgnore]
        public decimal? Temporary_GroupD { get; set; } = null;

        #endregion // 影響を受ける項目

        #region 拡張項目

        /// <summary>
        /// 第一表への転記用計算・第四表独自項目
        /// </summary>
        [XmlIgnore]
        public 第一表への転記用計算_第四表_Temporary Tenki { get; set; }

        #endregion // 拡張項目

        public void ResetTemporary()
        {
            Temporary_13a = null;
            Temporary_14a = null;
            Temporary_16 = null;
            Temporary_16a = null;
            Temporary_26a = null;
            Temporary_27a = null;
            Temporary_29 = null;
            Temporary_29a = null;

            Temporary_13b = null;
            Temporary_14b = null;
            Temporary_16b = null;
            Temporary_26b = null;
            Temporary_27b = null;
            Temporary_29b = null;

            Temporary_26c = null;
            Temporary_27c = null;
            Temporary_29c = null;

            Temporary_29e = null;

            Temporary_16_Dash = null;
            Temporary_29_Dash = null;
            Temporary_16aDash = null;
            Temporary_16bDash = null;
            Temporary_29aDash = null;
            Temporary_29bDash = null;
            Temporary_29aDash2 = null;
            Temporary_29cDash = null;
            Temporary_29bDash2 = null;
            Temporary_29cDash2 = null;
            Temporary_15a = null;
            Temporary_28a = null;
            Temporary_15aDash = null;
            Temporary_28b = null;
            Temporary_15aDash2 = null;
            Temporary_28c = null;
            Temporary_15b = null;
            Temporary_28aDash = null;
            Temporary_15bDash = null;
            Temporary_28bDash = null;
            Temporary_15bDash2 = null;
            Temporary_28cDash = null;
            Temporary_19 = null;
            Temporary_33 = null;
            Temporary_37 = null;
            Temporary_19_Dash = null;
            Temporary_33_Dash = null;
            Temporary_29eDash = null;
            Temporary_29eDash2 = null;
            Temporary_28e = null;
            Temporary_17a = null;
            Temporary_17b = null;
            Temporary_31a = null;
            Temporary_31b = null;
            Temporary_31c = null;
            Temporary_31e = null;
            Temporary_40_Dash = null;
            Temporary_40_Dash2 = null;
            Temporary_63_Dash = null;
            Temporary_63_Dash2 = null;
            Temporary_63_Dash3 = null;
            Temporary_87_Dash = null;
            Temporary_87_Dash2 = null;
            Temporary_87_Dash3 = null;
            Temporary_87_Dash4 = null;
            Temporary_91_Dash = null;
            Temporary_91_Dash2 = null;
            Temporary_91_Dash3 = null;
            Temporary_91_Dash4 = null;
            Temporary_91_Dash5 = null;
            Temporary_GroupA = null;
            Temporary_GroupA_Dash = null;
            Temporary_GroupA_Dash2 = null;
            Temporary_GroupB = null;
            Temporary_GroupB_Dash = null;
            Temporary_GroupB_Dash2 = null;
            Temporary_GroupC = null;
            Temporary_GroupC_Dash = null;
            Temporary_GroupD = null;
        }
        #endregion
    }
}
