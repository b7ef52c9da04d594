/*
 * Holds Japanese description texts as compile-time string constants, one for each accounting
 * function: company data, setup and settings, books and vouchers, entry dictionaries, summaries
 * and reports, closing and tax returns, analysis, budgets, cash-flow planning, backup, and
 * switching or carrying over fiscal years. There are no methods or state; each value is fixed when
 * the code that uses it is compiled. Several constants are variants of one base name (suffixes
 * such as _KESSANKOJIN, _KESSANHOJIN, _HOJIN, _KESSAN, _ONLINE), so a wording change may need to
 * be repeated in each variant.
 */
namespace Obtato.Kaikei.Navi
{
	// 会計専用メッセージ 
	internal class MessageString
	{
		/// <summary>
		/// MES_SHINKISAKUSEI, MES_DATAOPEN and MES_RESTORE describe the three ways to obtain
		/// company data: create it (optionally copying settings from existing data), open it, or
		/// restore it from a backup file of the kind described by MES_BACKUP.
		/// </summary>
		public const string MES_SHINKISAKUSEI
			= "新しい事業所データを作成します。既存の事業所データの設定を複写して、新しい事業所データを作成することもできます。";
		
		public const string MES_DATAOPEN
			= "事業所データを開きます。";
		
		public const string MES_RESTORE
			= "事業所データのバックアップファイルを復元します。";

        /// <summary>
        /// The wizard text sends the user to [消費税設定] for detailed settings, which is the function
        /// MES_SHOHIZEISETTEI describes; the bracketed name is plain text, so nothing ties it to
        /// that screen if the screen is renamed.
        /// </summary>
        public const string MES_SHOHIZEIWIZ
            = "ウィザードの指示に従って、消費税の基本的な設定を行うことができます。消費税の設定の変更や詳細な設定は、[消費税設定]で行うことができます。";

		public const string MES_DONYUWIZ
			= "現金、預貯金、売掛金、買掛金の情報を設定できます。金融機関や得意先/仕入先の情報や、現金、預貯金などの開始残高を設定します。";
		
		public const string MES_KAMOKULIST
			= "勘定科目/補助科目の一覧を表示します。科目の新規登録や、修正、削除、サーチキーの設定などを行うことができます。事業所の科目体系に合わせて科目を設定します。";

		public const string MES_BUMONLIST
			= "部門の新規登録や修正、削除を行います。部門を登録すると、仕訳を部門に割り当てて、各種集計を部門別に行うことができます。部門管理をしない場合は登録の必要はありません。";
		
		public const string MES_ZANDAKA
			= "勘定科目/補助科目ごとの開始残高を入力します。部門を登録している場合は、部門別に各科目の残高を入力できます。";
		
		public const string MES_JIGYOSHOSETTEI
			= "事業所の名称や住所、処理年度など、事業所の基本情報の確認または設定ができます。また、勘定科目オプションや画面の年表示形式も設定できます。";

        public const string MES_SHOHIZEISETTEI
            = "事業所の消費税処理を設定します。課税方式や経理方式、端数処理方法などが設定できます。";

		public const string MES_KANKYOSETTEI
			= "ひかり会計の環境設定を行います。帳簿・伝票でのキー操作や、使用するサーチキーの選択、画面表示や起動・終了時の動作などに関して設定できます。";

		/// <summary>
		/// MES_TORIHIKISETTEI, MES_KANTANTORIHIKI and MES_TORIHIKIBINDER describe one flow:
		/// transactions registered here or in the dictionary become the cases offered in easy
		/// transaction entry, so the bracketed names [かんたん取引入力] and [かんたん取引辞書] should stay
		/// consistent across all three.
		/// </summary>
		public const string MES_TORIHIKISETTEI
			= "経費取引に関する情報を設定できます。設定した経費取引は、[かんたん取引入力]から仕訳を入力する際の取引事例となります。";
		
