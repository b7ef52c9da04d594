namespace Obtato.Kaikei.Shotoku.Data
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System;
    using System.Collections.ObjectModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlInclude(typeof(申告書B_V8))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書B_V10))]
    [System.Xml.Serialization.XmlInclude(typeof(申告書B_V11))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Name="申告書B_V2_0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_V8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_V10))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(申告書B_V11))]
    public class 申告書B_V2_0 : 申告書B, System.ComponentModel.INotifyPropertyChanged {
        
        private 申告書BShinkoku3 shinkoku3Field;
        
        private 申告書BShinkoku4Page1 shinkoku4Page1Field;
        
        private 申告書BShinkoku4Page2 shinkoku4Page2Field;
        
        private 申告書BShotoku shotokuField;

        private 申告書BIryouhi iryouhiField;

        private ObservableCollection<申告書BShotoku> shotokuEtaxField;

        private ObservableCollection<申告書BIryouhi> iryouhiEtaxField;

        private 申告書BJotoPage1 jotoPage1Field;
        
        private 申告書BJotoPage2 jotoPage2Field;
        
        private 申告書BFuhyoPage1 fuhyoPage1Field;
        
        private 申告書BFuhyoPage2 fuhyoPage2Field;

        private ObservableCollection<申告所BTochiTate> tochiTateField;

        private JNendo _currentNendo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public 申告書B_V2_0() {
            this.tochiTateField = new ObservableCollection<申告所BTochiTate>();
            this.fuhyoPage2Field = new 申告書BFuhyoPage2();
            this.fuhyoPage1Field = new 申告書BFuhyoPage1();
            this.jotoPage2Field = new 申告書BJotoPage2();
            this.jotoPage1Field = new 申告書BJotoPage1();
            this.iryouhiEtaxField = new ObservableCollection<申告書BIryouhi>();
            this.shotokuEtaxField = new ObservableCollection<申告書BShotoku>();
            this.iryouhiField = new 申告書BIryouhi();
            this.shotokuField = new 申告書BShotoku();
            this.shinkoku4Page2Field = new 申告書BShinkoku4Page2();
            this.shinkoku4Page1Field = new 申告書BShinkoku4Page1();
            this.shinkoku3Field = new 申告書BShinkoku3();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BShinkoku3 Shinkoku3 {
            get {
                return this.shinkoku3Field;
            }
            set {
                if ((this.shinkoku3Field != value)) {
                    this.shinkoku3Field = value;
                    OnPropertyChanged("Shinkoku3");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BShinkoku4Page1 Shinkoku4Page1 {
            get {
                return this.shinkoku4Page1Field;
            }
            set {
                if ((this.shinkoku4Page1Field != value)) {
                    this.shinkoku4Page1Field = value;
                    OnPropertyChanged("Shinkoku4Page1");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BShinkoku4Page2 Shinkoku4Page2 {
            get {
                return this.shinkoku4Page2Field;
            }
            set {
                if ((this.shinkoku4Page2Field != value)) {
                    this.shinkoku4Page2Field = value;
                    OnPropertyChanged("Shinkoku4Page2");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BShotoku Shotoku {
            get {
                return this.shotokuField;
            }
            set {
                if ((this.shotokuField != value)) {
                    this.shotokuField = value;
                    OnPropertyChanged("Shotoku");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BIryouhi Iryouhi {
            get {
                return this.iryouhiField;
            }
            set {
                if ((this.iryouhiField != value)) {
                    this.iryouhiField = value;
                    OnPropertyChanged("Iryouhi");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ShotokuEtax", Order=5)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<申告書BShotoku> ShotokuEtax {
            get {
                return this.shotokuEtaxField;
            }
            set {
                if ((this.shotokuEtaxField != value)) {
                    this.shotokuEtaxField = value;
                    OnPropertyChanged("ShotokuEtax");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IryouhiEtax", Order=6)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<申告書BIryouhi> IryouhiEtax {
            get {
                return this.iryouhiEtaxField;
            }
            set {
                if ((this.iryouhiEtaxField != value)) {
                    this.iryouhiEtaxField = value;
                    OnPropertyChanged("IryouhiEtax");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BJotoPage1 JotoPage1 {
            get {
                return this.jotoPage1Field;
            }
            set {
                if ((this.jotoPage1Field != value)) {
                    this.jotoPage1Field = value;
                    OnPropertyChanged("JotoPage1");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BJotoPage2 JotoPage2 {
            get {
                return this.jotoPage2Field;
            }
            set {
                if ((this.jotoPage2Field != value)) {
                    this.jotoPage2Field = value;
                    OnPropertyChanged("JotoPage2");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BFuhyoPage1 FuhyoPage1 {
            get {
                return this.fuhyoPage1Field;
            }
            set {
                if ((this.fuhyoPage1Field != value)) {
                    this.fuhyoPage1Field = value;
                    OnPropertyChanged("FuhyoPage1");
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public 申告書BFuhyoPage2 FuhyoPage2 {
            get {
                return this.fuhyoPage2Field;
            }
            set {
                if ((this.fuhyoPage2Field != value)) {
                    this.fuhyoPage2Field = value;
                    OnPropertyChanged("FuhyoPage2");
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TochiTate", Order = 11)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<申告所BTochiTate> TochiTate {
            get => this.tochiTateField;
            set {
                if ((this.tochiTateField != value)) {
                    this.tochiTateField = value;
                    OnPropertyChanged("TochiTate");
                }
            }
        }

        /// <summary>
        /// 既定の申告書を生成する
        /// </summary>
        /// <returns>既定の申告書</returns>
        public new static 申告書B_V2_0 CreateDefault() {
            申告書B_V2_0 申告書B = new 申告書B_V2_0();

            申告書B.Page1 = new 申告書BPage1_V2_0();
            申告書B.Page1.税金の計算 = new 申告書BPage1税金の計算_V2_0();
            申告書B.Page1.差引金額 = new 申告書BPage1差引金額_V2_0() {  };
            申告書B.CreatePage();
            申告書B.申告書B_ダイアログ = 申告書B_スライディングボード.CreateDefault();
            申告書B.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();

            return 申告書B;
        }

        /// <summary>
        /// 指定した年分申告書を取得する
        /// </summary>
        /// <param name="currentNendo">指定した年分</param>
        /// <returns>指定した年分の申告書</returns>
        [Obsolete("令和元年分以降は新しいI/Fを使用してください。")]
        public new static 申告書B_V2_0 CreateDefault(int currentNendo) {
            // int型の引数で呼ばれたらJNendoに変換する
            return CreateDefault((JNendo) currentNendo + 1988);
        }

        private static void add提出書類(ObservableCollection<送信票_提出書類> collection, SoshinhyoId id) {
            collection.Add(new 送信票_提出書類 { 書類ID = (int)id, 提出区分 = 0 });
        }

        /// <summary>
        /// 令和６年分でのデフォルト生成メソッド
        /// </summary>
        private static 申告書B_V13 CreateDefaultR06() {
            var currentNendo = JNendo.R06;
            var data = new 申告書B_V13();

            data.Page1 = new 申告書BPage1_V11();
            data._currentNendo = currentNendo;

            data.FuhyoPage1 = new 申告書BFuhyoPage1_V2_0();
            申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0 = new ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0>();
            CreateList(申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0,申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0_totalDigits);

            data.FuhyoPage2 = new 申告書BFuhyoPage2_V2_0();
            申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0 = new ObservableCollection<申告書BFuhyoPage2明細_V2_0>();
            CreateList(申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0, 申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0_totalDigits);

            data.JotoPage1 = new 申告書BJotoPage1_V3_0();

            data.JotoPage2 = new 申告書BJotoPage2_V2_0();
            申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0 = new ObservableCollection<申告書BJotoPage2参考_V2_0>();
            CreateList(申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0, 申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0_totalDigits);
            CreateList(申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).申告する特定口座の株式に係る譲渡所得等, 申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).申告する特定口座の株式に係る譲渡所得等_totalDigits);

            data.TochiTate.Clear();
            for (int count = 0; count < 申告所BTochiTate.MaxNumSet; count++) {
                var tochiTate = new 申告書BTochiTate_V2_0();
                tochiTate.TochiTatePage1 = new 申告書BTochiTatePage1_V2_0();
                tochiTate.TochiTatePage2 = new 申告書BTochiTatePage2_V13();
                tochiTate.TochiTatePage2.CreateMeisai();
                tochiTate.TochiTatePage3.CreatePage(currentNendo);
                tochiTate.TochiTatePage4.CreateMeisai();
                if (count == 0) {
                    tochiTate.TochiTatePage5_1.CreateMeisai();  // 複数の5ページ目が入力されることはないので、加至帳用5ページ目明細作成は1箇所だけでいい
                    tochiTate.TochiTatePage5_2.CreateMeisai();  // 同上
                }
                data.TochiTate.Add(tochiTate);
            }

            InitializeOverH24(currentNendo, data);
            申告書BPage1DownCastExtension.AsV110(data.Page1).OCR印刷オプション_V2 = new 申告書BPage1OCR印刷オプション_V12();
            申告書BPage1OCR印刷オプションDownCastExtension.AsV120(申告書BPage1DownCastExtension.AsV110(data.Page1).OCR印刷オプション_V2).整理欄 = true;
            申告書BPage2DownCastExtension.AsV110(data.Page2Main).OCR印刷オプション_V2 = new 申告書BPage2OCR印刷オプション_V11();
            data.Shinkoku4Page2 = new 申告書BShinkoku4Page2_V4_0();
            data.Page1.性別 = 申告書BPage1性別.指定なし;
            data.Iryouhi = new 申告書BIryouhi_V9() { 使用証明書リスト = new ObservableCollection<医療費に係る使用証明書>() };
            data.Iryouhi.AsV70().セルフメディケーション税制の適用を受ける = false;

            //送信票の設定
            data.申告書等送信票設定.提出書類リスト = new ObservableCollection<送信票_提出書類>();
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第一表_第二表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第三表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第四表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_一般用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_農業所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_不動産所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_一般用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_不動産所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得の内訳書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.株式等に係る譲渡所得等の金額の計算明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.先物取引に係る雑所得等の金額の計算明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_先物取引に係る繰越損失用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.譲渡所得の内訳書_確定申告付表兼計算明細書_土地建物用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除の明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制の明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_譲渡所得の内訳書_総合譲渡用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.居住用財産の譲渡損失等に関する明細書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.不動産登記簿謄本_抄本_登記事項証明書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.特例適用のための証明書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除を受けるために必要な医師等が発行した証明書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費通知);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.社会保険料の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.小規模企業共済等掛金の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.生命保険料の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.地震保険料等の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.特定増改築等_住宅借入金等特別控除に関する書類等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_寄附金控除に関する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_政党等寄附金等特別控除に関する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_業務に係る雑所得用);

            for (int i = 0; i < 10; i++) {
                data.申告書等送信票設定.その他の書類リスト.Add(new 送信票_その他の書類 { 提出区分 = 0});
            }

            // 所得金額等
            data.Page1.収入金額等 = new 申告書BPage1収入金額等_V11();
            data.Page1.所得金額 = new 申告書BPage1所得金額等_V9();
            data.Page1.差引金額 = new 申告書BPage1差引金額_V9();
            data.Page1.税金の計算 = new 申告書BPage1税金の計算_V13();

            // 令和6年分特別税額控除
            data.Page1.税金の計算.AsV130().令和6年分特別税額控除_人数 = 1;
            data.Page1.税金の計算.AsV130().令和6年分特別税額控除_人数_編集 = false;

            // その他
            data.Page1.その他 = new 申告書BPage1その他_V9();

            data.Shinkoku3 = new 申告書BShinkoku3_V11();
            data.Shinkoku3.CreatePage();

            // 04様式第一表への転記用計算
            data.Shinkoku4Page1 = new 申告書BShinkoku4Page1_V11();
            data.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();   // 詳細入力画面で一度導出処理を走らせる必要があるので、ここで一旦初期化しておく

            // 先物取引に係る雑所得等の金額の計算
            data.SakimonoMeisai = new 申告書BSakimonoMeisai();
            data.SakimonoMeisai.CreateMeisai();
            data.SakimonoMeisaiEtax = null;

            // 確定申告書付表　先物取引に係る繰越損失用
            data.SakimonoFuhyo = new 申告書BSakimonoFuhyo();
            data.SakimonoFuhyo.CreateMeisai();

            // 分離課税の先物取引の所得等金額の計算
            data.分離課税の先物取引の所得等金額の計算 = Data.分離課税の先物取引の所得等金額の計算.CreateDefault(currentNendo);
            data.外国税額控除等の金額 = new 外国税額控除等の金額();
            data.外国税額控除等の金額.種別 = 外国税額控除等種別.外国税額控除;

            return data;
        }

        /// <summary>
        /// 令和５年分でのデフォルト生成メソッド
        /// </summary>
        private static 申告書B_V11 CreateDefaultR05() {
            var currentNendo = JNendo.R05;
            var data = new 申告書B_V11();

            data.Page1 = new 申告書BPage1_V11();
            data._currentNendo = currentNendo;

            data.FuhyoPage1 = new 申告書BFuhyoPage1_V2_0();
            申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0 = new ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0>();
            CreateList(申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0, 申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0_totalDigits);

            data.FuhyoPage2 = new 申告書BFuhyoPage2_V2_0();
            申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0 = new ObservableCollection<申告書BFuhyoPage2明細_V2_0>();
            CreateList(申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0, 申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0_totalDigits);

            data.JotoPage1 = new 申告書BJotoPage1_V3_0();

            data.JotoPage2 = new 申告書BJotoPage2_V2_0();
            申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0 = new ObservableCollection<申告書BJotoPage2参考_V2_0>();
            CreateList(申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0, 申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0_totalDigits);
            CreateList(申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).申告する特定口座の株式に係る譲渡所得等, 申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).申告する特定口座の株式に係る譲渡所得等_totalDigits);

            data.TochiTate.Clear();
            for (var count = 0; count < 申告所BTochiTate.CollectionMaxLength; count++) {
                var tochiTate = new 申告書BTochiTate_V2_0();
                tochiTate.TochiTatePage1 = new 申告書BTochiTatePage1_V2_0();
                tochiTate.TochiTatePage2 = new 申告書BTochiTatePage2_V2_0();
                tochiTate.TochiTatePage2.CreateMeisai();
                tochiTate.TochiTatePage3.CreatePage(JNendo.Unknown);
                tochiTate.TochiTatePage4.CreateMeisai();
                tochiTate.TochiTatePage5_1.CreateMeisai();
                tochiTate.TochiTatePage5_2.CreateMeisai();
                data.TochiTate.Add(tochiTate);
            }

            InitializeOverH24(currentNendo, data);
            申告書BPage1DownCastExtension.AsV110(data.Page1).OCR印刷オプション_V2 = new 申告書BPage1OCR印刷オプション_V12();
            申告書BPage1OCR印刷オプションDownCastExtension.AsV120(申告書BPage1DownCastExtension.AsV110(data.Page1).OCR印刷オプション_V2).整理欄 = true;
            申告書BPage2DownCastExtension.AsV110(data.Page2Main).OCR印刷オプション_V2 = new 申告書BPage2OCR印刷オプション_V11();
            data.Shinkoku4Page2 = new 申告書BShinkoku4Page2_V4_0();
            data.Page1.性別 = 申告書BPage1性別.指定なし;
            data.Iryouhi = new 申告書BIryouhi_V9() { 使用証明書リスト = new ObservableCollection<医療費に係る使用証明書>() };
            data.Iryouhi.AsV70().セルフメディケーション税制の適用を受ける = false;

            //送信票の設定
            data.申告書等送信票設定.提出書類リスト = new ObservableCollection<送信票_提出書類>();
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第一表_第二表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第三表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第四表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_一般用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_農業所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_不動産所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_一般用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_不動産所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得の内訳書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.株式等に係る譲渡所得等の金額の計算明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.先物取引に係る雑所得等の金額の計算明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_先物取引に係る繰越損失用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.譲渡所得の内訳書_確定申告付表兼計算明細書_土地建物用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除の明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制の明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_譲渡所得の内訳書_総合譲渡用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.居住用財産の譲渡損失等に関する明細書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.不動産登記簿謄本_抄本_登記事項証明書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.特例適用のための証明書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除を受けるために必要な医師等が発行した証明書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費通知);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.社会保険料の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.小規模企業共済等掛金の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.生命保険料の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.地震保険料等の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.特定増改築等_住宅借入金等特別控除に関する書類等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_寄附金控除に関する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_政党等寄附金等特別控除に関する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_業務に係る雑所得用);

            for (int i = 0; i < 10; i++) {
                data.申告書等送信票設定.その他の書類リスト.Add(new 送信票_その他の書類 { 提出区分 = 0});
            }

            // 所得金額等
            data.Page1.収入金額等 = new 申告書BPage1収入金額等_V11();
            data.Page1.所得金額 = new 申告書BPage1所得金額等_V9();
            data.Page1.差引金額 = new 申告書BPage1差引金額_V9();
            data.Page1.税金の計算 = new 申告書BPage1税金の計算_V9();

            // その他
            data.Page1.その他 = new 申告書BPage1その他_V9();

            data.Shinkoku3 = new 申告書BShinkoku3_V11();
            data.Shinkoku3.CreatePage();

            // 04様式第一表への転記用計算
            data.Shinkoku4Page1 = new 申告書BShinkoku4Page1_V11();
            data.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();   // 詳細入力画面で一度導出処理を走らせる必要があるので、ここで一旦初期化しておく

            // 先物取引に係る雑所得等の金額の計算
            data.SakimonoMeisai = new 申告書BSakimonoMeisai();
            data.SakimonoMeisai.CreateMeisai();
            data.SakimonoMeisaiEtax = null;

            // 確定申告書付表　先物取引に係る繰越損失用
            data.SakimonoFuhyo = new 申告書BSakimonoFuhyo();
            data.SakimonoFuhyo.CreateMeisai();

            // 分離課税の先物取引の所得等金額の計算
            data.分離課税の先物取引の所得等金額の計算 = Data.分離課税の先物取引の所得等金額の計算.CreateDefault(currentNendo);

            return data;
        }

        /// <summary>
        /// 令和４年分でのデフォルト生成メソッド
        /// </summary>
        private static 申告書B_V11 CreateDefaultR04() {
            var currentNendo = JNendo.R04;
            var data = new 申告書B_V11();

            data.Page1 = new 申告書BPage1_V11();
            data._currentNendo = currentNendo;

            data.FuhyoPage1 = new 申告書BFuhyoPage1_V2_0();
            申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0 = new ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0>();
            CreateList(申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0, 申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0_totalDigits);

            data.FuhyoPage2 = new 申告書BFuhyoPage2_V2_0();
            申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0 = new ObservableCollection<申告書BFuhyoPage2明細_V2_0>();
            CreateList(申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0, 申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0_totalDigits);

            data.JotoPage1 = new 申告書BJotoPage1_V3_0();

            data.JotoPage2 = new 申告書BJotoPage2_V2_0();
            申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0 = new ObservableCollection<申告書BJotoPage2参考_V2_0>();
            CreateList(申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0, 申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0_totalDigits);
            CreateList(申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).申告する特定口座の株式に係る譲渡所得等, 申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).申告する特定口座の株式に係る譲渡所得等_totalDigits);

            data.TochiTate.Clear();
            for (var count = 0; count < 申告所BTochiTate.CollectionMaxLength; count++) {
                var tochiTate = new 申告書BTochiTate_V2_0();
                tochiTate.TochiTatePage1 = new 申告書BTochiTatePage1_V2_0();
                tochiTate.TochiTatePage2 = new 申告書BTochiTatePage2_V2_0();
                tochiTate.TochiTatePage2.CreateMeisai();
                tochiTate.TochiTatePage3.CreatePage(JNendo.Unknown);
                tochiTate.TochiTatePage4.CreateMeisai();
                tochiTate.TochiTatePage5_1.CreateMeisai();
                tochiTate.TochiTatePage5_2.CreateMeisai();
                data.TochiTate.Add(tochiTate);
            }

            InitializeOverH24(currentNendo, data);
            申告書BPage2DownCastExtension.AsV110(data.Page2Main).OCR印刷オプション_V2 = new 申告書BPage2OCR印刷オプション_V11();
            data.Shinkoku4Page2 = new 申告書BShinkoku4Page2_V4_0();
            data.Page1.性別 = 申告書BPage1性別.指定なし;
            data.Iryouhi = new 申告書BIryouhi_V9() { 使用証明書リスト = new ObservableCollection<医療費に係る使用証明書>() };
            data.Iryouhi.AsV70().セルフメディケーション税制の適用を受ける = false;

            //送信票の設定
            data.申告書等送信票設定.提出書類リスト = new ObservableCollection<送信票_提出書類>();
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第一表_第二表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第三表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第四表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_一般用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_農業所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_不動産所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_一般用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_不動産所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得の内訳書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.株式等に係る譲渡所得等の金額の計算明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.先物取引に係る雑所得等の金額の計算明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_先物取引に係る繰越損失用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.譲渡所得の内訳書_確定申告付表兼計算明細書_土地建物用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除の明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制の明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_譲渡所得の内訳書_総合譲渡用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.居住用財産の譲渡損失等に関する明細書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.不動産登記簿謄本_抄本_登記事項証明書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.特例適用のための証明書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除を受けるために必要な医師等が発行した証明書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費通知);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.社会保険料の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.小規模企業共済等掛金の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.生命保険料の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.地震保険料等の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.特定増改築等_住宅借入金等特別控除に関する書類等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_寄附金控除に関する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_政党等寄附金等特別控除に関する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_業務に係る雑所得用);

            for (int i = 0; i < 10; i++) {
                data.申告書等送信票設定.その他の書類リスト.Add(new 送信票_その他の書類 { 提出区分 = 0});
            }

            // 所得金額等
            data.Page1.収入金額等 = new 申告書BPage1収入金額等_V11();
            data.Page1.所得金額 = new 申告書BPage1所得金額等_V9();
            data.Page1.差引金額 = new 申告書BPage1差引金額_V9();
            data.Page1.税金の計算 = new 申告書BPage1税金の計算_V9();

            // その他
            data.Page1.その他 = new 申告書BPage1その他_V9();

            data.Shinkoku3 = new 申告書BShinkoku3_V11();
            data.Shinkoku3.CreatePage();

            // 04様式第一表への転記用計算
            data.Shinkoku4Page1 = new 申告書BShinkoku4Page1_V11();
            data.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();   // 詳細入力画面で一度導出処理を走らせる必要があるので、ここで一旦初期化しておく

            // 先物取引に係る雑所得等の金額の計算
            data.SakimonoMeisai = new 申告書BSakimonoMeisai();
            data.SakimonoMeisai.CreateMeisai();
            data.SakimonoMeisaiEtax = null;

            // 確定申告書付表　先物取引に係る繰越損失用
            data.SakimonoFuhyo = new 申告書BSakimonoFuhyo();
            data.SakimonoFuhyo.CreateMeisai();

            // 分離課税の先物取引の所得等金額の計算
            data.分離課税の先物取引の所得等金額の計算 = Data.分離課税の先物取引の所得等金額の計算.CreateDefault(currentNendo);

            return data;
        }

        /// <summary>
        /// 令和３年分でのデフォルト生成メソッド
        /// </summary>
        private static 申告書B_V10 CreateDefaultR03() {
            var currentNendo = JNendo.R03;
            var data = new 申告書B_V10();

            data.Page1 = new 申告書BPage1_V10();
            data._currentNendo = currentNendo;

            data.FuhyoPage1 = new 申告書BFuhyoPage1_V2_0();
            申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0 = new ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0>();
            CreateList(申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0, 申告書BFuhyoPage1DownCastExtension.AsV20(data.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0_totalDigits);

            data.FuhyoPage2 = new 申告書BFuhyoPage2_V2_0();
            申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0 = new ObservableCollection<申告書BFuhyoPage2明細_V2_0>();
            CreateList(申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0, 申告書BFuhyoPage2DownCastExtension.AsV20(data.FuhyoPage2).明細_V2_0_totalDigits);

            data.JotoPage1 = new 申告書BJotoPage1_V3_0();

            data.JotoPage2 = new 申告書BJotoPage2_V2_0();
            申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0 = new ObservableCollection<申告書BJotoPage2参考_V2_0>();
            CreateList(申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0, 申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).参考_V2_0_totalDigits);
            CreateList(申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).申告する特定口座の株式に係る譲渡所得等,申告書BJotoPage2DownCastExtension.AsV20(data.JotoPage2).申告する特定口座の株式に係る譲渡所得等_totalDigits);

            data.TochiTate.Clear();
            for (int count = 0; count < 申告所BTochiTate.CollectionMaxLength; count++) {
                var tochiTate = new 申告書BTochiTate_V2_0();
                tochiTate.TochiTatePage1 = new 申告書BTochiTatePage1_V2_0();
                tochiTate.TochiTatePage2 = new 申告書BTochiTatePage2_V2_0();
                tochiTate.TochiTatePage2.CreateMeisai();
                tochiTate.TochiTatePage3.CreatePage(JNendo.Unknown);
                tochiTate.TochiTatePage4.CreateMeisai();
                tochiTate.TochiTatePage5_1.CreateMeisai();
                tochiTate.TochiTatePage5_2.CreateMeisai();
                data.TochiTate.Add(tochiTate);
            }

            InitializeOverH24(currentNendo, data);
            data.Shinkoku4Page2 = new 申告書BShinkoku4Page2_V4_0();
            data.Page1.性別 = 申告書BPage1性別.指定なし;
            data.Iryouhi = new 申告書BIryouhi_V9() { 使用証明書リスト = new ObservableCollection<医療費に係る使用証明書>() };
            data.Iryouhi.AsV70().セルフメディケーション税制の適用を受ける = false;

            //送信票の設定
            data.申告書等送信票設定.提出書類リスト = new ObservableCollection<送信票_提出書類>();
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第一表_第二表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第三表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第四表);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_一般用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_農業所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_不動産所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_一般用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_不動産所得用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得の内訳書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.株式等に係る譲渡所得等の金額の計算明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.先物取引に係る雑所得等の金額の計算明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_先物取引に係る繰越損失用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.譲渡所得の内訳書_確定申告付表兼計算明細書_土地建物用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除の明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制の明細書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_譲渡所得の内訳書_総合譲渡用);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.居住用財産の譲渡損失等に関する明細書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.不動産登記簿謄本_抄本_登記事項証明書);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.特例適用のための証明書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除を受けるために必要な医師等が発行した証明書等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費通知);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.社会保険料の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.小規模企業共済等掛金の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.生命保険料の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.地震保険料等の支払額を証する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.特定増改築等_住宅借入金等特別控除に関する書類等);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_寄附金控除に関する書類);
            add提出書類(data.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_政党等寄附金等特別控除に関する書類);
            for (int i = 0; i < 10; i++) {
                data.申告書等送信票設定.その他の書類リスト.Add(new 送信票_その他の書類 { 提出区分 = 0});
            }

            // 所得金額等
            data.Page1.収入金額等 = new 申告書BPage1収入金額等_V10();
            data.Page1.所得金額 = new 申告書BPage1所得金額等_V9();
            data.Page1.差引金額 = new 申告書BPage1差引金額_V9();
            data.Page1.税金の計算 = new 申告書BPage1税金の計算_V9();

            // その他
            data.Page1.その他 = new 申告書BPage1その他_V9();


            data.Shinkoku3 = new 申告書BShinkoku3_V8_0();
            data.Shinkoku3.CreatePage();

            // 04様式第一表への転記用計算
            data.Shinkoku4Page1 = new 申告書BShinkoku4Page1_V9();
            data.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();   // 詳細入力画面で一度導出処理を走らせる必要があるので、ここで一旦初期化しておく

            // 先物取引に係る雑所得等の金額の計算
            data.SakimonoMeisai = new 申告書BSakimonoMeisai();
            data.SakimonoMeisai.CreateMeisai();
            data.SakimonoMeisaiEtax = null;

            // 確定申告書付表　先物取引に係る繰越損失用
            data.SakimonoFuhyo = new 申告書BSakimonoFuhyo();
            data.SakimonoFuhyo.CreateMeisai();

            // 分離課税の先物取引の所得等金額の計算
            data.分離課税の先物取引の所得等金額の計算 = Data.分離課税の先物取引の所得等金額の計算.CreateDefault(currentNendo);

            return data;
        }

        /// <summary>
        /// 指定した年分申告書を取得する
        /// </summary>
        /// <param name="currentNendo">指定した年分</param>
        /// <returns>指定した年分の申告書</returns>
        public new static 申告書B_V2_0 CreateDefault(JNendo currentNendo) {
            switch (currentNendo) {
                case JNendo.R06:
                    return CreateDefaultR06();
                case JNendo.R05:
                    return CreateDefaultR05();
                case JNendo.R04:
                    return CreateDefaultR04();
                case JNendo.R03:
                    return CreateDefaultR03();
                default: {
                        // 令和2年分以前
                        申告書B_V2_0 申告書B;
                        if(currentNendo >= JNendo.R01) { // 04-05策定後
                            申告書B = new 申告書B_V8();
                            申告書B.Page1 = new 申告書BPage1_V2_0();
                            申告書B.Page1.税金の計算 = new 申告書BPage1税金の計算_V2_0();
                            申告書B.Page1.差引金額 = new 申告書BPage1差引金額_V2_0() {  };
                            申告書B.CreatePage();
                            申告書B.申告書B_ダイアログ = 申告書B_スライディングボード.CreateDefault();
                            申告書B.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();
                        }
                        else {
                            申告書B = CreateDefault();
                        }
                        申告書B._currentNendo = currentNendo;

                        if (currentNendo >= JNendo.H24) {
                            InitializeOverH24(currentNendo, 申告書B);

                            if (currentNendo >= JNendo.H25) {
                                申告書B.Shinkoku3 = new 申告書BShinkoku3_V4_0();
                                申告書B.Shinkoku3.CreatePage();

                                申告書B.Shinkoku4Page1 = new 申告書BShinkoku4Page1_V4_0();
                                申告書B.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();   // 詳細入力画面で一度導出処理を走らせる必要があるので、ここで一旦初期化しておく

                                申告書B.Shinkoku4Page2 = new 申告書BShinkoku4Page2_V4_0();

                                申告書B.Page1.所得金額 = new 申告書BPage1所得金額_V4_0();
                                申告書B.Page1.税金の計算 = new 申告書BPage1税金の計算_V4_0();
                                申告書B.Page1.差引金額 = new 申告書BPage1差引金額_V4_0();
                            }
                        }
                        if (currentNendo >= JNendo.H27) { //平成26年度末改正 マイナンバー対応
                            申告書B.Page1 = new 申告書BPage1_V5_0();

                            申告書B.FuhyoPage1 = new 申告書BFuhyoPage1_V2_0();
                            申告書BFuhyoPage1DownCastExtension.AsV20(申告書B.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0 = new ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0>();
                            CreateList(申告書BFuhyoPage1DownCastExtension.AsV20(申告書B.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0, 申告書BFuhyoPage1DownCastExtension.AsV20(申告書B.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0_totalDigits);

                            申告書B.FuhyoPage2 = new 申告書BFuhyoPage2_V2_0();
                            申告書BFuhyoPage2DownCastExtension.AsV20(申告書B.FuhyoPage2).明細_V2_0 = new ObservableCollection<申告書BFuhyoPage2明細_V2_0>();
                            CreateList(申告書BFuhyoPage2DownCastExtension.AsV20(申告書B.FuhyoPage2).明細_V2_0, 申告書BFuhyoPage2DownCastExtension.AsV20(申告書B.FuhyoPage2).明細_V2_0_totalDigits);

                            申告書B.JotoPage1 = new 申告書BJotoPage1_V2_0();

                            申告書B.JotoPage2 = new 申告書BJotoPage2_V2_0();
                            申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).参考_V2_0 = new ObservableCollection<申告書BJotoPage2参考_V2_0>();
                            CreateList(申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).参考_V2_0, 申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).参考_V2_0_totalDigits);
                            CreateList(申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).申告する特定口座の株式に係る譲渡所得等, 申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).申告する特定口座の株式に係る譲渡所得等_totalDigits);


                            InitializeOverH24(currentNendo, 申告書B);
                            申告書B.Shinkoku3 = new 申告書BShinkoku3_V4_0();
                            申告書B.Shinkoku3.CreatePage();
                            申告書B.Shinkoku4Page1 = new 申告書BShinkoku4Page1_V4_0();
                            申告書B.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();   // 詳細入力画面で一度導出処理を走らせる必要があるので、ここで一旦初期化しておく
                            申告書B.Shinkoku4Page2 = new 申告書BShinkoku4Page2_V4_0();
                            申告書B.Page1.所得金額 = new 申告書BPage1所得金額_V4_0();
                            申告書B.Page1.税金の計算 = new 申告書BPage1税金の計算_V4_0();
                            申告書B.Page1.差引金額 = new 申告書BPage1差引金額_V4_0();
                            申告書B.Page1.性別 = 申告書BPage1性別.指定なし;
                        }
                        if (currentNendo >= JNendo.H28) {   // 平成28年分～
                            申告書B.Page1 = new 申告書BPage1_V6_0();

                            申告書B.FuhyoPage1 = new 申告書BFuhyoPage1_V2_0();
                            申告書BFuhyoPage1DownCastExtension.AsV20(申告書B.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0 = new ObservableCollection<申告書BFuhyoPage1本年分の損益通算前の分離課税配当所得金額等_V2_0>();
                            CreateList(申告書BFuhyoPage1DownCastExtension.AsV20(申告書B.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0, 申告書BFuhyoPage1DownCastExtension.AsV20(申告書B.FuhyoPage1).本年分の損益通算前の分離課税配当所得金額等_V2_0_totalDigits);

                            申告書B.FuhyoPage2 = new 申告書BFuhyoPage2_V2_0();
                            申告書BFuhyoPage2DownCastExtension.AsV20(申告書B.FuhyoPage2).明細_V2_0 = new ObservableCollection<申告書BFuhyoPage2明細_V2_0>();
                            CreateList(申告書BFuhyoPage2DownCastExtension.AsV20(申告書B.FuhyoPage2).明細_V2_0, 申告書BFuhyoPage2DownCastExtension.AsV20(申告書B.FuhyoPage2).明細_V2_0_totalDigits);

                            申告書B.JotoPage1 = new 申告書BJotoPage1_V3_0();

                            申告書B.JotoPage2 = new 申告書BJotoPage2_V2_0();
                            申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).参考_V2_0 = new ObservableCollection<申告書BJotoPage2参考_V2_0>();
                            CreateList(申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).参考_V2_0, 申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).参考_V2_0_totalDigits);
                            CreateList(申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).申告する特定口座の株式に係る譲渡所得等, 申告書BJotoPage2DownCastExtension.AsV20(申告書B.JotoPage2).申告する特定口座の株式に係る譲渡所得等_totalDigits);

                            申告書B.TochiTate.Clear();
                            for (int count = 0; count < 申告所BTochiTate.CollectionMaxLength; count++) {
                                var 申告書B_V2_0 = new 申告書BTochiTate_V2_0();
                                申告書B_V2_0.TochiTatePage1 = new 申告書BTochiTatePage1_V2_0();
                                申告書B_V2_0.TochiTatePage2 = new 申告書BTochiTatePage2_V2_0();
                                申告書B_V2_0.TochiTatePage2.CreateMeisai();
                                申告書B_V2_0.TochiTatePage3.CreatePage(JNendo.Unknown);
                                申告書B_V2_0.TochiTatePage4.CreateMeisai();
                                申告書B_V2_0.TochiTatePage5_1.CreateMeisai();
                                申告書B_V2_0.TochiTatePage5_2.CreateMeisai();
                                申告書B.TochiTate.Add(申告書B_V2_0);
                            }
                            InitializeOverH24(currentNendo, 申告書B);
                            申告書B.Shinkoku3 = new 申告書BShinkoku3_V4_0();
                            申告書B.Shinkoku3.CreatePage();
                            申告書B.Shinkoku4Page1 = new 申告書BShinkoku4Page1_V4_0();
                            申告書B.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();   // 詳細入力画面で一度導出処理を走らせる必要があるので、ここで一旦初期化しておく
                            申告書B.Shinkoku4Page2 = new 申告書BShinkoku4Page2_V4_0();
                            申告書B.Page1.所得金額 = new 申告書BPage1所得金額_V4_0();
                            申告書B.Page1.税金の計算 = new 申告書BPage1税金の計算_V4_0();
                            申告書B.Page1.差引金額 = new 申告書BPage1差引金額_V4_0();
                            申告書B.Page1.性別 = 申告書BPage1性別.指定なし;
                        }
                        if (currentNendo >= JNendo.H29 && currentNendo <= JNendo.H31) {   // 平成28年度改正 セルフメディケーション（任意継続のみ）
                            申告書B.Iryouhi = new 申告書BIryouhi_V7_0();
                            申告書B.Iryouhi.AsV70().セルフメディケーション税制の適用を受ける = false;
                        }
                        if (currentNendo >= JNendo.H32) {   // 平成29年度改正 セルフメディケーション
                            申告書B.Iryouhi = new 申告書BIryouhi_V9() { 使用証明書リスト = new ObservableCollection<医療費に係る使用証明書>() };
                            申告書B.Iryouhi.AsV70().セルフメディケーション税制の適用を受ける = false;
                        }
                        if(currentNendo == JNendo.R01) { // 04-05対応
                            var 申告書B_V8 = 申告書B.AsV80();
                            //送信票の設定
                            申告書B_V8.申告書等送信票設定.提出書類リスト = new ObservableCollection<送信票_提出書類>();
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第一表_第二表);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第三表);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第四表);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_一般用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_農業所得用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_不動産所得用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_一般用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_不動産所得用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得の内訳書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.株式等に係る譲渡所得等の金額の計算明細書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.譲渡所得の内訳書_確定申告付表兼計算明細書_土地建物用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除の明細書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制の明細書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費通知);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_譲渡所得の内訳書_総合譲渡用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.居住用財産の譲渡損失等に関する明細書等);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.不動産登記簿謄本_抄本_登記事項証明書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.特例適用のための証明書等);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除を受けるために必要な医師等が発行した証明書等);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.社会保険料の支払額を証する書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.小規模企業共済等掛金の支払額を証する書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.生命保険料_地震保険料等の支払額を証する書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_寄附金_政党等寄附金特別_控除に関する書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.特定増改築等_住宅借入金等特別控除に関する書類等);
                            for (int i = 0; i < 10; i++) {
                                申告書B_V8.申告書等送信票設定.その他の書類リスト.Add(new 送信票_その他の書類 { 提出区分 = 0});
                            }

                            申告書B.Page1.差引金額 = new 申告書BPage1差引金額_V8_0();
                            申告書B.Shinkoku3 = new 申告書BShinkoku3_V8_0();
                            申告書B.Shinkoku3.CreatePage();
                        }
                        if (currentNendo >= JNendo.R02) { // 04-05対応（計算書出力機能対応）
                            var 申告書B_V8 = 申告書B.AsV80();

                            //送信票の設定
                            申告書B_V8.申告書等送信票設定.提出書類リスト = new ObservableCollection<送信票_提出書類>();
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第一表_第二表);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第三表);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得税確定申告書B_第四表);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_一般用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_農業所得用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.青色申告決算書_不動産所得用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_一般用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.収支内訳書_不動産所得用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.所得の内訳書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.株式等に係る譲渡所得等の金額の計算明細書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.譲渡所得の内訳書_確定申告付表兼計算明細書_土地建物用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除の明細書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制の明細書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費通知);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.確定申告書付表_譲渡所得の内訳書_総合譲渡用);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.居住用財産の譲渡損失等に関する明細書等);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.不動産登記簿謄本_抄本_登記事項証明書);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.特例適用のための証明書等);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.医療費控除を受けるために必要な医師等が発行した証明書等);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.社会保険料の支払額を証する書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.小規模企業共済等掛金の支払額を証する書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.生命保険料の支払額を証する書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.地震保険料等の支払額を証する書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.寄附金の受領証等_寄附金_政党等寄附金特別_控除に関する書類);
                            add提出書類(申告書B_V8.申告書等送信票設定.提出書類リスト, SoshinhyoId.特定増改築等_住宅借入金等特別控除に関する書類等);
                            for (int i = 0; i < 10; i++) {
                                申告書B_V8.申告書等送信票設定.その他の書類リスト.Add(new 送信票_その他の書類 { 提出区分 = 0});
                            }

                            // 所得金額等
                            申告書B.Page1.収入金額等 = new 申告書BPage1収入金額等_V9();
                            申告書B.Page1.所得金額 = new 申告書BPage1所得金額等_V9();
                            申告書B.Page1.差引金額 = new 申告書BPage1差引金額_V9();
                            申告書B.Page1.税金の計算 = new 申告書BPage1税金の計算_V9();

                            // その他
                            申告書B.Page1.その他 = new 申告書BPage1その他_V9();


                            申告書B.Shinkoku3 = new 申告書BShinkoku3_V8_0();
                            申告書B.Shinkoku3.CreatePage();

                            // 04様式第一表への転記用計算
                            申告書B.Shinkoku4Page1 = new 申告書BShinkoku4Page1_V9();
                            申告書B.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();   // 詳細入力画面で一度導出処理を走らせる必要があるので、ここで一旦初期化しておく
                        }
                        return 申告書B;
                    }
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="currentNendo"></param>
        /// <param name="data"></param>
        private static void InitializeOverH24(JNendo currentNendo, 申告書B_V2_0 data)
        {
            data.Page1.収入金額等 = new 申告書BPage1収入金額等_V3_0();

            data.Page2.Clear();
            data.SetNumPage2(1, currentNendo);
            if (currentNendo < JNendo.R02) {
                for (int count = 0; count < data.Page2[0].所得内訳.Count; count++) {  // 所得の内訳の要素確保
                    data.Page2[0].所得内訳[count] = new 申告書BPage2所得内訳_V3_0();
                }
            }
            data.Shinkoku4Page1 = new 申告書BShinkoku4Page1_V3_0();
            data.Shinkoku4Page1.Tenki = new 第一表への転記用計算_第四表_Temporary();   // 詳細入力画面で一度導出処理を走らせる必要があるので、ここで一旦初期化しておく

            data.申告書B_ダイアログ = 申告書B_スライディングボード.CreateDefault(currentNendo);
        }

        /// <summary>
        /// 明細領域を作成する
        /// </summary>
        public override void CreatePage() {
            base.CreatePage();
            this.Shinkoku3.CreatePage();
            this.Shotoku.CreateMeisai();
            this.Iryouhi.CreateMeisai();
            this.JotoPage2.CreateMeisai();
            this.FuhyoPage1.CreatePage();
            this.FuhyoPage2.CreateMeisai();
            this.SetupTochiTate();
        }

        /// <summary>
        /// 第二表をセットする
        /// </summary>
        /// <param name="num"></param>
        public virtual void SetNumPage2(int num, JNendo currentNendo)
        {
            if(currentNendo >= JNendo.R06) { // 令和6年分~
                SetPageNum2<申告書BPage2_V13>(num, currentNendo);
            } else if(currentNendo >= JNendo.R05) { // 令和5年分~
                SetPageNum2<申告書BPage2_V12>(num, currentNendo);
            }
            else if(currentNendo >= JNendo.R04) { // 令和4年分~
                SetPageNum2<申告書BPage2_V11>(num, currentNendo);
            }
            else if(currentNendo >= JNendo.R03) { // 令和3年分~
                SetPageNum2<申告書BPage2_V10>(num, currentNendo);
            } else if(currentNendo >= JNendo.R02) { // 令和2年分~
                SetPageNum2<申告書BPage2_V9>(num, currentNendo);
            }
            else if(currentNendo >= JNendo.H30) { // 平成30年分~
                SetPageNum2<申告書BPage2_V7_0>(num, currentNendo);
            } else if (currentNendo >= JNendo.H28) { // 平成28年分~
                SetPageNum2<申告書BPage2_V6_0>(num, currentNendo);
            } else if (currentNendo >= JNendo.H27) { // 平成27年分~
                SetPageNum2<申告書BPage2_V5_0>(num, currentNendo);
            } else if (currentNendo >= JNendo.H25) { // 平成25年分~
                SetPageNum2<申告書BPage2_V4_0>(num, currentNendo);
            } else if (currentNendo == JNendo.H24) {
                SetPageNum2<申告書BPage2_V3_0>(num, currentNendo);
            }
            else {
                SetPageNum2<申告書BPage2>(num, currentNendo);
            }
        }

        private void SetPageNum2<T>(int num, JNendo currentNendo) where T : 申告書BPage2, new() {
            申告書B.CreateList<T, 申告書BPage2>(Page2, num);
            // 2ページ設定
            foreach (var item in Page2) {
                var item2 = (T)item;
                item2.CreatePage();
            }
        }

        /// <summary>
        /// 第二表をセットする
        /// </summary>
        /// <param name="num"></param>
        public override void SetNumPage2(int num)
        {
            if(this._currentNendo >= JNendo.R06) { // 令和6年分~
                SetPageNum2<申告書BPage2_V13>(num, this._currentNendo);
            } else if(this._currentNendo >= JNendo.R05) { // 令和5年分~
                SetPageNum2<申告書BPage2_V12>(num, this._currentNendo);
            }
            else if(this._currentNendo >= JNendo.R04) { // 令和4年分~
                SetPageNum2<申告書BPage2_V11>(num, this._currentNendo);
            }
            else if(this._currentNendo >= JNendo.R03) { // 令和3年分~
                SetPageNum2<申告書BPage2_V10>(num, this._currentNendo);
            } else if(this._currentNendo >= JNendo.R02) { // 令和2年分~
                SetPageNum2<申告書BPage2_V9>(num, this._currentNendo);
            }
            else if (this._currentNendo >= JNendo.H30) { // 平成30年分~
                SetPageNum2<申告書BPage2_V7_0>(num, this._currentNendo);
            } else if (this._currentNendo >= JNendo.H28) { // 平成28年分~
                SetPageNum2<申告書BPage2_V6_0>(num, this._currentNendo);
            } else {
                申告書B.CreateList<申告書BPage2_V2_0, 申告書BPage2>(Page2, num);
                // 2ページ設定
                foreach (var item in Page2) {
                    var item2 = (申告書BPage2_V2_0)item;
                    item2.CreatePage();
                }
            }
        }

        /// <summary>
        /// 土地建物セット
        /// </summary>
        public void SetupTochiTate() {
            if (this.TochiTate == null) {
                this.TochiTate = new ObservableCollection<申告所BTochiTate>();
            }
            for (int count = 0; count < 申告所BTochiTate.CollectionMaxLength; count++) {
                var 申告書B_V2_0 = new 申告書BTochiTate_V2_0();
                申告書B_V2_0.CreateMeisai();
                this.TochiTate.Add(申告書B_V2_0);
            }
        }
    }
}
