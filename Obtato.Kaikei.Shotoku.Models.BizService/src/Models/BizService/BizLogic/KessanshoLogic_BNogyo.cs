/*
 * Maps the farm-income blue-return statement model to and from numbered stored items. The
 * constructor builds the wrappers once: a common header manager, a statement manager and, in the
 * concurrent-business case, a second statement manager. The Load methods read each page's entered
 * fields. UpdateChohyoData writes the same fields back through one Save method per page.
 * SumUpInternalKaikei then pulls the column totals and per-row sums that the Load and Save pairs
 * leave out. Several row lists share one running index per id set, so list order and lengths must
 * match between loading and saving, and every public override calls ThrowIfDisposed before
 * touching a manager.
 */
using System;
using System.Text;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.Wrapper;
using Prop = Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using static Obtato.Kaikei.Shotoku.Data.申告設定;

    /// <summary>
    /// Logic for the farm-income blue-return statement. Each Load method pulls stored values from
    /// the output managers by numeric item id into the statement model. Each Save method writes the
    /// editable ones back under the same ids. SumUpInternalKaikei re-reads the totals that are
    /// computed from those entries.
    /// </summary>
    public class KessanshoLogic_BNogyo : KessanshoLogicBase
    {
        /// <summary>
        /// The container goes to the base constructor first and only then are the wrappers built.
        /// If any Resolve call throws, the exception comes out of this constructor rather than out
        /// of a later Load or Save call.
        /// </summary>
        public KessanshoLogic_BNogyo(IInstanceContainer container)
            : base(container)
        {
            // Runs from the constructor, so the managers exist before any Load or Save call. It
            // relies on the base constructor having already set jigyoshoAdapter and container.
            InitalizeOutputMgr();
        }

        /// <summary>
        /// Each wrapper pairs one resolved component with a data-control adapter and the
        /// business-site adapter. All Get and Set calls in this class go through these wrappers,
        /// never through the raw components. If this method is called a second time, isMain, the
        /// common manager, the depreciation adapter and outputMgr are each replaced by newly built
        /// objects.
        /// </summary>
        protected void InitalizeOutputMgr()
        {
            // Marks this instance as the main statement. outputMgrSub is only created for the
            // concurrent-business case below.
            isMain = true;
            // The common manager serves the header and taxpayer fields (ids 107 to 125). outputMgr
            // serves every statement-specific id from 21000 upward.
            commonOutputMgr = new PsKessanShoCommonOutputManagerWrapper(
                    container.Resolve<IPsKessanShoCommonOutputManager>(Prop.決算書共通データ出力マネージャ_青色),
                    container.Resolve<IDataCtrlAdapter>(),
                    jigyoshoAdapter.adapter);
            // None of these constructions reads another wrapper, so the order of the three
            // assignments could change without affecting the result. Each one calls
            // container.Resolve for its own data-control adapter.
            genkaShokyakuAdapter = new PsGenkaShokyakuListAdapterWrapper(
                    container.Resolve<IPsGenkaShokyakuListAdapter>(Prop.減価償却アダプタ名称_主業農業),
                    container.Resolve<IDataCtrlAdapter>(),
                    jigyoshoAdapter.adapter);
            // outputMgr is the manager behind every statement-specific Get and Set in this class.
            // Every Load, Save and SumUp method below depends on this assignment having run.
            outputMgr = new PsKessanShoOutputManagerWrapper(
                    container.Resolve<IPsKessanShoOutputManager>(Prop.決算書データ出力マネージャー_主業青農),
                    container.Resolve<IDataCtrlAdapter>(),
                    jigyoshoAdapter.adapter);

            // When the condition is false, outputMgrSub is never assigned here. Any code that
            // reads it has to tolerate that.
            if (jigyoshoAdapter.IsFudosanKengyo)
            {
                // Built like outputMgr, with the same data-control and business-site adapter
                // arguments. The only difference is the resource name passed to Resolve.
                outputMgrSub = new PsKessanShoOutputManagerWrapper(
                    container.Resolve<IPsKessanShoOutputManager>(Prop.決算書データ出力マネージャー_青兼業),
                    container.Resolve<IDataCtrlAdapter>(),
                    jigyoshoAdapter.adapter);
            }
        }

        #region SumUpInternalKaikei

        /// <summary>
        /// Refreshes only the derived totals after entries have been saved. Page2[0], Page3[0] and
        /// Page4 must already exist, or the indexers throw.
        /// </summary>
        public override 所得税申告書 SumUpInternalKaikei(所得税申告書 data)
        {
            ThrowIfDisposed();

            // Only the first page 2 sheet is refreshed; any later sheets keep whatever totals they
            // held. The fields set in this method are ones LoadPage2 leaves untouched. A full
            // refresh of page 2 therefore takes LoadPage2 followed by this method.
            青色申告決算書_農業所得用Page2 p2 = data.青色申告決算書_農業所得用.Page2[0];
            // Each (decimal?) cast from the double value throws OverflowException if the stored
            // value is NaN, infinite or beyond the decimal range.
            p2.耕作面積 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_02_SubTotal);
            // Sub-total ids are read without an index, so each gives one value for a whole column
            // rather than one per row. Sales and home consumption are read twice, once from a
            // SubTotal id and once from a Total id, into separate fields.
            p2.農産物期首棚卸高_金額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_05_SubTotal);
            p2.販売金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06_SubTotal);
            p2.家事事業消費金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07_SubTotal);
            p2.農産物期末棚卸高_金額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_09_SubTotal);
            p2.販売金額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06_Total);
            p2.家事事業消費金額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07_Total);
            // Miscellaneous income gets only its total here. Its rows are loaded in LoadP2収入金額の内訳
            // under their own index from 0.
            p2.雑収入_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_ZatsuShunyu_02_Total);
            // These inventory totals use the same Tanaoroshi id family as the rows that
            // LoadP2農産物以外の棚卸高の内訳 fills and Save_Page2 writes.
            p2.期首棚卸高_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_03_Total);
            p2.期末棚卸高_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_05_Total);

            // Per-row totals (21295) are read here rather than in LoadP2雇人費の内訳. They are computed
            // values and Save_Page2 never writes them.
            for (int i = 0; i < p2.雇人費内訳.Count; i++)
            {
                // Only rows that exist in the model are refreshed. A stored row at an index of
                // Count or more is not read by this loop, except the single "other" row read just
                // below.
                p2.雇人費内訳[i].支給額_合計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_05, i);
            }
            // The "other" employee row sits at index Count, one past the named rows. With 5 named
            // rows, it is read from index 5.
            p2.雇人費内訳_その他_支給額_合計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_05, p2.雇人費内訳.Count);
            // The day-count total comes through GetLong. Converting a long to decimal? cannot
            // overflow, unlike the double-to-decimal casts around it.
            p2.雇人費内訳_日数_計 = (decimal?)outputMgr.GetLong(PsDataIdDef.B_Nogyo_KoyoHi_02_Total);
            p2.雇人費内訳_支給額_現金_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_03_Total);
            p2.雇人費内訳_支給額_現物_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_04_Total);
            p2.雇人費内訳_支給額_合計_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_05_Total);
            p2.雇人費内訳_源泉徴収税額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_06_Total);
            // Same pattern as the employee rows. 21336 is a computed per-row total that is never
            // saved.
            for (int i = 0; i < p2.専従者給与.Count; i++)
            {
                p2.専従者給与[i].合計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_SenjuSha_07, i);
            }
            // Months worked also come through GetLong, so this conversion cannot overflow either.
            // The money totals below go through GetDouble.
            p2.専従者給与_延べ従事月数 = (decimal?)outputMgr.GetLong(PsDataIdDef.B_Nogyo_SenjuSha_04_Total);
            p2.専従者給与_専従者給与_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_SenjuSha_05_Total);
            p2.専従者給与_賞与_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_SenjuSha_06_Total);
            p2.専従者給与_合計_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_SenjuSha_07_Total);
            p2.専従者給与_源泉徴収税額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_SenjuSha_08_Total);

            // Page3[0] is the sheet that LoadPage3 fills with the rearing-cost and rent tables
            // when page is 0, so those tables' totals are written only to it.
            青色申告決算書_農業所得用Page3 p3 = data.青色申告決算書_農業所得用.Page3[0];
            // Items 21455, 21457 and 21459 are the derived columns of each rearing-cost row. They
            // are only filled here, and Save_Page3 skips them.
            for (int i = 0; i < p3.育成費用.Count; i++)
            {
                p3.育成費用[i].育成費用明細_3 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_06, i);
                p3.育成費用[i].育成費用明細_5 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_08, i);
                p3.育成費用[i].翌年への繰越額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_10, i);
            }
            // The column totals below are single values read without an index, one for each
            // rearing-cost column, including the derived columns 3 and 5.
            p3.前年からの繰越額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_03_Total);
            p3.育成費用明細_1_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_04_Total);
            p3.育成費用明細_2_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_05_Total);
            p3.育成費用明細_3_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_06_Total);
            p3.育成費用明細_4_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_07_Total);
            p3.育成費用明細_5_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_08_Total);
            p3.取得価額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_09_Total);
            p3.翌年への繰越額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_10_Total);

            // Rent gets a total only for the amount paid. No total is read for the area column, or
            // for the interest or fee tables.
            p3.地代家賃_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Chidai_04_Total);

            // Page4 is a single object rather than a list, so it needs no sheet index, and no
            // check is made that it is present.
            青色申告決算書_農業所得用Page4 p4 = data.青色申告決算書_農業所得用.Page4;
            // Item ホ is derived. Only イ through ニ are written back in Save_Page4.
            p4.貸倒引当金繰入額_ホ = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kashidaore_05);

            // Returns the same instance it was given, after changing it in place, so the caller's
            // reference and the return value point at the same data.
            return data;
        }

        #endregion

        #region SetTokubetsuKanjoFlg

        public override void SetTokubetsuKanjoFlg()
        {
            // Passes this statement's flag id to the base overload, which does all the work. The
            // other statement types choose their id the same way.
            ThrowIfDisposed();
            // 21626 is the item id handed to the base implementation for this statement type.
            SetTokubetsuKanjoFlg(PsDataIdDef.B_Nogyo_UseSPKojo);
        }

        #endregion

        #region SetCurrentFudosanAmount

        public override void SetCurrentFudosanAmount()
        {
            // Passes this statement's deduction id to the base overload that takes an id. This
            // method adds nothing else.
            ThrowIfDisposed();
            // 21620 is the same id that LoadP4青色申告特別控除額 reads into 青色申告特別控除額_ヘ.
            SetCurrentFudosanAmount(PsDataIdDef.B_Nogyo_Kojo_01);
        }

        #endregion

        #region LoadChohyoHeadder

        public override 所得税申告書 LoadChohyoHeadder(所得税申告書 data)
        {
            ThrowIfDisposed();
            // The business period and filing date come from the display settings, not from the
            // output managers.
            data.青色申告決算書_農業所得用.事業期間_自 = data.表示設定.会計期間_自;
            // The start and end of the period are copied as they are, with no check that the start
            // comes before the end.
            data.青色申告決算書_農業所得用.事業期間_至 = data.表示設定.会計期間_至;
            data.青色申告決算書_農業所得用.提出年月日 = data.表示設定.提出日;
            // 年分 is a base-class method. The year comes from there, not from either manager.
            data.青色申告決算書_農業所得用.年分 = 年分();
            // The business owner number is the only header value read from the common manager. The
            // header reads nothing from outputMgr.
            data.青色申告決算書_農業所得用.事業主番号 = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Bango);
            return data;
        }

        #endregion

        #region LoadPage1, LoadPage2, LoadPage3, LoadPage4

        #region LoadPage1

        /// <summary>
        /// The page argument is not used; page 1 is a single sheet.
        /// </summary>
        public override 所得税申告書 LoadPage1(所得税申告書 data, int page)
        {
            ThrowIfDisposed();
            // The private overload takes the page object and the deduction settings separately.
            // data.控除額設定 must not be null, because amount 47 is read from it during the profit and
            // loss section.
            data.青色申告決算書_農業所得用.Page1 = this.LoadPage1(
                data.青色申告決算書_農業所得用.Page1, data.控除額設定);
            return data;
        }

        /// <summary>
        /// Fills the taxpayer and tax-accountant text fields from the common manager, then the
        /// profit and loss section.
        /// </summary>
        private 青色申告決算書_農業所得用Page1 LoadPage1(
            青色申告決算書_農業所得用Page1 data, 控除額設定 koujoData)
        {
            ThrowIfDisposed();

            // 事業者情報

            data.住所_01.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address1);
            // Each text field is set through .Value on an object the page already holds. If a
            // member such as 住所_02 were null, the assignment would throw before the remaining
            // fields were filled.
            data.住所_02.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address2);
            data.フリガナ.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);
            data.氏名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);
            data.業種名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_GyoshuName);
            data.農園名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Yago);
            data.電話番号_自宅_市外局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel1);
            data.電話番号_自宅_市内局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel2);
            data.電話番号_自宅_加入者番号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel3);

            // The tax-accountant block follows the same three-part phone layout as the taxpayer
            // block. Each part is a separate common id read on its own.
            data.依頼税理士等_事務所所在地_01.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address1);
            data.依頼税理士等_事務所所在地_02.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address2);
            data.依頼税理士等_名称.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Name);
            data.依頼税理士等_電話番号_市外局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel1);
            data.依頼税理士等_電話番号_市内局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel2);
            data.依頼税理士等_電話番号_加入者番号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel3);

            // Page 1 ends with the profit and loss section, which reads from outputMgr rather than
            // from the common manager used above.
            return LoadP1損益計算書(data, koujoData);
        }

        /// <summary>
        /// Reads the user-named row labels (26 to 29, 38, 39, 43, 44) and amounts 01 to 49. Amounts
        /// 01 to 46 map to ids 21050 to 21095, which is the row number plus 21049.
        /// </summary>
        private 青色申告決算書_農業所得用Page1 LoadP1損益計算書(
            青色申告決算書_農業所得用Page1 data, 控除額設定 koujoData)
        {
            ThrowIfDisposed();

            // Only these eight rows read a caption from outputMgr; no other row label is set in
            // this method. Save_Page1 does not write any of these captions back.
            data.損益名称_26.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Soneki_KamokuName_26);
            data.損益名称_27.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Soneki_KamokuName_27);
            data.損益名称_28.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Soneki_KamokuName_28);
            data.損益名称_29.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Soneki_KamokuName_29);
            data.損益名称_38.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Soneki_KamokuName_38);
            data.損益名称_39.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Soneki_KamokuName_39);
            data.損益名称_43.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Soneki_KamokuName_43);
            data.損益名称_44.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Soneki_KamokuName_44);

            // Amounts are read one line per row with no loop, from 01 through 46, then 48 and 49.
            // Adding a row to the form means adding a line here. Each double-to-decimal cast can
            // throw on a stored value outside the decimal range.
            data.損益金額_01 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_01);
            data.損益金額_02 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_02);
            data.損益金額_03 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_03);
            data.損益金額_04 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_04);
            data.損益金額_05 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_05);
            data.損益金額_06 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_06);
            data.損益金額_07 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_07);
            data.損益金額_08 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_08);
            data.損益金額_09 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_09);
            data.損益金額_10 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_10);
            data.損益金額_11 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_11);
            data.損益金額_12 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_12);
            data.損益金額_13 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_13);
            data.損益金額_14 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_14);
            data.損益金額_15 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_15);
            data.損益金額_16 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_16);
            data.損益金額_17 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_17);
            data.損益金額_18 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_18);
            data.損益金額_19 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_19);
            data.損益金額_20 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_20);
            data.損益金額_21 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_21);
            data.損益金額_22 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_22);
            data.損益金額_23 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_23);
            data.損益金額_24 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_24);
            data.損益金額_25 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_25);
            data.損益金額_26 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_26);
            data.損益金額_27 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_27);
            data.損益金額_28 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_28);
            data.損益金額_29 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_29);
            data.損益金額_30 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_30);
            data.損益金額_31 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_31);
            data.損益金額_32 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_32);
            data.損益金額_33 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_33);
            data.損益金額_34 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_34);
            data.損益金額_35 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_35);
            data.損益金額_36 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_36);
            data.損益金額_37 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_37);
            data.損益金額_38 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_38);
            data.損益金額_39 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_39);
            data.損益金額_40 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_40);
            data.損益金額_41 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_41);
            data.損益金額_42 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_42);
            data.損益金額_43 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_43);
            data.損益金額_44 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_44);
            data.損益金額_45 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_45);
            data.損益金額_46 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_46);
            // Amount 47 comes from the deduction settings passed in, not from outputMgr, so id
            // 21096 is never read.
            data.損益金額_47 = koujoData.控除額;
            // Amount 48 goes back to reading from outputMgr after the settings-based amount 47.
            data.損益金額_48 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Soneki_Amount_48);
            // Amount 49 uses id 21610. It is the only page 1 value that Save_Page1 writes back.
            data.損益金額_49 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_NikuGyuTokurei);

            // 4.貸倒引当金の計算は、Page4にて出力

            return data;
        }
        #endregion
        #region LoadPage2
        /// <summary>
        /// The page and isETax arguments are not used; only the first page 2 sheet is filled.
        /// </summary>
        public override 所得税申告書 LoadPage2(所得税申告書 data, int page, bool isETax)
        {
            ThrowIfDisposed();
            // The private overload returns the same object it receives, so the assignment leaves
            // the list entry unchanged. Page2 must already hold at least one sheet, or the indexer
            // throws before any read.
            data.青色申告決算書_農業所得用.Page2[0] =
                LoadPage2(data.青色申告決算書_農業所得用.Page2[0]);
            return data;
        }

        /// <summary>
        /// Section order matters for the income and inventory sections, because each one uses a
        /// running index.
        /// </summary>
        private 青色申告決算書_農業所得用Page2 LoadPage2(青色申告決算書_農業所得用Page2 data)
        {
            ThrowIfDisposed();

            // Page 2 repeats the taxpayer's furigana and name from the common manager, separately
            // from page 1.
            data.フリガナ.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);
            data.氏名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);
            // The income rows and the inventory rows use different id sets, and each method starts
            // its own index at 0. Only the order of the lists inside each method affects which
            // stored row a model row reads.
            LoadP2収入金額の内訳(data);
            LoadP2農産物以外の棚卸高の内訳(data);

            // The employee and family-worker tables index each list from 0. Their position after
            // the sections above does not change which stored rows they read.
            LoadP2雇人費の内訳(data);
            LoadP2専従者給与の内訳(data);

            return data;
        }

        /// <summary>
        /// The four crop and livestock lists share one id set (21200 to 21208) and one running
        /// index. With 3 paddy rows and 2 orchard rows, the orchard rows read indexes 3 and 4.
        /// Save_Page2 must walk the lists in the same order and with the same counts.
        /// </summary>
        private void LoadP2収入金額の内訳(青色申告決算書_農業所得用Page2 data)
        {
            // index counts rows across all four crop and livestock lists. For example, 3 paddy
            // rows, 2 orchard rows and 1 special-facility row put the first livestock row at index
            // 6.
            int index = 0;
            #region 収入金額の内訳 - 田畑
            // Only the first element's runtime type is checked, so the list is assumed to hold a
            // single row type. An empty list takes the else branch, which then does nothing.
            if (0 < data.収入金額内訳_田畑.Count && data.収入金額内訳_田畑[0].GetType() == typeof(青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12))
            {
                foreach (var item in data.収入金額内訳_田畑)
                {
                    // The category is a plain string assigned directly, not through .Value.
                    // Planted area goes through the double-to-decimal cast like the money columns.
                    item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_01, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, index);
                    // On the newer row type, quantities pass through ToDecimalString with a range
                    // and a number of decimals. Harvest uses 0 to 99999.9 with 1 decimal;
                    // inventory quantities use 0 to 9999.99 with 2 decimals.
                    item.本年収穫量.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_03, index), 0, 99999.9M, 1);//本年収穫量（小数点１桁）
                    item.農産物期首棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_04, index), 0, 9999.99M, 2);//期首棚卸高数量（小数点２桁）
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_05, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, index);
                    item.農産物期末棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_08, index), 0, 9999.99M, 2);//期末棚卸高数量（小数点２桁）
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_09, index);
                    // index goes up by one per row in both branches. The newer and older row types
                    // use the same number of indexes, and the next list starts at the same place
                    // either way.
                    index += 1;
                }
            }
            else    //古い型のままだったら
            {
                // The older row type gets the stored strings unchanged, without range or decimal
                // limits.
                foreach (var item in data.収入金額内訳_田畑)
                {
                    // The older branch writes the stored strings straight into the three quantity
                    // fields. Whatever text is stored shows up unchanged in the model.
                    item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_01, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, index);
                    item.本年収穫量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_03, index);
                    item.農産物期首棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_04, index);
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_05, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, index);
                    item.農産物期末棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_08, index);
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_09, index);
                    index += 1;
                }
            }
            #endregion
            #region 収入金額の内訳 - 果樹
            // index is deliberately not reset here; orchard rows continue after the paddy rows.
            if (0 < data.収入金額内訳_果樹.Count && data.収入金額内訳_果樹[0].GetType() == typeof(青色申告決算書_農業所得用Page2収入金額内訳_果樹_V12))
            {
                foreach (var item in data.収入金額内訳_果樹)
                {
                    // Orchard rows use the same nine ids as paddy rows. Only the index value
                    // separates one list's stored rows from the other's.
                    item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_01, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, index);
                    item.本年収穫量.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_03, index), 0, 99999.9M, 1);//本年収穫量（小数点１桁）
                    item.農産物期首棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_04, index), 0, 9999.99M, 2);//期首棚卸高数量（小数点２桁）
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_05, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, index);
                    item.農産物期末棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_08, index), 0, 9999.99M, 2);//期末棚卸高数量（小数点２桁）
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_09, index);
                    index += 1;
                }
            }
            else    //古い型のままだったら
            {
                foreach (var item in data.収入金額内訳_果樹)
                {
                    item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_01, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, index);
                    item.本年収穫量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_03, index);
                    item.農産物期首棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_04, index);
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_05, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, index);
                    item.農産物期末棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_08, index);
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_09, index);
                    index += 1;
                }
            }
            #endregion
            #region 収入金額の内訳 - 特殊施設
            // Continues the same running index after the orchard rows.
            if (0 < data.収入金額内訳_特殊施設.Count && data.収入金額内訳_特殊施設[0].GetType() == typeof(青色申告決算書_農業所得用Page2収入金額内訳_特殊施設_V12))
            {
                foreach (var item in data.収入金額内訳_特殊施設)
                {
                    // Special-facility rows again share the nine crop ids. Their planted area and
                    // quantities are handled exactly as in the paddy and orchard lists.
                    item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_01, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, index);
                    item.本年収穫量.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_03, index), 0, 99999.9M, 1);//本年収穫量（小数点１桁）
                    item.農産物期首棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_04, index), 0, 9999.99M, 2);//期首棚卸高数量（小数点２桁）
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_05, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, index);
                    item.農産物期末棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_08, index), 0, 9999.99M, 2);//期末棚卸高数量（小数点２桁）
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_09, index);
                    index += 1;
                }
            }
            else    //古い型のままだったら
            {
                foreach (var item in data.収入金額内訳_特殊施設)
                {
                    item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_01, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, index);
                    item.本年収穫量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_03, index);
                    item.農産物期首棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_04, index);
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_05, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, index);
                    item.農産物期末棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_08, index);
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_09, index);
                    index += 1;
                }
            }
            #endregion
            #region 収入金額の内訳 - 畜産物その他
            // Livestock rows reuse 21201 for head count and 21202 for head produced. They skip the
            // inventory ids 21203, 21204, 21207 and 21208.
            if (0 < data.収入金額内訳_畜産物その他.Count && data.収入金額内訳_畜産物その他[0].GetType() == typeof(青色申告決算書_農業所得用Page2収入金額内訳_畜産物その他_V12))
            {
                foreach (var item in data.収入金額内訳_畜産物その他)
                {
                    item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_01, index);
                    // Head count is limited to 0 to 999999 on the newer row type. Head produced is
                    // formatted with 0 decimals over the same range.
                    item.飼育頭羽数 = ValidRange((decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, index), 0, 999999M);
                    item.生産頭羽数.Value = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_03, index), 0, 999999M, 0);
                    // Sales and home consumption use the same ids as the crop rows, under the
                    // livestock rows' share of the running index.
                    item.販売金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, index);
                    index += 1;
                }
            }
            else    //古い型のままだったら
            {
                foreach (var item in data.収入金額内訳_畜産物その他)
                {
                    item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_01, index);
                    // Older livestock rows get the stored head count with no range check. The
                    // newer type passes it through ValidRange.
                    item.飼育頭羽数 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, index);
                    item.生産頭羽数.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shunyu_03, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, index);
                    // After the last livestock row, index equals the total count of crop and
                    // livestock rows. This method does not use it again.
                    index += 1;
                }
            }
            #endregion

            #region 収入金額の内訳 - 雑収入
            // Miscellaneous income has its own ids and indexes from 0, separate from the shared
            // running index.
            for (int i = 0; i < data.収入金額内訳_雑収入.Count; i++)
            {
                // Miscellaneous rows use the loop counter. Two rows read indexes 0 and 1, however
                // many crop rows came before them.
                data.収入金額内訳_雑収入[i].雑収入_区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_ZatsuShunyu_01, i);
                data.収入金額内訳_雑収入[i].雑収入_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_ZatsuShunyu_02, i);
            }
            #endregion
        }

        /// <summary>
        /// The four non-farm-product inventory lists share ids 21260 to 21264 and one running index
        /// from 0. A change to a list's length shifts every later list.
        /// </summary>
        private void LoadP2農産物以外の棚卸高の内訳(青色申告決算書_農業所得用Page2 data)
        {
            int index = 0;
            #region 未収穫農産物
            // For example, 2 unharvested-product rows and 3 animal rows put the animals at indexes
            // 2 to 4, and the first materials row at index 5.
            foreach (var item in data.未収穫農産物)
            {
                item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_01, index);
                // Inventory quantities here are stored strings assigned as they are. Unlike the
                // income quantities, they get no ToDecimalString formatting on either row type.
                item.期首棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_02, index);
                item.期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_03, index);
                item.期末棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_04, index);
                item.期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_05, index);
                index += 1;
            }
            #endregion
            #region 販売用動物
            foreach (var item in data.販売用動物)
            {
                item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_01, index);
                item.期首棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_02, index);
                item.期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_03, index);
                item.期末棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_04, index);
                item.期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_05, index);
                index += 1;
            }
            #endregion
            #region 種苗飼肥料農薬諸材料
            foreach (var item in data.種苗飼肥料農薬諸材料)
            {
                item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_01, index);
                item.期首棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_02, index);
                item.期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_03, index);
                item.期末棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_04, index);
                item.期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_05, index);
                index += 1;
            }
            #endregion
            #region その他
            foreach (var item in data.その他)
            {
                item.区分 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_01, index);
                item.期首棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_02, index);
                item.期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_03, index);
                item.期末棚卸高_数量.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Tanaoroshi_04, index);
                item.期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_05, index);
                index += 1;
            }
            #endregion
        }

        /// <summary>
        /// Only the editable columns are loaded here. The per-row and overall totals are filled in
        /// SumUpInternalKaikei.
        /// </summary>
        private void LoadP2雇人費の内訳(青色申告決算書_農業所得用Page2 data)
        {
            #region 雇人費の内訳
            // Named employee rows use indexes 0 to Count minus 1. The per-row total column is
            // skipped here and filled in SumUpInternalKaikei.
            for (int i = 0; i < data.雇人費内訳.Count; i++)
            {
                // Names are set through .Value on each row's existing name member.
                data.雇人費内訳[i].名称.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_KoyoHi_01, i);
                data.雇人費内訳[i].日数 = (decimal?)outputMgr.GetLong(PsDataIdDef.B_Nogyo_KoyoHi_02, i);
                data.雇人費内訳[i].支給額_現金 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_03, i);
                data.雇人費内訳[i].支給額_現物 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_04, i);
                data.雇人費内訳[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_06, i);
            }
            // The "other" headcount (21297) is a single value with no index. Its remaining columns
            // use index Count, right after the named rows.
            data.雇人費内訳_その他_人分 = (decimal?)outputMgr.GetLong(PsDataIdDef.B_Nogyo_KoyoHi_01_Other);
            // For example, with 4 named rows the "other" days, cash, in-kind and withholding
            // values come from index 4. If the number of named rows differs from the number
            // present at save time, a different stored row is read as "other".
            data.雇人費内訳_その他_日数 = (decimal?)outputMgr.GetLong(PsDataIdDef.B_Nogyo_KoyoHi_02, data.雇人費内訳.Count);
            data.雇人費内訳_その他_支給額_現金 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_03, data.雇人費内訳.Count);
            data.雇人費内訳_その他_支給額_現物 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_04, data.雇人費内訳.Count);
            data.雇人費内訳_その他_源泉徴収税額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_KoyoHi_06, data.雇人費内訳.Count);
            #endregion
        }

        /// <summary>
        /// The per-row total 21336 is left to SumUpInternalKaikei.
        /// </summary>
        private void LoadP2専従者給与の内訳(青色申告決算書_農業所得用Page2 data)
        {
            #region 専従者給与の内訳
            // Family-worker rows index from 0 and, unlike the employee table, have no separate
            // "other" row after them.
            for (int i = 0; i < data.専従者給与.Count; i++)
            {
                data.専従者給与[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_SenjuSha_01, i);
                data.専従者給与[i].続柄.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_SenjuSha_02, i);
                // Age and months worked are whole numbers read with GetLong. The salary, bonus and
                // withholding amounts are doubles.
                data.専従者給与[i].年齢 = (decimal?)outputMgr.GetLong(PsDataIdDef.B_Nogyo_SenjuSha_03, i);
                data.専従者給与[i].従事月数 = (decimal?)outputMgr.GetLong(PsDataIdDef.B_Nogyo_SenjuSha_04, i);
                data.専従者給与[i].専従者給与 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_SenjuSha_05, i);
                data.専従者給与[i].賞与 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_SenjuSha_06, i);
                data.専従者給与[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_SenjuSha_08, i);
            }
            #endregion
        }

        #endregion
        #region LoadPage3
        /// <summary>
        /// Fills every fixed-asset page from the requested one up to _固定資産ページ数. Pages beyond the
        /// current list are appended, so the loop relies on Page3 already holding the pages before
        /// i. CreatePage3Next needs Page3[0] to exist.
        /// </summary>
        public override 所得税申告書 LoadPage3(所得税申告書 data, int page, bool isETax)
        {
            ThrowIfDisposed();
            // For example, with one existing sheet, page 0 and _固定資産ページ数 equal to 3, sheet 0 is
            // reloaded and sheets 1 and 2 are created and appended. If page is not below
            // _固定資産ページ数, the loop does nothing and data comes back unchanged.
            for (int i = page; i < _固定資産ページ数; i++)
            {
                if (i < data.青色申告決算書_農業所得用.Page3.Count)
                {
                    data.青色申告決算書_農業所得用.Page3[i] =
                        LoadPage3(i, data.青色申告決算書_農業所得用.Page3[i], isETax);
                }
                else
                {
                    // Each new sheet is built from Page3[0], not from the sheet just before it.
                    青色申告決算書_農業所得用Page3 page3Next =
                        青色申告決算書_農業所得用.CreatePage3Next(data.青色申告決算書_農業所得用.Page3[0]);
                    // The sheet is loaded before Add. Each pass through this branch grows
                    // Page3.Count by one, so the next i again falls into this branch.
                    data.青色申告決算書_農業所得用.Page3.Add(LoadPage3(i, page3Next, isETax));
                }
            }
            return data;
        }

        /// <summary>
        /// Fills one sheet of page 3. page decides both whether the first-sheet tables are loaded
        /// and which fixed-asset rows the base helper hands over.
        /// </summary>
        private 青色申告決算書_農業所得用Page3 LoadPage3(
            int page, 青色申告決算書_農業所得用Page3 data, bool isEtax)
        {
            ThrowIfDisposed();

            #region P3
            // The totals and the detail tables (rearing cost, rent, interest, fees) exist only on
            // the first page. Later pages get only their share of fixed-asset rows.
            if (page == 0)
            {
                #region 固 - 合計欄
                // The callback gets one totals record and copies its five depreciation totals onto
                // the sheet being filled. The base helper decides when to call it.
                固定資産合計欄マッピング(
                    new Action<固定資産内訳>(rec =>
                    {
                        data.固定資産_普通償却費_計 = rec.普通償却費;
                        data.固定資産_割増償却費_計 = rec.割増償却費;
                        data.固定資産_償却費合計_計 = rec.償却費合計;
                        data.固定資産_必要経費算入額_計 = rec.必要経費算入額;
                        data.固定資産_未償却残高_計 = rec.未償却残高;
                    })
                    );
                #endregion

                // These four tables read from outputMgr with their own indexes from 0. Fixed-asset
                // paging does not affect them.
                LoadP3果樹牛馬等の育成費用の計算(data);
                LoadP3地代賃借料の内訳(data);
                LoadP3利子割引料の内訳(data);
                LoadP3税理士弁護士等の報酬料金の内訳(data);
            }
            #endregion

            #region 固
            // The base helper decides which assets fall on this page and passes each row's
            // position on the page as index.
            固定資産マッピング(
                    isEtax,
                    page,
                    new Action<int, 固定資産内訳>
                        ((index, rec) =>
                        {
                            // data.固定資産 must already hold a row at every index the helper passes.
                            // The callback only fills existing rows and never adds one. isEtax is
                            // passed on to the helper unchanged.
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
                        })
                    );
            #endregion

            // Returns the same sheet instance. The public LoadPage3 either stores it back at
            // position i or appends it.
            return data;
        }

        /// <summary>
        /// Loads the rearing-cost rows and the calculation-method rows. Columns 3 and 5 and the
        /// carry-forward column are filled only in SumUpInternalKaikei.
        /// </summary>
        private void LoadP3果樹牛馬等の育成費用の計算(青色申告決算書_農業所得用Page3 data)
        {
            #region 育成費用
            for (int i = 0; i < data.育成費用.Count; i++)
            {
                // The name is a plain string assigned directly, unlike the table fields set
                // through .Value.
                data.育成費用[i].名称 = outputMgr.GetString(PsDataIdDef.B_Nogyo_GyuBa_01, i);
                // The date uses GetDate, and Save_Page3 writes it back with SetDate under the same
                // id and index.
                data.育成費用[i].年月日 = outputMgr.GetDate(PsDataIdDef.B_Nogyo_GyuBa_02, i);
                data.育成費用[i].前年からの繰越額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_03, i);
                data.育成費用[i].育成費用明細_1 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_04, i);
                data.育成費用[i].育成費用明細_2 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_05, i);
                data.育成費用[i].育成費用明細_4 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_07, i);
                data.育成費用[i].取得価額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_GyuBa_09, i);
            }
            #endregion
            #region 計算方法
            // Calculation-method rows use their own list length and index from 0, independent of
            // how many rearing-cost rows exist.
            for (int i = 0; i < data.計算方法.Count; i++)
            {
                data.計算方法[i].計算方法.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_GyuBa_CalcMethod, i);
            }
            #endregion
        }

        /// <summary>
        /// The same newer-versus-older type check as the income rows. The newer rent rows limit
        /// area to 0 to 99999.9 with 1 decimal.
        /// </summary>
        private void LoadP3地代賃借料の内訳(青色申告決算書_農業所得用Page3 data)
        {
            // The first row's runtime type decides the branch for the whole list. An empty list
            // falls into the else branch, whose loop then runs zero times.
            if (0 < data.地代賃借.Count && data.地代賃借[0].GetType() ==
                typeof(青色申告決算書_農業所得用Page3地代賃借_V12))
            {
                for (int i = 0; i < data.地代賃借.Count; i++)
                {
                    data.地代賃借[i].住所.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Chidai_01_Address, i);
                    data.地代賃借[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Chidai_01_Name, i);
                    data.地代賃借[i].小作賃耕等の別 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Chidai_02, i);
                    // 面積数量 is a plain string property assigned directly, while the address and
                    // name go through .Value.
                    data.地代賃借[i].面積数量 = ToDecimalString(outputMgr.GetString(PsDataIdDef.B_Nogyo_Chidai_03, i), 0, 99999.9M, 1);//面積数量（小数点１桁）
                    data.地代賃借[i].支払額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Chidai_04, i);
                }
            }
            else
            {
                for (int i = 0; i < data.地代賃借.Count; i++)
                {
                    data.地代賃借[i].住所.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Chidai_01_Address, i);
                    data.地代賃借[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Chidai_01_Name, i);
                    data.地代賃借[i].小作賃耕等の別 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Chidai_02, i);
                    // Older rent rows get the stored area string with no range or decimal
                    // formatting.
                    data.地代賃借[i].面積数量 = outputMgr.GetString(PsDataIdDef.B_Nogyo_Chidai_03, i);
                    data.地代賃借[i].支払額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Chidai_04, i);
                }
            }
        }

        private void LoadP3利子割引料の内訳(青色申告決算書_農業所得用Page3 data)
        {
            // Interest rows index from 0. The borrowed amount, interest and deductible amount are
            // separate doubles per row, and SumUpInternalKaikei reads no total for this table.
            for (int i = 0; i < data.利子割引料.Count; i++)
            {
                data.利子割引料[i].住所.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Rishi_01_Address, i);
                data.利子割引料[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Rishi_01_Name, i);
                data.利子割引料[i].借入金等の金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Rishi_02, i);
                data.利子割引料[i].利子割引料 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Rishi_03, i);
                data.利子割引料[i].必要経費算入額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Rishi_04, i);
            }
        }

        private void LoadP3税理士弁護士等の報酬料金の内訳(青色申告決算書_農業所得用Page3 data)
        {
            // Fee rows follow the same per-row pattern. Their withholding amount is loaded and
            // saved per row, with no total read anywhere in this class.
            for (int i = 0; i < data.税理士等の報酬.Count; i++)
            {
                data.税理士等の報酬[i].住所.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Zeirishi_01_Address, i);
                data.税理士等の報酬[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Zeirishi_01_Name, i);
                data.税理士等の報酬[i].報酬等の金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Zeirishi_02, i);
                data.税理士等の報酬[i].必要経費算入額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Zeirishi_03, i);
                data.税理士等の報酬[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Zeirishi_04, i);
            }
        }

        #endregion
        #region LoadPage4
        /// <summary>
        /// Fills allowances, the special deduction, the special circumstances and both sides of the
        /// balance sheet.
        /// </summary>
        public override 所得税申告書 LoadPage4(所得税申告書 data)
        {
            ThrowIfDisposed();
            // Page4 is set to what the private overload returns, which is the same instance it was
            // given.
            data.青色申告決算書_農業所得用.Page4 = LoadPage4(data.青色申告決算書_農業所得用.Page4);
            return data;
        }

        private 青色申告決算書_農業所得用Page4 LoadPage4(青色申告決算書_農業所得用Page4 data)
        {
            ThrowIfDisposed();
            // Each helper writes its own set of fields, so changing the order of these calls does
            // not change the result.
            LoadP4貸倒引当金(data);
            LoadP4青色申告特別控除額(data);
            LoadP4特殊事情(data);
            LoadP4貸借資産項目名(data);
            LoadP4貸借期首資産金額(data);
            LoadP4貸借期末資産金額(data);
            LoadP4貸借負債資本項目名(data);
            LoadP4貸借期首負債資本金額(data);
            LoadP4貸借期末負債資本金額(data);

            return data;
        }

        private void LoadP4貸倒引当金(青色申告決算書_農業所得用Page4 data)
        {
            // Only items イ to ニ are read here; the derived item ホ is set later by
            // SumUpInternalKaikei.
            data.貸倒引当金繰入額_イ = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kashidaore_01);
            data.貸倒引当金繰入額_ロ = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kashidaore_02);
            data.貸倒引当金繰入額_ハ = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kashidaore_03);
            data.貸倒引当金繰入額_ニ = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kashidaore_04);
        }

        private void LoadP4青色申告特別控除額(青色申告決算書_農業所得用Page4 data)
        {
            // ヘ is read from 21620, the same id used by SetCurrentFudosanAmount.
            data.青色申告特別控除額_ヘ = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kojo_01);
            data.青色申告特別控除額_ト = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kojo_02);
            // The チ and リ items each come in two variants, the _65万の特別控除 fields and the _上記以外
            // fields, read as four independent values. Save_Page4 writes none of them.
            data.青色申告特別控除額_チ_65万の特別控除 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kojo_03);
            data.青色申告特別控除額_リ_65万の特別控除 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kojo_04);
            data.青色申告特別控除額_チ_上記以外 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kojo_05);
            data.青色申告特別控除額_リ_上記以外 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Kojo_06);
        }

        private void LoadP4特殊事情(青色申告決算書_農業所得用Page4 data)
        {
            // Note rows index from 0. Save_Page4 writes them back with the same id and indexes.
            for (int i = 0; i < data.特殊事情.Count; i++)
            {
                data.特殊事情[i].特殊事情.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Note, i);
            }
        }

        private void LoadP4貸借資産項目名(青色申告決算書_農業所得用Page4 data)
        {
            // Only asset rows 19 to 23 carry user-named labels; the other rows have fixed
            // captions.
            data.貸借名称_資産_19.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shisan_KamokuName_19);
            // Caption rows 20 to 23 follow row 19 with consecutive ids. None of these captions is
            // saved by this class.
            data.貸借名称_資産_20.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shisan_KamokuName_20);
            data.貸借名称_資産_21.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shisan_KamokuName_21);
            data.貸借名称_資産_22.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shisan_KamokuName_22);
            data.貸借名称_資産_23.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Shisan_KamokuName_23);
        }

        private void LoadP4貸借期首資産金額(青色申告決算書_農業所得用Page4 data)
        {
            // Opening asset amounts are id 21800 plus the row number, and the total is 21825.
            // There is no row 24 at the opening column, and 21824 is not read.
            data.貸借金額_資産_01B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_01);
            data.貸借金額_資産_02B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_02);
            data.貸借金額_資産_03B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_03);
            data.貸借金額_資産_04B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_04);
            data.貸借金額_資産_05B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_05);
            data.貸借金額_資産_06B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_06);
            data.貸借金額_資産_07B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_07);
            data.貸借金額_資産_08B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_08);
            data.貸借金額_資産_09B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_09);
            data.貸借金額_資産_10B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_10);
            data.貸借金額_資産_11B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_11);
            data.貸借金額_資産_12B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_12);
            data.貸借金額_資産_13B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_13);
            data.貸借金額_資産_14B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_14);
            data.貸借金額_資産_15B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_15);
            data.貸借金額_資産_16B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_16);
            data.貸借金額_資産_17B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_17);
            data.貸借金額_資産_18B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_18);
            data.貸借金額_資産_19B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_19);
            data.貸借金額_資産_20B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_20);
            data.貸借金額_資産_21B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_21);
            data.貸借金額_資産_22B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_22);
            data.貸借金額_資産_23B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_23);
            // The opening total is read from its own id, not summed from the rows above. A total
            // that disagrees with the rows is shown as stored.
            data.貸借金額_資産_合計B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_StartAmount_Total);
        }

        private void LoadP4貸借期末資産金額(青色申告決算書_農業所得用Page4 data)
        {
            // Closing asset amounts are id 21850 plus the row number, including row 24, with the
            // total at 21875.
            data.貸借金額_資産_01E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_01);
            data.貸借金額_資産_02E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_02);
            data.貸借金額_資産_03E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_03);
            data.貸借金額_資産_04E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_04);
            data.貸借金額_資産_05E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_05);
            data.貸借金額_資産_06E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_06);
            data.貸借金額_資産_07E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_07);
            data.貸借金額_資産_08E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_08);
            data.貸借金額_資産_09E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_09);
            data.貸借金額_資産_10E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_10);
            data.貸借金額_資産_11E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_11);
            data.貸借金額_資産_12E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_12);
            data.貸借金額_資産_13E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_13);
            data.貸借金額_資産_14E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_14);
            data.貸借金額_資産_15E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_15);
            data.貸借金額_資産_16E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_16);
            data.貸借金額_資産_17E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_17);
            data.貸借金額_資産_18E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_18);
            data.貸借金額_資産_19E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_19);
            data.貸借金額_資産_20E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_20);
            data.貸借金額_資産_21E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_21);
            data.貸借金額_資産_22E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_22);
            data.貸借金額_資産_23E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_23);
            data.貸借金額_資産_24E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_24);
            // Like the opening column, the closing total is a stored value in its own right. This
            // method does not check it against rows 01 to 24.
            data.貸借金額_資産_合計E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Shisan_EndAmount_Total);
        }

        private void LoadP4貸借負債資本項目名(青色申告決算書_農業所得用Page4 data)
        {
            // Liability and capital labels are id 21950 plus the row number. Row 14 is skipped, so
            // 21964 is not read.
            data.貸借名称_負債資本_06.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_06);
            // Captions are set only for rows 06 to 21, minus row 14. The remaining liability and
            // capital rows keep whatever caption the page object already held.
            data.貸借名称_負債資本_07.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_07);
            data.貸借名称_負債資本_08.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_08);
            data.貸借名称_負債資本_09.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_09);
            data.貸借名称_負債資本_10.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_10);
            data.貸借名称_負債資本_11.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_11);
            data.貸借名称_負債資本_12.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_12);
            data.貸借名称_負債資本_13.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_13);
            data.貸借名称_負債資本_15.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_15);
            data.貸借名称_負債資本_16.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_16);
            data.貸借名称_負債資本_17.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_17);
            data.貸借名称_負債資本_18.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_18);
            data.貸借名称_負債資本_19.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_19);
            data.貸借名称_負債資本_20.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_20);
            data.貸借名称_負債資本_21.Value = outputMgr.GetString(PsDataIdDef.B_Nogyo_Fusai_KamokuName_21);
        }

        private void LoadP4貸借期首負債資本金額(青色申告決算書_農業所得用Page4 data)
        {
            // Opening liability and capital amounts skip rows 22 and 24, so 22022 and 22024 are
            // not read.
            data.貸借金額_負債資本_01B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_01);
            data.貸借金額_負債資本_02B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_02);
            data.貸借金額_負債資本_03B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_03);
            data.貸借金額_負債資本_04B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_04);
            data.貸借金額_負債資本_05B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_05);
            data.貸借金額_負債資本_06B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_06);
            data.貸借金額_負債資本_07B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_07);
            data.貸借金額_負債資本_08B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_08);
            data.貸借金額_負債資本_09B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_09);
            data.貸借金額_負債資本_10B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_10);
            data.貸借金額_負債資本_11B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_11);
            data.貸借金額_負債資本_12B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_12);
            data.貸借金額_負債資本_13B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_13);
            data.貸借金額_負債資本_14B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_14);
            data.貸借金額_負債資本_15B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_15);
            data.貸借金額_負債資本_16B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_16);
            data.貸借金額_負債資本_17B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_17);
            data.貸借金額_負債資本_18B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_18);
            data.貸借金額_負債資本_19B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_19);
            data.貸借金額_負債資本_20B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_20);
            data.貸借金額_負債資本_21B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_21);
            // Row 23 follows row 21 directly because row 22 is skipped. The opening total comes
            // next from its own id.
            data.貸借金額_負債資本_23B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_23);
            data.貸借金額_負債資本_合計B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_StartAmount_Total);
        }

        private void LoadP4貸借期末負債資本金額(青色申告決算書_農業所得用Page4 data)
        {
            // Closing amounts are id 22050 plus the row number, with every row from 01 to 24
            // present.
            data.貸借金額_負債資本_01E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_01);
            data.貸借金額_負債資本_02E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_02);
            data.貸借金額_負債資本_03E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_03);
            data.貸借金額_負債資本_04E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_04);
            data.貸借金額_負債資本_05E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_05);
            data.貸借金額_負債資本_06E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_06);
            data.貸借金額_負債資本_07E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_07);
            data.貸借金額_負債資本_08E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_08);
            data.貸借金額_負債資本_09E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_09);
            data.貸借金額_負債資本_10E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_10);
            data.貸借金額_負債資本_11E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_11);
            data.貸借金額_負債資本_12E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_12);
            data.貸借金額_負債資本_13E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_13);
            data.貸借金額_負債資本_14E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_14);
            data.貸借金額_負債資本_15E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_15);
            data.貸借金額_負債資本_16E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_16);
            data.貸借金額_負債資本_17E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_17);
            data.貸借金額_負債資本_18E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_18);
            data.貸借金額_負債資本_19E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_19);
            data.貸借金額_負債資本_20E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_20);
            data.貸借金額_負債資本_21E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_21);
            data.貸借金額_負債資本_22E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_22);
            data.貸借金額_負債資本_23E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_23);
            data.貸借金額_負債資本_24E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_24);
            // The closing total is read independently of the 24 rows above it, and no
            // balance-sheet value on this page is written back by Save_Page4.
            data.貸借金額_負債資本_合計E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Nogyo_Fusai_EndAmount_Total);
        }

        #endregion

        #endregion

        #region UpdateChohyoData

        /// <summary>
        /// Writes back only the first sheet of page 2 and the first sheet of page 3. Fixed-asset
        /// rows and all derived totals are not saved here.
        /// </summary>
        public override void UpdateChohyoData(所得税申告書 data)
        {
            ThrowIfDisposed();
            // Each Save writes a separate set of ids, so the order of the four calls does not
            // change the stored values. If Page2 or Page3 is empty, the indexer throws after the
            // earlier pages have already been written, and those writes stay.
            Save_Page1(data.青色申告決算書_農業所得用.Page1);
            Save_Page2(data.青色申告決算書_農業所得用.Page2[0]);
            Save_Page3(data.青色申告決算書_農業所得用.Page3[0]);
            Save_Page4(data.青色申告決算書_農業所得用.Page4); 
        }

        /// <summary>
        /// Writes the single page 1 value that is stored under a statement id. The captions and the
        /// other amounts are left as they are in storage.
        /// </summary>
        private void Save_Page1(青色申告決算書_農業所得用Page1 data)
        {
            ThrowIfDisposed();
            // Amount 49 is the only editable page 1 value. The other amounts are computed or come
            // from the deduction settings.
            outputMgr.SetDouble(PsDataIdDef.B_Nogyo_NikuGyuTokurei, (double?)data.損益金額_49);
        }
        /// <summary>
        /// The write order of each list must mirror LoadP2収入金額の内訳 and LoadP2農産物以外の棚卸高の内訳 exactly,
        /// or rows come back under other lists.
        /// </summary>
        private void Save_Page2(青色申告決算書_農業所得用Page2 data)
        {
            ThrowIfDisposed();
            // The running index must match LoadP2収入金額の内訳: paddy, orchard, special facility and
            // then livestock, in one shared sequence.
            int index = 0;

            #region 収入金額の内訳 - 田畑
            // Rows are written the same way whether they hold the newer or the older row type. The
            // loader's type check has no counterpart here.
            foreach (var item in data.収入金額内訳_田畑)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_01, item.区分, index);
                // Converting decimal to double can round amounts whose significant digits are more
                // than a double holds.
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, (double?)item.作付面積, index);
                // Quantities are saved as the strings currently in the model. A value reformatted
                // by ToDecimalString on load is stored in its reformatted form.
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_03, item.本年収穫量.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_04, item.農産物期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_05, (double?)item.農産物期首棚卸高_金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, (double?)item.販売金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, (double?)item.家事事業消費金額, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_08, item.農産物期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_09, (double?)item.農産物期末棚卸高_金額, index);
                // After this loop, index equals the paddy row count, which is where the loader
                // expects the first orchard row.
                index += 1;
            }
            #endregion
            #region 収入金額の内訳 - 果樹
            foreach (var item in data.収入金額内訳_果樹)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_01, item.区分, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, (double?)item.作付面積, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_03, item.本年収穫量.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_04, item.農産物期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_05, (double?)item.農産物期首棚卸高_金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, (double?)item.販売金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, (double?)item.家事事業消費金額, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_08, item.農産物期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_09, (double?)item.農産物期末棚卸高_金額, index);
                index += 1;
            }
            #endregion

            #region 収入金額の内訳 - 特殊施設
            // Special-facility rows continue the shared index after the orchard rows, the same as
            // on load.
            foreach (var item in data.収入金額内訳_特殊施設)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_01, item.区分, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, (double?)item.作付面積, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_03, item.本年収穫量.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_04, item.農産物期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_05, (double?)item.農産物期首棚卸高_金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, (double?)item.販売金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, (double?)item.家事事業消費金額, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_08, item.農産物期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_09, (double?)item.農産物期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #region 収入金額の内訳 - 畜産物その他

            // Livestock rows write only the ids they load. The inventory ids at these indexes keep
            // their earlier values.
            foreach (var item in data.収入金額内訳_畜産物その他)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_01, item.区分, index);
                // Head count goes to the id the crop rows use for planted area, and head produced
                // to the harvest-quantity id. This mirrors the loader.
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_02, (double?)item.飼育頭羽数, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Shunyu_03, item.生産頭羽数.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_06, (double?)item.販売金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Shunyu_07, (double?)item.家事事業消費金額, index);
                index += 1;
            }
            #endregion

            #region 収入金額の内訳 - 雑収入
            // Miscellaneous rows use the loop counter, not the shared index. The shared index
            // keeps the total crop and livestock row count until it is reset below.
            for (int i = 0; i < data.収入金額内訳_雑収入.Count; i++)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_ZatsuShunyu_01, data.収入金額内訳_雑収入[i].雑収入_区分, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_ZatsuShunyu_02, (double?)data.収入金額内訳_雑収入[i].雑収入_金額, i);
            }
            #endregion
            #region 農産物以外の棚卸高の内訳
            #region 未収穫農産物
            // Reset because the non-farm inventory lists start their own shared sequence at 0.
            index = 0;
            foreach (var item in data.未収穫農産物)
            {
                // Each inventory list continues the index where the one before it ended. The order
                // 未収穫農産物, 販売用動物, 種苗飼肥料農薬諸材料, その他 is the order LoadP2農産物以外の棚卸高の内訳 reads them.
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_01, item.区分, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_02, item.期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_03, (double?)item.期首棚卸高_金額, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_04, item.期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_05, (double?)item.期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #region 販売用動物
            foreach (var item in data.販売用動物)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_01, item.区分, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_02, item.期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_03, (double?)item.期首棚卸高_金額, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_04, item.期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_05, (double?)item.期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #region 種苗飼肥料農薬諸材料
            foreach (var item in data.種苗飼肥料農薬諸材料)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_01, item.区分, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_02, item.期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_03, (double?)item.期首棚卸高_金額, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_04, item.期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_05, (double?)item.期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #region その他
            foreach (var item in data.その他)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_01, item.区分, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_02, item.期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_03, (double?)item.期首棚卸高_金額, index);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Tanaoroshi_04, item.期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Tanaoroshi_05, (double?)item.期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #endregion

            #region 専従者給与以外
            #region 雇人費の内訳
            for (int i = 0; i < data.雇人費内訳.Count; i++)
            {
                // The per-row total column, B_Nogyo_KoyoHi_05, is not written here.
                // SumUpInternalKaikei reads it back instead.
                outputMgr.SetString(PsDataIdDef.B_Nogyo_KoyoHi_01, data.雇人費内訳[i].名称.Value, i);
                // The explicit decimal-to-int cast drops any fraction and throws OverflowException
                // when the value is outside the int range.
                outputMgr.SetLong(PsDataIdDef.B_Nogyo_KoyoHi_02, (int?)data.雇人費内訳[i].日数, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_KoyoHi_03, (double?)data.雇人費内訳[i].支給額_現金, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_KoyoHi_04, (double?)data.雇人費内訳[i].支給額_現物, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_KoyoHi_06, (double?)data.雇人費内訳[i].源泉徴収税額, i);
            }
            // Headcount is stored without an index. The other "other" columns go to index Count,
            // after the named rows.
            outputMgr.SetLong(PsDataIdDef.B_Nogyo_KoyoHi_01_Other, (int?)data.雇人費内訳_その他_人分);
            // For example, with 3 named rows the "other" days and amounts go to index 3, which is
            // where LoadP2雇人費の内訳 reads them. Day counts go through the same decimal-to-int cast as
            // the named rows.
            outputMgr.SetLong(PsDataIdDef.B_Nogyo_KoyoHi_02, (int?)data.雇人費内訳_その他_日数, data.雇人費内訳.Count);
            outputMgr.SetDouble(PsDataIdDef.B_Nogyo_KoyoHi_03, (double?)data.雇人費内訳_その他_支給額_現金, data.雇人費内訳.Count);
            outputMgr.SetDouble(PsDataIdDef.B_Nogyo_KoyoHi_04, (double?)data.雇人費内訳_その他_支給額_現物, data.雇人費内訳.Count);
            outputMgr.SetDouble(PsDataIdDef.B_Nogyo_KoyoHi_06, (double?)data.雇人費内訳_その他_源泉徴収税額, data.雇人費内訳.Count);
            #endregion
            #endregion

            #region 専従者給与の内訳
            // The per-row total, B_Nogyo_SenjuSha_07, is skipped here and read back by
            // SumUpInternalKaikei.
            for (int i = 0; i < data.専従者給与.Count; i++)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_SenjuSha_01, data.専従者給与[i].氏名.Value, i);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_SenjuSha_02, data.専従者給与[i].続柄.Value, i);
                // Age and months worked go through the same decimal-to-int cast as the employee
                // day counts, so fractions are dropped before storing.
                outputMgr.SetLong(PsDataIdDef.B_Nogyo_SenjuSha_03, (int?)data.専従者給与[i].年齢, i);
                outputMgr.SetLong(PsDataIdDef.B_Nogyo_SenjuSha_04, (int?)data.専従者給与[i].従事月数, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_SenjuSha_05, (double?)data.専従者給与[i].専従者給与, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_SenjuSha_06, (double?)data.専従者給与[i].賞与, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_SenjuSha_08, (double?)data.専従者給与[i].源泉徴収税額, i);
            }
            #endregion
        }

        private void Save_Page3(青色申告決算書_農業所得用Page3 data)
        {
            ThrowIfDisposed();

            #region 果樹牛馬等の育成費用の計算
            #region 育成費用
            // The derived rearing-cost columns (21455, 21457, 21459) are not written;
            // SumUpInternalKaikei reads them back after recalculation.
            for (int i = 0; i < data.育成費用.Count; i++)
            {
                // The name is written as a plain string and the date with SetDate. Both use the
                // same ids and indexes LoadP3果樹牛馬等の育成費用の計算 reads.
                outputMgr.SetString(PsDataIdDef.B_Nogyo_GyuBa_01, data.育成費用[i].名称, i);
                outputMgr.SetDate(PsDataIdDef.B_Nogyo_GyuBa_02, data.育成費用[i].年月日, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_GyuBa_03, (double?)data.育成費用[i].前年からの繰越額, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_GyuBa_04, (double?)data.育成費用[i].育成費用明細_1, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_GyuBa_05, (double?)data.育成費用[i].育成費用明細_2, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_GyuBa_07, (double?)data.育成費用[i].育成費用明細_4, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_GyuBa_09, (double?)data.育成費用[i].取得価額, i);
            }
            #endregion
            #region 計算方法
            // Calculation-method rows are written by their own index from 0, matching the separate
            // loop in the loader.
            for (int i = 0; i < data.計算方法.Count; i++)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_GyuBa_CalcMethod, data.計算方法[i].計算方法.Value, i);
            }
            #endregion
            #endregion

            #region 地代賃借料の内訳
            // Rent rows are written for indexes 0 to Count minus 1. This loop does not touch
            // stored rows at higher indexes.
            for (int i = 0; i < data.地代賃借.Count; i++)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Chidai_01_Address, data.地代賃借[i].住所.Value, i);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Chidai_01_Name, data.地代賃借[i].氏名.Value, i);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Chidai_02, data.地代賃借[i].小作賃耕等の別, i);
                // The area string is saved as held in the model; any formatting done on load
                // carries over into storage.
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Chidai_03, data.地代賃借[i].面積数量, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Chidai_04, (double?)data.地代賃借[i].支払額, i);
            }
            #endregion

            #region 利子割引料の内訳
            // Interest rows write the same three amounts the loader reads, by row index from 0.
            for (int i = 0; i < data.利子割引料.Count; i++)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Rishi_01_Address, data.利子割引料[i].住所.Value, i);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Rishi_01_Name, data.利子割引料[i].氏名.Value, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Rishi_02, (double?)data.利子割引料[i].借入金等の金額, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Rishi_03, (double?)data.利子割引料[i].利子割引料, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Rishi_04, (double?)data.利子割引料[i].必要経費算入額, i);
            }
            #endregion

            #region 税理士等の報酬
            // Fee rows write the amount, the deductible amount and the withholding amount per row;
            // no total is written.
            for (int i = 0; i < data.税理士等の報酬.Count; i++)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Zeirishi_01_Address, data.税理士等の報酬[i].住所.Value, i);
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Zeirishi_01_Name, data.税理士等の報酬[i].氏名.Value, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Zeirishi_02, (double?)data.税理士等の報酬[i].報酬等の金額, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Zeirishi_03, (double?)data.税理士等の報酬[i].必要経費算入額, i);
                outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Zeirishi_04, (double?)data.税理士等の報酬[i].源泉徴収税額, i);
            }
            #endregion
        }

        private void Save_Page4(青色申告決算書_農業所得用Page4 data)
        {
            ThrowIfDisposed();
            // Only the entered allowance items イ through ニ are saved. ホ and the special deduction
            // values are derived.
            outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Kashidaore_01, (double?)data.貸倒引当金繰入額_イ);
            outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Kashidaore_02, (double?)data.貸倒引当金繰入額_ロ);
            outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Kashidaore_03, (double?)data.貸倒引当金繰入額_ハ);
            outputMgr.SetDouble(PsDataIdDef.B_Nogyo_Kashidaore_04, (double?)data.貸倒引当金繰入額_ニ);
            // Notes are written at the indexes where LoadP4特殊事情 reads them. No balance-sheet value
            // on page 4 is saved by this method.
            for (int i = 0; i < data.特殊事情.Count; i++)
            {
                outputMgr.SetString(PsDataIdDef.B_Nogyo_Note, data.特殊事情[i].特殊事情.Value, i);
            }
        }
        #endregion
    }
}