		/// <summary>
		/// MES_SIMPLEMOTOCHO and MES_SIMPLEKEIHI share their second sentence word for word, which
		/// states that a transaction is posted to every book it affects.
		/// </summary>
		public const string MES_SIMPLEMOTOCHO
			= "現金や預金、売掛や買掛に関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
		
		public const string MES_SIMPLEKEIHI
			= "経費の支払いに関する取引を入力できます。どの帳簿、伝票から入力しても、入力した取引は該当する帳簿すべてに転記されます。";
		
		public const string MES_KANTANTORIHIKI
			= "取引の種類と日付、金額を入力するだけで、仕訳を簡単に作成できます。かんたん取引入力で入力できる取引は、[かんたん取引辞書]に登録されている取引です。";

		public const string MES_KANJOMOTOCHO
			= "登録した取引を、勘定科目ごとに確認できます。取引の修正や削除、新しい取引の入力もできます。";

		public const string MES_HOJOMOTOCHO
			= "登録した取引を、補助科目ごとに確認できます。取引の修正や削除、新しい取引の入力もできます。";

		public const string MES_SHIWAKENIKKICHO
			= "帳簿や伝票で入力したすべての取引を確認できます。入力した取引の修正や、新しい取引の入力もできます。";

		public const string MES_FURIKAEDEMPYO
			= "現金取引以外の取引を入力します。複合仕訳も入力できます。";
		
		/// <summary>
		/// The deposit and withdrawal voucher texts mirror each other: MES_NYUKINDEMPYO fixes the
		/// debit side to cash, and MES_SHUKKINEMPYO fixes the credit side to cash.
		/// </summary>
		public const string MES_NYUKINDEMPYO
			= "現金の入金取引を入力します。仕訳の借方は現金科目固定となるため、貸方の科目や金額のみ入力します。";
		
		public const string MES_SHUKKINEMPYO
			= "現金の出金取引を入力します。仕訳の貸方は現金科目固定となるため、借方の科目や金額のみ入力します。";
		
		public const string MES_TORIHIKIBINDER
			= "かんたん取引入力で入力する仕訳を登録します。現金、預貯金、売掛金、買掛金に関する取引が登録できます。";
		
		public const string MES_SHIWAKEBINDER
			= "よく使う仕訳を登録しておくことができます。帳簿や伝票で取引を入力する際に、仕訳辞書を参照して登録した仕訳を入力できます。";
		
		public const string MES_DEMPYOBINDER
			= "よく使う伝票取引を登録しておくことができます。伝票で取引を入力する際に、伝票辞書を参照して登録した仕訳を入力できます。複合仕訳も登録できます。";
		
		public const string MES_TEKIYOBINDER
			= "よく使う摘要を登録しておくことができます。帳簿や伝票で摘要を入力する際に、摘要辞書を参照して登録した摘要を入力できます。";
		
		public const string MES_DATASOSHIN
			= "分散入力した仕訳データを送信します。";

		public const string MES_KANJONIKKEIHYO
			= "指定した日、または期間の取引合計と残高を、勘定科目別で集計して表示します。";

		public const string MES_KANJOSUIIHYO
			= "指定した期間の日ごとの残高を、勘定科目別に集計して表示します。預金残高の推移などを把握できます。";
		
		public const string MES_HOJONIKKEIHYO
			= "指定した日、または期間の取引合計と残高を、補助科目別で集計して表示します。";
			
		public const string MES_HOJOSUIIHYO
			= "指定した期間の日ごとの残高を、補助科目別に集計して表示します。預金残高の推移などを把握できます。";
			
		public const string MES_GENYOKINMEISAIHYO
			= "指定した期間に発生した現預金に関する取引を、科目（補助科目）別に集計して表示します。現在保有している現預金の残高が確認できるので、資金運用の判断などに活用できます。";
		
		public const string MES_GETSUJISHISANHYO
			= "指定した月度の期間残高を、科目別に集計して表示します。財務諸表形式の試算表を作成できます。毎月の取引金額の確認や、月次決算の資料として活用できます。";
		
