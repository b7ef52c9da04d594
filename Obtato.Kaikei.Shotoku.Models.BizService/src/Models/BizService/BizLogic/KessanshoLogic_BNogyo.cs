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
        public KessanshoLogic_BNogyo(IInstanceContainer container)
            : base(container)
        {
            // Runs from the constructor, so the managers exist before any Load or Save call. It
            // relies on the base constructor having already set jigyoshoAdapter and container.
            InitalizeOutputMgr();
        }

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
            genkaShokyakuAdapter = new PsGenkaShokyakuListAdapterWrapper(
                    container.Resolve<IPsGenkaShokyakuListAdapter>(Prop.減価償却アダプタ名称_主業農業),
                    container.Resolve<IDataCtrlAdapter>(),
                    jigyoshoAdapter.adapter);
            outputMgr = new PsKessanShoOutputManagerWrapper(
                    container.Resolve<IPsKessanShoOutputManager>(Prop.決算書データ出力マネージャー_主業青農),
                    container.Resolve<IDataCtrlAdapter>(),
                    jigyoshoAdapter.adapter);

            // When the condition is false, outputMgrSub is never assigned here. Any code that
            // reads it has to tolerate that.
            if (jigyoshoAdapter.IsFudosanKengyo)
            {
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

            青色申告決算書_農業所得用Page2 p2 = data.青色申告決算書_農業所得用.Page2[0];
            // Each (decimal?) cast from the double value throws OverflowException if the stored
            // value is NaN, infinite or beyond the decimal range.
            p2.耕作面積 = (decimal?)outputMgr.GetDouble(21220);
            p2.農産物期首棚卸高_金額_計 = (decimal?)outputMgr.GetDouble(21221);
            p2.販売金額 = (decimal?)outputMgr.GetDouble(21222);
            p2.家事事業消費金額 = (decimal?)outputMgr.GetDouble(21223);
            p2.農産物期末棚卸高_金額_計 = (decimal?)outputMgr.GetDouble(21224);
            p2.販売金額_計 = (decimal?)outputMgr.GetDouble(21230);
            p2.家事事業消費金額_計 = (decimal?)outputMgr.GetDouble(21231);
            p2.雑収入_計 = (decimal?)outputMgr.GetDouble(21250);
            p2.期首棚卸高_計 = (decimal?)outputMgr.GetDouble(21270);
            p2.期末棚卸高_計 = (decimal?)outputMgr.GetDouble(21271);

            // Per-row totals (21295) are read here rather than in LoadP2雇人費の内訳. They are computed
            // values and Save_Page2 never writes them.
            for (int i = 0; i < p2.雇人費内訳.Count; i++)
            {
                p2.雇人費内訳[i].支給額_合計 = (decimal?)outputMgr.GetDouble(21295, i);
            }
            // The "other" employee row sits at index Count, one past the named rows. With 5 named
            // rows, it is read from index 5.
            p2.雇人費内訳_その他_支給額_合計 = (decimal?)outputMgr.GetDouble(21295, p2.雇人費内訳.Count);
            p2.雇人費内訳_日数_計 = (decimal?)outputMgr.GetLong(21310);
            p2.雇人費内訳_支給額_現金_計 = (decimal?)outputMgr.GetDouble(21311);
            p2.雇人費内訳_支給額_現物_計 = (decimal?)outputMgr.GetDouble(21312);
            p2.雇人費内訳_支給額_合計_計 = (decimal?)outputMgr.GetDouble(21313);
            p2.雇人費内訳_源泉徴収税額_計 = (decimal?)outputMgr.GetDouble(21314);
            // Same pattern as the employee rows. 21336 is a computed per-row total that is never
            // saved.
            for (int i = 0; i < p2.専従者給与.Count; i++)
            {
                p2.専従者給与[i].合計 = (decimal?)outputMgr.GetDouble(21336, i);
            }
            p2.専従者給与_延べ従事月数 = (decimal?)outputMgr.GetLong(21350);
            p2.専従者給与_専従者給与_計 = (decimal?)outputMgr.GetDouble(21351);
            p2.専従者給与_賞与_計 = (decimal?)outputMgr.GetDouble(21352);
            p2.専従者給与_合計_計 = (decimal?)outputMgr.GetDouble(21353);
            p2.専従者給与_源泉徴収税額_計 = (decimal?)outputMgr.GetDouble(21354);

            青色申告決算書_農業所得用Page3 p3 = data.青色申告決算書_農業所得用.Page3[0];
            // Items 21455, 21457 and 21459 are the derived columns of each rearing-cost row. They
            // are only filled here, and Save_Page3 skips them.
            for (int i = 0; i < p3.育成費用.Count; i++)
            {
                p3.育成費用[i].育成費用明細_3 = (decimal?)outputMgr.GetDouble(21455, i);
                p3.育成費用[i].育成費用明細_5 = (decimal?)outputMgr.GetDouble(21457, i);
                p3.育成費用[i].翌年への繰越額 = (decimal?)outputMgr.GetDouble(21459, i);
            }
            p3.前年からの繰越額_計 = (decimal?)outputMgr.GetDouble(21470);
            p3.育成費用明細_1_計 = (decimal?)outputMgr.GetDouble(21471);
            p3.育成費用明細_2_計 = (decimal?)outputMgr.GetDouble(21472);
            p3.育成費用明細_3_計 = (decimal?)outputMgr.GetDouble(21473);
            p3.育成費用明細_4_計 = (decimal?)outputMgr.GetDouble(21474);
            p3.育成費用明細_5_計 = (decimal?)outputMgr.GetDouble(21475);
            p3.取得価額_計 = (decimal?)outputMgr.GetDouble(21476);
            p3.翌年への繰越額_計 = (decimal?)outputMgr.GetDouble(21477);

            p3.地代家賃_計 = (decimal?)outputMgr.GetDouble(21495);

            青色申告決算書_農業所得用Page4 p4 = data.青色申告決算書_農業所得用.Page4;
            // Item ホ is derived. Only イ through ニ are written back in Save_Page4.
            p4.貸倒引当金繰入額_ホ = (decimal?)outputMgr.GetDouble(21604);

            return data;
        }

        #endregion

        #region SetTokubetsuKanjoFlg

        public override void SetTokubetsuKanjoFlg()
        {
            ThrowIfDisposed();
            // 21626 is the item id handed to the base implementation for this statement type.
            SetTokubetsuKanjoFlg(21626);
        }

        #endregion

        #region SetCurrentFudosanAmount

        public override void SetCurrentFudosanAmount()
        {
            ThrowIfDisposed();
            // 21620 is the same id that LoadP4青色申告特別控除額 reads into 青色申告特別控除額_ヘ.
            SetCurrentFudosanAmount(21620);
        }

        #endregion

        #region LoadChohyoHeadder

        public override 所得税申告書 LoadChohyoHeadder(所得税申告書 data)
        {
            ThrowIfDisposed();
            // The business period and filing date come from the display settings, not from the
            // output managers.
            data.青色申告決算書_農業所得用.事業期間_自 = data.表示設定.会計期間_自;
            data.青色申告決算書_農業所得用.事業期間_至 = data.表示設定.会計期間_至;
            data.青色申告決算書_農業所得用.提出年月日 = data.表示設定.提出日;
            data.青色申告決算書_農業所得用.年分 = 年分();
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
            data.住所_02.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address2);
            data.フリガナ.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);
            data.氏名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);
            data.業種名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_GyoshuName);
            data.農園名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Yago);
            data.電話番号_自宅_市外局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel1);
            data.電話番号_自宅_市内局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel2);
            data.電話番号_自宅_加入者番号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel3);

            data.依頼税理士等_事務所所在地_01.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address1);
            data.依頼税理士等_事務所所在地_02.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address2);
            data.依頼税理士等_名称.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Name);
            data.依頼税理士等_電話番号_市外局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel1);
            data.依頼税理士等_電話番号_市内局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel2);
            data.依頼税理士等_電話番号_加入者番号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel3);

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

            data.損益名称_26.Value = outputMgr.GetString(21026);
            data.損益名称_27.Value = outputMgr.GetString(21027);
            data.損益名称_28.Value = outputMgr.GetString(21028);
            data.損益名称_29.Value = outputMgr.GetString(21029);
            data.損益名称_38.Value = outputMgr.GetString(21038);
            data.損益名称_39.Value = outputMgr.GetString(21039);
            data.損益名称_43.Value = outputMgr.GetString(21043);
            data.損益名称_44.Value = outputMgr.GetString(21044);

            data.損益金額_01 = (decimal?)outputMgr.GetDouble(21050);
            data.損益金額_02 = (decimal?)outputMgr.GetDouble(21051);
            data.損益金額_03 = (decimal?)outputMgr.GetDouble(21052);
            data.損益金額_04 = (decimal?)outputMgr.GetDouble(21053);
            data.損益金額_05 = (decimal?)outputMgr.GetDouble(21054);
            data.損益金額_06 = (decimal?)outputMgr.GetDouble(21055);
            data.損益金額_07 = (decimal?)outputMgr.GetDouble(21056);
            data.損益金額_08 = (decimal?)outputMgr.GetDouble(21057);
            data.損益金額_09 = (decimal?)outputMgr.GetDouble(21058);
            data.損益金額_10 = (decimal?)outputMgr.GetDouble(21059);
            data.損益金額_11 = (decimal?)outputMgr.GetDouble(21060);
            data.損益金額_12 = (decimal?)outputMgr.GetDouble(21061);
            data.損益金額_13 = (decimal?)outputMgr.GetDouble(21062);
            data.損益金額_14 = (decimal?)outputMgr.GetDouble(21063);
            data.損益金額_15 = (decimal?)outputMgr.GetDouble(21064);
            data.損益金額_16 = (decimal?)outputMgr.GetDouble(21065);
            data.損益金額_17 = (decimal?)outputMgr.GetDouble(21066);
            data.損益金額_18 = (decimal?)outputMgr.GetDouble(21067);
            data.損益金額_19 = (decimal?)outputMgr.GetDouble(21068);
            data.損益金額_20 = (decimal?)outputMgr.GetDouble(21069);
            data.損益金額_21 = (decimal?)outputMgr.GetDouble(21070);
            data.損益金額_22 = (decimal?)outputMgr.GetDouble(21071);
            data.損益金額_23 = (decimal?)outputMgr.GetDouble(21072);
            data.損益金額_24 = (decimal?)outputMgr.GetDouble(21073);
            data.損益金額_25 = (decimal?)outputMgr.GetDouble(21074);
            data.損益金額_26 = (decimal?)outputMgr.GetDouble(21075);
            data.損益金額_27 = (decimal?)outputMgr.GetDouble(21076);
            data.損益金額_28 = (decimal?)outputMgr.GetDouble(21077);
            data.損益金額_29 = (decimal?)outputMgr.GetDouble(21078);
            data.損益金額_30 = (decimal?)outputMgr.GetDouble(21079);
            data.損益金額_31 = (decimal?)outputMgr.GetDouble(21080);
            data.損益金額_32 = (decimal?)outputMgr.GetDouble(21081);
            data.損益金額_33 = (decimal?)outputMgr.GetDouble(21082);
            data.損益金額_34 = (decimal?)outputMgr.GetDouble(21083);
            data.損益金額_35 = (decimal?)outputMgr.GetDouble(21084);
            data.損益金額_36 = (decimal?)outputMgr.GetDouble(21085);
            data.損益金額_37 = (decimal?)outputMgr.GetDouble(21086);
            data.損益金額_38 = (decimal?)outputMgr.GetDouble(21087);
            data.損益金額_39 = (decimal?)outputMgr.GetDouble(21088);
            data.損益金額_40 = (decimal?)outputMgr.GetDouble(21089);
            data.損益金額_41 = (decimal?)outputMgr.GetDouble(21090);
            data.損益金額_42 = (decimal?)outputMgr.GetDouble(21091);
            data.損益金額_43 = (decimal?)outputMgr.GetDouble(21092);
            data.損益金額_44 = (decimal?)outputMgr.GetDouble(21093);
            data.損益金額_45 = (decimal?)outputMgr.GetDouble(21094);
            data.損益金額_46 = (decimal?)outputMgr.GetDouble(21095);
            // Amount 47 comes from the deduction settings passed in, not from outputMgr, so id
            // 21096 is never read.
            data.損益金額_47 = koujoData.控除額;
            data.損益金額_48 = (decimal?)outputMgr.GetDouble(21097);
            // Amount 49 uses id 21610. It is the only page 1 value that Save_Page1 writes back.
            data.損益金額_49 = (decimal?)outputMgr.GetDouble(21610);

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

            data.フリガナ.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);
            data.氏名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);
            LoadP2収入金額の内訳(data);
            LoadP2農産物以外の棚卸高の内訳(data);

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
            int index = 0;
            #region 収入金額の内訳 - 田畑
            // Only the first element's runtime type is checked, so the list is assumed to hold a
            // single row type. An empty list takes the else branch, which then does nothing.
            if (0 < data.収入金額内訳_田畑.Count && data.収入金額内訳_田畑[0].GetType() == typeof(青色申告決算書_農業所得用Page2収入金額内訳_田畑_V12))
            {
                foreach (var item in data.収入金額内訳_田畑)
                {
                    item.区分 = outputMgr.GetString(21200, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(21201, index);
                    // On the newer row type, quantities pass through ToDecimalString with a range
                    // and a number of decimals. Harvest uses 0 to 99999.9 with 1 decimal;
                    // inventory quantities use 0 to 9999.99 with 2 decimals.
                    item.本年収穫量.Value = ToDecimalString(outputMgr.GetString(21202, index), 0, 99999.9M, 1);//本年収穫量（小数点１桁）
                    item.農産物期首棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(21203, index), 0, 9999.99M, 2);//期首棚卸高数量（小数点２桁）
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21204, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(21205, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(21206, index);
                    item.農産物期末棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(21207, index), 0, 9999.99M, 2);//期末棚卸高数量（小数点２桁）
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21208, index);
                    index += 1;
                }
            }
            else    //古い型のままだったら
            {
                // The older row type gets the stored strings unchanged, without range or decimal
                // limits.
                foreach (var item in data.収入金額内訳_田畑)
                {
                    item.区分 = outputMgr.GetString(21200, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(21201, index);
                    item.本年収穫量.Value = outputMgr.GetString(21202, index);
                    item.農産物期首棚卸高_数量.Value = outputMgr.GetString(21203, index);
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21204, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(21205, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(21206, index);
                    item.農産物期末棚卸高_数量.Value = outputMgr.GetString(21207, index);
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21208, index);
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
                    item.区分 = outputMgr.GetString(21200, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(21201, index);
                    item.本年収穫量.Value = ToDecimalString(outputMgr.GetString(21202, index), 0, 99999.9M, 1);//本年収穫量（小数点１桁）
                    item.農産物期首棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(21203, index), 0, 9999.99M, 2);//期首棚卸高数量（小数点２桁）
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21204, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(21205, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(21206, index);
                    item.農産物期末棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(21207, index), 0, 9999.99M, 2);//期末棚卸高数量（小数点２桁）
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21208, index);
                    index += 1;
                }
            }
            else    //古い型のままだったら
            {
                foreach (var item in data.収入金額内訳_果樹)
                {
                    item.区分 = outputMgr.GetString(21200, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(21201, index);
                    item.本年収穫量.Value = outputMgr.GetString(21202, index);
                    item.農産物期首棚卸高_数量.Value = outputMgr.GetString(21203, index);
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21204, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(21205, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(21206, index);
                    item.農産物期末棚卸高_数量.Value = outputMgr.GetString(21207, index);
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21208, index);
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
                    item.区分 = outputMgr.GetString(21200, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(21201, index);
                    item.本年収穫量.Value = ToDecimalString(outputMgr.GetString(21202, index), 0, 99999.9M, 1);//本年収穫量（小数点１桁）
                    item.農産物期首棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(21203, index), 0, 9999.99M, 2);//期首棚卸高数量（小数点２桁）
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21204, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(21205, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(21206, index);
                    item.農産物期末棚卸高_数量.Value = ToDecimalString(outputMgr.GetString(21207, index), 0, 9999.99M, 2);//期末棚卸高数量（小数点２桁）
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21208, index);
                    index += 1;
                }
            }
            else    //古い型のままだったら
            {
                foreach (var item in data.収入金額内訳_特殊施設)
                {
                    item.区分 = outputMgr.GetString(21200, index);
                    item.作付面積 = (decimal?)outputMgr.GetDouble(21201, index);
                    item.本年収穫量.Value = outputMgr.GetString(21202, index);
                    item.農産物期首棚卸高_数量.Value = outputMgr.GetString(21203, index);
                    item.農産物期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21204, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(21205, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(21206, index);
                    item.農産物期末棚卸高_数量.Value = outputMgr.GetString(21207, index);
                    item.農産物期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21208, index);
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
                    item.区分 = outputMgr.GetString(21200, index);
                    // Head count is limited to 0 to 999999 on the newer row type. Head produced is
                    // formatted with 0 decimals over the same range.
                    item.飼育頭羽数 = ValidRange((decimal?)outputMgr.GetDouble(21201, index), 0, 999999M);
                    item.生産頭羽数.Value = ToDecimalString(outputMgr.GetString(21202, index), 0, 999999M, 0);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(21205, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(21206, index);
                    index += 1;
                }
            }
            else    //古い型のままだったら
            {
                foreach (var item in data.収入金額内訳_畜産物その他)
                {
                    item.区分 = outputMgr.GetString(21200, index);
                    item.飼育頭羽数 = (decimal?)outputMgr.GetDouble(21201, index);
                    item.生産頭羽数.Value = outputMgr.GetString(21202, index);
                    item.販売金額 = (decimal?)outputMgr.GetDouble(21205, index);
                    item.家事事業消費金額 = (decimal?)outputMgr.GetDouble(21206, index);
                    index += 1;
                }
            }
            #endregion

            #region 収入金額の内訳 - 雑収入
            // Miscellaneous income has its own ids and indexes from 0, separate from the shared
            // running index.
            for (int i = 0; i < data.収入金額内訳_雑収入.Count; i++)
            {
                data.収入金額内訳_雑収入[i].雑収入_区分 = outputMgr.GetString(21240, i);
                data.収入金額内訳_雑収入[i].雑収入_金額 = (decimal?)outputMgr.GetDouble(21241, i);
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
            foreach (var item in data.未収穫農産物)
            {
                item.区分 = outputMgr.GetString(21260, index);
                item.期首棚卸高_数量.Value = outputMgr.GetString(21261, index);
                item.期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21262, index);
                item.期末棚卸高_数量.Value = outputMgr.GetString(21263, index);
                item.期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21264, index);
                index += 1;
            }
            #endregion
            #region 販売用動物
            foreach (var item in data.販売用動物)
            {
                item.区分 = outputMgr.GetString(21260, index);
                item.期首棚卸高_数量.Value = outputMgr.GetString(21261, index);
                item.期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21262, index);
                item.期末棚卸高_数量.Value = outputMgr.GetString(21263, index);
                item.期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21264, index);
                index += 1;
            }
            #endregion
            #region 種苗飼肥料農薬諸材料
            foreach (var item in data.種苗飼肥料農薬諸材料)
            {
                item.区分 = outputMgr.GetString(21260, index);
                item.期首棚卸高_数量.Value = outputMgr.GetString(21261, index);
                item.期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21262, index);
                item.期末棚卸高_数量.Value = outputMgr.GetString(21263, index);
                item.期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21264, index);
                index += 1;
            }
            #endregion
            #region その他
            foreach (var item in data.その他)
            {
                item.区分 = outputMgr.GetString(21260, index);
                item.期首棚卸高_数量.Value = outputMgr.GetString(21261, index);
                item.期首棚卸高_金額 = (decimal?)outputMgr.GetDouble(21262, index);
                item.期末棚卸高_数量.Value = outputMgr.GetString(21263, index);
                item.期末棚卸高_金額 = (decimal?)outputMgr.GetDouble(21264, index);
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
            for (int i = 0; i < data.雇人費内訳.Count; i++)
            {
                data.雇人費内訳[i].名称.Value = outputMgr.GetString(21290, i);
                data.雇人費内訳[i].日数 = (decimal?)outputMgr.GetLong(21292, i);
                data.雇人費内訳[i].支給額_現金 = (decimal?)outputMgr.GetDouble(21293, i);
                data.雇人費内訳[i].支給額_現物 = (decimal?)outputMgr.GetDouble(21294, i);
                data.雇人費内訳[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(21296, i);
            }
            // The "other" headcount (21297) is a single value with no index. Its remaining columns
            // use index Count, right after the named rows.
            data.雇人費内訳_その他_人分 = (decimal?)outputMgr.GetLong(21297);
            data.雇人費内訳_その他_日数 = (decimal?)outputMgr.GetLong(21292, data.雇人費内訳.Count);
            data.雇人費内訳_その他_支給額_現金 = (decimal?)outputMgr.GetDouble(21293, data.雇人費内訳.Count);
            data.雇人費内訳_その他_支給額_現物 = (decimal?)outputMgr.GetDouble(21294, data.雇人費内訳.Count);
            data.雇人費内訳_その他_源泉徴収税額 = (decimal?)outputMgr.GetDouble(21296, data.雇人費内訳.Count);
            #endregion
        }

        /// <summary>
        /// The per-row total 21336 is left to SumUpInternalKaikei.
        /// </summary>
        private void LoadP2専従者給与の内訳(青色申告決算書_農業所得用Page2 data)
        {
            #region 専従者給与の内訳
            for (int i = 0; i < data.専従者給与.Count; i++)
            {
                data.専従者給与[i].氏名.Value = outputMgr.GetString(21330, i);
                data.専従者給与[i].続柄.Value = outputMgr.GetString(21331, i);
                data.専従者給与[i].年齢 = (decimal?)outputMgr.GetLong(21332, i);
                data.専従者給与[i].従事月数 = (decimal?)outputMgr.GetLong(21333, i);
                data.専従者給与[i].専従者給与 = (decimal?)outputMgr.GetDouble(21334, i);
                data.専従者給与[i].賞与 = (decimal?)outputMgr.GetDouble(21335, i);
                data.専従者給与[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(21337, i);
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
            for (int i = page; i < _固定資産ページ数; i++)
            {
                if (i < data.青色申告決算書_農業所得用.Page3.Count)
                {
                    data.青色申告決算書_農業所得用.Page3[i] =
                        LoadPage3(i, data.青色申告決算書_農業所得用.Page3[i], isETax);
                }
                else
                {
                    青色申告決算書_農業所得用Page3 page3Next =
                        青色申告決算書_農業所得用.CreatePage3Next(data.青色申告決算書_農業所得用.Page3[0]);
                    data.青色申告決算書_農業所得用.Page3.Add(LoadPage3(i, page3Next, isETax));
                }
            }
            return data;
        }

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

            return data;
        }

        private void LoadP3果樹牛馬等の育成費用の計算(青色申告決算書_農業所得用Page3 data)
        {
            #region 育成費用
            for (int i = 0; i < data.育成費用.Count; i++)
            {
                data.育成費用[i].名称 = outputMgr.GetString(21450, i);
                data.育成費用[i].年月日 = outputMgr.GetDate(21451, i);
                data.育成費用[i].前年からの繰越額 = (decimal?)outputMgr.GetDouble(21452, i);
                data.育成費用[i].育成費用明細_1 = (decimal?)outputMgr.GetDouble(21453, i);
                data.育成費用[i].育成費用明細_2 = (decimal?)outputMgr.GetDouble(21454, i);
                data.育成費用[i].育成費用明細_4 = (decimal?)outputMgr.GetDouble(21456, i);
                data.育成費用[i].取得価額 = (decimal?)outputMgr.GetDouble(21458, i);
            }
            #endregion
            #region 計算方法
            for (int i = 0; i < data.計算方法.Count; i++)
            {
                data.計算方法[i].計算方法.Value = outputMgr.GetString(21480, i);
            }
            #endregion
        }

        /// <summary>
        /// The same newer-versus-older type check as the income rows. The newer rent rows limit
        /// area to 0 to 99999.9 with 1 decimal.
        /// </summary>
        private void LoadP3地代賃借料の内訳(青色申告決算書_農業所得用Page3 data)
        {
            if (0 < data.地代賃借.Count && data.地代賃借[0].GetType() ==
                typeof(青色申告決算書_農業所得用Page3地代賃借_V12))
            {
                for (int i = 0; i < data.地代賃借.Count; i++)
                {
                    data.地代賃借[i].住所.Value = outputMgr.GetString(21490, i);
                    data.地代賃借[i].氏名.Value = outputMgr.GetString(21491, i);
                    data.地代賃借[i].小作賃耕等の別 = outputMgr.GetString(21492, i);
                    data.地代賃借[i].面積数量 = ToDecimalString(outputMgr.GetString(21493, i), 0, 99999.9M, 1);//面積数量（小数点１桁）
                    data.地代賃借[i].支払額 = (decimal?)outputMgr.GetDouble(21494, i);
                }
            }
            else
            {
                for (int i = 0; i < data.地代賃借.Count; i++)
                {
                    data.地代賃借[i].住所.Value = outputMgr.GetString(21490, i);
                    data.地代賃借[i].氏名.Value = outputMgr.GetString(21491, i);
                    data.地代賃借[i].小作賃耕等の別 = outputMgr.GetString(21492, i);
                    data.地代賃借[i].面積数量 = outputMgr.GetString(21493, i);
                    data.地代賃借[i].支払額 = (decimal?)outputMgr.GetDouble(21494, i);
                }
            }
        }

        private void LoadP3利子割引料の内訳(青色申告決算書_農業所得用Page3 data)
        {
            for (int i = 0; i < data.利子割引料.Count; i++)
            {
                data.利子割引料[i].住所.Value = outputMgr.GetString(21510, i);
                data.利子割引料[i].氏名.Value = outputMgr.GetString(21511, i);
                data.利子割引料[i].借入金等の金額 = (decimal?)outputMgr.GetDouble(21512, i);
                data.利子割引料[i].利子割引料 = (decimal?)outputMgr.GetDouble(21513, i);
                data.利子割引料[i].必要経費算入額 = (decimal?)outputMgr.GetDouble(21514, i);
            }
        }

        private void LoadP3税理士弁護士等の報酬料金の内訳(青色申告決算書_農業所得用Page3 data)
        {
            for (int i = 0; i < data.税理士等の報酬.Count; i++)
            {
                data.税理士等の報酬[i].住所.Value = outputMgr.GetString(21530, i);
                data.税理士等の報酬[i].氏名.Value = outputMgr.GetString(21531, i);
                data.税理士等の報酬[i].報酬等の金額 = (decimal?)outputMgr.GetDouble(21532, i);
                data.税理士等の報酬[i].必要経費算入額 = (decimal?)outputMgr.GetDouble(21533, i);
                data.税理士等の報酬[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(21534, i);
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
            data.青色申告決算書_農業所得用.Page4 = LoadPage4(data.青色申告決算書_農業所得用.Page4);
            return data;
        }

        private 青色申告決算書_農業所得用Page4 LoadPage4(青色申告決算書_農業所得用Page4 data)
        {
            ThrowIfDisposed();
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
            data.貸倒引当金繰入額_イ = (decimal?)outputMgr.GetDouble(21600);
            data.貸倒引当金繰入額_ロ = (decimal?)outputMgr.GetDouble(21601);
            data.貸倒引当金繰入額_ハ = (decimal?)outputMgr.GetDouble(21602);
            data.貸倒引当金繰入額_ニ = (decimal?)outputMgr.GetDouble(21603);
        }

        private void LoadP4青色申告特別控除額(青色申告決算書_農業所得用Page4 data)
        {
            // ヘ is read from 21620, the same id used by SetCurrentFudosanAmount.
            data.青色申告特別控除額_ヘ = (decimal?)outputMgr.GetDouble(21620);
            data.青色申告特別控除額_ト = (decimal?)outputMgr.GetDouble(21621);
            data.青色申告特別控除額_チ_65万の特別控除 = (decimal?)outputMgr.GetDouble(21622);
            data.青色申告特別控除額_リ_65万の特別控除 = (decimal?)outputMgr.GetDouble(21623);
            data.青色申告特別控除額_チ_上記以外 = (decimal?)outputMgr.GetDouble(21624);
            data.青色申告特別控除額_リ_上記以外 = (decimal?)outputMgr.GetDouble(21625);
        }

        private void LoadP4特殊事情(青色申告決算書_農業所得用Page4 data)
        {
            for (int i = 0; i < data.特殊事情.Count; i++)
            {
                data.特殊事情[i].特殊事情.Value = outputMgr.GetString(21630, i);
            }
        }

        private void LoadP4貸借資産項目名(青色申告決算書_農業所得用Page4 data)
        {
            // Only asset rows 19 to 23 carry user-named labels; the other rows have fixed
            // captions.
            data.貸借名称_資産_19.Value = outputMgr.GetString(21719);
            data.貸借名称_資産_20.Value = outputMgr.GetString(21720);
            data.貸借名称_資産_21.Value = outputMgr.GetString(21721);
            data.貸借名称_資産_22.Value = outputMgr.GetString(21722);
            data.貸借名称_資産_23.Value = outputMgr.GetString(21723);
        }

        private void LoadP4貸借期首資産金額(青色申告決算書_農業所得用Page4 data)
        {
            // Opening asset amounts are id 21800 plus the row number, and the total is 21825.
            // There is no row 24 at the opening column, and 21824 is not read.
            data.貸借金額_資産_01B = (decimal?)outputMgr.GetDouble(21801);
            data.貸借金額_資産_02B = (decimal?)outputMgr.GetDouble(21802);
            data.貸借金額_資産_03B = (decimal?)outputMgr.GetDouble(21803);
            data.貸借金額_資産_04B = (decimal?)outputMgr.GetDouble(21804);
            data.貸借金額_資産_05B = (decimal?)outputMgr.GetDouble(21805);
            data.貸借金額_資産_06B = (decimal?)outputMgr.GetDouble(21806);
            data.貸借金額_資産_07B = (decimal?)outputMgr.GetDouble(21807);
            data.貸借金額_資産_08B = (decimal?)outputMgr.GetDouble(21808);
            data.貸借金額_資産_09B = (decimal?)outputMgr.GetDouble(21809);
            data.貸借金額_資産_10B = (decimal?)outputMgr.GetDouble(21810);
            data.貸借金額_資産_11B = (decimal?)outputMgr.GetDouble(21811);
            data.貸借金額_資産_12B = (decimal?)outputMgr.GetDouble(21812);
            data.貸借金額_資産_13B = (decimal?)outputMgr.GetDouble(21813);
            data.貸借金額_資産_14B = (decimal?)outputMgr.GetDouble(21814);
            data.貸借金額_資産_15B = (decimal?)outputMgr.GetDouble(21815);
            data.貸借金額_資産_16B = (decimal?)outputMgr.GetDouble(21816);
            data.貸借金額_資産_17B = (decimal?)outputMgr.GetDouble(21817);
            data.貸借金額_資産_18B = (decimal?)outputMgr.GetDouble(21818);
            data.貸借金額_資産_19B = (decimal?)outputMgr.GetDouble(21819);
            data.貸借金額_資産_20B = (decimal?)outputMgr.GetDouble(21820);
            data.貸借金額_資産_21B = (decimal?)outputMgr.GetDouble(21821);
            data.貸借金額_資産_22B = (decimal?)outputMgr.GetDouble(21822);
            data.貸借金額_資産_23B = (decimal?)outputMgr.GetDouble(21823);
            data.貸借金額_資産_合計B = (decimal?)outputMgr.GetDouble(21825);
        }

        private void LoadP4貸借期末資産金額(青色申告決算書_農業所得用Page4 data)
        {
            // Closing asset amounts are id 21850 plus the row number, including row 24, with the
            // total at 21875.
            data.貸借金額_資産_01E = (decimal?)outputMgr.GetDouble(21851);
            data.貸借金額_資産_02E = (decimal?)outputMgr.GetDouble(21852);
            data.貸借金額_資産_03E = (decimal?)outputMgr.GetDouble(21853);
            data.貸借金額_資産_04E = (decimal?)outputMgr.GetDouble(21854);
            data.貸借金額_資産_05E = (decimal?)outputMgr.GetDouble(21855);
            data.貸借金額_資産_06E = (decimal?)outputMgr.GetDouble(21856);
            data.貸借金額_資産_07E = (decimal?)outputMgr.GetDouble(21857);
            data.貸借金額_資産_08E = (decimal?)outputMgr.GetDouble(21858);
            data.貸借金額_資産_09E = (decimal?)outputMgr.GetDouble(21859);
            data.貸借金額_資産_10E = (decimal?)outputMgr.GetDouble(21860);
            data.貸借金額_資産_11E = (decimal?)outputMgr.GetDouble(21861);
            data.貸借金額_資産_12E = (decimal?)outputMgr.GetDouble(21862);
            data.貸借金額_資産_13E = (decimal?)outputMgr.GetDouble(21863);
            data.貸借金額_資産_14E = (decimal?)outputMgr.GetDouble(21864);
            data.貸借金額_資産_15E = (decimal?)outputMgr.GetDouble(21865);
            data.貸借金額_資産_16E = (decimal?)outputMgr.GetDouble(21866);
            data.貸借金額_資産_17E = (decimal?)outputMgr.GetDouble(21867);
            data.貸借金額_資産_18E = (decimal?)outputMgr.GetDouble(21868);
            data.貸借金額_資産_19E = (decimal?)outputMgr.GetDouble(21869);
            data.貸借金額_資産_20E = (decimal?)outputMgr.GetDouble(21870);
            data.貸借金額_資産_21E = (decimal?)outputMgr.GetDouble(21871);
            data.貸借金額_資産_22E = (decimal?)outputMgr.GetDouble(21872);
            data.貸借金額_資産_23E = (decimal?)outputMgr.GetDouble(21873);
            data.貸借金額_資産_24E = (decimal?)outputMgr.GetDouble(21874);
            data.貸借金額_資産_合計E = (decimal?)outputMgr.GetDouble(21875);
        }

        private void LoadP4貸借負債資本項目名(青色申告決算書_農業所得用Page4 data)
        {
            // Liability and capital labels are id 21950 plus the row number. Row 14 is skipped, so
            // 21964 is not read.
            data.貸借名称_負債資本_06.Value = outputMgr.GetString(21956);
            data.貸借名称_負債資本_07.Value = outputMgr.GetString(21957);
            data.貸借名称_負債資本_08.Value = outputMgr.GetString(21958);
            data.貸借名称_負債資本_09.Value = outputMgr.GetString(21959);
            data.貸借名称_負債資本_10.Value = outputMgr.GetString(21960);
            data.貸借名称_負債資本_11.Value = outputMgr.GetString(21961);
            data.貸借名称_負債資本_12.Value = outputMgr.GetString(21962);
            data.貸借名称_負債資本_13.Value = outputMgr.GetString(21963);
            data.貸借名称_負債資本_15.Value = outputMgr.GetString(21965);
            data.貸借名称_負債資本_16.Value = outputMgr.GetString(21966);
            data.貸借名称_負債資本_17.Value = outputMgr.GetString(21967);
            data.貸借名称_負債資本_18.Value = outputMgr.GetString(21968);
            data.貸借名称_負債資本_19.Value = outputMgr.GetString(21969);
            data.貸借名称_負債資本_20.Value = outputMgr.GetString(21970);
            data.貸借名称_負債資本_21.Value = outputMgr.GetString(21971);
        }

        private void LoadP4貸借期首負債資本金額(青色申告決算書_農業所得用Page4 data)
        {
            // Opening liability and capital amounts skip rows 22 and 24, so 22022 and 22024 are
            // not read.
            data.貸借金額_負債資本_01B = (decimal?)outputMgr.GetDouble(22001);
            data.貸借金額_負債資本_02B = (decimal?)outputMgr.GetDouble(22002);
            data.貸借金額_負債資本_03B = (decimal?)outputMgr.GetDouble(22003);
            data.貸借金額_負債資本_04B = (decimal?)outputMgr.GetDouble(22004);
            data.貸借金額_負債資本_05B = (decimal?)outputMgr.GetDouble(22005);
            data.貸借金額_負債資本_06B = (decimal?)outputMgr.GetDouble(22006);
            data.貸借金額_負債資本_07B = (decimal?)outputMgr.GetDouble(22007);
            data.貸借金額_負債資本_08B = (decimal?)outputMgr.GetDouble(22008);
            data.貸借金額_負債資本_09B = (decimal?)outputMgr.GetDouble(22009);
            data.貸借金額_負債資本_10B = (decimal?)outputMgr.GetDouble(22010);
            data.貸借金額_負債資本_11B = (decimal?)outputMgr.GetDouble(22011);
            data.貸借金額_負債資本_12B = (decimal?)outputMgr.GetDouble(22012);
            data.貸借金額_負債資本_13B = (decimal?)outputMgr.GetDouble(22013);
            data.貸借金額_負債資本_14B = (decimal?)outputMgr.GetDouble(22014);
            data.貸借金額_負債資本_15B = (decimal?)outputMgr.GetDouble(22015);
            data.貸借金額_負債資本_16B = (decimal?)outputMgr.GetDouble(22016);
            data.貸借金額_負債資本_17B = (decimal?)outputMgr.GetDouble(22017);
            data.貸借金額_負債資本_18B = (decimal?)outputMgr.GetDouble(22018);
            data.貸借金額_負債資本_19B = (decimal?)outputMgr.GetDouble(22019);
            data.貸借金額_負債資本_20B = (decimal?)outputMgr.GetDouble(22020);
            data.貸借金額_負債資本_21B = (decimal?)outputMgr.GetDouble(22021);
            data.貸借金額_負債資本_23B = (decimal?)outputMgr.GetDouble(22023);
            data.貸借金額_負債資本_合計B = (decimal?)outputMgr.GetDouble(22025);
        }

        private void LoadP4貸借期末負債資本金額(青色申告決算書_農業所得用Page4 data)
        {
            // Closing amounts are id 22050 plus the row number, with every row from 01 to 24
            // present.
            data.貸借金額_負債資本_01E = (decimal?)outputMgr.GetDouble(22051);
            data.貸借金額_負債資本_02E = (decimal?)outputMgr.GetDouble(22052);
            data.貸借金額_負債資本_03E = (decimal?)outputMgr.GetDouble(22053);
            data.貸借金額_負債資本_04E = (decimal?)outputMgr.GetDouble(22054);
            data.貸借金額_負債資本_05E = (decimal?)outputMgr.GetDouble(22055);
            data.貸借金額_負債資本_06E = (decimal?)outputMgr.GetDouble(22056);
            data.貸借金額_負債資本_07E = (decimal?)outputMgr.GetDouble(22057);
            data.貸借金額_負債資本_08E = (decimal?)outputMgr.GetDouble(22058);
            data.貸借金額_負債資本_09E = (decimal?)outputMgr.GetDouble(22059);
            data.貸借金額_負債資本_10E = (decimal?)outputMgr.GetDouble(22060);
            data.貸借金額_負債資本_11E = (decimal?)outputMgr.GetDouble(22061);
            data.貸借金額_負債資本_12E = (decimal?)outputMgr.GetDouble(22062);
            data.貸借金額_負債資本_13E = (decimal?)outputMgr.GetDouble(22063);
            data.貸借金額_負債資本_14E = (decimal?)outputMgr.GetDouble(22064);
            data.貸借金額_負債資本_15E = (decimal?)outputMgr.GetDouble(22065);
            data.貸借金額_負債資本_16E = (decimal?)outputMgr.GetDouble(22066);
            data.貸借金額_負債資本_17E = (decimal?)outputMgr.GetDouble(22067);
            data.貸借金額_負債資本_18E = (decimal?)outputMgr.GetDouble(22068);
            data.貸借金額_負債資本_19E = (decimal?)outputMgr.GetDouble(22069);
            data.貸借金額_負債資本_20E = (decimal?)outputMgr.GetDouble(22070);
            data.貸借金額_負債資本_21E = (decimal?)outputMgr.GetDouble(22071);
            data.貸借金額_負債資本_22E = (decimal?)outputMgr.GetDouble(22072);
            data.貸借金額_負債資本_23E = (decimal?)outputMgr.GetDouble(22073);
            data.貸借金額_負債資本_24E = (decimal?)outputMgr.GetDouble(22074);
            data.貸借金額_負債資本_合計E = (decimal?)outputMgr.GetDouble(22075);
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
            Save_Page1(data.青色申告決算書_農業所得用.Page1);
            Save_Page2(data.青色申告決算書_農業所得用.Page2[0]);
            Save_Page3(data.青色申告決算書_農業所得用.Page3[0]);
            Save_Page4(data.青色申告決算書_農業所得用.Page4); 
        }

        private void Save_Page1(青色申告決算書_農業所得用Page1 data)
        {
            ThrowIfDisposed();
            // Amount 49 is the only editable page 1 value. The other amounts are computed or come
            // from the deduction settings.
            outputMgr.SetDouble(21610, (double?)data.損益金額_49);
        }
        private void Save_Page2(青色申告決算書_農業所得用Page2 data)
        {
            ThrowIfDisposed();
            // The running index must match LoadP2収入金額の内訳: paddy, orchard, special facility and
            // then livestock, in one shared sequence.
            int index = 0;

            #region 収入金額の内訳 - 田畑
            foreach (var item in data.収入金額内訳_田畑)
            {
                outputMgr.SetString(21200, item.区分, index);
                outputMgr.SetDouble(21201, (double?)item.作付面積, index);
                outputMgr.SetString(21202, item.本年収穫量.Value, index);
                outputMgr.SetString(21203, item.農産物期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(21204, (double?)item.農産物期首棚卸高_金額, index);
                outputMgr.SetDouble(21205, (double?)item.販売金額, index);
                outputMgr.SetDouble(21206, (double?)item.家事事業消費金額, index);
                outputMgr.SetString(21207, item.農産物期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(21208, (double?)item.農産物期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #region 収入金額の内訳 - 果樹
            foreach (var item in data.収入金額内訳_果樹)
            {
                outputMgr.SetString(21200, item.区分, index);
                outputMgr.SetDouble(21201, (double?)item.作付面積, index);
                outputMgr.SetString(21202, item.本年収穫量.Value, index);
                outputMgr.SetString(21203, item.農産物期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(21204, (double?)item.農産物期首棚卸高_金額, index);
                outputMgr.SetDouble(21205, (double?)item.販売金額, index);
                outputMgr.SetDouble(21206, (double?)item.家事事業消費金額, index);
                outputMgr.SetString(21207, item.農産物期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(21208, (double?)item.農産物期末棚卸高_金額, index);
                index += 1;
            }
            #endregion

            #region 収入金額の内訳 - 特殊施設
            foreach (var item in data.収入金額内訳_特殊施設)
            {
                outputMgr.SetString(21200, item.区分, index);
                outputMgr.SetDouble(21201, (double?)item.作付面積, index);
                outputMgr.SetString(21202, item.本年収穫量.Value, index);
                outputMgr.SetString(21203, item.農産物期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(21204, (double?)item.農産物期首棚卸高_金額, index);
                outputMgr.SetDouble(21205, (double?)item.販売金額, index);
                outputMgr.SetDouble(21206, (double?)item.家事事業消費金額, index);
                outputMgr.SetString(21207, item.農産物期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(21208, (double?)item.農産物期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #region 収入金額の内訳 - 畜産物その他

            // Livestock rows write only the ids they load. The inventory ids at these indexes keep
            // their earlier values.
            foreach (var item in data.収入金額内訳_畜産物その他)
            {
                outputMgr.SetString(21200, item.区分, index);
                outputMgr.SetDouble(21201, (double?)item.飼育頭羽数, index);
                outputMgr.SetString(21202, item.生産頭羽数.Value, index);
                outputMgr.SetDouble(21205, (double?)item.販売金額, index);
                outputMgr.SetDouble(21206, (double?)item.家事事業消費金額, index);
                index += 1;
            }
            #endregion

            #region 収入金額の内訳 - 雑収入
            for (int i = 0; i < data.収入金額内訳_雑収入.Count; i++)
            {
                outputMgr.SetString(21240, data.収入金額内訳_雑収入[i].雑収入_区分, i);
                outputMgr.SetDouble(21241, (double?)data.収入金額内訳_雑収入[i].雑収入_金額, i);
            }
            #endregion
            #region 農産物以外の棚卸高の内訳
            #region 未収穫農産物
            // Reset because the non-farm inventory lists start their own shared sequence at 0.
            index = 0;
            foreach (var item in data.未収穫農産物)
            {
                outputMgr.SetString(21260, item.区分, index);
                outputMgr.SetString(21261, item.期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(21262, (double?)item.期首棚卸高_金額, index);
                outputMgr.SetString(21263, item.期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(21264, (double?)item.期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #region 販売用動物
            foreach (var item in data.販売用動物)
            {
                outputMgr.SetString(21260, item.区分, index);
                outputMgr.SetString(21261, item.期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(21262, (double?)item.期首棚卸高_金額, index);
                outputMgr.SetString(21263, item.期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(21264, (double?)item.期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #region 種苗飼肥料農薬諸材料
            foreach (var item in data.種苗飼肥料農薬諸材料)
            {
                outputMgr.SetString(21260, item.区分, index);
                outputMgr.SetString(21261, item.期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(21262, (double?)item.期首棚卸高_金額, index);
                outputMgr.SetString(21263, item.期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(21264, (double?)item.期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #region その他
            foreach (var item in data.その他)
            {
                outputMgr.SetString(21260, item.区分, index);
                outputMgr.SetString(21261, item.期首棚卸高_数量.Value, index);
                outputMgr.SetDouble(21262, (double?)item.期首棚卸高_金額, index);
                outputMgr.SetString(21263, item.期末棚卸高_数量.Value, index);
                outputMgr.SetDouble(21264, (double?)item.期末棚卸高_金額, index);
                index += 1;
            }
            #endregion
            #endregion

            #region 専従者給与以外
            #region 雇人費の内訳
            for (int i = 0; i < data.雇人費内訳.Count; i++)
            {
                outputMgr.SetString(21290, data.雇人費内訳[i].名称.Value, i);
                // The explicit decimal-to-int cast drops any fraction and throws OverflowException
                // when the value is outside the int range.
                outputMgr.SetLong(21292, (int?)data.雇人費内訳[i].日数, i);
                outputMgr.SetDouble(21293, (double?)data.雇人費内訳[i].支給額_現金, i);
                outputMgr.SetDouble(21294, (double?)data.雇人費内訳[i].支給額_現物, i);
                outputMgr.SetDouble(21296, (double?)data.雇人費内訳[i].源泉徴収税額, i);
            }
            // Headcount is stored without an index. The other "other" columns go to index Count,
            // after the named rows.
            outputMgr.SetLong(21297, (int?)data.雇人費内訳_その他_人分);
            outputMgr.SetLong(21292, (int?)data.雇人費内訳_その他_日数, data.雇人費内訳.Count);
            outputMgr.SetDouble(21293, (double?)data.雇人費内訳_その他_支給額_現金, data.雇人費内訳.Count);
            outputMgr.SetDouble(21294, (double?)data.雇人費内訳_その他_支給額_現物, data.雇人費内訳.Count);
            outputMgr.SetDouble(21296, (double?)data.雇人費内訳_その他_源泉徴収税額, data.雇人費内訳.Count);
            #endregion
            #endregion

            #region 専従者給与の内訳
            for (int i = 0; i < data.専従者給与.Count; i++)
            {
                outputMgr.SetString(21330, data.専従者給与[i].氏名.Value, i);
                outputMgr.SetString(21331, data.専従者給与[i].続柄.Value, i);
                outputMgr.SetLong(21332, (int?)data.専従者給与[i].年齢, i);
                outputMgr.SetLong(21333, (int?)data.専従者給与[i].従事月数, i);
                outputMgr.SetDouble(21334, (double?)data.専従者給与[i].専従者給与, i);
                outputMgr.SetDouble(21335, (double?)data.専従者給与[i].賞与, i);
                outputMgr.SetDouble(21337, (double?)data.専従者給与[i].源泉徴収税額, i);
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
                outputMgr.SetString(21450, data.育成費用[i].名称, i);
                outputMgr.SetDate(21451, data.育成費用[i].年月日, i);
                outputMgr.SetDouble(21452, (double?)data.育成費用[i].前年からの繰越額, i);
                outputMgr.SetDouble(21453, (double?)data.育成費用[i].育成費用明細_1, i);
                outputMgr.SetDouble(21454, (double?)data.育成費用[i].育成費用明細_2, i);
                outputMgr.SetDouble(21456, (double?)data.育成費用[i].育成費用明細_4, i);
                outputMgr.SetDouble(21458, (double?)data.育成費用[i].取得価額, i);
            }
            #endregion
            #region 計算方法
            for (int i = 0; i < data.計算方法.Count; i++)
            {
                outputMgr.SetString(21480, data.計算方法[i].計算方法.Value, i);
            }
            #endregion
            #endregion

            #region 地代賃借料の内訳
            for (int i = 0; i < data.地代賃借.Count; i++)
            {
                outputMgr.SetString(21490, data.地代賃借[i].住所.Value, i);
                outputMgr.SetString(21491, data.地代賃借[i].氏名.Value, i);
                outputMgr.SetString(21492, data.地代賃借[i].小作賃耕等の別, i);
                // The area string is saved as held in the model; any formatting done on load
                // carries over into storage.
                outputMgr.SetString(21493, data.地代賃借[i].面積数量, i);
                outputMgr.SetDouble(21494, (double?)data.地代賃借[i].支払額, i);
            }
            #endregion

            #region 利子割引料の内訳
            for (int i = 0; i < data.利子割引料.Count; i++)
            {
                outputMgr.SetString(21510, data.利子割引料[i].住所.Value, i);
                outputMgr.SetString(21511, data.利子割引料[i].氏名.Value, i);
                outputMgr.SetDouble(21512, (double?)data.利子割引料[i].借入金等の金額, i);
                outputMgr.SetDouble(21513, (double?)data.利子割引料[i].利子割引料, i);
                outputMgr.SetDouble(21514, (double?)data.利子割引料[i].必要経費算入額, i);
            }
            #endregion

            #region 税理士等の報酬
            for (int i = 0; i < data.税理士等の報酬.Count; i++)
            {
                outputMgr.SetString(21530, data.税理士等の報酬[i].住所.Value, i);
                outputMgr.SetString(21531, data.税理士等の報酬[i].氏名.Value, i);
                outputMgr.SetDouble(21532, (double?)data.税理士等の報酬[i].報酬等の金額, i);
                outputMgr.SetDouble(21533, (double?)data.税理士等の報酬[i].必要経費算入額, i);
                outputMgr.SetDouble(21534, (double?)data.税理士等の報酬[i].源泉徴収税額, i);
            }
            #endregion
        }

        private void Save_Page4(青色申告決算書_農業所得用Page4 data)
        {
            ThrowIfDisposed();
            // Only the entered allowance items イ through ニ are saved. ホ and the special deduction
            // values are derived.
            outputMgr.SetDouble(21600, (double?)data.貸倒引当金繰入額_イ);
            outputMgr.SetDouble(21601, (double?)data.貸倒引当金繰入額_ロ);
            outputMgr.SetDouble(21602, (double?)data.貸倒引当金繰入額_ハ);
            outputMgr.SetDouble(21603, (double?)data.貸倒引当金繰入額_ニ);
            for (int i = 0; i < data.特殊事情.Count; i++)
            {
                outputMgr.SetString(21630, data.特殊事情[i].特殊事情.Value, i);
            }
        }
        #endregion
    }
}
