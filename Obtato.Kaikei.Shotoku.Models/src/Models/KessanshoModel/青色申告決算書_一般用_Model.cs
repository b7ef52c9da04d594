/*
 * Loads, totals, saves and partly clears the general-use blue return settlement statement inside a
 * 所得税申告書, handing storage and most arithmetic to a service proxy built in the constructor. A full
 * recalculation pushes the caller's data to the proxy, lets the proxy total it, and reloads the
 * result. It then recalculates the accounting sections and derives settlement amounts and
 * differences that tie Page2 and Page3 back to Page1 and Page4. Loading passes the proxy's pages
 * field by field through GetValueWithValidation. It then writes three sections back into the
 * caller's objects with DataCopyUtility.Copy. Public entry points call ThrowIfDisposed first, and
 * an optional checker runs once totals are final.
 */
using System;
using System.Linq;
using System.Windows.Controls;

using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Shotoku.Library.DataCopy;
using Obtato.Kaikei.Shotoku.Library.Toolkit;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    //===============================================================
    //  青色申告決算書（一般）
    //===============================================================
    public class 青色申告決算書_一般用_Model :
        KessanshoModelBase, IShinkokuModel, IDisposable
    {
        #region - Constructors -
        /// <summary>
        /// The proxy assigned here is the only collaborator for persistence, totals and the
        /// Set_/Get_ values, so each instance of this model works against its own proxy.
        /// </summary>
        public 青色申告決算書_一般用_Model()
        {
            proxy = new KessanshoServiceProxy_BIppan();
        }
        #endregion

        #region - Public Methods -
        //---------------------------------------------------------------
        /// <summary>
        /// 計費合計
        /// </summary>
        /// <param name="data">所得税申告書のデータ</param>
        public void SumUpExternal(ref 所得税申告書 data)
        {
            // Overload for the non-e-Tax path: it forwards with isEtax false, so the e-Tax output
            // check below is never reached from here.
            SumUpExternal(ref data, false);
        }

        /// <summary>
        /// 計費合計
        /// </summary>
        /// <param name="data">所得税申告書のデータ</param>
        public void SumUpExternal(ref 所得税申告書 data, bool isEtax)
        {
            ThrowIfDisposed();
            // Order matters. The caller's current figures are pushed first, so proxy.SumUp totals
            // them and not earlier state. The reload then pulls those totals back into data before
            // the local steps read it.
            UpdateChohyoData(data);
            proxy.SumUp();
            LoadChohyoData(ref data, isEtax);
            // Runs after the reload, so the accounting recalculation works on freshly totalled
            // pages. SumUpInternalPlugin comes last because it reads Page1 and Page4 amounts that
            // the earlier steps fill.
            SumUpInternalKaikei(ref data);
            SumUpInternalPlugin(ref data);
            // The checker is optional; with none attached the method ends after totalling. With
            // one, the breakdown check always runs. The print check and the e-Tax check also need
            // 帳票エラー情報, which is handed to the checker before either runs.
            if (KessanshoDataCheck != null)
            {
                KessanshoDataCheck.内訳金額のチェック(data.青色申告決算書_一般用);
                if (帳票エラー情報 != null)
                {
                    KessanshoDataCheck.帳票エラー情報 = 帳票エラー情報;
                    KessanshoDataCheck.印刷エラーのチェック();
                    // Only a call through the two-argument overload with isEtax true reaches this
                    // check.
                    if (isEtax)
                    {
                        KessanshoDataCheck.eTax出力エラーのチェック();
                    }
                }
            }
        }

        //---------------------------------------------------------------
        /// <summary>
        /// 計費合計
        /// </summary>
        /// <param name="data">所得税申告書のデータ</param>
        public void SumUp(ref 所得税申告書 data)
        {
            ThrowIfDisposed();

            // 計費計算ロジック-------------------------------------
            UpdateChohyoData(data);
            // Unlike SumUpExternal, neither proxy.SumUp nor a reload happens here. The data is
            // pushed, then only the accounting recalculation and the local difference fields are
            // refreshed. The e-Tax check is never run on this path.
            SumUpInternalKaikei(ref data);
            SumUpInternalPlugin(ref data);
            if (KessanshoDataCheck != null)
            {
                KessanshoDataCheck.内訳金額のチェック(data.青色申告決算書_一般用);
                if (帳票エラー情報 != null)
                {
                    KessanshoDataCheck.帳票エラー情報 = 帳票エラー情報;
                    KessanshoDataCheck.印刷エラーのチェック();
                }
            }
        }

        /// <summary>
        /// Asks the proxy for a recalculated copy of the whole return and takes back exactly three
        /// sections: the statement, the display settings and the deduction settings. Other sections
        /// of data stay as the caller passed them.
        /// </summary>
        private void SumUpInternalKaikei(ref 所得税申告書 data)
        {
            ThrowIfDisposed();
            所得税申告書 ret = proxy.SumUpInternalKaikei(data);
            // Copy receives the caller's current object first and the recalculated one second; its
            // return value replaces the caller's reference for that section.
            data.青色申告決算書_一般用 = DataCopyUtility.Copy(data.青色申告決算書_一般用, ret.青色申告決算書_一般用);
            data.表示設定 = DataCopyUtility.Copy(data.表示設定, ret.表示設定);
            data.控除額設定 = DataCopyUtility.Copy(data.控除額設定, ret.控除額設定);
        }

        /// <summary>
        /// Derives pairs of settlement amount and difference that reconcile detail pages against
        /// Page1's profit and loss lines. Page2 and Page3 are read only at index 0, so later pages
        /// in those lists play no part.
        /// </summary>
        private void SumUpInternalPlugin(ref 所得税申告書 data)
        {
            ThrowIfDisposed();
            var P1 = data.青色申告決算書_一般用.Page1;
            var P2 = data.青色申告決算書_一般用.Page2[0];
            var P3 = data.青色申告決算書_一般用.Page3[0];
            var P4 = data.青色申告決算書_一般用.Page4;
            // AsV30 gives access to the version extension where the interest total and its
            // difference are stored.
            var P3add = data.青色申告決算書_一般用.AsV30().Page3追加差額_V3_0;
            Amount dif3 = (Amount)P1.損益金額_18;
            if (P4.製造原価科目使用可否)
            {
                dif3 = dif3 + (Amount)P4.製造金額_11;
            }

            #region Page3_計費計算・差額処理追加 Page2 v8.0
            // The interest total starts from an Amount built from null, not from zero. With no
            // interest rows the loop never runs, and that null-based value is what is later stored
            // as 利子割引料_必要経費算入額_計.
            Amount totalP3rishi = (Amount)(decimal?)null;
            foreach (var r in P3.利子割引料)
            {
                totalP3rishi = totalP3rishi + (Amount)r.必要経費算入額;
            }

            // Each 差額計算_一致 call pairs a Page1 or combined figure with a detail-page total and
            // returns First and Second. These are stored as the settlement amount and its
            // difference on the page that owns the detail.
            var p3 = 差額計算_一致(dif3, (Amount)P3.固定資産_必要経費算入額_計);
            var p2 = 差額計算_一致((Amount)P1.損益金額_20, (Amount)P2.給料賃金_合計_計);
            var ch = 差額計算_一致((Amount)P1.損益金額_23, (Amount)P3.地代家賃_計);
            var sa = 差額計算_一致((Amount)P1.損益金額_38, (Amount)P2.専従者給与_合計_計);
            var k3 = 差額計算_一致((Amount)P1.損益金額_39, (Amount)P2.貸倒引当金繰入額の計算_5);


            // Interest is compared with 差額計算_超過 instead of 差額計算_一致, and only the Second part of
            // its result is written back.
            var m3 = 差額計算_超過((Amount)P1.損益金額_22, totalP3rishi);
            // DataにSet
            var controlP3 = P3 as 青色申告決算書_一般用Page3;

            // Page3's settlement fields are written through controlP3, the Page3-typed view of P3
            // from the `as` cast. Page2's fields are written directly onto P2.
            controlP3.固定資産_決算額 = p3.First;
            controlP3.固定資産_決算額との差額 = p3.Second;
            P2.給料賃金_決算額 = p2.First;
            P2.給料賃金_決算額との差額 = p2.Second;
            controlP3.地代家賃_決算額 = ch.First;
            controlP3.地代家賃_決算額との差額 = ch.Second;
            P2.専従者給与_決算額 = sa.First;
            P2.専従者給与_決算額との差額 = sa.Second;
            P2.貸倒引当金繰入額の計算_決算額 = k3.First;
            P2.貸倒引当金繰入額の計算_決算額との差額 = k3.Second;

            P3add.利子割引料_必要経費算入額_計 = (decimal?)totalP3rishi;
            P3add.利子割引料_必要経費算入額_差額 = m3.Second;
            #endregion
        }

        //---------------------------------------------------------------
        /// <summary>
        /// 特別勘定使用有無をセットする
        /// </summary>
        public override void Set_特別勘定使用有無()
        {
            // This and the three overrides below hold no logic of their own: after the dispose
            // check, each forwards one call to the proxy.
            ThrowIfDisposed();
            proxy.SetTokubetsuKanjoFlg();
        }

        //---------------------------------------------------------------
        /// <summary>
        /// 控除額をセットする
        /// </summary>
        public override void Set_控除額()
        {
            ThrowIfDisposed();
            proxy.SetKojoAmount();
        }

        //---------------------------------------------------------------
        /// <summary>
        /// 青色申告特別控除前の所得金額を取得する
        /// </summary>
        public override decimal? Get_青色申告特別控除前の所得金額()
        {
            ThrowIfDisposed();
            // The proxy's nullable amount is returned unchanged, so callers must handle null.
            return proxy.GetAoiroTokubetuKojoMaeAmount();
        }

        //---------------------------------------------------------------
        /// <summary>
        /// 本年分の不動産所得の金額をセットする
        /// </summary>
        public override void Set_本年分の不動産所得の金額()
        {
            ThrowIfDisposed();
            // Sets the current-year real estate income amount through the proxy; nothing in this
            // model reads it back.
            proxy.SetCurrentFudosanAmount();
        }

        //---------------------------------------------------------------
        /// <summary>
        /// プレビュー画面に表示するデータ呼び出し
        /// </summary>
        /// <param name="data">所得税申告書のデータ</param>
        public void LoadChohyoData(ref 所得税申告書 data)
        {
            // Preview load without the e-Tax flag; the proxy receives isEtax false.
            LoadChohyoData(ref data, false);
        }

        /// <summary>
        /// プレビュー画面に表示するデータ呼び出し
        /// </summary>
        /// <param name="data">所得税申告書のデータ</param>
        public void LoadChohyoData(ref 所得税申告書 data, bool isEtax)
        {
            ThrowIfDisposed();
            // A missing statement is replaced by the default one first, because the next line
            // reads Page3[0].固定資産 from it and would otherwise have nothing to read.
            if (data.青色申告決算書_一般用 == null)
                data.青色申告決算書_一般用 = 青色申告決算書_一般用.CreateDefault();

            // The proxy is told how many fixed-asset rows the caller's Page3 holds before loading.
            // With 3 rows in data, the mapping is set up for 3, so the load lines up with what the
            // caller already has.
            proxy.SetupKoteiShisanMapping(data.青色申告決算書_一般用.Page3[0].固定資産.Count);

            // The proxy returns a separate loaded return. Page1, Page2 at index 0 and Page4 of it
            // are then normalized in place, while Page3 is kept as the proxy returned it.
            所得税申告書 loaded = proxy.LoadChohyoData(data, isEtax);
            loaded.青色申告決算書_一般用.Page1 = LoadPage1(loaded);
            loaded.青色申告決算書_一般用.Page2[0] = LoadPage2(loaded);
            loaded.青色申告決算書_一般用.Page4 = LoadPage4(loaded);

            // As in SumUpInternalKaikei, only these three sections go back into the caller's
            // objects; the rest of data keeps its current contents.
            data.青色申告決算書_一般用 = DataCopyUtility.Copy(data.青色申告決算書_一般用, loaded.青色申告決算書_一般用);
            data.表示設定 = DataCopyUtility.Copy(data.表示設定, loaded.表示設定);
            data.控除額設定 = DataCopyUtility.Copy(data.控除額設定, loaded.控除額設定);
        }

        /// <summary>
        /// Returns the same Page1 object it read, after normalizing it, so the assignment in
        /// LoadChohyoData puts the same object back into its slot.
        /// </summary>
        private 青色申告決算書_一般用Page1 LoadPage1(所得税申告書 chohyoData)
        {
            ThrowIfDisposed();
            var page = chohyoData.青色申告決算書_一般用.Page1;
            LoadP1損益計算書金額(page, chohyoData.控除額設定);
            return page;
        }

        private void LoadP1損益計算書金額(青色申告決算書_一般用Page1 data, 控除額設定 koujoData)
        {
            data.損益金額_01 = GetValueWithValidation(data.損益金額_01);
            data.損益金額_02 = GetValueWithValidation(data.損益金額_02);
            data.損益金額_03 = GetValueWithValidation(data.損益金額_03);
            data.損益金額_04 = GetValueWithValidation(data.損益金額_04);
            data.損益金額_05 = GetValueWithValidation(data.損益金額_05);
            data.損益金額_06 = GetValueWithValidation(data.損益金額_06);
            data.損益金額_07 = GetValueWithValidation(data.損益金額_07);
            data.損益金額_08 = GetValueWithValidation(data.損益金額_08);
            data.損益金額_09 = GetValueWithValidation(data.損益金額_09);
            data.損益金額_10 = GetValueWithValidation(data.損益金額_10);
            data.損益金額_11 = GetValueWithValidation(data.損益金額_11);
            data.損益金額_12 = GetValueWithValidation(data.損益金額_12);
            data.損益金額_13 = GetValueWithValidation(data.損益金額_13);
            data.損益金額_14 = GetValueWithValidation(data.損益金額_14);
            data.損益金額_15 = GetValueWithValidation(data.損益金額_15);
            data.損益金額_16 = GetValueWithValidation(data.損益金額_16);
            data.損益金額_17 = GetValueWithValidation(data.損益金額_17);
            data.損益金額_18 = GetValueWithValidation(data.損益金額_18);
            data.損益金額_19 = GetValueWithValidation(data.損益金額_19);
            data.損益金額_20 = GetValueWithValidation(data.損益金額_20);
            data.損益金額_21 = GetValueWithValidation(data.損益金額_21);
            data.損益金額_22 = GetValueWithValidation(data.損益金額_22);
            data.損益金額_23 = GetValueWithValidation(data.損益金額_23);
            data.損益金額_24 = GetValueWithValidation(data.損益金額_24);
            data.損益金額_25 = GetValueWithValidation(data.損益金額_25);
            data.損益金額_26 = GetValueWithValidation(data.損益金額_26);
            data.損益金額_27 = GetValueWithValidation(data.損益金額_27);
            data.損益金額_28 = GetValueWithValidation(data.損益金額_28);
            data.損益金額_29 = GetValueWithValidation(data.損益金額_29);
            data.損益金額_30 = GetValueWithValidation(data.損益金額_30);
            data.損益金額_31 = GetValueWithValidation(data.損益金額_31);
            data.損益金額_32 = GetValueWithValidation(data.損益金額_32);
            data.損益金額_33 = GetValueWithValidation(data.損益金額_33);
            data.損益金額_34 = GetValueWithValidation(data.損益金額_34);
            data.損益金額_35 = GetValueWithValidation(data.損益金額_35);
            data.損益金額_36 = GetValueWithValidation(data.損益金額_36);
            data.損益金額_37 = GetValueWithValidation(data.損益金額_37);
            data.損益金額_38 = GetValueWithValidation(data.損益金額_38);
            data.損益金額_39 = GetValueWithValidation(data.損益金額_39);
            data.損益金額_40 = GetValueWithValidation(data.損益金額_40);
            data.損益金額_41 = GetValueWithValidation(data.損益金額_41);
            data.損益金額_42 = GetValueWithValidation(data.損益金額_42);
            data.損益金額_43 = GetValueWithValidation(data.損益金額_43);
            data.損益金額_44 = GetValueWithValidation(koujoData.控除額);
            data.損益金額_45 = GetValueWithValidation(data.損益金額_45);
        }

        /// <summary>
        /// Works only on Page2 at index 0: the monthly sales and purchases table, then the special
        /// deduction lines.
        /// </summary>
        private 青色申告決算書_一般用Page2 LoadPage2(所得税申告書 chohyoData)
        {
            var page = chohyoData.青色申告決算書_一般用.Page2[0];
            Load月別売上仕入(page);
            Load青色申告特別控除額(page);
            return page;
        }

        private void Load月別売上仕入(青色申告決算書_一般用Page2 data)
        {
            // Every month row's sales and purchase amounts are normalized, whatever the row count;
            // an empty list just skips to the extra rows and totals.
            for (int i = 0; i < data.月別売上仕入.Count; i++)
            {
                data.月別売上仕入[i].売上金額 = GetValueWithValidation(data.月別売上仕入[i].売上金額);
                data.月別売上仕入[i].仕入金額 = GetValueWithValidation(data.月別売上仕入[i].仕入金額);
            }
            data.月別売上仕入_家事消費等 = GetValueWithValidation(data.月別売上仕入_家事消費等);
            data.月別売上仕入_雑収入 = GetValueWithValidation(data.月別売上仕入_雑収入);
            data.月別売上仕入_売上金額_計 = GetValueWithValidation(data.月別売上仕入_売上金額_計);
            data.月別売上仕入_仕入金額_計 = GetValueWithValidation(data.月別売上仕入_仕入金額_計);

            // AsV80 exposes the reduced-rate parts of the totals. Each one is read and written
            // back through that same view.
            data.AsV80().月別売上仕入_売上金額_計_うち軽減税率対象 =
                GetValueWithValidation(data.AsV80().月別売上仕入_売上金額_計_うち軽減税率対象);
            data.AsV80().月別売上仕入_仕入金額_計_うち軽減税率対象 =
                GetValueWithValidation(data.AsV80().月別売上仕入_仕入金額_計_うち軽減税率対象);
        }

        private void Load青色申告特別控除額(青色申告決算書_一般用Page2 data)
        {
            data.青色申告特別控除額の計算_6 = GetValueWithValidation(data.青色申告特別控除額の計算_6);
            data.青色申告特別控除額の計算_7 = GetValueWithValidation(data.青色申告特別控除額の計算_7);
            data.青色申告特別控除額の計算_8_1 = GetValueWithValidation(data.青色申告特別控除額の計算_8_1);
            data.青色申告特別控除額の計算_9_1 = GetValueWithValidation(data.青色申告特別控除額の計算_9_1);
            data.青色申告特別控除額の計算_8_2 = GetValueWithValidation(data.青色申告特別控除額の計算_8_2);
            data.青色申告特別控除額の計算_9_2 = GetValueWithValidation(data.青色申告特別控除額の計算_9_2);
        }

        //---------------------------------------------------------------
        private 青色申告決算書_一般用Page4 LoadPage4(所得税申告書 chohyoData)
        {
            // Normalizes the four balance-sheet blocks and then the manufacturing-cost lines. Each
            // helper touches only its own fields, each replaced by GetValueWithValidation of its
            // own value.
            var page = chohyoData.青色申告決算書_一般用.Page4;
            LoadP4期首資産(page);
            LoadP4期末資産(page);
            LoadP4期首負債資本(page);
            LoadP4期末負債資本(page);
            Load製造原価金額(page);
            return page;
        }

        /// <summary>
        /// Beginning-of-period asset fields, the ones ending in B: rows 01 to 23 plus the B total.
        /// </summary>
        private void LoadP4期首資産(青色申告決算書_一般用Page4 data)
        {
            data.貸借金額_資産_01B = GetValueWithValidation(data.貸借金額_資産_01B);
            data.貸借金額_資産_02B = GetValueWithValidation(data.貸借金額_資産_02B);
            data.貸借金額_資産_03B = GetValueWithValidation(data.貸借金額_資産_03B);
            data.貸借金額_資産_04B = GetValueWithValidation(data.貸借金額_資産_04B);
            data.貸借金額_資産_05B = GetValueWithValidation(data.貸借金額_資産_05B);
            data.貸借金額_資産_06B = GetValueWithValidation(data.貸借金額_資産_06B);
            data.貸借金額_資産_07B = GetValueWithValidation(data.貸借金額_資産_07B);
            data.貸借金額_資産_08B = GetValueWithValidation(data.貸借金額_資産_08B);
            data.貸借金額_資産_09B = GetValueWithValidation(data.貸借金額_資産_09B);
            data.貸借金額_資産_10B = GetValueWithValidation(data.貸借金額_資産_10B);
            data.貸借金額_資産_11B = GetValueWithValidation(data.貸借金額_資産_11B);
            data.貸借金額_資産_12B = GetValueWithValidation(data.貸借金額_資産_12B);
            data.貸借金額_資産_13B = GetValueWithValidation(data.貸借金額_資産_13B);
            data.貸借金額_資産_14B = GetValueWithValidation(data.貸借金額_資産_14B);
            data.貸借金額_資産_15B = GetValueWithValidation(data.貸借金額_資産_15B);
            data.貸借金額_資産_16B = GetValueWithValidation(data.貸借金額_資産_16B);
            data.貸借金額_資産_17B = GetValueWithValidation(data.貸借金額_資産_17B);
            data.貸借金額_資産_18B = GetValueWithValidation(data.貸借金額_資産_18B);
            data.貸借金額_資産_19B = GetValueWithValidation(data.貸借金額_資産_19B);
            data.貸借金額_資産_20B = GetValueWithValidation(data.貸借金額_資産_20B);
            data.貸借金額_資産_21B = GetValueWithValidation(data.貸借金額_資産_21B);
            data.貸借金額_資産_22B = GetValueWithValidation(data.貸借金額_資産_22B);
            data.貸借金額_資産_23B = GetValueWithValidation(data.貸借金額_資産_23B);
            data.貸借金額_資産_合計B = GetValueWithValidation(data.貸借金額_資産_合計B);
        }

        /// <summary>
        /// End-of-period asset fields, the ones ending in E: rows 01 to 24 plus the E total.
        /// </summary>
        private void LoadP4期末資産(青色申告決算書_一般用Page4 data)
        {
            data.貸借金額_資産_01E = GetValueWithValidation(data.貸借金額_資産_01E);
            data.貸借金額_資産_02E = GetValueWithValidation(data.貸借金額_資産_02E);
            data.貸借金額_資産_03E = GetValueWithValidation(data.貸借金額_資産_03E);
            data.貸借金額_資産_04E = GetValueWithValidation(data.貸借金額_資産_04E);
            data.貸借金額_資産_05E = GetValueWithValidation(data.貸借金額_資産_05E);
            data.貸借金額_資産_06E = GetValueWithValidation(data.貸借金額_資産_06E);
            data.貸借金額_資産_07E = GetValueWithValidation(data.貸借金額_資産_07E);
            data.貸借金額_資産_08E = GetValueWithValidation(data.貸借金額_資産_08E);
            data.貸借金額_資産_09E = GetValueWithValidation(data.貸借金額_資産_09E);
            data.貸借金額_資産_10E = GetValueWithValidation(data.貸借金額_資産_10E);
            data.貸借金額_資産_11E = GetValueWithValidation(data.貸借金額_資産_11E);
            data.貸借金額_資産_12E = GetValueWithValidation(data.貸借金額_資産_12E);
            data.貸借金額_資産_13E = GetValueWithValidation(data.貸借金額_資産_13E);
            data.貸借金額_資産_14E = GetValueWithValidation(data.貸借金額_資産_14E);
            data.貸借金額_資産_15E = GetValueWithValidation(data.貸借金額_資産_15E);
            data.貸借金額_資産_16E = GetValueWithValidation(data.貸借金額_資産_16E);
            data.貸借金額_資産_17E = GetValueWithValidation(data.貸借金額_資産_17E);
            data.貸借金額_資産_18E = GetValueWithValidation(data.貸借金額_資産_18E);
            data.貸借金額_資産_19E = GetValueWithValidation(data.貸借金額_資産_19E);
            data.貸借金額_資産_20E = GetValueWithValidation(data.貸借金額_資産_20E);
            data.貸借金額_資産_21E = GetValueWithValidation(data.貸借金額_資産_21E);
            data.貸借金額_資産_22E = GetValueWithValidation(data.貸借金額_資産_22E);
            data.貸借金額_資産_23E = GetValueWithValidation(data.貸借金額_資産_23E);
            data.貸借金額_資産_24E = GetValueWithValidation(data.貸借金額_資産_24E);
            data.貸借金額_資産_合計E = GetValueWithValidation(data.貸借金額_資産_合計E);
        }

        /// <summary>
        /// Beginning-of-period liability and capital fields, the ones ending in B, plus their
        /// total.
        /// </summary>
        private void LoadP4期首負債資本(青色申告決算書_一般用Page4 data)
        {
            data.貸借金額_負債資本_01B = GetValueWithValidation(data.貸借金額_負債資本_01B);
            data.貸借金額_負債資本_02B = GetValueWithValidation(data.貸借金額_負債資本_02B);
            data.貸借金額_負債資本_03B = GetValueWithValidation(data.貸借金額_負債資本_03B);
            data.貸借金額_負債資本_04B = GetValueWithValidation(data.貸借金額_負債資本_04B);
            data.貸借金額_負債資本_05B = GetValueWithValidation(data.貸借金額_負債資本_05B);
            data.貸借金額_負債資本_06B = GetValueWithValidation(data.貸借金額_負債資本_06B);
            data.貸借金額_負債資本_07B = GetValueWithValidation(data.貸借金額_負債資本_07B);
            data.貸借金額_負債資本_08B = GetValueWithValidation(data.貸借金額_負債資本_08B);
            data.貸借金額_負債資本_09B = GetValueWithValidation(data.貸借金額_負債資本_09B);
            data.貸借金額_負債資本_10B = GetValueWithValidation(data.貸借金額_負債資本_10B);
            data.貸借金額_負債資本_11B = GetValueWithValidation(data.貸借金額_負債資本_11B);
            data.貸借金額_負債資本_12B = GetValueWithValidation(data.貸借金額_負債資本_12B);
            data.貸借金額_負債資本_13B = GetValueWithValidation(data.貸借金額_負債資本_13B);
            data.貸借金額_負債資本_14B = GetValueWithValidation(data.貸借金額_負債資本_14B);
            data.貸借金額_負債資本_15B = GetValueWithValidation(data.貸借金額_負債資本_15B);
            data.貸借金額_負債資本_16B = GetValueWithValidation(data.貸借金額_負債資本_16B);
            data.貸借金額_負債資本_17B = GetValueWithValidation(data.貸借金額_負債資本_17B);
            data.貸借金額_負債資本_18B = GetValueWithValidation(data.貸借金額_負債資本_18B);
            data.貸借金額_負債資本_19B = GetValueWithValidation(data.貸借金額_負債資本_19B);
            data.貸借金額_負債資本_20B = GetValueWithValidation(data.貸借金額_負債資本_20B);
            data.貸借金額_負債資本_21B = GetValueWithValidation(data.貸借金額_負債資本_21B);
            data.貸借金額_負債資本_23B = GetValueWithValidation(data.貸借金額_負債資本_23B);
            data.貸借金額_負債資本_合計B = GetValueWithValidation(data.貸借金額_負債資本_合計B);
        }

        /// <summary>
        /// End-of-period liability and capital fields, the ones ending in E: rows 01 to 24 plus
        /// their total.
        /// </summary>
        private void LoadP4期末負債資本(青色申告決算書_一般用Page4 data)
        {
            data.貸借金額_負債資本_01E = GetValueWithValidation(data.貸借金額_負債資本_01E);
            data.貸借金額_負債資本_02E = GetValueWithValidation(data.貸借金額_負債資本_02E);
            data.貸借金額_負債資本_03E = GetValueWithValidation(data.貸借金額_負債資本_03E);
            data.貸借金額_負債資本_04E = GetValueWithValidation(data.貸借金額_負債資本_04E);
            data.貸借金額_負債資本_05E = GetValueWithValidation(data.貸借金額_負債資本_05E);
            data.貸借金額_負債資本_06E = GetValueWithValidation(data.貸借金額_負債資本_06E);
            data.貸借金額_負債資本_07E = GetValueWithValidation(data.貸借金額_負債資本_07E);
            data.貸借金額_負債資本_08E = GetValueWithValidation(data.貸借金額_負債資本_08E);
            data.貸借金額_負債資本_09E = GetValueWithValidation(data.貸借金額_負債資本_09E);
            data.貸借金額_負債資本_10E = GetValueWithValidation(data.貸借金額_負債資本_10E);
            data.貸借金額_負債資本_11E = GetValueWithValidation(data.貸借金額_負債資本_11E);
            data.貸借金額_負債資本_12E = GetValueWithValidation(data.貸借金額_負債資本_12E);
            data.貸借金額_負債資本_13E = GetValueWithValidation(data.貸借金額_負債資本_13E);
            data.貸借金額_負債資本_14E = GetValueWithValidation(data.貸借金額_負債資本_14E);
            data.貸借金額_負債資本_15E = GetValueWithValidation(data.貸借金額_負債資本_15E);
            data.貸借金額_負債資本_16E = GetValueWithValidation(data.貸借金額_負債資本_16E);
            data.貸借金額_負債資本_17E = GetValueWithValidation(data.貸借金額_負債資本_17E);
            data.貸借金額_負債資本_18E = GetValueWithValidation(data.貸借金額_負債資本_18E);
            data.貸借金額_負債資本_19E = GetValueWithValidation(data.貸借金額_負債資本_19E);
            data.貸借金額_負債資本_20E = GetValueWithValidation(data.貸借金額_負債資本_20E);
            data.貸借金額_負債資本_21E = GetValueWithValidation(data.貸借金額_負債資本_21E);
            data.貸借金額_負債資本_22E = GetValueWithValidation(data.貸借金額_負債資本_22E);
            data.貸借金額_負債資本_23E = GetValueWithValidation(data.貸借金額_負債資本_23E);
            data.貸借金額_負債資本_24E = GetValueWithValidation(data.貸借金額_負債資本_24E);
            data.貸借金額_負債資本_合計E = GetValueWithValidation(data.貸借金額_負債資本_合計E);
        }

        private void Load製造原価金額(青色申告決算書_一般用Page4 data)
        {
            data.製造金額_01 = GetValueWithValidation(data.製造金額_01);
            data.製造金額_02 = GetValueWithValidation(data.製造金額_02);
            data.製造金額_03 = GetValueWithValidation(data.製造金額_03);
            data.製造金額_04 = GetValueWithValidation(data.製造金額_04);
            data.製造金額_05 = GetValueWithValidation(data.製造金額_05);
            data.製造金額_06 = GetValueWithValidation(data.製造金額_06);
            data.製造金額_07 = GetValueWithValidation(data.製造金額_07);
            data.製造金額_08 = GetValueWithValidation(data.製造金額_08);
            data.製造金額_09 = GetValueWithValidation(data.製造金額_09);
            data.製造金額_10 = GetValueWithValidation(data.製造金額_10);
            data.製造金額_11 = GetValueWithValidation(data.製造金額_11);
            data.製造金額_12 = GetValueWithValidation(data.製造金額_12);
            data.製造金額_13 = GetValueWithValidation(data.製造金額_13);
            data.製造金額_14 = GetValueWithValidation(data.製造金額_14);
            data.製造金額_15 = GetValueWithValidation(data.製造金額_15);
            data.製造金額_16 = GetValueWithValidation(data.製造金額_16);
            data.製造金額_17 = GetValueWithValidation(data.製造金額_17);
            data.製造金額_18 = GetValueWithValidation(data.製造金額_18);
            data.製造金額_19 = GetValueWithValidation(data.製造金額_19);
            data.製造金額_20 = GetValueWithValidation(data.製造金額_20);
            data.製造金額_21 = GetValueWithValidation(data.製造金額_21);
            data.製造金額_22 = GetValueWithValidation(data.製造金額_22);
            data.製造金額_23 = GetValueWithValidation(data.製造金額_23);
            data.製造金額_24 = GetValueWithValidation(data.製造金額_24);
            data.製造金額_25 = GetValueWithValidation(data.製造金額_25);
            data.製造金額_26 = GetValueWithValidation(data.製造金額_26);
        }

        //---------------------------------------------------------------
        /// <summary>
        /// 保存ボタンを押されたときの処理
        /// </summary>
        public void SaveChohyoData(所得税申告書 data)
        {
            ThrowIfDisposed();
            // Saving goes straight to the proxy with data as passed. No totalling or loader
            // normalization runs here, so the saved figures are whatever the last SumUp or load
            // left.
            proxy.SaveChohyoData(data);
        }

        #endregion

        #region - Internal Use Only Methods -

        /// <summary>
        /// Public even though it sits in the internal-use region. Both SumUp methods call it first,
        /// so that the proxy works on the caller's figures.
        /// </summary>
        public void UpdateChohyoData(所得税申告書 data)
        {
            ThrowIfDisposed();
            proxy.UpdateChohyoData(data);
        }
        #endregion

        /// <summary>
        /// 記載要領に基づき帳票のデータをクリアします。
        /// </summary>
        public void ClearDataOfRecordFromR5(ref 所得税申告書 data)
        {
            ThrowIfDisposed();

            #region 記載要領に基づき帳票のデータをクリア
            // Clearing applies only when Page3[0] is the V12 version; for any other Page3 type the
            // data is returned untouched.
            if (!(data.青色申告決算書_一般用.Page3[0] is 青色申告決算書_一般用Page3_V12))
                return;

            var controlP3 = data.青色申告決算書_一般用.Page3[0].AsV12();
            var chk = controlP3.会計24_v30_2_以降起動_Bizチェック;
            // A null flag counts as true, so clearing happens only when the flag is explicitly
            // false.
            if ((chk.HasValue ? chk.Value : true))
                return;

            // Each sales row is replaced by a fresh empty object rather than removed, so the list
            // keeps its row count. The 上記以外 amount is then set to null.
            for (int index = 0; controlP3.売上金額.Count > index; ++index)
            {
                controlP3.売上金額[index] = new 青色申告決算書_一般用Page3売上金額();
            }
            controlP3.売上金額_上記以外 = null;

            // Purchase rows are reset the same way as the sales rows, keeping their count, and the
            // 上記以外 amount is set to null.
            for (int index = 0; controlP3.仕入金額.Count > index; ++index)
            {
                controlP3.仕入金額[index] = new 青色申告決算書_一般用Page3仕入金額();
            }
            controlP3.仕入金額_上記以外 = null;

            // The cast back to the base Page3 type reaches 特殊事情. Each entry's text is set to null
            // while the entries themselves stay in the list.
            foreach (var item in ((青色申告決算書_一般用Page3)controlP3).特殊事情)
            {
                item.特殊事情.Value = (string)null;
            }
            #endregion
        }


    }
}