		public const string MES_NENKANSHISANHYO
			= "科目別の残高を月度単位で集計して表示します。勘定科目の残高の動きを確認でき、年間を通じて残高の実態が把握できます。";
		
		public const string MES_GETSIJIHOJOICHIRANHYO
			= "指定した月度の取引金額および期間残高を、補助科目ごとに集計して表示します。取引金額および残高を試算表形式で確認できます。";
		
		public const string MES_NENKANHOJOICHIRANHYO
			= "補助科目ごとの残高を月度単位で集計して表示します。補助残高の年間推移を確認できます。";

		public const string MES_KAMOKUSHOHIZEISYUKEIHYO
			= "指定した期間の消費税を、売り上げ、仕入れ別に集計して表示します。簡易課税の場合は、事業区分売上集計を行うこともできます。";

		public const string MES_ZEIKUBUNSHISANHYO
			= "指定した税区分、期間の取引金額または消費税額を、科目別に集計して表示します。仕訳で使用している税区分を確認できます。";
		
		/// <summary>
		/// The two _KESSANKOJIN closing texts differ only in the field they name: the transfer
		/// voucher text uses [決算仕訳], while the journal text uses [決算].
		/// </summary>
		public const string MES_FURIKAEDEMPYO_KESSANKOJIN
			= "棚卸資産の計上や減価償却費の計上など、決算に必要な決算整理仕訳を入力できます。決算整理仕訳は、[決算仕訳]項目で「決算」を選択します。";
		
		public const string MES_SHIWAKENIKKICHO_KESSANKOJIN
			= "棚卸資産の計上や減価償却費の計上など、決算に必要な決算整理仕訳を入力できます。決算整理仕訳は、[決算]欄で「決算」を選択します。";
		
		/// <summary>
		/// MES_KOTEISHISANLIST has an extra sentence saying registered assets are printed on the
		/// blue return statement or income summary; MES_KOTEISHISANLIST_HOJIN leaves that sentence
		/// out.
		/// </summary>
		public const string MES_KOTEISHISANLIST
			= "固定資産を登録して、資産管理することができます。登録した資産は、青色申告決算書または収支内訳書に印刷されます。また、登録した固定資産のデータから、償却仕訳や除却損の仕訳を書き出すことができます。";
		
		public const string MES_KAJIAMBUN
			= "事業と家事で共用している経費がある場合に、事業と家事の割合を設定して、家事費用を必要経費から除外するための振替仕訳を作成できます。";
		
		public const string MES_KANJOMOTOCHO_KESSANKOJIN
			= "決算終了後、保存のため総勘定元帳を印刷することができます。";
		
		public const string MES_HOJOMOTOCHO_KESSANKOJIN
			= "決算終了後、保存のため補助元帳を印刷することができます。";
		
		/// <summary>
		/// The five statement texts from MES_AOIROIPPAN to MES_SHIROFUDOSAN share the same second
		/// sentence, which requires statement items to be assigned to accounts beforehand; only the
		/// form name in the first sentence changes.
		/// </summary>
		public const string MES_AOIROIPPAN
			= "青色申告決算書（一般用）を作成できます。あらかじめ、勘定科目の集計先となる決算書項目を設定しておく必要があります。";
		
		public const string MES_AOIRONOGYO
			= "青色申告決算書（農業所得用）を作成できます。あらかじめ、勘定科目の集計先となる決算書項目を設定しておく必要があります。";
		
		public const string MES_AOIROFUDOSAN
			= "青色申告決算書（不動産所得用）を作成できます。あらかじめ、勘定科目の集計先となる決算書項目を設定しておく必要があります。";

		public const string MES_SHIROIPPAN
			= "収支内訳書（一般用）を作成できます。あらかじめ、勘定科目の集計先となる決算書項目を設定しておく必要があります。";
		
