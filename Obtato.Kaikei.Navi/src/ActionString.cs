namespace Obtato.Kaikei.Navi
{
    /// <summary>
    /// 定義済みのアクションを格納しているクラスです。
    /// </summary>
    class ActionString
    {
        // 会計ソフトのプログラムID
        private const string KAIKEI_PROGID = "Kaikei";
        // 消費税のプログラムID
        private const string SHOHIZEI_PROGID = "ZeimuShohi";


        // 以下プログラム定義

        #region プログラム定義

        // データ管理

        /// <summary>
        /// 新規会社作成ダイアログを起動するアクションです。
        /// </summary>
        public const string SHINKISAKUSEI = KAIKEI_PROGID + ".DataCtrlAddIn\\OpenShinkiSakuseiDialog";

        /// <summary>
        /// データオープンダイアログを起動するアクションです。
        /// </summary>
        public const string DATAOPEN = KAIKEI_PROGID + ".DataCtrlAddIn\\OpenDataOpenDialog";

        /// <summary>
        /// リストアダイアログを起動するアクションです。
        /// </summary>
        public const string RESTORE = KAIKEI_PROGID + ".DataCtrlAddIn\\OpenRestoreDialog";

        // 導入

        /// <summary>
        /// 消費税設定ウィザードを起動するアクションです。
        /// </summary>
        public const string SHOHIZEIWIZ = KAIKEI_PROGID + ".ZeiAddIn\\OpenShohizeiSetteiWiz";

        /// <summary>
        /// 導入設定ウィザードを起動するアクションです。
        /// </summary>
        public const string DONYUWIZ = KAIKEI_PROGID + ".KamokuAddIn\\OpenDonyuSetteiWiz";

        /// <summary>
        /// 勘定科目リストを起動するアクションです。
        /// </summary>
        public const string KAMOKULIST = KAIKEI_PROGID + ".KamokuAddIn\\OpenKamokuList";

        /// <summary>
        /// 部門リストを起動するアクションです。
        /// </summary>
        public const string BUMONLIST = KAIKEI_PROGID + ".KamokuAddIn\\OpenBumonList";

        /// <summary>
        /// 開始残高を起動するアクションです。
        /// </summary>
        public const string KAMOKUZANDAKA = KAIKEI_PROGID + ".KamokuAddIn\\OpenKaishiZandaka";

        /// <summary>
        /// 事業所設定を起動するアクションです。
        /// </summary>
        public const string JIGYOSHOSETTEI = KAIKEI_PROGID + ".BaseInfoAddIn\\OpenKaishaJoho";

        /// <summary>
        /// 消費税の詳細設定を起動するアクションです。
        /// </summary>
        public const string SHOHIZEISETTEI = KAIKEI_PROGID + ".ZeiAddIn\\OpenShohizeiSettei";

        /// <summary>
        /// 環境設定を起動するアクションです。
        /// </summary>
        public const string KANKYOSETTEI = KAIKEI_PROGID + ".BaseInfoAddIn\\OpenKankyoSettei";

        /// <summary>
        /// 取引設定を起動するアクションです。
        /// </summary>
        public const string TORIHIKISETTEI = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenTorihikiSetteiWiz";


        // かんたん取引


        #region 常設ビュー挿入


        /// <summary>
        /// かんたん帳簿1を起動するアクションです。
        /// </summary>
        public const string SIMPLEBOOK1 = "OpenSimpleBook1";

        /// <summary>
        /// かんたん帳簿2を起動するアクションです。
        /// </summary>
        public const string SIMPLEBOOK2 = "OpenSimpleBook2";

        /// <summary>
        /// かんたん帳簿3を起動するアクションです。
        /// </summary>
        public const string SIMPLEBOOK3 = "OpenSimpleBook3";

        /// <summary>
        /// かんたん帳簿4を起動するアクションです。
        /// </summary>
        public const string SIMPLEBOOK4 = "OpenSimpleBook4";

        #endregion



        /// <summary>
        /// かんたん取引を起動するアクションです。
        /// </summary>
        public const string KANTANTORIHIKI = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenKantanTorihiki";


        // 集計

        /// <summary>
        /// 勘定科目元帳を起動するアクションです。
        /// </summary>
        public const string KANJOMOTOCHO = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenMotocho?type=100";

        /// <summary>
        /// 補助科目元帳を起動するアクションです。
        /// </summary>
        public const string HOJOMOTOCHO = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenMotocho?type=200";

        /// <summary>
        /// 仕訳日記帳を起動するアクションです。
        /// </summary>
        public const string SHIWAKENIKKICHO = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenShiwakeNikkicho";

        /// <summary>
        /// 振替伝票を起動するアクションです。
        /// </summary>
        public const string FURIKADEMPYO = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenDempyo?type=Furikae";

        /// <summary>
        /// 入金伝票を起動するアクションです。
        /// </summary>
        public const string NYUKINDEMPYO = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenDempyo?type=Nyukin";

        /// <summary>
        /// 出金伝票を起動するアクションです。
        /// </summary>
        public const string SHUKINDEMPYO = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenDempyo?type=Shukkin";

        /// <summary>
        /// 取引バインダーを起動するアクションです。
        /// </summary>
        public const string TORIHIKIBINDER = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenTorihikiBinder";

        /// <summary>
        /// 仕訳バインダーを起動するアクションです。
        /// </summary>
        public const string SHIWAKEBINDER = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenShiwakeBinder";

        /// <summary>
        /// 伝票バインダーを起動するアクションです。
        /// </summary>
        public const string DEMPYOBINDER = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenDempyoBinder";

        /// <summary>
        /// 摘要バインダーを起動するアクションです。
        /// </summary>
        public const string TEKIYOBINDER = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenTekiyoBinder";

        /// <summary>
        /// データ送信を起動するアクションです。
        /// </summary>
        public const string DATASOSHIN = KAIKEI_PROGID + ".DataCtrlAddIn\\OpenDataSoshin";

        /// <summary>
        /// 勘定科目日計表を起動するアクションです。
        /// </summary>
        public const string KANJONIKKEIHYO = KAIKEI_PROGID + ".ShukeiAddIn\\OpenKanjoNikkeihyo";

        /// <summary>
        /// 日次勘定科目推移表を起動するアクションです。
        /// </summary>
        public const string KANJOSUIIHYO = KAIKEI_PROGID + ".ShukeiAddin\\OpenNichijiKanjoSuiihyo";

        /// <summary>
        /// 補助科目日計表を起動するアクションです。
        /// </summary>
        public const string HOJONIKKEIHYO = KAIKEI_PROGID + ".ShukeiAddIn\\OpenHojoNikkeihyo";

        /// <summary>
        /// 日次補助科目推移表を起動するアクションです。
        /// </summary>
        public const string HOJOSUIIHYO = KAIKEI_PROGID + ".ShukeiAddin\\OpenNichijiHojoSuiihyo";

        /// <summary>
        /// 現預金明細表を起動するアクションです。
        /// </summary>
        public const string GENYOKINMEISAIHYO = KAIKEI_PROGID + ".ShukeiAddin\\OpenGenyokinMeisaihyo";

        /// <summary>
        /// 月次試算表を起動するアクションです。
        /// </summary>
        public const string GETSUJISHISANHYO = KAIKEI_PROGID + ".ShukeiAddIn\\OpenGetsujiShisanhyo";

        /// <summary>
        /// 年間試算表を起動するアクションです。
        /// </summary>
        public const string NENKANSHISANHYO = KAIKEI_PROGID + ".ShukeiAddIn\\OpenNenkanShisanhyo";

        /// <summary>
        /// 月次補助一覧表を起動するアクションです。
        /// </summary>
        public const string GETSUJIHOJOICHIRANHYO = KAIKEI_PROGID + ".ShukeiAddIn\\OpenGetsujiHojoIchiranhyo";

        /// <summary>
        /// 年間補助一覧表を起動するアクションです。
        /// </summary>
        public const string NENKANHOJOICHIRANHYO = KAIKEI_PROGID + ".ShukeiAddIn\\OpenNenkanHojoIchiranhyo";

        /// <summary>
        /// 科目消費税集計表を起動するアクションです。
        /// </summary>
        public const string KAMOKUSHOHIZEISHUKEIHYO = KAIKEI_PROGID + ".ZeiAddIn\\OpenKamokuShohizeiSyukeihyo";

        /// <summary>
        /// 税区分試算表を起動するアクションです。
        /// </summary>
        public const string ZEIKUBUNSHISANHYO = KAIKEI_PROGID + ".ZeiAddIn\\OpenZeikubunShisanhyo";

        /// <summary>
        /// 固定資産リストを起動するアクションです。
        /// </summary>
        public const string KOTEISHISANLIST = KAIKEI_PROGID + ".KoteiShisanAddin\\OpenKoteiShisanList";

        /// <summary>
        /// 家事按分振替を起動するアクションです。
        /// </summary>
        public const string KAJIAMBUN = KAIKEI_PROGID + ".KajiAmbunAddin\\OpenKajiAmbunFurikae";

        // 決算・申告

        /// <summary>
        /// 青色申告（一般）を起動するアクションです。
        /// </summary>
        public const string AOIPPANSHINKOKU = KAIKEI_PROGID + ".KessanShoAddIn\\OpenShotokuzeiShinkoku?1";

        /// <summary>
        /// 青色申告（農業）を起動するアクションです。
        /// </summary>
        public const string AONOUGYOSHINKOKU = KAIKEI_PROGID + ".KessanShoAddIn\\OpenShotokuzeiShinkoku?2";

        /// <summary>
        /// 青色申告（不動産）を起動するアクションです。
        /// </summary>
        public const string AOFUDOSANSHINKOKU = KAIKEI_PROGID + ".KessanShoAddIn\\OpenShotokuzeiShinkoku?3";

        /// <summary>
        /// 白色申告（一般）を起動するアクションです。
        /// </summary>
        public const string SHIROIPPANSHINKOKU = KAIKEI_PROGID + ".KessanShoAddIn\\OpenShotokuzeiShinkoku?4";

        /// <summary>
        /// 白色申告（不動産）を起動するアクションです。
        /// </summary>
        public const string SHIROFUDOSANSHINKOKU = KAIKEI_PROGID + ".KessanShoAddIn\\OpenShotokuzeiShinkoku?5";

        /// <summary>
        /// 所得税申告書を起動するアクションです。
        /// </summary>
        public const string SHOTOKUZEISHINKOKU = KAIKEI_PROGID + ".KessanShoAddIn\\OpenShotokuzeiShinkoku?6";

        /// <summary>
        /// 消費税申告書（簡易課税）を起動するアクションです。
        /// </summary>
        public const string SHOHIZEISHINKOKU_KANI = SHOHIZEI_PROGID + ".ShohiZeiAddIn\\OpenShinkoku_kani";

        /// <summary>
        /// 消費税申告書（本則課税）を起動するアクションです。
        /// </summary>
        public const string SHOHIZEISHINKOKU_HONSOKU = SHOHIZEI_PROGID + ".ShohiZeiAddIn\\OpenShinkoku_honsoku";

        /// <summary>
        /// 消費税申告の基本情報設定を起動するアクションです。
        /// </summary>
        public const string SHOHIZEISHINKOKUSETTEI = SHOHIZEI_PROGID + ".BaseInfoAddIn\\OpenKihonJoho";

        /// <summary>
        /// 決算書作成を起動するアクションです。
        /// </summary>
        public const string KESSANNSHOSAKUSEI = KAIKEI_PROGID + ".KessanShoAddIn\\OpenKessanshoSakusei";

        /// <summary>
        /// 法人事業概況説明書を起動するアクションです。
        /// </summary>
        public const string HOJINGAIKYOSHO = KAIKEI_PROGID + ".GaikyoshoAddIn\\OpenGaikyosho";

        /// <summary>
        /// 内訳書を起動するアクションです。
        /// </summary>
        public const string UCHIWAKEPRINT = KAIKEI_PROGID + ".UchiwakeshoAddin\\OpenBatchPrint";

        /// <summary>
        /// キャッシュフロー計算書を起動するアクションです。
        /// </summary>
        public const string CASHFLOWKEISANSHO = KAIKEI_PROGID + ".CashFlowAddIn\\OpenCashFlowKeisansho";

        /// <summary>
        /// 決算書項目設定を起動するアクションです。
        /// </summary>
        public const string KESSANSHOKAMOKULIST = KAIKEI_PROGID + ".KessanShoAddIn\\OpenKessanShoKomokuSettei";

        /// <summary>
        /// 決算書設定を起動するアクションです。
        /// </summary>
        public const string KESSANSHOSETTEI = KAIKEI_PROGID + ".KessanShoAddIn\\OpenKessanshoSettei";

        /// <summary>
        /// 株主資本等変動計算書を起動するアクションです。
        /// </summary>
        public const string HENDOKEISANSHO = KAIKEI_PROGID + ".KessanShoAddIn\\OpenHendoKeisanSho";

        /// <summary>
        /// キャッシュフロー計算書の科目設定を起動するアクションです。
        /// </summary>
        public const string CASHOFLOWSETTEI = KAIKEI_PROGID + ".CashFlowAddIn\\OpenCashFlowKamokuSettei";

        // 分析・予算

        /// <summary>
        /// 第5期比較財務諸表を起動するアクションです。
        /// </summary>
        public const string HIKAKUZAIMUSHOHYO = KAIKEI_PROGID + ".BunsekiAddin\\OpenFY5HikakuZaimuShohyo";

        /// <summary>
        /// 損益分岐点分析を起動するアクションです。
        /// </summary>
        public const string SONEKIBUKITENBUNSEKI = KAIKEI_PROGID + ".BunsekiAddin\\OpenSonekiBunkitenBunseki";

        /// <summary>
        /// 財務指標比率分析を起動するアクションです。
        /// </summary>
        public const string HIRITSUBUNSEKI = KAIKEI_PROGID + ".BunsekiAddin\\OpenHiritsuBunseki";

        /// <summary>
        /// ABC分析を起動するアクションです。
        /// </summary>
        public const string ABCBUNSEKI = KAIKEI_PROGID + ".BunsekiAddin\\OpenABCBunseki";

        /// <summary>
        /// 月次予算実績推移表を起動するアクションです。
        /// </summary>
        public const string YOSANJISSEKIGETSUJI = KAIKEI_PROGID + ".YosanAddIn\\OpenYosanJissekiGetsuji";

        /// <summary>
        /// 年間予算実績推移表を起動するアクションです。
        /// </summary>
        public const string YOSANJISSEKINENKAN = KAIKEI_PROGID + ".YosanAddIn\\OpenYosanJissekiNenkan";

        /// <summary>
        /// 部門月次予算実績推移表を起動するアクションです。
        /// </summary>
        public const string YOSANJISSEKIBUMON = KAIKEI_PROGID + ".YosanAddIn\\OpenYosanJissekiBumon";

        /// <summary>
        /// 予算設定を起動するアクションです。
        /// </summary>
        public const string YOSANSETTEI = KAIKEI_PROGID + ".YosanAddIn\\OpenYosanSettei";


        // 事業所データ

        /// <summary>
        /// 配賦基準を起動するアクションです。
        /// </summary>
        public const string HAIFUKIJUN = KAIKEI_PROGID + ".BumonAddIn\\OpenHaifuKijyun";

        /// <summary>
        /// 配賦設定を起動するアクションです。
        /// </summary>
        public const string HAIFUSETTEI = KAIKEI_PROGID + ".BumonAddIn\\OpenHaifuSettei";


        // 資金繰り

        /// <summary>
        /// 回収予定表を起動するアクションです。
        /// </summary>
        public const string KAISHUYOTEIHYO = KAIKEI_PROGID + ".KaishuAddin\\OpenKaishuYoteihyo";

        /// <summary>
        /// 支払予定表を起動するアクションです。
        /// </summary>
        public const string SHIHARAIYOTEIHYO = KAIKEI_PROGID + ".KaishuAddin\\OpenShiharaiYoteihyo";

        /// <summary>
        /// 見積資金繰りを起動するアクションです。
        /// </summary>
        public const string MITSUMORISHIKINGURI = KAIKEI_PROGID + ".ShikinguriAddin\\OpenMitsumoriShikinguri";

        /// <summary>
        /// 実績資金繰りを起動するアクションです。
        /// </summary>
        public const string JISSEKISHIKINGURI = KAIKEI_PROGID + ".ShikinguriAddin\\OpenJissekiShikinguri";

        /// <summary>
        /// 実績対比表を起動するアクションです。
        /// </summary>
        public const string JISSEKITAIHIHYO = KAIKEI_PROGID + ".ShikinguriAddin\\OpenJissekiTaihihyo";

        /// <summary>
        /// 第５期比較キャッシュフロー計算書を起動するアクションです。
        /// </summary>
        public const string CASHFLOWHIKAKU = KAIKEI_PROGID + ".CashFlowAddin\\OpenCashFlowKeisanshoFY5Hikaku";

        /// <summary>
        /// 資金繰りシミュレーターを起動するアクションです。
        /// </summary>
        public const string SHIKINGURISIMU = KAIKEI_PROGID + ".FundsAddin\\OpenShikinguriSimulator";

        /// <summary>
        /// 回収条件リストを起動するアクションです。
        /// </summary>
        public const string KAISHUJOKENLIST = KAIKEI_PROGID + ".KaishuAddin\\OpenKaishuJokenList";

        /// <summary>
        /// 支払条件リストを起動するアクションです。
        /// </summary>
        public const string SHIHARAIJOKENLIST = KAIKEI_PROGID + ".KaishuAddin\\OpenShiharaiJokenList";

        /// <summary>
        /// 資金繰り項目設定を起動するアクションです。
        /// </summary>
        public const string SHIKINGURILSETTEI = KAIKEI_PROGID + ".ShikinguriAddin\\OpenShikinguriKomokuSettei";

        /// <summary>
        /// 入出金予定リストを起動するアクションです。
        /// </summary>
        public const string NYUSHUKKINYOTEILIST = KAIKEI_PROGID + ".FundsAddin\\OpenNyushukkinYoteiList";

        /// <summary>
        /// バックアップを起動するアクションです。
        /// </summary>
        public const string BACKUP = KAIKEI_PROGID + ".DataCtrlAddIn\\OpenBackupDialog";


        /// <summary>
        /// データテンプレートのエクスポートを起動するアクションです。
        /// </summary>
        public const string DATATEMPLATE = KAIKEI_PROGID + ".DataCtrlAddIn\\OpenDataTplExportDialog";

        /// <summary>
        /// データ連携サービスへのアップロードを実行するアクションです。
        /// </summary>
        public const string UPLOADDRS = KAIKEI_PROGID + ".DataRelationServiceAddIn\\ExecUpLoadDRS";

        /// <summary>
        /// スマート証憑管理を実行するアクションです。
        /// </summary>
        public const string SMARTSHOHYOKANRI = KAIKEI_PROGID + ".SmartAddIn\\ExecObtatoSmartRelation?action=SmartShohyoKanriByButton";

        /// <summary>
        /// スマート連携を実行するアクションです。
        /// </summary>
        public const string YAYOISMARTRELATION = KAIKEI_PROGID + ".SmartAddIn\\ExecObtatoSmartRelation?action=SmartRelationByButton";

        /// <summary>
        /// インポートウィザードを起動するアクションです。
        /// </summary>
        public const string YAYOIIMPORT = KAIKEI_PROGID + ".ShiwakeAddIn\\OpenObtatoImportWiz";

        /// <summary>
        /// 年度切替を実行するアクションです。
        /// </summary>
        public const string NENDOKIRIKAE = KAIKEI_PROGID + ".DataCtrlAddIn\\ExecNendoKirikae";

        /// <summary>
        /// 次年度更新を実行するアクションです。
        /// </summary>
        public const string JINENDOKOSHIN = KAIKEI_PROGID + ".DataCtrlAddIn\\ExecJinendoKoshin";

        /// <summary>
        /// 繰越処理ダイアログを起動するアクションです。
        /// </summary>
        public const string KURIKOSHI = KAIKEI_PROGID + ".DataCtrlAddIn\\OpenKurikoshiDialog";

        /// <summary>
        /// 仕訳アドバイザーを起動するアクションです。
        /// </summary>
        public const string ADVISER = KAIKEI_PROGID + ".SwAdvisorAddIn\\OpenShiwakeAdvisor";

        /// <summary>
        /// サポートを起動するアクションです。
        /// </summary>
        public const string SUPPORT = KAIKEI_PROGID + ".KaikeiAppRun\\OpenSupport";

        /// <summary>
        /// 動画ガイドを起動するアクションです。
        /// </summary>
        public const string MOVIEGUIDE = KAIKEI_PROGID + ".KaikeiAppRun\\OpenMovieGuide";

        /// <summary>
        /// 証憑管理ガイドを起動するアクションです。
        /// </summary>
        public const string GUIDESHOHYOKANRI = KAIKEI_PROGID + ".KaikeiAppRun\\OpenShohyoKanriGuide";

        /// <summary>
        /// オンラインへの反映を実行するアクションです。
        /// </summary>
        public const string COMMITONLINE = KAIKEI_PROGID + ".DataCtrlAddIn\\ExecCommitOnline";

        /// <summary>
        /// e-Taxを起動するアクションです。
        /// </summary>
        public const string ETAX = KAIKEI_PROGID + ".EtaxAddIn\\OpenEtaxModuleStart?fromQnavi";

        #endregion
    }
}
