namespace Obtato.Kaikei.Shotoku.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.Kaikei.Shotoku.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   所得税申告画面 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string メッセージタイトル {
            get {
                return ResourceManager.GetString("メッセージタイトル", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロード区分が矛盾するため申告書の帳票を作成できません。
        ///－最初に入力したユーザ情報と現在入力中のユーザ情報でログイン時に使用した
        ///　シリアルＩＤが違います。
        ///　このようなことを行うとデータを保存できない場合があります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ロード区分矛盾 {
            get {
                return ResourceManager.GetString("ロード区分矛盾", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (同上) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 前住所_同上 {
            get {
                return ResourceManager.GetString("前住所_同上", resourceCulture);
            }
        }
        
        /// <summary>
        ///   年度が、データベースにあるものと違います。データを原本ファイルから読み込むか、または初期画面から新規データを作成してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 年度相違 {
            get {
                return ResourceManager.GetString("年度相違", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0:#,0;#,0}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 括弧付き金額フォーマット {
            get {
                return ResourceManager.GetString("括弧付き金額フォーマット", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ｢譲渡所得の申告に係る特別控除額の計算明細書」に積替金額１０万円の控除の明細を記援する必要があります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 特別控除_10万円 {
            get {
                return ResourceManager.GetString("特別控除_10万円", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「譲渡所得の申告に係る特別控除額の計算明細書」に特別控除６５万円の控除の明細を記載する必要があります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 特別控除_65万円 {
            get {
                return ResourceManager.GetString("特別控除_65万円", resourceCulture);
            }
        }
        
        /// <summary>
        ///   特別控除(積替え金額１０万円)と特別控除（居住用６５０万円、８００万円)の控除の同時適用はできません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 特別控除区分矛盾 {
            get {
                return ResourceManager.GetString("特別控除区分矛盾", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等1 付表第{0}表&lt;br/&gt;項目：特例適用条文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表_株式等1_特例適用条文 {
            get {
                return ResourceManager.GetString("発生場所_付表_株式等1_特例適用条文", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：特例適用条文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表_譲渡内訳3_特例適用条文 {
            get {
                return ResourceManager.GetString("発生場所_付表_譲渡内訳3_特例適用条文", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：特例適用条文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表_譲渡内訳4_1_特例適用条文 {
            get {
                return ResourceManager.GetString("発生場所_付表_譲渡内訳4_1_特例適用条文", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：特例適用条文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表_譲渡内訳4_2_特例適用条文 {
            get {
                return ResourceManager.GetString("発生場所_付表_譲渡内訳4_2_特例適用条文", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等1 付表第{0}表&lt;br/&gt;項目：①売却金額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表1_1 {
            get {
                return ResourceManager.GetString("発生場所_付表1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等1 付表第{0}表&lt;br/&gt;項目：②売却経費 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表1_2 {
            get {
                return ResourceManager.GetString("発生場所_付表1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等1 付表第{0}表&lt;br/&gt;項目：提出枚数 (他の付表：提出枚数) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表1_提出枚数 {
            get {
                return ResourceManager.GetString("発生場所_付表1_提出枚数", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等2 付表第{0}表&lt;br/&gt;項目：①譲渡価額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表2_1 {
            get {
                return ResourceManager.GetString("発生場所_付表2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等2 付表第{0}表&lt;br/&gt;項目：②譲渡に要した費用 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表2_2 {
            get {
                return ResourceManager.GetString("発生場所_付表2_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等2 付表第{0}表&lt;br/&gt;項目：譲渡価額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表2_譲渡価額 {
            get {
                return ResourceManager.GetString("発生場所_付表2_譲渡価額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等3 付表第{0}表&lt;br/&gt;項目：①売却金額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_1 {
            get {
                return ResourceManager.GetString("発生場所_付表3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等3 付表第{0}表&lt;br/&gt;項目：②売却経費 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_2 {
            get {
                return ResourceManager.GetString("発生場所_付表3_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：株式等3 付表第{0}表&lt;br/&gt;項目：提出枚数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_3 {
            get {
                return ResourceManager.GetString("発生場所_付表3_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：取得日 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_4 {
            get {
                return ResourceManager.GetString("発生場所_付表3_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：（取得日）このうち加算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_4区分 {
            get {
                return ResourceManager.GetString("発生場所_付表3_4区分", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：取得に要した費用等（譲渡所得の内訳書・確定申告書付表用）② に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_5_1 {
            get {
                return ResourceManager.GetString("発生場所_付表3_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：取得に要した費用等（譲渡所得の内訳書・確定申告書付表用）- 償却金額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_5_2 {
            get {
                return ResourceManager.GetString("発生場所_付表3_5_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：取得に要した費用等（確定申告書付表第一表用） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_5面 {
            get {
                return ResourceManager.GetString("発生場所_付表3_5面", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：⑦sの金額 = ①への記入 - 文字列 + ⑥M の金額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_償却費相当額 {
            get {
                return ResourceManager.GetString("発生場所_付表3_償却費相当額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：取得費 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_取得費 {
            get {
                return ResourceManager.GetString("発生場所_付表3_取得費", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：被相続人居住用家屋の敷地等に該当する部分の面積 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_被相続人居住用家屋の敷地等に該当する部分 {
            get {
                return ResourceManager.GetString("発生場所_付表3_被相続人居住用家屋の敷地等に該当する部分", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：譲渡所得金額の計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_譲渡所得金額の計算 {
            get {
                return ResourceManager.GetString("発生場所_付表3_譲渡所得金額の計算", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：譲渡所得金額の計算（④収入金額の合計） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_譲渡所得金額の計算_収入金額合計 {
            get {
                return ResourceManager.GetString("発生場所_付表3_譲渡所得金額の計算_収入金額合計", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：譲渡所得金額の計算（⑬必要経費の合計） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_譲渡所得金額の計算_必要経費合計 {
            get {
                return ResourceManager.GetString("発生場所_付表3_譲渡所得金額の計算_必要経費合計", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：譲渡所得金額の計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_譲渡所得金額の計算_2行用 {
            get {
                return ResourceManager.GetString("発生場所_付表3_譲渡所得金額の計算_2行用", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：譲渡所得金額の計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_譲渡所得金額の計算_3行用 {
            get {
                return ResourceManager.GetString("発生場所_付表3_譲渡所得金額の計算_3行用", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：譲渡費用（③＋④） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表3_譲渡費用 {
            get {
                return ResourceManager.GetString("発生場所_付表3_譲渡費用", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;&lt;br/&gt;{1} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表4 {
            get {
                return ResourceManager.GetString("発生場所_付表4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：（取得に要した費用（譲渡所得の内訳書・確定申告書付表用）④償却金額） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表4_6_1区分 {
            get {
                return ResourceManager.GetString("発生場所_付表4_6_1区分", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：（取得に要した費用（譲渡所得の内訳書・確定申告書付表用）⑤償却金額） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表4_6_2区分 {
            get {
                return ResourceManager.GetString("発生場所_付表4_6_2区分", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：譲渡明細書 付表第{0}表&lt;br/&gt;項目：譲渡所得金額の計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_付表4_譲渡所得金額の計算 {
            get {
                return ResourceManager.GetString("発生場所_付表4_譲渡所得金額の計算", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書1　項目：④不動産所得の収入の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書1_不動産所得の収入の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書1_不動産所得の収入の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書1　項目：専従者控除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書1_専従者控除 {
            get {
                return ResourceManager.GetString("発生場所_決算書1_専従者控除", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書1　項目：減価償却費 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書1_減価償却費 {
            get {
                return ResourceManager.GetString("発生場所_決算書1_減価償却費", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書1　項目：給料賃金の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書1_給料賃金の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書1_給料賃金の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書1　項目：青色申告特別控除額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書1_青色申告特別控除額 {
            get {
                return ResourceManager.GetString("発生場所_決算書1_青色申告特別控除額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：④うち軽減税率対象 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_うち軽減税率対象 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_うち軽減税率対象", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：④不動産所得の収入の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_不動産所得の収入の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_不動産所得の収入の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：仕入金額の明細(登録番号/法人番号) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_仕入金額の明細_登録番号_法人番号 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_仕入金額の明細_登録番号_法人番号", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：修繕費の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_修繕費の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_修繕費の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：借入金利子の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_借入金利子の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_借入金利子の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：利子割引料の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_利子割引料の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_利子割引料の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：収入金額の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_収入金額の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_収入金額の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：収入金額の内訳（雑収入） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_収入金額の内訳_雑収入 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_収入金額の内訳_雑収入", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：地代家賃の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_地代家賃の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_地代家賃の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：売上収入金額の明細（登録番号/法人番号） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_売上収入金額の明細_登録番号_法人番号 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_売上収入金額の明細_登録番号_法人番号", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：専従者給与の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_専従者給与の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_専従者給与の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：⑤減価償却費（６の計）（普通償却費／白色） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_普通償却費_白色 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_普通償却費_白色", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：本年中における特殊事情 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_本年中における特殊事情 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_本年中における特殊事情", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：減価償却費の計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_減価償却費の計算 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_減価償却費の計算", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：給料賃金の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_給料賃金の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_給料賃金の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：貸倒引当金繰入額の計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_貸倒引当金繰入額の計算 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_貸倒引当金繰入額の計算", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：農作物以外の棚卸高の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_農作物以外の棚卸高の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_農作物以外の棚卸高の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書2　項目：雇人費の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書2_雇人費の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書2_雇人費の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：仕入金額の明細 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_仕入金額の明細 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_仕入金額の明細", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：借入金利子の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_借入金利子の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_借入金利子の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：利子割引料の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_利子割引料の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_利子割引料の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：地代_賃借料の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_地代_賃借料の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_地代_賃借料の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：地代家賃の内訳 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_地代家賃の内訳 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_地代家賃の内訳", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：売上収入金額の明細 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_売上収入金額の明細 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_売上収入金額の明細", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：⑤減価償却費（６の計）（普通償却費／青色） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_普通償却費_青色 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_普通償却費_青色", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：本年中における特殊事情 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_本年中における特殊事情 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_本年中における特殊事情", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：果樹・牛馬等の育成費用の計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_果樹_牛馬等の育成費用の計算 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_果樹_牛馬等の育成費用の計算", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書3　項目：減価償却費の計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書3_減価償却費の計算 {
            get {
                return ResourceManager.GetString("発生場所_決算書3_減価償却費の計算", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書4　項目：貸倒引当金繰入額の計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書4_貸倒引当金繰入額の計算 {
            get {
                return ResourceManager.GetString("発生場所_決算書4_貸倒引当金繰入額の計算", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：不動産所得用_決算書4　項目：貸借対照表 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_決算書4_貸借対照表 {
            get {
                return ResourceManager.GetString("発生場所_決算書4_貸借対照表", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：{0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表 {
            get {
                return ResourceManager.GetString("発生場所_第一表", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：本人の個人番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_個人番号 {
            get {
                return ResourceManager.GetString("発生場所_第一表_個人番号", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：公的年金等の収入金額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_公的年金等 {
            get {
                return ResourceManager.GetString("発生場所_第一表_公的年金等", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：勤労学生控除項目：学生一般、特別障害学生の別 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_勤労学生控除 {
            get {
                return ResourceManager.GetString("発生場所_第一表_勤労学生控除", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：収入金額等 - 不動産 - 区分2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_収入金額等_不動産_区分2 {
            get {
                return ResourceManager.GetString("発生場所_第一表_収入金額等_不動産_区分2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：収入金額等 - 営業等 - 区分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_収入金額等_営業等_区分 {
            get {
                return ResourceManager.GetString("発生場所_第一表_収入金額等_営業等_区分", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：収入金額等 - 農業 - 区分 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_収入金額等_農業_区分 {
            get {
                return ResourceManager.GetString("発生場所_第一表_収入金額等_農業_区分", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：収入金額等 - 雑 - 業務 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_収入金額等_雑_業務 {
            get {
                return ResourceManager.GetString("発生場所_第一表_収入金額等_雑_業務", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：所得金額 - 合計所得金額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_合計所得額 {
            get {
                return ResourceManager.GetString("発生場所_第一表_合計所得額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：所得から差し引かれる金額 - 延納の届出 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_延納の届出 {
            get {
                return ResourceManager.GetString("発生場所_第一表_延納の届出", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：所得から差し引かれる金額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_所得から差し引かれる金額 {
            get {
                return ResourceManager.GetString("発生場所_第一表_所得から差し引かれる金額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：所得から差し引かれる金額 - 医療費控除 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_所得から差し引かれる金額_医療費控除 {
            get {
                return ResourceManager.GetString("発生場所_第一表_所得から差し引かれる金額_医療費控除", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：所得から差し引かれる金額 - 定額減税 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_所得から差し引かれる金額_定額減税 {
            get {
                return ResourceManager.GetString("発生場所_第一表_所得から差し引かれる金額_定額減税", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：所得金額 - 礎控除 - 本年分で差し引く繰越損失額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_本年分で差し引く繰越損失額 {
            get {
                return ResourceManager.GetString("発生場所_第一表_本年分で差し引く繰越損失額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：所得金額 - 礎控除 - 災害免除額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_災害免除額 {
            get {
                return ResourceManager.GetString("発生場所_第一表_災害免除額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：雑損控除項目：損失の金額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_雑損控除額 {
            get {
                return ResourceManager.GetString("発生場所_第一表_雑損控除額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表 項目：所得から差し引かれる金額 - 青色申告特別控除額 - 額（1行目） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_青色申告特別控除額 {
            get {
                return ResourceManager.GetString("発生場所_第一表_青色申告特別控除額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第三表 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第三表 {
            get {
                return ResourceManager.GetString("発生場所_第三表", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第三表 項目：分離課税の譲渡所得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第三表_分離課税の譲渡所得 {
            get {
                return ResourceManager.GetString("発生場所_第三表_分離課税の譲渡所得", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第三表 項目：収入金額 - 分離課税 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第三表_収入金額_分離課税 {
            get {
                return ResourceManager.GetString("発生場所_第三表_収入金額_分離課税", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第三表 項目：所得金額 - 分離課税 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第三表_所得金額_分離課税 {
            get {
                return ResourceManager.GetString("発生場所_第三表_所得金額_分離課税", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第三表 項目：所得金額 - 山林 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第三表_所得金額_山林 {
            get {
                return ResourceManager.GetString("発生場所_第三表_所得金額_山林", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第三表 項目：所得金額 - 退職 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第三表_所得金額_退職 {
            get {
                return ResourceManager.GetString("発生場所_第三表_所得金額_退職", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第三表 項目：特例適用条文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第三表_特例適用条文 {
            get {
                return ResourceManager.GetString("発生場所_第三表_特例適用条文", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第三表 項目：税金の計算 - ⑦ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第三表_税金の計算_76 {
            get {
                return ResourceManager.GetString("発生場所_第三表_税金の計算_76", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第三表 項目：税金の計算 - ⑧ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第三表_税金の計算_77 {
            get {
                return ResourceManager.GetString("発生場所_第三表_税金の計算_77", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第二表 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第二表 {
            get {
                return ResourceManager.GetString("発生場所_第二表", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第二表 項目：住民税に関する事項 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第二表_住民税 {
            get {
                return ResourceManager.GetString("発生場所_第二表_住民税", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第二表 項目：その他各種情報 - 所得から差し引かれる金額 - 専従者控除の額② に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第二表_専従者控除額 {
            get {
                return ResourceManager.GetString("発生場所_第二表_専従者控除額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   扶養控除項目：扶養親族 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第二表_扶養親族 {
            get {
                return ResourceManager.GetString("発生場所_第二表_扶養親族", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第二表 項目：その他各種情報 - 所得から差し引かれる金額 - 配偶者（特別）控除額①の額 - 配偶者と親族の所得の有無 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第二表_退職所得のある配偶者親族 {
            get {
                return ResourceManager.GetString("発生場所_第二表_退職所得のある配偶者親族", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第二表 項目：その他各種情報 - 所得から差し引かれる金額 - 配偶者（特別）控除額①の額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第二表_配偶者 {
            get {
                return ResourceManager.GetString("発生場所_第二表_配偶者", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第二表 項目：その他各種情報 - 所得から差し引かれる金額 - 青色申告特別控除額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第二表_青色申告特別控除額 {
            get {
                return ResourceManager.GetString("発生場所_第二表_青色申告特別控除額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第四表 {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第四表 {
            get {
                return ResourceManager.GetString("発生場所_第四表", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第四表 項目：変動所得の平均課税適用による所得税額事前計算 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第四表_1 {
            get {
                return ResourceManager.GetString("発生場所_第四表_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第四表 項目：被災事業用資産の損失額 と 他の所得と損益通算を行わない損失の明細となります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第四表_2 {
            get {
                return ResourceManager.GetString("発生場所_第四表_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第四表 項目：翌年に繰り越す損失額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第四表_2_3翌年以後繰越損失 {
            get {
                return ResourceManager.GetString("発生場所_第四表_2_3翌年以後繰越損失", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第四表 項目：分離課税の譲渡所得の特別控除額の合計額 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第四表_分離課税の譲渡所得の特別控除額の合計額 {
            get {
                return ResourceManager.GetString("発生場所_第四表_分離課税の譲渡所得の特別控除額の合計額", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第四表 項目：特例適用条文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第四表_特例適用条文 {
            get {
                return ResourceManager.GetString("発生場所_第四表_特例適用条文", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第四表 項目：分離譲渡（短期） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第四表_短期_分離譲渡 {
            get {
                return ResourceManager.GetString("発生場所_第四表_短期_分離譲渡", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第四表 項目：分離譲渡（長期） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第四表_長期_分離譲渡 {
            get {
                return ResourceManager.GetString("発生場所_第四表_長期_分離譲渡", resourceCulture);
            }
        }
        
        /// <summary>
        ///   該当年度 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 該当年度 {
            get {
                return ResourceManager.GetString("該当年度", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表（平成28年分以後分）, 項目：(二) - 控除額(計算書があるものに限ります。) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_税金の計算_特定増改築等住宅借入金等特別控除 {
            get {
                return ResourceManager.GetString("発生場所_第一表_税金の計算_特定増改築等住宅借入金等特別控除", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表（平成28年分以後分）, 項目：(四) - 控除額(計算書があるものに限ります。) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_税金の計算_住宅耐震改修特別控除等 {
            get {
                return ResourceManager.GetString("発生場所_第一表_税金の計算_住宅耐震改修特別控除等", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面：申告書第一表（令和６年分以後用）, 項目：(四） - 人数欄 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string 発生場所_第一表_税金の計算_令和６年分特別税額控除_人数 {
            get {
                return ResourceManager.GetString("発生場所_第一表_税金の計算_令和６年分特別税額控除_人数", resourceCulture);
            }
        }
    }
}