		public const string MES_SHIROFUDOSAN
			= "収支内訳書（不動産所得用）を作成できます。あらかじめ、勘定科目の集計先となる決算書項目を設定しておく必要があります。";
		
		public const string MES_SHOTOKUZEISHINKOKU
			= "所得税確定申告書を作成できます。";

		public const string MES_SHOHIZEISHINKOKU
			= "消費税額を集計し、消費税申告書を作成します。申告書は、白紙の汎用用紙のほか、税務署提出用の OCR 用紙にも印刷できます。";

		public const string MES_SHOHIZEISETTEI_KESSAN
			= "消費税申告書に記載する事業所情報や、担当の税務署、税理士の情報などを設定します。設定内容は、消費税申告書に表示されます。";
		
		/// <summary>
		/// This variant adds the 本決算 and 中間決算 options to the closing choice.
		/// MES_SHIWAKENIKKICHO_KESSANHOJIN below is identical to MES_SHIWAKENIKKICHO_KESSANKOJIN,
		/// so an edit to one does not carry over to the other.
		/// </summary>
		public const string MES_FURIKAEDEMPYO_KESSANHOJIN
			= "棚卸資産の計上や減価償却費の計上など、決算に必要な決算整理仕訳を入力できます。決算整理仕訳は、[決算仕訳]項目で「決算」（法人で中間決算整理仕訳を行う場合は「本決算」「中間決算」）を選択します。";
		
		public const string MES_SHIWAKENIKKICHO_KESSANHOJIN
			= "棚卸資産の計上や減価償却費の計上など、決算に必要な決算整理仕訳を入力できます。決算整理仕訳は、[決算]欄で「決算」を選択します。";

		public const string MES_KESSANSHOSAKUSEI
			= "本決算、中間決算、月次決算書を作成できます。あらかじめ、勘定科目の集計先となる決算書項目を、法人の場合は[科目設定]で設定しておく必要があります。";

		public const string MES_UCHIWAKESHOPRINT
			= "複数の内訳書を一括して印刷できます。各内訳書の設定、入力は、[決算・申告]メニューの[勘定科目内訳書]から行います。";

		public const string MES_HOJINGAIKYOSHO
			= "法人税の申告時に添付する法人事業概況説明書を作成できます。";

		public const string MES_CASHOFLOWKEISANSHO
			= "キャッシュ・フロー計算書を作成します。現金及び現金同等物の収支を把握できます。";
		
		/// <summary>
		/// MES_KAMOKULIST_KESSANHOJIN and MES_KAMOKUSETTEI_KESSANHOJIN hold identical text and must
		/// be edited separately.
		/// </summary>
		public const string MES_KAMOKULIST_KESSANHOJIN
			= "決算書の作成前に、勘定科目の集計先となる決算書項目を設定します。";
		
		public const string MES_KESSANSHOKOMOKUSETTEI
			= "決算書に印刷される項目（決算書項目）を確認できます。決算書項目は、修正や削除、追加することができます。";
		
		public const string MES_KESSANSHOSETEI
			= "決算書に印刷される項目について設定します。";
		
		public const string MES_HENDOKEISANSHO
			= "株主資本等変動計算書を作成します。";
		
		public const string MES_CASHFLOWSETTEI
			= "キャッシュ・フローの集計方法（直接法/間接法）の選択や、各科目の集計先となるキャッシュ・フロー項目を設定します。";
		
		public const string MES_KOTEISHISANLIST_HOJIN
			= "固定資産を登録して、資産管理することができます。登録した固定資産のデータから、償却仕訳や除却損の仕訳を書き出すことができます。";
		
		public const string MES_KAMOKUSETTEI_KESSANHOJIN
			= "決算書の作成前に、勘定科目の集計先となる決算書項目を設定します。";

		public const string MES_HIKAKUZAIMUSHOHYO
			= "当期を含む最大5期分の財務諸表（貸借対照表、損益計算書など）を比較できます。また、特定の勘定科目を選択して５期推移グラフなども作成できます。";

