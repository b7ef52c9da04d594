/*
 * Moves the data of the 収支内訳書_一般用 form between a 所得税申告書 object and output-manager wrappers,
 * addressed by PsDataIdDef ids and, for table rows, by a row index. The constructor resolves the
 * managers from the container. LoadChohyoHeadder, LoadPage1 and LoadPage2 then fill the header,
 * page 1 and page 2 from them. SumUpInternalKaikei refreshes totals after edits, and
 * UpdateChohyoData writes the editable rows of the first page 1 and page 2 back. In each row
 * table, indexes 0 to Lines-1 are detail rows, and index Lines is the その他 / 上記以外 catch-all row.
 * Some sections depend on the runtime type of the page-2 object (_V8_0, _V12) and on the
 * accounting version reported by jigyoshoAdapter or IsBeforeKaikei30_2.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic {
    using System;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using Obtato.Kaikei.Shotoku.Models.BizService.Properties;
    using Obtato.Kaikei.Shotoku.Models.BizService.Wrapper;
    using Obtato.Kaikei.Shotoku.Models.BizAdapter;
    using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// Subclass of KessanshoLogicBase. container, jigyoshoAdapter, outputMgr, commonOutputMgr,
    /// genkaShokyakuAdapter, outputMgrSub and the helpers Sum, Sub, 年分 and the mapping methods are
    /// not declared here, so they come from the base class.
    /// </summary>
    public class KessanshoLogic_WIppan: KessanshoLogicBase {
        /// <summary>
        /// Set once in InitalizeOutputMgr and used only by Loadヘッダ情報 to fill 加入団体名.
        /// </summary>
        private IKanyuDantaiNameLogic kanyuDantaiNameLogic;

        public KessanshoLogic_WIppan(IInstanceContainer container)
				: base(container) {
            // Runs after the base constructor and dereferences container and jigyoshoAdapter, so
            // both must already be set up by then.
            InitalizeOutputMgr();
        }

        #region 初期化処理
        /// <summary>
        /// Builds every manager wrapper this class reads and writes. Each wrapper pairs a manager
        /// resolved by a resource name with an IDataCtrlAdapter and jigyoshoAdapter.adapter.
        /// </summary>
        protected void InitalizeOutputMgr() {
            isMain = true;
            commonOutputMgr = new PsKessanShoCommonOutputManagerWrapper(container.Resolve<IPsKessanShoCommonOutputManager>(Resources.決算書共通データ出力マネージャ_白), container.Resolve<IDataCtrlAdapter>(), jigyoshoAdapter.adapter);
            genkaShokyakuAdapter = new PsGenkaShokyakuListAdapterWrapper(container.Resolve<IPsGenkaShokyakuListAdapter>(Resources.減価償却アダプタ名称_主業一般), container.Resolve<IDataCtrlAdapter>(), jigyoshoAdapter.adapter);
            outputMgr = new PsKessanShoOutputManagerWrapper(container.Resolve<IPsKessanShoOutputManager>(Resources.決算書データ出力マネージャー_主業白一), container.Resolve<IDataCtrlAdapter>(), jigyoshoAdapter.adapter);
            // The second manager is created only when IsFudosanKengyo is true; otherwise
            // outputMgrSub is not assigned here. No method in this class uses it.
            if (jigyoshoAdapter.IsFudosanKengyo) {
                outputMgrSub = new PsKessanShoOutputManagerWrapper(container.Resolve<IPsKessanShoOutputManager>(Resources.決算書データ出力マネージャー_白兼業), container.Resolve<IDataCtrlAdapter>(), jigyoshoAdapter.adapter);
            }
            
            kanyuDantaiNameLogic = container.Resolve<IKanyuDantaiNameLogic>();
        }
        #endregion

        #region SumUpInternalKaikei
        /// <summary>
        /// Assumes Page1 and Page2 each already hold a first element, normally put there by
        /// LoadPage1 and LoadPage2. Only index 0 of each list is touched.
        /// </summary>
        public override 所得税申告書 SumUpInternalKaikei(所得税申告書 data) {
            ThrowIfDisposed();
            var page1 = data.収支内訳書_一般用.Page1[0];
            var page2 = data.収支内訳書_一般用.Page2[0];

            // Row totals are not added up locally but re-read from outputMgr. SavePage1 never
            // writes W_Ippan_Kyuryo_04 or any _Total id, so these values are whatever the manager
            // holds after the saved rows.
            for (int i=0; i<収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines; ++i) { //行単位の合計を計算
                収支内訳書_一般用Page1給料賃金 rec = page1.給料賃金[i];
                rec.合計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_04, i);
            }
            // Index Lines, one past the last detail row, is the その他 row of the same id.
            page1.給料賃金_合計_その他 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_04, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);
            page1.給料賃金_延べ従事月数 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_Kyuryo_02_Total);
            page1.給料賃金_給料賃金_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Payroll_Total);
            page1.給料賃金_賞与_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Bonus_Total);
            page1.給料賃金_合計_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_04_Total);
            page1.給料賃金_源泉徴収税額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_05_Total);

            page1.事業専従者_延べ従事月数 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_SenjuSha_03_Total);

            // Page2
            decimal? sumPuchase = null;
            // Adds up the detail rows only; the 上記以外 row is handled separately below. Starting
            // from null leaves null handling to Sum.
            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page2仕入金額Lines; ++i) { //明細の合計計算
                sumPuchase = Sum(sumPuchase, page2.仕入金額[i].仕入金額);
            }
            decimal? sumSales = null;
            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page2売上金額Lines; ++i) { //明細の合計計算
                sumSales = Sum(sumSales, page2.売上金額[i].売上金額);
            }

            // For _V12 pages, 計 is taken from page 1, with 仕入 from 損益金額_06 and 売上 from 損益金額_01,
            // instead of being summed. 上記以外 then becomes Sub(計, detail sum), so the detail rows
            // plus 上記以外 are kept in line with the page-1 amount.
            if (page2 is 収支内訳書_一般用Page2_V12) {
                // 全体行つまりうち軽減は「計」自動計算対象外だが、金額が元帳連動している
                page2.仕入金額_計 = page1.損益金額_06;
                if (page2.仕入金額_計 != null) {
                    var old = page2.仕入金額_上記以外;
                    page2.仕入金額_上記以外 = Sub(page2.仕入金額_計, sumPuchase);
                    // object.Equals compares boxed nullables and treats two nulls as equal. The
                    // manager is written only when the derived value changed. The write goes to
                    // index Lines of W_Ippan_Shiire_03, the same slot Load仕入金額の明細 reads 上記以外 from.
                    if (!object.Equals(old, page2.仕入金額_上記以外)) {
                        outputMgr.SetDouble(PsDataIdDef.W_Ippan_Shiire_03, (double?)page2.仕入金額_上記以外, 収支内訳書_一般用.収支内訳書_一般用Page2仕入金額Lines);
                    }
                }
                else {
                    // With no page-1 amount, 上記以外 is cleared on the form but the manager is not
                    // updated.
                    page2.仕入金額_上記以外 = null;
                }
                page2.売上金額_計 = page1.損益金額_01;
                if (page2.売上金額_計 != null) {
                    var old = page2.売上金額_上記以外;
                    page2.売上金額_上記以外 = Sub(page2.売上金額_計, sumSales);
                    if (!object.Equals(old, page2.売上金額_上記以外)) {
                        outputMgr.SetDouble(PsDataIdDef.W_Ippan_Uriage_03, (double?)page2.売上金額_上記以外, 収支内訳書_一般用.収支内訳書_一般用Page2売上金額Lines);
                    }
                }
                else {
                    page2.売上金額_上記以外 = null;
                }
            }
            else {
                // 全体行つまりうち軽減は「計」自動計算対象
                page2.仕入金額_計 = Sum(sumPuchase, page2.仕入金額_上記以外);
                page2.売上金額_計 = Sum(sumSales, page2.売上金額_上記以外);
            }

            // Refreshes the depreciation total fields on page 2 from the base mapping.
            Load減価償却費合計(page2);

            // Like the 給料賃金 totals, the 地代家賃 total is re-read from outputMgr rather than summed
            // here.
            page2.地代家賃_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Chidai_04_Total);


            return data;
        }

        /// <summary>
        /// 固定資産合計欄マッピング hands the total record to the callback, which copies it into the page-2
        /// total fields. 割増償却費 is stored in the field named 特別償却費_計.
        /// </summary>
        private void Load減価償却費合計(収支内訳書_一般用Page2 data) {
            this.固定資産合計欄マッピング(delegate(固定資産内訳 rec) {
                data.固定資産_普通償却費_計 = rec.普通償却費;
                data.固定資産_特別償却費_計 = rec.割増償却費;
                data.固定資産_償却費合計_計 = rec.償却費合計;
                data.固定資産_必要経費算入額_計 = rec.必要経費算入額;
                data.固定資産_未償却残高_計 = rec.未償却残高;
            });
        }
        #endregion

        #region LoadChohyoHeadder
        /// <summary>
        /// Copies the period and submission date from 表示設定 and the year from the base 年分(). Unlike
        /// the other public members, it does not call ThrowIfDisposed.
        /// </summary>
        public override 所得税申告書 LoadChohyoHeadder(所得税申告書 data) {
            data.収支内訳書_一般用.事業期間_自 = data.表示設定.会計期間_自;
            data.収支内訳書_一般用.事業期間_至 = data.表示設定.会計期間_至;
            data.収支内訳書_一般用.提出年月日 = data.表示設定.提出日;
            data.収支内訳書_一般用.年分 = 年分();
            
            return data;
        }
        #endregion

        #region LoadPage1
        /// <summary>
        /// The page argument is ignored: page 1 is always element 0. It is created when the list is
        /// empty and reloaded in place otherwise.
        /// </summary>
        public override 所得税申告書 LoadPage1(所得税申告書 data, int page) {
            ThrowIfDisposed();

            if (data.収支内訳書_一般用.Page1.Count == 0) {
                data.収支内訳書_一般用.Page1.Add(LoadPage1(null, data.控除額設定));
            }
            else {
                data.収支内訳書_一般用.Page1[0] = LoadPage1(data.収支内訳書_一般用.Page1[0], data.控除額設定);
            }

            return data;
        }

        /// <summary>
        /// A null argument creates a fresh page via CreatePage1. The header and 事業主番号 come from
        /// commonOutputMgr; the remaining sections come from outputMgr.
        /// </summary>
        private 収支内訳書_一般用Page1 LoadPage1(収支内訳書_一般用Page1 data, Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定 控除額設定) {
            if (data == null) {
                data = 収支内訳書_一般用.CreatePage1();
            }
						Loadヘッダ情報(data);
						data.事業主番号 = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Bango);

            Load損益計算書データ(data, 控除額設定);
            Load給与賃金の内訳(data);
            Load税理士などの報酬(data);
            Load事業専従者(data);

            return data;
        }

        /// <summary>
        /// Every field except 加入団体名 is a string from commonOutputMgr; 加入団体名 comes from
        /// kanyuDantaiNameLogic.
        /// </summary>
        private void Loadヘッダ情報(収支内訳書_一般用Page1 data) {
            data.住所_01.Value =commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address1);
            data.住所_02.Value =commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address2);
            data.フリガナ.Value =commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);
            data.氏名.Value =commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);
            data.事業所所在地_01.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address1);
            data.事業所所在地_02.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address2);
            data.電話番号_自宅_市外局番.Value =commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel1);
            data.電話番号_自宅_市内局番.Value =commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel2);
            data.電話番号_自宅_加入者番号.Value =commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel3);
            data.電話番号_事業所_市外局番.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Tel1);
            data.電話番号_事業所_市内局番.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Tel2);
            data.電話番号_事業所_加入者番号.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Tel3);
            data.業種名.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_GyoshuName);
            data.屋号.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Yago);
            data.加入団体名.Value =kanyuDantaiNameLogic.LoadKanyuDantaiName();
            data.依頼税理士等_事務所所在地_01.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address1);
            data.依頼税理士等_事務所所在地_02.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address2);
            data.依頼税理士等_名称.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Name);
            data.依頼税理士等_電話番号_市外局番.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel1);
            data.依頼税理士等_電話番号_市内局番.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel2);
            data.依頼税理士等_電話番号_加入者番号.Value =commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel3);
        }


        /// <summary>
        /// Amounts arrive as double? and are cast to decimal?. A null stays null, but a NaN or
        /// infinite double would make the cast throw OverflowException.
        /// </summary>
        private void Load損益計算書データ(収支内訳書_一般用Page1 data, Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定 控除額設定) {
            data.損益名称_ヲ.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Soneki_KamokuName_WO);
            data.損益名称_ワ.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Soneki_KamokuName_WA);
            data.損益名称_カ.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Soneki_KamokuName_KA);
            data.損益名称_ヨ.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Soneki_KamokuName_YO);
            data.損益名称_タ.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Soneki_KamokuName_TA);

            data.損益金額_01 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_01);
            data.損益金額_02 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_02);
            data.損益金額_03 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_03);
            data.損益金額_04 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_04);
            data.損益金額_05 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_05);
            data.損益金額_06 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_06);
            data.損益金額_07 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_07);
            data.損益金額_08 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_08);
            data.損益金額_09 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_09);
            data.損益金額_10 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_10);
            data.損益金額_11 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_11);
            data.損益金額_12 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_12);
            data.損益金額_13 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_13);
            data.損益金額_14 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_14);
            data.損益金額_15 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_15);
            data.損益金額_16 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_16);
            data.損益金額_イ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_I);
            data.損益金額_ロ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_RO);
            data.損益金額_ハ = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_HA);
            data.損益金額_ニ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_NI);
            data.損益金額_ホ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_HO);
            data.損益金額_ヘ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_HE);
            data.損益金額_ト =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_TO);
            data.損益金額_チ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_CHI);
            data.損益金額_リ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_RI);
            data.損益金額_ヌ = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_NU);
            data.損益金額_ル =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_RU);
            data.損益金額_ヲ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_WO);
            data.損益金額_ワ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_WA);
            data.損益金額_カ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_KA);
            data.損益金額_ヨ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_YO);
            data.損益金額_タ =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_TA);
            data.損益金額_レ = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_RE);

            data.損益金額_17 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_17);
            data.損益金額_18 =(decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_18);
            data.損益金額_19 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_19);
            // 損益金額_20 is the only amount here not read from outputMgr; it comes from the deduction
            // settings, so 控除額設定 must not be null.
            data.損益金額_20 = 控除額設定.控除額;
            data.損益金額_21 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Soneki_Amount_21);
        }

        /// <summary>
        /// Rows 0 to Lines-1 use their row index. The その他 row reads index Lines of the same ids,
        /// and its head count uses a separate id with no index. Totals use the _Total ids.
        /// </summary>
        private void Load給与賃金の内訳(収支内訳書_一般用Page1 data) {
            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines; ++i) {
                data.給料賃金[i].氏名.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Kyuryo_01_Name, i);
                data.給料賃金[i].年齢 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_Kyuryo_01_Age, i);
                data.給料賃金[i].従事月数 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_Kyuryo_02, i);
                data.給料賃金[i].給料賃金 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Payroll, i);
                data.給料賃金[i].賞与 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Bonus, i);
                data.給料賃金[i].合計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_04, i);
                data.給料賃金[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_05, i);
            }

            data.給料賃金_その他人数 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_Kyuryo_01_Other);
            data.給料賃金_従事月数_その他 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_Kyuryo_02, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);
            data.給料賃金_給料賃金_その他 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Payroll, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);
            data.給料賃金_賞与_その他 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Bonus, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);
            data.給料賃金_合計_その他 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_04, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);
            data.給料賃金_源泉徴収税額_その他 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_05, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);

            data.給料賃金_延べ従事月数 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_Kyuryo_02_Total);
            data.給料賃金_給料賃金_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Payroll_Total);
            data.給料賃金_賞与_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Bonus_Total);
            data.給料賃金_合計_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_04_Total);
            data.給料賃金_源泉徴収税額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Kyuryo_05_Total);
        }

        /// <summary>
        /// Detail rows only; this table has no その他 row or total here.
        /// </summary>
        private void Load税理士などの報酬(収支内訳書_一般用Page1 data) {
            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page1税理士等の報酬Lines; ++i) {
                data.税理士等の報酬[i].住所.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Zeirishi_01_Address, i);
                data.税理士等の報酬[i].氏名.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Zeirishi_01_Name, i);
                data.税理士等の報酬[i].報酬等の金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Zeirishi_02, i);
                data.税理士等の報酬[i].必要経費算入額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Zeirishi_03, i);
                data.税理士等の報酬[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Zeirishi_04, i);
            }
        }

        /// <summary>
        /// Per-row values use their row index, and the total months use the separate _Total id.
        /// </summary>
        private void Load事業専従者(収支内訳書_一般用Page1 data) {
            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page1事業専従者Lines; ++i) {
                data.事業専従者[i].氏名.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_SenjuSha_01_Name, i);
                data.事業専従者[i].年齢 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_SenjuSha_01_Age, i);
                data.事業専従者[i].続柄.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_SenjuSha_02, i);
                data.事業専従者[i].従事月数 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_SenjuSha_03, i);
            }
            data.事業専従者_延べ従事月数 = (decimal?)outputMgr.GetLong(PsDataIdDef.W_Ippan_SenjuSha_03_Total);
        }
        #endregion

        #region LoadPage2
        /// <summary>
        /// Reloads pages from page up to _固定資産ページ数 - 1. Existing pages are refreshed in place, and
        /// missing ones are built from Page2[0] via CreatePage2Next and appended. Example: with one
        /// page, page 0 and _固定資産ページ数 3, page 0 is reloaded and pages 1 and 2 are added. Growing
        /// the list needs Page2[0] to exist.
        /// </summary>
        public override 所得税申告書 LoadPage2(所得税申告書 data, int page, bool isETax) {
            ThrowIfDisposed();
            for (int i = page; i < _固定資産ページ数; ++i) {
                if (i < data.収支内訳書_一般用.Page2.Count) {
                    data.収支内訳書_一般用.Page2[i] = LoadPage2(i, data.収支内訳書_一般用.Page2[i], isETax);
                }
                else {
                    var newRec = 収支内訳書_一般用.CreatePage2Next(data.収支内訳書_一般用.Page2[0]);
                    data.収支内訳書_一般用.Page2.Add(LoadPage2(i, newRec, isETax));
                }
            }
            return data;
        }

        /// <summary>
        /// Only page 0 carries the sales, purchase, rent, interest, note and total sections. Every
        /// page, including page 0, receives fixed-asset rows for its own page index through
        /// 固定資産マッピング, whose callback gives the row index within the page.
        /// </summary>
        private 収支内訳書_一般用Page2 LoadPage2(int page, 収支内訳書_一般用Page2 data, bool isETax) {
            if (page == 0) {
                Load売上_収入_金額の明細(data);
                Load仕入金額の明細(data);
                Load売上_仕入_うち軽減税率対象(data);
                Load売上_仕入_登録番号_法人番号(data);
                Load減価償却費合計(data);
                Load地代家賃(data);
                Load利子割引率(data);
                Load特殊事情(data);
            }

            this.固定資産マッピング(isETax, page, delegate(int index, 固定資産内訳 rec) {
                data.固定資産[index].名称.Value = rec.名称;
                data.固定資産[index].面積又は数量 = rec.面積又は数量;
                data.固定資産[index].単位 = rec.単位;
                data.固定資産[index].取得年月 = rec.取得年月;
                data.固定資産[index].取得年月_年 = rec.取得年月_年;
                data.固定資産[index].取得年月_月 = rec.取得年月_月;
                data.固定資産[index].取得価額 = rec.取得価額;
                data.固定資産[index].償却保証額 = rec.償却保証額;
                data.固定資産[index].償却基礎額 = rec.償却基礎額;
                data.固定資産[index].償却方法 = rec.償却方法;
                data.固定資産[index].耐用年数 = rec.耐用年数;
                data.固定資産[index].償却率_実値 = rec.償却率_実値;
                data.固定資産[index].償却率 = rec.償却率;
                data.固定資産[index].償却期間 = rec.償却期間;
                data.固定資産[index].普通償却費 = rec.普通償却費;
                // The source field 割増償却費 maps to the form field 特別償却費, as in the totals.
                data.固定資産[index].特別償却費 = rec.割増償却費;
                data.固定資産[index].償却費合計 = rec.償却費合計;
                data.固定資産[index].事業専用割合 = rec.事業専用割合;
                data.固定資産[index].必要経費算入額 = rec.必要経費算入額;
                data.固定資産[index].未償却残高 = rec.未償却残高;
                data.固定資産[index].摘要 = rec.摘要;
            });

            return data;
        }

        /// <summary>
        /// Detail rows come from indexes 0 to Lines-1 and 上記以外 from index Lines.
        /// SumUpInternalKaikei later overwrites 計 and, for _V12 pages, 上記以外.
        /// </summary>
        private void Load売上_収入_金額の明細(収支内訳書_一般用Page2 data) {
            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page2売上金額Lines; ++i) {
                data.売上金額[i].売上先名.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Uriage_01, i);
                data.売上金額[i].所在地.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Uriage_02, i);
                data.売上金額[i].売上金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Uriage_03, i);
            }
            data.売上金額_上記以外 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Uriage_03, 収支内訳書_一般用.収支内訳書_一般用Page2売上金額Lines);
            data.売上金額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Uriage_03_Total);
        }

        /// <summary>
        /// Same layout as the sales table, using the W_Ippan_Shiire ids.
        /// </summary>
        private void Load仕入金額の明細(収支内訳書_一般用Page2 data) {
            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page2仕入金額Lines; ++i) {
                data.仕入金額[i].仕入先名.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Shiire_01, i);
                data.仕入金額[i].所在地.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Shiire_02, i);
                data.仕入金額[i].仕入金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Shiire_03, i);
            }
            data.仕入金額_上記以外 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Shiire_03, 収支内訳書_一般用.収支内訳書_一般用Page2仕入金額Lines);
            data.仕入金額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Shiire_03_Total);
        }

        /// <summary>
        /// Applies only to _V8_0 instances, including subclasses. The flag and both amounts are
        /// always overwritten, so when the conditions fail they become false and null. Example:
        /// version 26.0 gives false; 26.1 or 27.0 passes the version check and then also requires
        /// not IsMenzei and not IsKaniKazei.
        /// </summary>
        private void Load売上_仕入_うち軽減税率対象(収支内訳書_一般用Page2 data) {
            // ダウンキャストだが、売上_仕入_うち軽減税率対象は、
            // 見た目の関係から_v_8_0で実装させてもらった
            if (data is 収支内訳書_一般用Page2_V8_0) {

                bool chk = false;
                decimal? salee = null;
                decimal? purchase = null;

                if(26 < jigyoshoAdapter.KaikeiMajorVersion || 
                    ( 26 == jigyoshoAdapter.KaikeiMajorVersion &&
                    1 <= jigyoshoAdapter.KaikeiMinorVersion) ){
                    if (!jigyoshoAdapter.IsMenzei && !jigyoshoAdapter.IsKaniKazei) {
                        chk = true;
                        salee = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Uriage_03_Keigen);
                        purchase = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Shiire_03_Keigen);
                    }
                }
                // This flag later decides whether Save売上_仕入_うち軽減税率対象 writes the two amounts back.
                data.AsV80().売上仕入金額_軽減税率対象_表示チェック = chk;
                data.AsV80().売上金額_軽減税率対象 = salee;
                data.AsV80().仕入金額_軽減税率対象 = purchase;
            }
        }

        /// <summary>
        /// Only _V12 pages have this section. Before version 30.2 only the flag is set, to false,
        /// and the per-row numbers are left as they are.
        /// </summary>
        private void Load売上_仕入_登録番号_法人番号(収支内訳書_一般用Page2 data) {
            if (!(data is 収支内訳書_一般用Page2_V12))
                return;

            if (IsBeforeKaikei30_2()) {
                data.AsV12().会計24_v30_2_以降起動_Bizチェック = new bool?(false);
                return;
            }

            data.AsV12().会計24_v30_2_以降起動_Bizチェック = new bool?(true);

            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page2売上金額Lines; ++i) {
                data.売上金額[i].AsV12().登録番号または法人番号 = outputMgr.GetString(PsDataIdDef.W_Ippan_Uriage_04, i);
            }

            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page2仕入金額Lines; ++i) {
                data.仕入金額[i].AsV12().登録番号または法人番号 = outputMgr.GetString(PsDataIdDef.W_Ippan_Shiire_04, i);
            }
        }

        private void Load地代家賃(収支内訳書_一般用Page2 data) {
            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page2地代家賃Lines; ++i) {
                data.地代家賃[i].住所.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Chidai_01_Address, i);
                data.地代家賃[i].氏名.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Chidai_01_Name, i);
                data.地代家賃[i].賃借物件.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Chidai_02, i);
                // The raw KBN from GetKBN is cast to KessanshoDef.YachinKBN and converted to the
                // form's enum by the base YachinKBNToType. Save地代家賃の内訳 converts it back with
                // TypeToKbn.
                data.地代家賃[i].権利金または更新料.種別 = YachinKBNToType<収支内訳書_一般用Page2地代家賃権利金または更新料種別>((KessanshoDef.YachinKBN)outputMgr.GetKBN(PsDataIdDef.W_Ippan_Chidai_03_KBN, i));
                data.地代家賃[i].権利金または更新料.金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Chidai_03_Amount, i);
                data.地代家賃[i].賃借料 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Chidai_03_ChinshakuAmount, i);
                data.地代家賃[i].必要経費算入額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Chidai_04, i);
            }
        }

        /// <summary>
        /// Detail rows only, one id per column, indexed by row.
        /// </summary>
        private void Load利子割引率(収支内訳書_一般用Page2 data) {
            for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page2利子割引料Lines; ++i) {
                data.利子割引料[i].住所.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Rishi_01_Address, i);
                data.利子割引料[i].氏名.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Rishi_01_Name, i);
                data.利子割引料[i].借入金等の金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Rishi_02, i);
                data.利子割引料[i].利子割引料 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Rishi_03, i);
                data.利子割引料[i].必要経費算入額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.W_Ippan_Rishi_04, i);
            }
        }

        /// <summary>
        /// _V12 pages read 16 rows from W_Ippan_NoteFromR5, using a fixed 16 rather than the Lines
        /// constant, and are left untouched before version 30.2. Other page types read Lines rows
        /// from W_Ippan_Note.
        /// </summary>
        private void Load特殊事情(収支内訳書_一般用Page2 data) {
            if (data is 収支内訳書_一般用Page2_V12) {
                if (IsBeforeKaikei30_2()) {
                    return;
                }
                for (int i = 0; i < 16; ++i) {
                    data.特殊事情[i].特殊事情.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_NoteFromR5, i);
                }
            }
            else {
                for (int i = 0; i < 収支内訳書_一般用.収支内訳書_一般用Page2特殊事情Lines; ++i) {
                    data.特殊事情[i].特殊事情.Value = outputMgr.GetString(PsDataIdDef.W_Ippan_Note, i);
                }
            }
        }
        #endregion

        #region UpdateChohyoData
        /// <summary>
        /// Writes back only Page1[0] and Page2[0]. Fixed-asset rows on any page and the derived
        /// totals are not written here.
        /// </summary>
        public override void UpdateChohyoData(所得税申告書 data) {
            ThrowIfDisposed();

            SavePage1(data.収支内訳書_一般用.Page1[0]);
            SavePage2(data.収支内訳書_一般用.Page2[0]);
        }

        private void SavePage1(収支内訳書_一般用Page1 data) {
            Save給与賃金(data);
            Save税理士_弁護士等の報酬_料金の内訳(data);
            Save事業専従者の氏名等(data);
        }

        /// <summary>
        /// The row index is the position in the collection, so the number written follows the
        /// collection size. Casting decimal? to int? truncates toward zero, so 12.7 months becomes
        /// 12, and a value outside the int range throws OverflowException. 合計 is not written.
        /// </summary>
        private void Save給与賃金(収支内訳書_一般用Page1 data) {
            int lines = 0;
            foreach (var rec in data.給料賃金) {
                outputMgr.SetString(PsDataIdDef.W_Ippan_Kyuryo_01_Name, rec.氏名.Value, lines);
                outputMgr.SetLong(PsDataIdDef.W_Ippan_Kyuryo_01_Age, (int?)rec.年齢, lines);
                outputMgr.SetLong(PsDataIdDef.W_Ippan_Kyuryo_02, (int?)rec.従事月数, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Payroll, (double?)rec.給料賃金, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Bonus, (double?)rec.賞与, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Kyuryo_05, (double?)rec.源泉徴収税額, lines);
                ++lines;
            }

            // The その他 row goes to index Lines, mirroring Load給与賃金の内訳.
            outputMgr.SetLong(PsDataIdDef.W_Ippan_Kyuryo_01_Other, (int?)data.給料賃金_その他人数);
            outputMgr.SetLong(PsDataIdDef.W_Ippan_Kyuryo_02, (int?)data.給料賃金_従事月数_その他, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);
            outputMgr.SetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Payroll, (double?)data.給料賃金_給料賃金_その他, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);
            outputMgr.SetDouble(PsDataIdDef.W_Ippan_Kyuryo_03_Bonus, (double?)data.給料賃金_賞与_その他, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);
            outputMgr.SetDouble(PsDataIdDef.W_Ippan_Kyuryo_05, (double?)data.給料賃金_源泉徴収税額_その他, 収支内訳書_一般用.収支内訳書_一般用Page1給料賃金Lines);
        }

        /// <summary>
        /// Same row-position indexing as Save給与賃金, with no その他 row.
        /// </summary>
        private void Save税理士_弁護士等の報酬_料金の内訳(収支内訳書_一般用Page1 data) {
            int lines = 0;
            foreach (var rec in data.税理士等の報酬) {
                outputMgr.SetString(PsDataIdDef.W_Ippan_Zeirishi_01_Address, rec.住所.Value, lines);
                outputMgr.SetString(PsDataIdDef.W_Ippan_Zeirishi_01_Name, rec.氏名.Value, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Zeirishi_02, (double?)rec.報酬等の金額, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Zeirishi_03, (double?)rec.必要経費算入額, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Zeirishi_04, (double?)rec.源泉徴収税額, lines);
                ++lines;
            }
        }

        /// <summary>
        /// Same row-position indexing; the total months id is not written.
        /// </summary>
        private void Save事業専従者の氏名等(収支内訳書_一般用Page1 data) {
            int lines = 0;
            foreach (var rec in data.事業専従者) {
                outputMgr.SetString(PsDataIdDef.W_Ippan_SenjuSha_01_Name, rec.氏名.Value, lines);
                outputMgr.SetLong(PsDataIdDef.W_Ippan_SenjuSha_01_Age, (int?)rec.年齢, lines);
                outputMgr.SetString(PsDataIdDef.W_Ippan_SenjuSha_02, rec.続柄.Value, lines);
                outputMgr.SetLong(PsDataIdDef.W_Ippan_SenjuSha_03, (int?)rec.従事月数, lines);
                ++lines;
            }
        }

        /// <summary>
        /// Runs each page-2 section in turn. The depreciation totals are not saved here.
        /// </summary>
        private void SavePage2(収支内訳書_一般用Page2 data) {
            Save売上_収入_金額の明細(data);
            Save仕入金額の明細(data);
            Save売上_仕入_うち軽減税率対象(data);
            Save売上_仕入_登録番号_法人番号(data);
            Save地代家賃の内訳(data);
            Save利子割引料の内訳(data);
            Save本年中における特殊事情(data);
        }

        /// <summary>
        /// Rows go to their collection positions, and 上記以外 goes to index Lines.
        /// </summary>
        private void Save売上_収入_金額の明細(収支内訳書_一般用Page2 data) {
            int lines = 0;
            foreach (var rec in data.売上金額) {
                outputMgr.SetString(PsDataIdDef.W_Ippan_Uriage_01, rec.売上先名.Value, lines);
                outputMgr.SetString(PsDataIdDef.W_Ippan_Uriage_02, rec.所在地.Value, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Uriage_03, (double?)rec.売上金額, lines);
                ++lines;
            }
            outputMgr.SetDouble(PsDataIdDef.W_Ippan_Uriage_03, (double?)data.売上金額_上記以外, 収支内訳書_一般用.収支内訳書_一般用Page2売上金額Lines);
        }

        /// <summary>
        /// Same layout as the sales save, using the W_Ippan_Shiire ids.
        /// </summary>
        private void Save仕入金額の明細(収支内訳書_一般用Page2 data) {
            int lines = 0;
            foreach (var rec in data.仕入金額) {
                outputMgr.SetString(PsDataIdDef.W_Ippan_Shiire_01, rec.仕入先名.Value, lines);
                outputMgr.SetString(PsDataIdDef.W_Ippan_Shiire_02, rec.所在地.Value, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Shiire_03, (double?)rec.仕入金額, lines);
                ++lines;
            }
            outputMgr.SetDouble(PsDataIdDef.W_Ippan_Shiire_03, (double?)data.仕入金額_上記以外, 収支内訳書_一般用.収支内訳書_一般用Page2仕入金額Lines);
        }

        /// <summary>
        /// Writes only for _V8_0 pages whose display flag is true. That flag is false whenever
        /// Load売上_仕入_うち軽減税率対象 found the version or tax status not eligible.
        /// </summary>
        private void Save売上_仕入_うち軽減税率対象(収支内訳書_一般用Page2 data) {

            if (data is 収支内訳書_一般用Page2_V8_0 && data.AsV80().売上仕入金額_軽減税率対象_表示チェック) {

                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Uriage_03_Keigen, (double?)data.AsV80().売上金額_軽減税率対象);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Shiire_03_Keigen, (double?)data.AsV80().仕入金額_軽減税率対象);
            }
        }

        /// <summary>
        /// Uses the same type and version gates as the matching load method, so nothing is written
        /// for non-_V12 pages or before 30.2.
        /// </summary>
        private void Save売上_仕入_登録番号_法人番号(収支内訳書_一般用Page2 data) {
            if (!(data is 収支内訳書_一般用Page2_V12))
                return;
            
            if (IsBeforeKaikei30_2())
                return;

            int i = 0;
            foreach (var rec in data.売上金額) {
                outputMgr.SetString(PsDataIdDef.W_Ippan_Uriage_04, rec.AsV12().登録番号または法人番号, i);
                ++i;
            }

            i = 0;
            foreach (var rec in data.仕入金額) {
                outputMgr.SetString(PsDataIdDef.W_Ippan_Shiire_04, rec.AsV12().登録番号または法人番号, i);
                ++i;
            }
        }


        /// <summary>
        /// Converts the enum back to a KBN with TypeToKbn before writing. All other columns are
        /// written per row position.
        /// </summary>
        private void Save地代家賃の内訳(収支内訳書_一般用Page2 data) {
            int lines = 0;
            foreach (var rec in data.地代家賃) {
                outputMgr.SetString(PsDataIdDef.W_Ippan_Chidai_01_Address, rec.住所.Value, lines);
                outputMgr.SetString(PsDataIdDef.W_Ippan_Chidai_01_Name, rec.氏名.Value, lines);
                outputMgr.SetString(PsDataIdDef.W_Ippan_Chidai_02, rec.賃借物件.Value, lines);
                outputMgr.SetKBN(PsDataIdDef.W_Ippan_Chidai_03_KBN, TypeToKbn(rec.権利金または更新料.種別), lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Chidai_03_Amount, (double?)rec.権利金または更新料.金額, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Chidai_03_ChinshakuAmount, (double?)rec.賃借料, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Chidai_04, (double?)rec.必要経費算入額, lines);
                ++lines;
            }
        }

        /// <summary>
        /// Same row-position indexing as the other table saves.
        /// </summary>
        private void Save利子割引料の内訳(収支内訳書_一般用Page2 data) {
            int lines = 0;
            foreach (var rec in data.利子割引料) {
                outputMgr.SetString(PsDataIdDef.W_Ippan_Rishi_01_Address, rec.住所.Value, lines);
                outputMgr.SetString(PsDataIdDef.W_Ippan_Rishi_01_Name, rec.氏名.Value, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Rishi_02, (double?)rec.借入金等の金額, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Rishi_03, (double?)rec.利子割引料, lines);
                outputMgr.SetDouble(PsDataIdDef.W_Ippan_Rishi_04, (double?)rec.必要経費算入額, lines);
                ++lines;
            }
        }

        /// <summary>
        /// Mirrors Load特殊事情. _V12 pages write to W_Ippan_NoteFromR5, skipping before 30.2, and
        /// others write to W_Ippan_Note. In both cases every row in the collection is written by
        /// its position.
        /// </summary>
        private void Save本年中における特殊事情(収支内訳書_一般用Page2 data) {
            int lines = 0;
            if (data is 収支内訳書_一般用Page2_V12) {
                if (IsBeforeKaikei30_2()) {
                    return;
                }
                foreach (var rec in data.特殊事情) {
                    outputMgr.SetString(PsDataIdDef.W_Ippan_NoteFromR5, rec.特殊事情.Value, lines);
                    ++lines;
                }
            }
            else {
                foreach (var rec in data.特殊事情) {
                    outputMgr.SetString(PsDataIdDef.W_Ippan_Note, rec.特殊事情.Value, lines);
                    ++lines;
                }
            }
        }
        #endregion
    }
}
