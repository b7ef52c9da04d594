namespace Obtato.Kaikei.Shotoku.Data
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [XmlIncludeAttribute(typeof(申告書B_スライディングボード_V3_0))]
    [XmlIncludeAttribute(typeof(申告書B_スライディングボード_V4_0))]
    [XmlIncludeAttribute(typeof(申告書B_スライディングボード_V9))]
    [GeneratedCodeAttribute("Xsd2Code", "3.4.4.17605")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace="", IsNullable=true)]
    [DataContractAttribute(Name="申告書B_スライディングボード")]
    [KnownType(typeof(申告書B_スライディングボード_V3_0))]
    [KnownType(typeof(申告書B_スライディングボード_V4_0))]
    [KnownType(typeof(申告書B_スライディングボード_V9))]
    public class 申告書B_スライディングボード : 申告書B_ダイアログ, System.ComponentModel.INotifyPropertyChanged {

        private 所得金額の合計額 所得金額の合計額Field;

        private 分離課税の譲渡所得金額の計算 分離課税の譲渡所得金額の計算Field;

        private 分離課税の上場株式等の配当所得金額の計算 分離課税の上場株式等の配当所得金額の計算Field;

        private 退職所得金額の計算 退職所得金額の計算Field;

        private 山林所得金額の計算 山林所得金額の計算Field;

        private 申告書B_ダイアログ本人該当事項等_V2_0 本人該当事項等_V2_0Field;

        public 申告書B_スライディングボード() {
            this.本人該当事項等_V2_0Field = new 申告書B_ダイアログ本人該当事項等_V2_0();
            this.山林所得金額の計算Field = new 山林所得金額の計算();
            this.退職所得金額の計算Field = new 退職所得金額の計算();
            this.分離課税の上場株式等の配当所得金額の計算Field = new 分離課税の上場株式等の配当所得金額の計算();
            this.分離課税の譲渡所得金額の計算Field = new 分離課税の譲渡所得金額の計算();
            this.所得金額の合計額Field = new 所得金額の合計額();
        }

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        [DataMemberAttribute()]
        public 所得金額の合計額 所得金額の合計額 {
            get {
                return this.所得金額の合計額Field;
            }
            set {
                if ((object.ReferenceEquals(this.所得金額の合計額Field, value) != true)) {
                    this.所得金額の合計額Field = value;
                    this.OnPropertyChanged("所得金額の合計額");
                }
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        [DataMemberAttribute()]
        public 分離課税の譲渡所得金額の計算 分離課税の譲渡所得金額の計算 {
            get {
                return this.分離課税の譲渡所得金額の計算Field;
            }
            set {
                if ((object.ReferenceEquals(this.分離課税の譲渡所得金額の計算Field, value) != true)) {
                    this.分離課税の譲渡所得金額の計算Field = value;
                    this.OnPropertyChanged("分離課税の譲渡所得金額の計算");
                }
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        [DataMemberAttribute()]
        public 分離課税の上場株式等の配当所得金額の計算 分離課税の上場株式等の配当所得金額の計算 {
            get {
                return this.分離課税の上場株式等の配当所得金額の計算Field;
            }
            set {
                if ((object.ReferenceEquals(this.分離課税の上場株式等の配当所得金額の計算Field, value) != true)) {
                    this.分離課税の上場株式等の配当所得金額の計算Field = value;
                    this.OnPropertyChanged("分離課税の上場株式等の配当所得金額の計算");
                }
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        [DataMemberAttribute()]
        public 退職所得金額の計算 退職所得金額の計算 {
            get {
                return this.退職所得金額の計算Field;
            }
            set {
                if ((object.ReferenceEquals(this.退職所得金額の計算Field, value) != true)) {
                    this.退職所得金額の計算Field = value;
                    this.OnPropertyChanged("退職所得金額の計算");
                }
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        [DataMemberAttribute()]
        public 山林所得金額の計算 山林所得金額の計算 {
            get {
                return this.山林所得金額の計算Field;
            }
            set {
                if ((object.ReferenceEquals(this.山林所得金額の計算Field, value) != true)) {
                    this.山林所得金額の計算Field = value;
                    this.OnPropertyChanged("山林所得金額の計算");
                }
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        [DataMemberAttribute()]
        public 申告書B_ダイアログ本人該当事項等_V2_0 本人該当事項等_V2_0 {
            get {
                return this.本人該当事項等_V2_0Field;
            }
            set {
                if ((object.ReferenceEquals(this.本人該当事項等_V2_0Field, value) != true)) {
                    this.本人該当事項等_V2_0Field = value;
                    this.OnPropertyChanged("本人該当事項等_V2_0");
                }
            }
        }
        [Obsolete("令和元年分以降は新しいI/Fを使用してください。")]
        public static 申告書B_スライディングボード CreateDefault(int currentNendo)
        {
            return CreateDefault((JNendo)(currentNendo + 1988));
        }

        public static 申告書B_スライディングボード CreateDefault(JNendo currentNendo)
        {
            if (currentNendo >= JNendo.H24)
            {
                var root = InitializeOverH24(currentNendo);
                if (currentNendo >= JNendo.H25)
                {
                    root.退職所得金額の計算 = new 退職所得金額の計算_V4_0();
                }
                if (currentNendo >= JNendo.H28)
                {
                    root.本人該当事項等_V2_0.扶養親族_V2_0 = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族_V2_0>();
                    申告書B.CreateList<申告書B_ダイアログ本人該当事項等扶養親族_V3_0, 申告書B_ダイアログ本人該当事項等扶養親族_V2_0>(root.本人該当事項等_V2_0.扶養親族_V2_0, 10);
                    root.本人該当事項等_V2_0.配偶者 = new 申告書B_ダイアログ本人該当事項等配偶者_V3_0();
                    root.事業専従者 = new 申告書B_ダイアログ事業専従者_V4_0();
                    申告書B.CreateList<申告書B_ダイアログ事業専従者専従者給与内訳_V4_0, 申告書B_ダイアログ事業専従者専従者給与内訳>(root.事業専従者.専従者給与内訳, root.事業専従者.AsV40().専従者給与内訳_V4_0_totalDigits);
                    root.本人該当事項等_V2_0.配偶者.AsV30().同居区分 = 同居区分.同居;
                    foreach (var element in root.本人該当事項等_V2_0.扶養親族_V2_0)
                    {
                        element.AsV30().同居区分 = 同居区分.同居;
                    }
                    root.所得内訳 = new 申告書B_ダイアログ所得内訳_V2_0();
                    申告書B.CreateList<申告書B_ダイアログ所得内訳所得内訳>(root.所得内訳.所得内訳, root.所得内訳.AsV20().所得内訳_V2_totalDigits);
                }
                if (currentNendo >= JNendo.R02)
                {
                    // 初期値は「同居」とする
                    root.本人該当事項等_V2_0.扶養親族_V2_0 = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族_V2_0>();
                    申告書B.CreateList<扶養親族_V9, 申告書B_ダイアログ本人該当事項等扶養親族_V2_0>(root.本人該当事項等_V2_0.扶養親族_V2_0, 10);
                    foreach (var element in root.本人該当事項等_V2_0.扶養親族_V2_0)
                    {
                        element.AsV30().同居区分 = 同居区分.同居;
                        element.AsV90().調整 = 配偶者扶養親族調整区分.指定なし;
                    }

                    root.本人該当事項等_V2_0.配偶者 = new 配偶者_V9();
                    root.本人該当事項等_V2_0.配偶者.AsV30().同居区分 = 同居区分.同居;
                    root.本人該当事項等_V2_0.配偶者.AsV90().調整 = 配偶者扶養親族調整区分.指定なし;
                    root.本人該当事項等_V2_0.本人該当事項 = new 本人該当事項_V9();
                    root.本人該当事項等_V2_0.本人該当事項.AsV90().寡婦ひとり親控除 = 寡婦ひとり親控除区分.指定なし;
                    root.本人該当事項等_V2_0.本人該当事項.AsV90().ひとり親控除要因 = ひとり親控除要因区分.指定なし;
                    root.本人該当事項等_V2_0.本人該当事項.AsV90().勤労学生控除_年調以外かつ専修学校等 = false;
                    root.雑所得 = new 雑所得_V9();
                    root.雑所得.AsV90().業務の金額 = new 雑所得業務の金額();
                    
                    root.AsV90().給与所得の金額 = new 給与所得の金額();
                }
                if (currentNendo >= JNendo.R03)
                {
                    root.雑所得.その他の雑所得の金額 = new 雑所得その他の金額_V10();
                }
                if (currentNendo >= JNendo.R04)
                {
                    root.退職所得金額の計算 = new 退職所得金額の計算_V11();
                    root.雑所得.AsV90().業務の金額 = new 雑所得業務の金額_V11();
                }
                if (currentNendo >= JNendo.R05)
                {
                    root.本人該当事項等_V2_0.扶養親族_V2_0 = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族_V2_0>();
                    申告書B.CreateList<扶養親族_V12, 申告書B_ダイアログ本人該当事項等扶養親族_V2_0>(root.本人該当事項等_V2_0.扶養親族_V2_0, 10);
                    foreach (var element in root.本人該当事項等_V2_0.扶養親族_V2_0)
                    {
                        element.AsV30().同居区分 = 同居区分.同居;
                        element.AsV90().調整 = 配偶者扶養親族調整区分.指定なし;
                        element.AsV120().該当内容 = 扶養親族該当内容区分.指定なし;
                    }
                }
                if (currentNendo >= JNendo.R06)
                {
                    root.本人該当事項等_V2_0.配偶者 = new 配偶者_V13();
                    root.本人該当事項等_V2_0.配偶者.AsV30().同居区分 = 同居区分.同居;
                    root.本人該当事項等_V2_0.配偶者.AsV90().調整 = 配偶者扶養親族調整区分.指定なし;
                    root.本人該当事項等_V2_0.配偶者.AsV130().住宅特個 = 住宅特個区分.指定なし;
                    
                    root.本人該当事項等_V2_0.扶養親族_V2_0 = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族_V2_0>();
                    申告書B.CreateList<扶養親族_V13, 申告書B_ダイアログ本人該当事項等扶養親族_V2_0>(root.本人該当事項等_V2_0.扶養親族_V2_0, 10);
                    foreach (var element in root.本人該当事項等_V2_0.扶養親族_V2_0)
                    {
                        element.AsV30().同居区分 = 同居区分.同居;
                        element.AsV90().調整 = 配偶者扶養親族調整区分.指定なし;
                        element.AsV120().該当内容 = 扶養親族該当内容区分.指定なし;
                        element.AsV130().住宅特個 = 住宅特個区分.指定なし;
                    }
                }
                return root;
            }
            else
            {
                return CreateDefault();
            }
        }

        private static 申告書B_スライディングボード_V3_0 InitializeOverH24(JNendo currentNendo)
        {
            申告書B_スライディングボード_V3_0 root;
            if (currentNendo < JNendo.H28)
            {
                root = 申告書B_スライディングボード_V3_0.CreateDefault();
            }
            else if (currentNendo < JNendo.R02)
            {
                root = 申告書B_スライディングボード_V4_0.CreateDefault();
                root.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 =
                    new 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額();
            }
            else if (currentNendo == JNendo.R02)
            {
                root = 申告書B_スライディングボード_V9.CreateDefault();
                root.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 =
                    new 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額();
            }
            else
            {
                root = 申告書B_スライディングボード_V9.CreateDefault();
                root.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 = null;
            }
            root.事業専従者 = new 申告書B_ダイアログ事業専従者_V3_0();
            申告書B.CreateList(root.事業専従者.専従者給与内訳, root.事業専従者.専従者給与内訳_totalDigits);
            if (currentNendo < JNendo.R02)
            {
                // ～H31
                root.生命保険料控除額 = new 申告書B_ダイアログ生命保険料控除額_V3_0();
                root.社会保険料控除 = new 申告書B_ダイアログ社会保険料控除();
                申告書B.CreateList(root.社会保険料控除.社会保険料控除額,
                    currentNendo == JNendo.H24 ? 2 : 3);
                root.小規模企業共済等掛金控除額 = new 申告書B_ダイアログ小規模企業共済等掛金控除額();
                申告書B.CreateList(root.小規模企業共済等掛金控除額.小規模企業共済等掛金控除額,
                    currentNendo == JNendo.H24 ? 2 : 3);
            }
            else if (currentNendo == JNendo.R02)
            {
                // R02
                root.生命保険料控除額 = new 生命保険料控除額_V9();
                root.生命保険料控除額.AsV90().提出省略 = false;
                root.生命保険料控除額.AsV90().生命保険料の明細 = new ObservableCollection<生命保険料の明細>();
                root.地震保険料控除額 = new 地震保険料控除額_V9();
                root.地震保険料控除額.AsV90().提出省略 = false;
                root.地震保険料控除額.AsV90().地震保険料の明細 = new ObservableCollection<地震保険料の明細>();
                root.社会保険料控除 = new 社会保険料控除_V9();
                root.社会保険料控除.AsV90().源泉徴収票の入力 = false;
                root.社会保険料控除.AsV90().提出省略 = false;
                root.社会保険料控除.AsV90().社会保険料控除の計算 = new ObservableCollection<社会保険料控除額_V9>();
                root.社会保険料控除.AsV90().社会保険料の明細 = new ObservableCollection<社会保険料の明細>();
                申告書B.CreateList(root.社会保険料控除.AsV90().社会保険料控除の計算, 3);
                root.小規模企業共済等掛金控除額 = new 小規模企業共済等掛金控除_V9();
                申告書B.CreateList<小規模企業共済等掛金控除額_V9, 申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額>(root.小規模企業共済等掛金控除額.小規模企業共済等掛金控除額, 2);
            }
            else if (currentNendo >= JNendo.R03)
            {
                // R03以降
                root.社会保険料控除 = null;
                root.小規模企業共済等掛金控除額 = null;
                root.生命保険料控除額 = null;
                root.地震保険料控除額 = null;
                root.寄附金控除額 = null;
            }
            return root;
        }

        public static 申告書B_スライディングボード CreateDefault()
        {
            var root = new 申告書B_スライディングボード();
            return CreatePageAndMeisai(root);
        }

        protected static 申告書B_スライディングボード CreatePageAndMeisai(申告書B_スライディングボード data)
        {
            data.CreatePage();
            data.Create扶養親族();
            data.雑損控除.雑損控除額 = new 申告書B_ダイアログ雑損控除雑損控除額_V2_0();

            data.所得金額の合計額 = new 所得金額の合計額();

            data.分離課税の譲渡所得金額の計算.明細 = new ObservableCollection<分離課税の譲渡所得金額の計算_明細>();
            for (int j = 0; j < data.分離課税の譲渡所得金額の計算.明細_totalDigits; j++)
            {
                data.分離課税の譲渡所得金額の計算.明細.Add(new 分離課税の譲渡所得金額の計算_明細());
            }
            data.退職所得金額の計算 = new 退職所得金額の計算();
            data.山林所得金額の計算 = new 山林所得金額の計算();
            data.寄附金控除額.寄附金控除額 = new 申告書B_ダイアログ寄附金控除額寄附金控除額_V2_0();
            data.事業専従者.専従者給与内訳 = new ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳>();
            申告書B.CreateList(data.事業専従者.専従者給与内訳, data.事業専従者.専従者給与内訳_totalDigits);

            return data;
        }

        public void Create扶養親族()
        {
            this.本人該当事項等_V2_0.扶養親族_V2_0 = new System.Collections.ObjectModel.ObservableCollection<申告書B_ダイアログ本人該当事項等扶養親族_V2_0>();
            申告書B.CreateList(this.本人該当事項等_V2_0.扶養親族_V2_0, 10);
            foreach (var item in this.本人該当事項等.扶養親族)
            {
                item.同居 = true;
                item.老親等 = true;
            }
            this.本人該当事項等_V2_0.配偶者 = new 申告書B_ダイアログ本人該当事項等配偶者_V2_0();
            this.本人該当事項等_V2_0.本人該当事項 = new 申告書B_ダイアログ本人該当事項等本人該当事項_V5_0();
        }
    }
}