		public const string MES_SONEKIBUKITEN
			= "損益分岐点の位置や損益分岐図表をグラフで確認できます。利益（売上高）の実績をもとに試算できます。また、部門管理を行っている場合は部門別に、予算管理を行っている場合は予算値の分析も行えます。";

		public const string MES_HIRITSUBUNSEKI
			= "当期の財務諸表データから、収益性、生産性、安全性、成長性の項目を分析できます。繰り越した前期データ、または同業他社のデータなどと比較することにより、財務諸表データを有効に活用し経営状態の判断に役立てることができます。";

		public const string MES_ABCBUNSEKI
			= "入力した仕訳データに基づいて補助科目別のABC分析を実行し、ランク別順位表を作成できます。分析パターンは複数登録でき、分析結果はグラフ表示できます。";
		
		public const string MES_YOSANJISSEKIGETSUJI
			= "入力した仕訳データから集計した実績値と、予算を比較できます。予算と実績値を、指定した期間で対比した集計表を作成できます。";
		
		public const string MES_YOSANJISSEKINENKAN
			= "入力した仕訳データから集計した実績値と、予算を比較できます。予算と実績値を年間の月次などで対比した集計表や、四半期ごとの合計の推移グラフも作成できます。";
		
		public const string MES_YOSANJISSEKIBUMON
			= "入力した仕訳データから集計した実績値と、予算を比較できます。予算と実績値を部門間で対比した集計表を作成できます。";
		
		public const string MES_YOSANSETETI
			= "損益計算書科目および製造 (生産) 原価科目、不動産損益科目ごとに月別の予算を設定できます。部門を登録している場合は、部門別の予算管理もできます。";
		
		public const string MES_HAIFUKIJUN
			= "部門共通費を配賦処理するための配賦基準を設定します。";
		
		/// <summary>
		/// This text relies on the basis described by MES_HAIFUKIJUN, which it names [配賦率設定], and
		/// says that shared department costs are distributed by that rate into actual figures by
		/// department.
		/// </summary>
		public const string MES_HAIFUSETTEI
			= "[配賦率設定]で設定した配賦基準を、損益計算書科目別に割り当てます。伝票や帳簿に部門共通費として入力した仕訳が、設定した配賦率で自動計算され、部門別の予算実績対比表の実績値に集計されます。";
		
		/// <summary>
		/// The collection schedule needs the conditions described by MES_KAISHUJOKEN, and the
		/// payment schedule below needs those described by MES_SHIHARAIJOKEN; both texts split
		/// amounts into three types: cash, transfer and bill.
		/// </summary>
		public const string MES_KAISHUYOTEIHYO
			= "得意先ごとの回収予定日の回収予定額を確認できます。回収金額は現金、振込、手形の ３種類に配分されます。[回収条件設定]であらかじめ条件を設定しておく必要があります。";
		
		public const string MES_SHIHARAIYOTEIHYO
			= "仕入先ごとの支払予定日の支払予定額を確認できます。支払金額が現金、振込、手形の ３ 種類に配分されます。[支払条件設定] であらかじめ条件を設定しておく必要があります。";
		
		public const string MES_MITSUMORISHIKINGURI
			= "手形管理などの資金変動情報を予定額として取り込むことができ、資金繰りを見積もることができます。";
		
		public const string MES_JISSEKISHIKINGURI
			= "現預金の収支と残高を把握することができ、資金繰りの実績を確認できます。";
		
		public const string MES_JISSEKITAIHIHYO
			= "資金繰りの実績金額と見積金額を集計して表示します。月度ごとの資金繰り状況とその差異を把握することができます。";
		
		public const string MES_CASHFLOWHIKAKU
			= "当期を含めて最大5期までのキャッシュ・フローの比較が行えます。キャッシュ・フロー計算書の計算結果から推移グラフを作成することもできます。";
		
