/*
 * Moves the data for the real-estate income breakdown statement (収支内訳書_不動産所得用) between the output
 * managers and the 所得税申告書 form model. The constructor resolves three things from the container: a
 * common output manager, a depreciation adapter and a statement output manager. The adapter and
 * statement manager use named variants chosen by whether jigyoshoAdapter marks real estate as the
 * main business. The constructor then builds the income-breakdown pager and the real-estate
 * adapter wrapper. Load methods read values by PsDataIdDef id and row index into page objects,
 * creating pages that are missing, while UpdateChohyoData writes the first page of each part back
 * under the same ids and rows. SetupFudosanShotokuMapping configures the pager that LoadPage1 uses
 * to spread income rows over pages, and ReloadSeparatelyCache refreshes the adapter cache after
 * the base caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.Wrapper;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoDef;

    /// <summary>
    /// Specialises KessanshoLogicBase for the real-estate statement; isMain, commonOutputMgr,
    /// outputMgr, genkaShokyakuAdapter, fudosanAdapter and jigyoshoAdapter are inherited, and most
    /// public overrides call ThrowIfDisposed before touching them.
    /// </summary>
    public class KessanshoLogic_WFudosan : KessanshoLogicBase
    {
        #region メンバ変数

        /// <summary>
        /// Spreads the income-breakdown records over form pages; it is created and initialised in
        /// the constructor, configured from fudosanAdapter by SetupFudosanShotokuMapping, and read
        /// by LoadPage1 for the page count and the rows of each page.
        /// </summary>
        private 不動産所得の収支の内訳Pager fudosanPager;

        #endregion

        #region メンバ関数

        #region コンストラクタ／デストラクタなど

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public KessanshoLogic_WFudosan(IInstanceContainer container)
            : base(container)
        {
            // Runs before anything else here because every later method reads the managers it
            // resolves; it reads jigyoshoAdapter, so it depends on the base constructor having set
            // that field.
            InitalizeOutputMgr();

            // 不動産所得の収支の内訳ページャー
            fudosanPager = new 不動産所得の収支の内訳Pager();
            // Init prepares the pager at construction; the records it lays out are supplied later
            // through Setup in SetupFudosanShotokuMapping.
            fudosanPager.Init();

            // Wraps the resolved real-estate income adapter with the data-control adapter and
            // jigyoshoAdapter's inner adapter, the same pairing the managers get; LoadPage1 reads
            // its Total and writes corrected rows through Modify.
            fudosanAdapter = new FudosanShotokuAdapterWrapper(
                this.container.Resolve<IFudosanShotokuAdapter>(),
                this.container.Resolve<IDataCtrlAdapter>(),
                this.jigyoshoAdapter.adapter);
        }

        #endregion

        #region その他関数

        #region 初期化系

        /// <summary>
        /// Picks the named registrations to resolve: the common manager is the same in both cases,
        /// while the depreciation adapter and the statement output manager use the main-business
        /// resource names when isMain is true and the side-business names otherwise.
        /// </summary>
        protected void InitalizeOutputMgr()
        {
            // Stored because SetKojoAmount branches on the same flag later.
            this.isMain = this.jigyoshoAdapter.IsFudosan;

            // 決算書共通データ出力マネージャー
            this.commonOutputMgr = new PsKessanShoCommonOutputManagerWrapper(
                this.container.Resolve<IPsKessanShoCommonOutputManager>(global::Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.決算書共通データ出力マネージャ_白),
                this.container.Resolve<IDataCtrlAdapter>(),
                jigyoshoAdapter.adapter);
            
            if (this.isMain == true)
	        {
                // 減価償却アダプタ
                this.genkaShokyakuAdapter = new PsGenkaShokyakuListAdapterWrapper(
                    this.container.Resolve<IPsGenkaShokyakuListAdapter>(global::Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.減価償却アダプタ名称_主業不動産),
                    this.container.Resolve<IDataCtrlAdapter>(),
                    jigyoshoAdapter.adapter);
                // 決算書データ出力マネージャ
                this.outputMgr = new PsKessanShoOutputManagerWrapper(
                    this.container.Resolve<IPsKessanShoOutputManager>(global::Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.決算書データ出力マネージャー_主業白不),
                    this.container.Resolve<IDataCtrlAdapter>(),
                    jigyoshoAdapter.adapter);
                // Returning here keeps the side-business assignments below from replacing the
                // main-business adapter and manager just created.
                return;
	        }

            // 減価償却アダプタ
            this.genkaShokyakuAdapter = new PsGenkaShokyakuListAdapterWrapper(
                this.container.Resolve<IPsGenkaShokyakuListAdapter>(global::Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.減価償却アダプタ名称_兼業),
                this.container.Resolve<IDataCtrlAdapter>(),
                jigyoshoAdapter.adapter);
             // 決算書データ出力マネージャ
            this.outputMgr = new PsKessanShoOutputManagerWrapper(
                this.container.Resolve<IPsKessanShoOutputManager>(global::Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.決算書データ出力マネージャー_白兼業),
                this.container.Resolve<IDataCtrlAdapter>(),
                jigyoshoAdapter.adapter);
        }

        #endregion

        #region 控除額

        /// <summary>
        /// Sets the deduction amount; the main-business case defers to the base, and the
        /// side-business case forwards a value from the common manager.
        /// </summary>
        public override void SetKojoAmount()
        {
            if (this.isMain)
            {
                // 基底の控除金額を参照
                base.SetKojoAmount();
            }
            else
            {
                // 兼業の場合
                Double? horyu = this.commonOutputMgr.GetDouble(106, 1);
                this.outputMgr.SetKojoAmount(horyu, 0);
            }
        }

        #endregion

        #region 集計計算

        /// <summary>
        /// Copies computed totals of the salary and rent tables into the first Page1 and Page2; it
        /// indexes [0] on both lists, so each must already hold a page, and it returns the same
        /// object it received.
        /// </summary>
        public override 所得税申告書 SumUpInternalKaikei(所得税申告書 data)
        {
            this.ThrowIfDisposed();

            var page1 = data.収支内訳書_不動産所得用.Page1[0];
            var page2 = data.収支内訳書_不動産所得用.Page2[0];
            // Rows 0 and 1 of W_Fudosan_Kyuryo_04 fill 合計 and その他_合計, the same split LoadPage1
            // uses for the named employee (row 0) and the other-employees line (row 1).
            page1.合計 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_04, 0));
            page1.その他_合計 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_04, 1));

            // Month counts are read with GetLong and amounts with GetDouble; ToDecimal converts
            // both to the form model's decimal fields.
            page1.給料賃金_延べ従事月数 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Kyuryo_02_Total));
            page1.給料賃金_給料賃金_計 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Payroll_Total));
            page1.給料賃金_賞与_計 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Bonus_Total));
            page1.給料賃金_合計_計 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_04_Total));
            page1.給料賃金_源泉徴収税額_計 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_05_Total));

            page1.事業専従者_延べ従事月数 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_SenjuSha_03_Total));            
            // The rent total lands on Page2 while every other total in this method goes to Page1.
            page2.地代家賃_計 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Chidai_04_Total));

            return data;
        }

        #endregion

        #region 帳票出力用データの取り込み

        /// <summary>
        /// Fills the statement header: the business period start and end and the submission date
        /// are copied from the display settings, and the year comes from 年分().
        /// </summary>
        public override 所得税申告書 LoadChohyoHeadder(所得税申告書 data)
        {
            this.ThrowIfDisposed();
            data.収支内訳書_不動産所得用.事業期間_自 = data.表示設定.会計期間_自;
            data.収支内訳書_不動産所得用.事業期間_至 = data.表示設定.会計期間_至;
            data.収支内訳書_不動産所得用.提出年月日 = data.表示設定.提出日;
            data.収支内訳書_不動産所得用.年分 = this.年分();
            return data;
        }

        /// <summary>
        /// Fills Page1 for each index from page up to fudosanPager.PageNum minus 1, refilling an
        /// existing page object where the list has one and appending a new one otherwise. For
        /// example, with PageNum 3, a list of one page and page 0, index 0 is refilled and indexes
        /// 1 and 2 are appended. A page at or past PageNum leaves the list unchanged.
        /// </summary>
        public override 所得税申告書 LoadPage1(所得税申告書 data, Int32 page)
        {
            this.ThrowIfDisposed();
            for (Int32 i = page; i < fudosanPager.PageNum; i++)
            {
                if (i < data.収支内訳書_不動産所得用.Page1.Count)
                {
                    // The private overload fills the given object in place and returns it, so the
                    // same instance is stored back.
                    data.収支内訳書_不動産所得用.Page1[i] = LoadPage1(i, data.収支内訳書_不動産所得用.Page1[i]);
                }
                else
                {
                    // Each appended page is built by the private overload from null, which creates
                    // it before filling.
                    data.収支内訳書_不動産所得用.Page1.Add(LoadPage1(i, null));
                }
            }
            return data;
        }

        #region Pager
        /// <summary>
        /// Builds one Page1: only page 0 receives the taxpayer, tax-accountant, profit-and-loss,
        /// salary and family-worker fields, and every page receives the income-breakdown rows the
        /// pager assigns to it.
        /// </summary>
        private 収支内訳書_不動産所得用Page1 LoadPage1(Int32 page, 収支内訳書_不動産所得用Page1 data)
        {
            // 不足した場合は空データを追加する
            if (data == null)
            {
                // A missing page is created with default(JNendo) as its year argument.
                data = 収支内訳書_不動産所得用.CreatePage1(default(JNendo));
            }

            // 先頭ページのみに書き込むデータ
            if (page == 0)
            {
                // Identity and tax-accountant fields come from the common output manager; the
                // profit-and-loss and salary fields below come from the statement manager.
                data.住所_01.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address1);
                data.住所_02.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address2);
                data.職業.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_GyoshuName);
                data.フリガナ.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);
                data.氏名.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);
                data.電話番号_自宅_市外局番.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel1);
                data.電話番号_自宅_市内局番.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel2);
                data.電話番号_自宅_加入者番号.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel3);
                data.依頼税理士等_事務所所在地_01.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address1);
                data.依頼税理士等_事務所所在地_02.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address2);
                data.依頼税理士等_名称.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Name);
                data.依頼税理士等_電話番号_市外局番.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel1);
                data.依頼税理士等_電話番号_市内局番.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel2);
                data.依頼税理士等_電話番号_加入者番号.Value = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel3);
                data.事業主番号 = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Bango);
                data.損益名称_ニ.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Soneki_KamokuName_Ni);
                data.損益金額_01 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_01));
                data.損益金額_02 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_02));
                data.損益金額_03 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_03));
                data.損益金額_04 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_04));
                data.損益金額_05 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_05));
                data.損益金額_06 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_06));
                data.損益金額_07 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_07));
                data.損益金額_08 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_08));
                data.損益金額_09 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_09));
                data.損益金額_10 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_10));
                data.損益金額_イ = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_I));
                data.損益金額_ロ = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_RO));
                data.損益金額_11 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_11));
                data.損益金額_12 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_12));
                data.損益金額_13 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_13));
                data.損益金額_14 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_14));
                data.損益金額_15 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_15));
                // 損益金額_16 is read from the rent table's debt-interest id, not a Soneki id;
                // SavePage1 writes it back to that same id, so an edit to this line round-trips.
                data.損益金額_16 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Chidai_FusaiRishiAmount));
                data.損益金額_ハ = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_HA));
                data.損益金額_ニ = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_NI));
                data.損益金額_ホ = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Soneki_Amount_HO));

                // The income totals come from the adapter's Total record rather than outputMgr:
                // the yearly amount, key money, other and deposit totals.
                var fudosanShotokuRecord = fudosanAdapter.Total;
                data.年額_計 = ToDecimal(fudosanShotokuRecord.yearAmount);
                data.礼金_計 = ToDecimal(fudosanShotokuRecord.yachinAmount);
                data.その他_計 = ToDecimal(fudosanShotokuRecord.kakikaeAmount);
                data.保証金_計 = ToDecimal(fudosanShotokuRecord.hoshoAmount);

                // Row 0 of the Kyuryo ids is the individually named employee and row 1 the
                // aggregate other-employees line; 人分 is read without a row index.
                data.氏名1.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Kyuryo_01_Name, 0);
                data.年齢 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Kyuryo_01_Age, 0));
                data.従事月数 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Kyuryo_02, 0));
                data.給料賃金 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Payroll, 0));
                data.賞与 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Bonus, 0));
                data.源泉徴収税額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_05, 0));
                data.人分 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Kyuryo_01_Other));
                data.その他_従事月数 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Kyuryo_02, 1));
                data.その他_給料賃金 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Payroll, 1));
                data.その他_賞与 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Bonus, 1));
                data.その他_源泉徴収税額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kyuryo_05, 1));

                // 専従者の給与
                for (Int32 i = 0; i < data.事業専従者.Count; i++)
                {
                    // Family-worker rows are read for as many slots as the page object already
                    // has, with the slot index used as the row index in the output manager.
                    data.事業専従者[i].氏名.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_SenjuSha_01_Name, i);
                    data.事業専従者[i].年齢 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_SenjuSha_01_Age, i));
                    data.事業専従者[i].続柄.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_SenjuSha_02, i);
                    data.事業専従者[i].従事月数 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_SenjuSha_03, i));
                }
            }

            // 任意のページを書いていく
            fudosanPager.Mapping(page, (index, rec) =>
            {
                // Mapping calls back once for each income row placed on this page, passing the
                // slot index within the page and the record. Only the _V12 row type gets its area
                // normalised and possibly written back; other row types copy every field, area
                // included, as read.
                if (typeof(収支内訳書_不動産所得用Page1不動産所得収入内訳_V12) == data.不動産所得収入内訳[index].GetType())
                {
                    data.不動産所得収入内訳[index].貸家貸地等の別.Value = rec.貸家貸地等の別;
                    data.不動産所得収入内訳[index].用途.Value = rec.用途;
                    data.不動産所得収入内訳[index].所在地.Value = rec.所在地;
                    data.不動産所得収入内訳[index].住所.Value = rec.住所;
                    data.不動産所得収入内訳[index].氏名.Value = rec.氏名;
                    data.不動産所得収入内訳[index].契約期間_自 = rec.契約期間_自;
                    data.不動産所得収入内訳[index].契約期間_至 = rec.契約期間_至;

                    // The area as read is kept so the code can tell afterwards whether normalising
                    // changed it.
                    var openSizeData = rec.面積;
                    // ToDecimalString reformats rec.面積 with bounds 0 and 99999.9 and 1 as its last
                    // argument; the record itself is updated, so the form and any write-back both
                    // see the new value.
                    rec.面積 = KessanshoLogicBase.ToDecimalString(rec.面積, 0, 99999.9m, 1);

                    data.不動産所得収入内訳[index].面積 = rec.面積;
                    data.不動産所得収入内訳[index].月額 = rec.月額;
                    data.不動産所得収入内訳[index].年額 = rec.年額;
                    // The fee type is a nullable code; null becomes the YachinKBN default before
                    // YachinKBNToType maps it to the form's enum.
                    data.不動産所得収入内訳[index].礼金権利金更新料.種別 = KessanshoLogicBase.YachinKBNToType<収支内訳書_不動産所得用Page1不動産所得収入内訳礼金権利金更新料種別>((YachinKBN)rec.礼金権利金更新料_種別.GetValueOrDefault());
                    data.不動産所得収入内訳[index].礼金権利金更新料.金額 = rec.礼金権利金更新料_金額;
                    data.不動産所得収入内訳[index].その他 = rec.その他;
                    data.不動産所得収入内訳[index].保証金 = rec.保証金;

                    // When normalising changed the area, the record is converted to the adapter's
                    // record type and saved through fudosanAdapter.Modify, so the stored data
                    // matches the form; an unchanged area causes no write.
                    if (openSizeData != rec.面積 )
                    {
                        var record = KessanshoLogicBase.不動産所得の収支の内訳.Convert(rec);
                        fudosanAdapter.Modify(record);
                    }
                }
                else
                {
                    data.不動産所得収入内訳[index].貸家貸地等の別.Value = rec.貸家貸地等の別;
                    data.不動産所得収入内訳[index].用途.Value = rec.用途;
                    data.不動産所得収入内訳[index].所在地.Value = rec.所在地;
                    data.不動産所得収入内訳[index].住所.Value = rec.住所;
                    data.不動産所得収入内訳[index].氏名.Value = rec.氏名;
                    data.不動産所得収入内訳[index].契約期間_自 = rec.契約期間_自;
                    data.不動産所得収入内訳[index].契約期間_至 = rec.契約期間_至;
                    data.不動産所得収入内訳[index].面積 = rec.面積;
                    data.不動産所得収入内訳[index].月額 = rec.月額;
                    data.不動産所得収入内訳[index].年額 = rec.年額;
                    data.不動産所得収入内訳[index].礼金権利金更新料.種別 = KessanshoLogicBase.YachinKBNToType<収支内訳書_不動産所得用Page1不動産所得収入内訳礼金権利金更新料種別>((YachinKBN)rec.礼金権利金更新料_種別.GetValueOrDefault());
                    data.不動産所得収入内訳[index].礼金権利金更新料.金額 = rec.礼金権利金更新料_金額;
                    data.不動産所得収入内訳[index].その他 = rec.その他;
                    data.不動産所得収入内訳[index].保証金 = rec.保証金;
                }
            });

            return data;
        }
        #endregion

        /// <summary>
        /// Uses the same page-filling loop as LoadPage1, bounded by the base's _固定資産ページ数 instead of
        /// the pager, and passes isETax to each page fill.
        /// </summary>
        public override 所得税申告書 LoadPage2(所得税申告書 data, Int32 page, Boolean isETax)
        {
            this.ThrowIfDisposed();
            // With _固定資産ページ数 at 2, page 0 and an empty list, two new pages are appended.
            for (Int32 i = page; i < this._固定資産ページ数; i++)
            {
                if (i < data.収支内訳書_不動産所得用.Page2.Count)
                {
                    data.収支内訳書_不動産所得用.Page2[i] = this.LoadPage2(i, data.収支内訳書_不動産所得用.Page2[i], isETax);
                }
                else
                {
                    data.収支内訳書_不動産所得用.Page2.Add(this.LoadPage2(i, null, isETax));
                }
            }
            return data;
        }

        #region Pageごとのデータ
        /// <summary>
        /// Builds one Page2: page 0 alone gets the fixed-asset totals, borrowing, repair, holdings,
        /// rent, accountant-fee and note sections, and each page gets its share of fixed-asset
        /// detail rows.
        /// </summary>
        private 収支内訳書_不動産所得用Page2 LoadPage2(Int32 page, 収支内訳書_不動産所得用Page2 data, Boolean isETax)
        {
            // 不足した場合は空データを追加する
            if (data == null)
            {
                // Unlike CreatePage1, CreatePage2 takes no year argument.
                data = 収支内訳書_不動産所得用.CreatePage2();
            }

            // 先頭ページのみ表示されるデータ
            if (page == 0)
            {
                // The base calls back with the fixed-asset total record, and its five totals are
                // copied onto this page.
                this.固定資産合計欄マッピング((recf) =>
                {
                    data.固定資産_普通償却費_計 = recf.普通償却費;
                    data.固定資産_割増償却費_計 = recf.割増償却費;
                    data.固定資産_償却費合計_計 = recf.償却費合計;
                    data.固定資産_必要経費算入額_計 = recf.必要経費算入額;
                    data.固定資産_未償却残高_計 = recf.未償却残高;
                });

                // 借入金利子
                for (Int32 i = 0; i < data.借入金利子.Count; i++)
                {
                    // Each table on this page is filled for the number of slots the page object
                    // already provides, with the slot index used as the row index in the output
                    // manager.
                    data.借入金利子[i].住所.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Kariire_01_Address, i);
                    data.借入金利子[i].氏名.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Kariire_01_Name, i);
                    data.借入金利子[i].借入金等の金額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kariire_02, i));
                    data.借入金利子[i].借入金利子 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kariire_03, i));
                    data.借入金利子[i].必要経費算入額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Kariire_04, i));
                }

                // 修繕費の内訳
                data.修繕費_計 = 0;
                // The total is set to zero just before this loop, so reloading the same page
                // object starts the sum afresh instead of adding to an earlier total.
                for (Int32 i = 0; i < data.修繕費.Count; i++)
                {
                    data.修繕費[i].住所.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Shuzenhi_01_Address, i);
                    data.修繕費[i].氏名.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Shuzenhi_01_Name, i);
                    data.修繕費[i].工事資材品名 = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Shuzenhi_02, i);
                    data.修繕費[i].年月日 = this.outputMgr.GetDate(PsDataIdDef.W_Fudosan_Shuzenhi_03_Date, i);
                    data.修繕費[i].金額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Shuzenhi_03_Amount, i));
                    data.修繕費[i].必要経費算入額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Shuzenhi_04, i));

                    // Sum adds each row's deductible amount; for example, 30000 and 12000 make
                    // 42000.
                    data.修繕費_計 = Sum(data.修繕費_計, data.修繕費[i].必要経費算入額);
                }

                // 地代家賃の内訳
                data.住宅用_一戸建_数量 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Hoyu_Jutaku_Kodate));
                // Holding counts are read as longs except the two total floor areas, which are
                // doubles; SavePage2 writes them back with matching SetLong and SetDouble calls.
                data.住宅用_一戸建以外_数量 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Hoyu_Jutaku_KodateIgai));
                data.住宅用_契約件数_数量 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Hoyu_Jutaku_KeiyakuSu));
                data.住宅用_総面積_数量 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Hoyu_Jutaku_Menseki));
                data.住宅用以外_一戸建_数量 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Hoyu_JutakuIgai_Kodate));
                data.住宅用以外_一戸建以外_数量 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Hoyu_JutakuIgai_KodateIgai));
                data.住宅用以外_契約件数_数量 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Hoyu_JutakuIgai_KeiyakuSu));
                data.住宅用以外_総面積_数量 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Hoyu_JutakuIgai_Menseki));
                data.駐車場_屋根付_数量 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Hoyu_Chushajo_Yane));
                data.駐車場_青空_数量 = ToDecimal(this.outputMgr.GetLong(PsDataIdDef.W_Fudosan_Hoyu_Chushajo_Aozora));

                for (Int32 i = 0; i < data.地代家賃.Count; i++)
                {
                    data.地代家賃[i].住所.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Chidai_01_Address, i);
                    data.地代家賃[i].氏名.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Chidai_01_Name, i);
                    data.地代家賃[i].賃借物件.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Chidai_02, i);
                    // The rent fee type is read as a KBN code, cast to YachinKBN and mapped to the
                    // Page2 enum; SavePage2 reverses this with YachinKBNFromType.
                    data.地代家賃[i].権利金または更新料.種別 = KessanshoLogicBase.YachinKBNToType<収支内訳書_不動産所得用Page2地代家賃権利金または更新料種別>((YachinKBN)this.outputMgr.GetKBN(PsDataIdDef.W_Fudosan_Chidai_03_KBN, i));
                    data.地代家賃[i].権利金または更新料.金額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Chidai_03_KenriAmount, i));
                    data.地代家賃[i].賃借料 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Chidai_03_YachinAmount, i));
                    data.地代家賃[i].必要経費算入額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Chidai_04, i));
                }

                // 税理士への報酬等の内訳
                for (Int32 i = 0; i < data.税理士等の報酬.Count; i++)
                {
                    data.税理士等の報酬[i].住所.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Zeirishi_01_Address, i);
                    data.税理士等の報酬[i].氏名.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Zeirishi_01_Name, i);
                    data.税理士等の報酬[i].報酬等の金額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Zeirishi_02, i));
                    data.税理士等の報酬[i].必要経費算入額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Zeirishi_03, i));
                    data.税理士等の報酬[i].源泉徴収税額 = ToDecimal(this.outputMgr.GetDouble(PsDataIdDef.W_Fudosan_Zeirishi_04, i));
                }

                // 収入金額・必要経費等の内容のうち特別な事情があった場合は...
                for (Int32 j = 0; j < data.特殊事情.Count; j++)
                {
                    // Notes use j as the row index, one string per slot.
                    data.特殊事情[j].特殊事情.Value = this.outputMgr.GetString(PsDataIdDef.W_Fudosan_Note, j);
                }
            }

            // 固定資産明細表
            this.固定資産マッピング(isETax, page, (index, rec) =>
            {
                // 固定資産マッピング selects the detail rows for this page, with isETax passed through, and
                // each field of the record is copied to the slot at index.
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
                data.固定資産[index].割増償却費 = rec.割増償却費;
                data.固定資産[index].償却費合計 = rec.償却費合計;
                data.固定資産[index].事業専用割合 = rec.事業専用割合;
                data.固定資産[index].必要経費算入額 = rec.必要経費算入額;
                data.固定資産[index].未償却残高 = rec.未償却残高;
                data.固定資産[index].摘要 = rec.摘要;
            });

            return data;
        }
        #endregion

        #endregion

        #region 帳票情報の書き出し

        /// <summary>
        /// Writes back only the first page of each part, Page1 then Page2; both lists must hold at
        /// least one page, and fields filled from the common manager or the adapter are not written
        /// here.
        /// </summary>
        public override void UpdateChohyoData(所得税申告書 data)
        {
            this.ThrowIfDisposed();
            this.SavePage1(data.収支内訳書_不動産所得用.Page1[0]);
            this.SavePage2(data.収支内訳書_不動産所得用.Page2[0]);
        }

        /// <summary>
        /// ページ1
        /// </summary>
        /// <param name="data">データ</param>
        private void SavePage1(収支内訳書_不動産所得用Page1 data)
        {
            this.ThrowIfDisposed();
            this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Chidai_FusaiRishiAmount, ToDouble(data.損益金額_16));
            this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Kyuryo_01_Name, data.氏名1.Value, 0);
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Kyuryo_01_Age, ToInt32(data.年齢), 0);
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Kyuryo_02, ToInt32(data.従事月数), 0);
            this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Payroll, ToDouble(data.給料賃金), 0);
            this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Bonus, ToDouble(data.賞与), 0);
            this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Kyuryo_05, ToDouble(data.源泉徴収税額), 0);
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Kyuryo_01_Other, ToInt32(data.人分));
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Kyuryo_02, ToInt32(data.その他_従事月数), 1);
            this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Payroll, ToDouble(data.その他_給料賃金), 1);
            this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Kyuryo_03_Bonus, ToDouble(data.その他_賞与), 1);
            this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Kyuryo_05, ToDouble(data.その他_源泉徴収税額), 1);

            // Family-worker rows are written for every slot on the page, so each slot's current
            // value, blank or not, replaces the stored row at that index.
            for (Int32 j = 0; j < data.事業専従者.Count; j++)
            {
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_SenjuSha_01_Name, data.事業専従者[j].氏名.Value, j);
                this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_SenjuSha_01_Age, ToInt32(data.事業専従者[j].年齢), j);
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_SenjuSha_02, data.事業専従者[j].続柄.Value, j);
                this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_SenjuSha_03, ToInt32(data.事業専従者[j].従事月数), j);
            }
        }

        /// <summary>
        /// ページ2
        /// </summary>
        /// <param name="data">データ</param>
        private void SavePage2(収支内訳書_不動産所得用Page2 data)
        {
            // Writes each Page2 section back under the ids and row indexes LoadPage2 read it from;
            // the fixed-asset totals and rows and 修繕費_計 are not written.
            this.ThrowIfDisposed();
            for (Int32 j = 0; j < data.借入金利子.Count; j++)
            {
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Kariire_01_Address, data.借入金利子[j].住所.Value, j);
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Kariire_01_Name, data.借入金利子[j].氏名.Value, j);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Kariire_02, ToDouble(data.借入金利子[j].借入金等の金額), j);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Kariire_03, ToDouble(data.借入金利子[j].借入金利子), j);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Kariire_04, ToDouble(data.借入金利子[j].必要経費算入額), j);
            }

            for (Int32 i = 0; i < data.修繕費.Count; i++)
            {
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Shuzenhi_01_Address, data.修繕費[i].住所.Value, i);
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Shuzenhi_01_Name, data.修繕費[i].氏名.Value, i);
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Shuzenhi_02, data.修繕費[i].工事資材品名, i);
                this.outputMgr.SetDate(PsDataIdDef.W_Fudosan_Shuzenhi_03_Date, data.修繕費[i].年月日, i);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Shuzenhi_03_Amount, ToDouble(data.修繕費[i].金額), i);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Shuzenhi_04, ToDouble(data.修繕費[i].必要経費算入額), i);
            }

            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Hoyu_Jutaku_Kodate, ToInt32(data.住宅用_一戸建_数量));
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Hoyu_Jutaku_KodateIgai, ToInt32(data.住宅用_一戸建以外_数量));
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Hoyu_Jutaku_KeiyakuSu, ToInt32(data.住宅用_契約件数_数量));
            this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Hoyu_Jutaku_Menseki, ToDouble(data.住宅用_総面積_数量));
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Hoyu_JutakuIgai_Kodate, ToInt32(data.住宅用以外_一戸建_数量));
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Hoyu_JutakuIgai_KodateIgai, ToInt32(data.住宅用以外_一戸建以外_数量));
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Hoyu_JutakuIgai_KeiyakuSu, ToInt32(data.住宅用以外_契約件数_数量));
            this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Hoyu_JutakuIgai_Menseki, ToDouble(data.住宅用以外_総面積_数量));
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Hoyu_Chushajo_Yane, ToInt32(data.駐車場_屋根付_数量));
            this.outputMgr.SetLong(PsDataIdDef.W_Fudosan_Hoyu_Chushajo_Aozora, ToInt32(data.駐車場_青空_数量));

            for (Int32 i = 0; i < data.地代家賃.Count; i++)
            {
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Chidai_01_Address, data.地代家賃[i].住所.Value, i);
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Chidai_01_Name, data.地代家賃[i].氏名.Value, i);
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Chidai_02, data.地代家賃[i].賃借物件.Value, i);
                // YachinKBNFromType turns the form's enum back into the code that SetKBN stores,
                // reversing the mapping used on load.
                this.outputMgr.SetKBN(PsDataIdDef.W_Fudosan_Chidai_03_KBN, KessanshoLogicBase.YachinKBNFromType<収支内訳書_不動産所得用Page2地代家賃権利金または更新料種別>(data.地代家賃[i].権利金または更新料.種別), i);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Chidai_03_KenriAmount, ToDouble(data.地代家賃[i].権利金または更新料.金額), i);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Chidai_03_YachinAmount, ToDouble(data.地代家賃[i].賃借料), i);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Chidai_04, ToDouble(data.地代家賃[i].必要経費算入額), i);
            }

            for (Int32 i = 0; i < data.税理士等の報酬.Count; i++)
            {
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Zeirishi_01_Address, data.税理士等の報酬[i].住所.Value, i);
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Zeirishi_01_Name, data.税理士等の報酬[i].氏名.Value, i);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Zeirishi_02, ToDouble(data.税理士等の報酬[i].報酬等の金額), i);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Zeirishi_03, ToDouble(data.税理士等の報酬[i].必要経費算入額), i);
                this.outputMgr.SetDouble(PsDataIdDef.W_Fudosan_Zeirishi_04, ToDouble(data.税理士等の報酬[i].源泉徴収税額), i);
            }

            for (Int32 j = 0; j < data.特殊事情.Count; j++)
            {
                this.outputMgr.SetString(PsDataIdDef.W_Fudosan_Note, data.特殊事情[j].特殊事情.Value, j);
            }
        }
        #endregion

        #region キャッシュ類のリロード

        /// <summary>
        /// Reloads the base caches first and then the real-estate adapter's cache, so later reads
        /// of fudosanAdapter see the reloaded data.
        /// </summary>
        public override void ReloadSeparatelyCache()
        {
            base.ReloadSeparatelyCache();
            this.fudosanAdapter.ReloadCache();
        }

        #endregion

        #region 不動産所得収入内訳

        /// <summary>
        /// Configures the pager from fudosanAdapter with the e-Tax flag and countPerPage;
        /// LoadPage1's page count and row placement depend on this having run.
        /// </summary>
        public override void SetupFudosanShotokuMapping(bool isETax, int countPerPage)
        {
            this.ThrowIfDisposed();
            fudosanPager.Setup(isETax, countPerPage, fudosanAdapter);
        }

        #endregion
        #endregion

        #endregion
    }
}