		/// <summary>
		/// The simulator covers the span from today to two months ahead; its scheduled entries come
		/// from the registrations described by MES_NYUSHUKKINYOTEI.
		/// </summary>
		public const string MES_SHIKIGURISIMU
			= "今日から2ヵ月後までの資金繰りを参照できます。資金繰りシミュレーターでは、入出金予定、回収予定、支払予定を基に未来資金を集計します。";
		
		public const string MES_KAISHUJOKEN
			= "得意先からの売掛金の回収方法を設定します。設定した回収条件に基づいて回収予定表が作成されます。";
		
		public const string MES_SHIHARAIJOKEN
			= "支払先への買掛金の支払方法を設定します。設定した支払条件に基づいて支払予定表が作成されます。";
		
		public const string MES_SHIKINGURISETTEI
			= "勘定科目ごとに、借方/貸方金額を集計する資金繰り項目を設定します。割り当てられた勘定科目ごとの資金繰り項目から、資金繰り表が作成されます。";
		
		public const string MES_NYUSHUKKINYOTEI
			= "定期的に発生する入金取引、出金取引を登録します。特定の日のみに発生する取引を登録することもできます。登録した取引予定は、資金繰りシミュレーターの取引予定に反映されます。";

		public const string MES_BACKUP
			= "事業所データのバックアップファイルを作成します。ハードディスクの故障など、万一に備えて、USBメモリなどのメモリカードにも保存することができます。";
		
		public const string MES_DATATPL
			= "データテンプレートファイルを作成します。データテンプレートファイルには、現在開いている事業所データの勘定科目や取引辞書などの設定が保存されます。";
		
		public const string MES_UPLOADDRS
			= "現在開いている事業所データをひかりドライブに移動します。";

		public const string MES_SMARTSHOHYOKANRI
			= "スマート証憑管理を用いて、証憑をクラウド上で保存・管理することができます。";

		public const string MES_YAYOISMARTRELATION
			= "スマート取引取込を用いて、仕訳をひかり会計に取り込むことができます。";

		public const string MES_YAYOIIMPORT
			= "ひかり会計と同じパソコンにインストールされたひかり給与またはひかり販売で作成された仕訳データを、ひかり会計に取り込むことができます。仕訳の二重取込を防げます。";
			
		// 年度切替系 
		public const string MES_NENDOKIRIKAE
			= "処理する会計年度を切り替えることができます。"; 
		
		/// <summary>
		/// MES_JINENDOKOSIN_ONLINE and MES_KURIKOSHI_ONLINE below reuse these texts with an added
		/// sentence saying that changes are sent to the online service. MES_KURIKOSHI_ONLINE drops
		/// the sentence about shortening the accounting period for corporate data.
		/// </summary>
		public const string MES_JINENDOKOSIN
			= "過去の年度に切り替えてデータを変更した場合に、データに加えた変更を次年度データに反映します。";
		
		public const string MES_KURIKOSHI
			= "事業所データを繰り越して、新年度のデータを作成します。法人データの場合は、会計期間を短縮して繰り越すこともできます。";
		
		public const string MES_DATAOPEM_JIGYOSHO
			= "複数の事業所データを管理している場合に、処理する事業所データを切り替えることができます。";
		
		public const string MES_COMMITONLINE
			= "ひかりオンラインに変更内容を反映します。";
		
		public const string MES_JINENDOKOSIN_ONLINE
			= "過去の年度に切り替えてデータを変更した場合に、データに加えた変更を次年度データに反映します。変更内容は、ひかりオンラインに反映されます。";
		
		public const string MES_KURIKOSHI_ONLINE
			= "事業所データを繰り越して、新年度のデータを作成します。変更内容は、ひかりオンラインに反映されます。";

		/// <summary>
		/// Electronic filing text; it is the last constant and is not grouped with any variant.
		/// </summary>
		public const string MES_ETAX
			= "ひかりの確定申告 e-Tax オンラインを利用して電子申告を行います。";
	}
}
