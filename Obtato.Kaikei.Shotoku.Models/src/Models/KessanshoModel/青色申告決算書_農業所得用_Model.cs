/*
 * Builds and totals the agricultural-income blue-return statement held in a 所得税申告書 by handing the
 * data to a KessanshoServiceProxy_BNogyo and copying its results back. SumUpExternal takes the
 * full path: it pushes the data with UpdateChohyoData, has the proxy total it, reloads it through
 * LoadChohyoData, recomputes through the proxy in SumUpInternalKaikei, fills the reconciliation
 * fields locally in SumUpInternalPlugin, and finally runs the breakdown and print checks. SumUp
 * takes a shorter path that skips the proxy-side total and the reload. Results reach the caller by
 * copying the statement, 表示設定 and 控除額設定 sections into the caller's object with
 * DataCopyUtility.Copy. Every public method first calls ThrowIfDisposed, so none of them can be
 * used after disposal.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Shotoku.Library.DataCopy;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// 青色申告決算書（農業所得用）の総括モデル
    /// </summary>
    public class 青色申告決算書_農業所得用_Model : KessanshoModelBase, IShinkokuModel, IDisposable
    {
        public 青色申告決算書_農業所得用_Model()
        {
            // The proxy is the one collaborator created here, and every summing, loading, setting
            // and saving call below goes through it.
            this.proxy = new KessanshoServiceProxy_BNogyo();
        }

        #region 各種処理メソッド

        /// <summary>
        /// 集計処理を行います
        /// </summary>
        /// <param name="data">陸部データ</param>
        public void SumUpExternal(ref 所得税申告書 data)
        {
            // This overload passes isEtax as false, and the flag reaches proxy.LoadChohyoData
            // unchanged.
            this.SumUpExternal(ref data, false);
        }

        /// <summary>
        /// 集計処理を行います
        /// </summary>
        /// <param name="data">陸部データ</param>
        /// <param name="isEtax">e-Taxから呼ばれてるか</param>
        public void SumUpExternal(ref 所得税申告書 data, bool isEtax)
        {
            this.ThrowIfDisposed();
            // Sending the caller's current data first means the proxy totals what the caller holds
            // now; the proxy.SumUp call that follows takes no argument and relies on this push.
            this.UpdateChohyoData(data);

            // 鳳に集計依頼
            this.proxy.SumUp();

            // Reloading after the proxy total pulls the proxy's result into data, with the Page1
            // and Page4 values passed through GetValueWithValidation; isEtax is used only in this
            // step.
            this.LoadChohyoData(ref data, isEtax);

            // The Kaikei step runs before the plugin step because SumUpInternalPlugin reads the
            // Page1 amounts and the Page2/Page3 totals that this copy brings back.
            this.SumUpInternalKaikei(ref data);
            this.SumUpInternalPlugin(ref data);

            // 内訳金額チェック
            if (this.KessanshoDataCheck != null)
            {
                // The checks run only when a KessanshoDataCheck is attached, and they read the
                // statement after both totalling steps, so they see the final reconciliation
                // fields.
                this.KessanshoDataCheck.内訳金額のチェック(data.青色申告決算書_農業所得用);

                // 印刷時エラーの確認フラグを使用
                if (this.帳票エラー情報 != null)
                {
                    // The error info is handed to the checker just before the print check, so the
                    // check uses this model's current 帳票エラー情報; without error info the print check
                    // is skipped while the breakdown check still runs.
                    this.KessanshoDataCheck.帳票エラー情報 = this.帳票エラー情報;
                    this.KessanshoDataCheck.印刷エラーのチェック();
                }
            }
        }

        /// <summary>
        /// 集計処理を行います
        /// </summary>
        /// <param name="data">陸部データ</param>
        public void SumUp(ref 所得税申告書 data)
        {
            // Unlike SumUpExternal, this path neither calls proxy.SumUp nor reloads the statement;
            // it pushes the data and then re-totals through SumUpInternalKaikei and
            // SumUpInternalPlugin.
            this.ThrowIfDisposed();
            this.UpdateChohyoData(data);

            // 損益計算書モデルを集計
            this.SumUpInternalKaikei(ref data);

            // 集計処理
            this.SumUpInternalPlugin(ref data);

            // 内訳金額チェック
            if (this.KessanshoDataCheck != null)
            {
                this.KessanshoDataCheck.内訳金額のチェック(data.青色申告決算書_農業所得用);
                if (this.帳票エラー情報 != null)
                {
                    this.KessanshoDataCheck.帳票エラー情報 = this.帳票エラー情報;
                    this.KessanshoDataCheck.印刷エラーのチェック();
                }
            }
        }

        /// <summary>
        /// 決算書の再集計まで行います
        /// </summary>
        /// <param name="data">陸部データ</param>
        public void SumUpInternalKaikei(ref 所得税申告書 data)
        {
            // The proxy returns a separate 所得税申告書 rather than changing data, and only three of its
            // sections are taken back.
            this.ThrowIfDisposed();

            // 鳳に集計依頼
            所得税申告書 kaikeiSummedData = this.proxy.SumUpInternalKaikei(data);
            // Copy receives the caller's section first and the proxy's section second, and its
            // return value replaces the caller's section; sections of data other than these three
            // are not touched here.
            data.青色申告決算書_農業所得用 = DataCopyUtility.Copy<青色申告決算書_農業所得用>(data.青色申告決算書_農業所得用, kaikeiSummedData.青色申告決算書_農業所得用);

            // The display and deduction settings come back together with the statement;
            // LoadPage1_損益金額 later reads 控除額設定.控除額 into 損益金額_47 on a load.
            data.表示設定 = DataCopyUtility.Copy<表示設定>(data.表示設定, kaikeiSummedData.表示設定);
            data.控除額設定 = DataCopyUtility.Copy<控除額設定>(data.控除額設定, kaikeiSummedData.控除額設定);
        }

        /// <summary>
        /// 決算書の再集計は行わず、帳票モデルで行う集計のみ行います
        /// </summary>
        /// <param name="data">陸部データ</param>
        public void SumUpInternalPlugin(ref 所得税申告書 data)
        {
            // Computes the reconciliation columns in memory, with no proxy call: first one
            // interest total, then fourteen comparisons, each pairing a Page1 amount with a total
            // from a detail page.
            this.ThrowIfDisposed();

            // Only the first Page2 and Page3 entries are used, so an empty Page2 or Page3
            // collection makes these indexers throw.
            青色申告決算書_農業所得用Page1 p1 = data.青色申告決算書_農業所得用.Page1;
            青色申告決算書_農業所得用Page2 p2 = data.青色申告決算書_農業所得用.Page2[0];
            青色申告決算書_農業所得用Page3 p3 = data.青色申告決算書_農業所得用.Page3[0];

            // 決算書の合計値 Page1計算上
            Amount カウント_決算書の合計値 = (Amount)(decimal?)null;
            // Adds each 利子割引料 row's 必要経費算入額 with Amount's + operator, starting from an Amount
            // converted from a null decimal rather than from zero, so with no rows the total stays
            // that starting value.
            foreach (var c in p3.利子割引料)
            {
                カウント_決算書の合計値 = カウント_決算書の合計値 + (Amount)c.必要経費算入額;
            }
            // The total has to be stored here, before 差額計算_超過 reads p3.利子割引料_計 below; moving this
            // line after the comparisons would compare against the previous total.
            p3.利子割引料_計 = カウント_決算書の合計値;

            // Each call takes the Page1 amount first and the detail total second; the result's
            // First is written to a 決算額 field and its Second to the matching 決算額との差額 field below.
            // Items 01, 02, 03, 05, 06, 20, 22, 24, 32, 33, 34, 41 and 42 all use 差額計算_一致.
            var 差額計算_販売金額_金額 = 差額計算_一致(p1.損益金額_01, p2.販売金額_計);
            var 差額計算_家事事業消費金額_金額 = 差額計算_一致(p1.損益金額_02, p2.家事事業消費金額_計);
            var 差額計算_雑収入 = 差額計算_一致(p1.損益金額_03, p2.雑収入_計);
            var 差額計算_農産物期首棚卸高_金額 = 差額計算_一致(p1.損益金額_05, p2.農産物期首棚卸高_金額_計);
            var 差額計算_農産物期末棚卸高_金額 = 差額計算_一致(p1.損益金額_06, p2.農産物期末棚卸高_金額_計);
            var 差額計算_固定資産_必要経費算入額 = 差額計算_一致(p1.損益金額_20, p3.固定資産_必要経費算入額_計);
            var 差額計算_雇人費内訳_支給額 = 差額計算_一致(p1.損益金額_22, p2.雇人費内訳_支給額_合計_計);
            // Interest is the only item compared with 差額計算_超過 instead of 差額計算_一致, and only its
            // Second is written back.
            var 差額計算_利子割引料 = 差額計算_超過(p1.損益金額_23, p3.利子割引料_計);
            var 差額計算_地代家賃 = 差額計算_一致(p1.損益金額_24, p3.地代家賃_計);
            var 差額計算_期首棚卸高 = 差額計算_一致(p1.損益金額_32, p2.期首棚卸高_計);
            var 差額計算_期末棚卸高 = 差額計算_一致(p1.損益金額_33, p2.期末棚卸高_計);
            var 差額計算_育成費用_3 = 差額計算_一致(p1.損益金額_34, p3.育成費用明細_3_計);
            var 差額計算_専従者給与_合計 = 差額計算_一致(p1.損益金額_41, p2.専従者給与_合計_計);
            // This pair reaches into Page4, comparing 損益金額_42 with 貸倒引当金繰入額_ホ, so Page4 must also
            // be present when this method runs.
            var 差額計算_貸倒引当金繰入額 = 差額計算_一致(p1.損益金額_42, data.青色申告決算書_農業所得用.Page4.貸倒引当金繰入額_ホ);

            // 決算書の合計値 Page1計算上
            p2.決算額_販売金額_金額 = 差額計算_販売金額_金額.First;
            p2.決算額との差額_販売金額_金額 = 差額計算_販売金額_金額.Second;

            p2.決算額_家事事業消費金額_金額 = 差額計算_家事事業消費金額_金額.First;
            p2.決算額との差額_家事事業消費金額_金額 = 差額計算_家事事業消費金額_金額.Second;

            p2.雑収入_決算額 = 差額計算_雑収入.First;
            p2.雑収入_決算額との差額 = 差額計算_雑収入.Second;

            p2.決算額_農産物期首棚卸高_金額 = 差額計算_農産物期首棚卸高_金額.First;
            p2.決算額との差額_農産物期首棚卸高_金額 = 差額計算_農産物期首棚卸高_金額.Second;

            p2.決算額_農産物期末棚卸高_金額 = 差額計算_農産物期末棚卸高_金額.First;
            p2.決算額との差額_農産物期末棚卸高_金額 = 差額計算_農産物期末棚卸高_金額.Second;

            p3.固定資産_決算額 = 差額計算_固定資産_必要経費算入額.First;
            p3.固定資産_決算額との差額 = 差額計算_固定資産_必要経費算入額.Second;

            p2.雇人費内訳_決算額 = 差額計算_雇人費内訳_支給額.First;
            p2.雇人費内訳_決算額との差額 = 差額計算_雇人費内訳_支給額.Second;

            // No 決算額 field is set for interest; the First of this result is not used.
            p3.利子割引料_決算書との差額 = 差額計算_利子割引料.Second;

            p3.地代家賃_決算額 = 差額計算_地代家賃.First;
            p3.地代家賃_決算額との差額 = 差額計算_地代家賃.Second;

            p2.期首棚卸高_決算額 = 差額計算_期首棚卸高.First;
            p2.期首棚卸高_決算額との差額 = 差額計算_期首棚卸高.Second;

            p2.期末棚卸高_決算額 = 差額計算_期末棚卸高.First;
            p2.期末棚卸高_決算額との差額 = 差額計算_期末棚卸高.Second;

            p3.育成費用_決算額 = 差額計算_育成費用_3.First;
            p3.育成費用_決算額との差額 = 差額計算_育成費用_3.Second;

            p2.専従者給与_決算額 = 差額計算_専従者給与_合計.First;
            p2.専従者給与_決算額との差額 = 差額計算_専従者給与_合計.Second;

            // The bad-debt results land on Page4, while the thirteen other comparisons write to
            // Page2 or Page3.
            data.青色申告決算書_農業所得用.Page4.貸倒引当金繰入額_決算額 = 差額計算_貸倒引当金繰入額.First;
            data.青色申告決算書_農業所得用.Page4.貸倒引当金繰入額_決算額との差額 = 差額計算_貸倒引当金繰入額.Second;
        }

        #endregion

        #region 個別処理メソッド

        /// <summary>
        /// Like the other overrides in this region, this method only checks disposal and forwards
        /// to the proxy; it reads or writes no 所得税申告書 here.
        /// </summary>
        public override void Set_特別勘定使用有無()
        {
            this.ThrowIfDisposed();
            // 特別勘定有無情報
            proxy.SetTokubetsuKanjoFlg();
        }

        /// <summary>
        /// 本年分の青色申告特別控除前の所得金額 取得
        /// </summary>
        public override decimal? Get_青色申告特別控除前の所得金額()
        {
            this.ThrowIfDisposed();
            // The nullable amount is whatever the proxy reports, and it is returned with no local
            // computation.
            return this.proxy.GetAoiroTokubetuKojoMaeAmount();
        }

        public override void Set_本年分の不動産所得の金額()
        {
            this.ThrowIfDisposed();
            // 本年分の不動産所得の金額 セット
            this.proxy.SetCurrentFudosanAmount();
        }

        public override void Set_控除額()
        {
            this.ThrowIfDisposed();
            this.proxy.SetKojoAmount();
        }

        #endregion

        #region 帳票DataLoad

        /// <summary>
        /// 帳票データをロードします
        /// </summary>
        public void LoadChohyoData(ref 所得税申告書 data)
        {
            // This overload passes isEtax as false.
            this.LoadChohyoData(ref data, false);
        }

        /// <summary>
        /// 帳票データをロードします
        /// </summary>
        public void LoadChohyoData(ref 所得税申告書 data, bool isEtax)
        {
            this.ThrowIfDisposed();

            // A missing statement is replaced by CreateDefault before anything reads it, since
            // Copy below receives this section as its first argument.
            if (data.青色申告決算書_農業所得用 == null)
            {
                data.青色申告決算書_農業所得用 = 青色申告決算書_農業所得用.CreateDefault();
            }

            // The fixed-asset mapping is set from the static Page3 line definitions before the
            // load call, so the proxy's load runs after it.
            this.proxy.SetupKoteiShisanMapping(青色申告決算書_農業所得用.青色申告決算書_農業所得用Page3固定資産Lines);

            // The proxy returns a 所得税申告書 to read from, and isEtax is passed on to it unchanged.
            所得税申告書 chohyoData = this.proxy.LoadChohyoData(data, isEtax);

            // LoadPage1 and LoadPage4 change the page objects they are given and return those same
            // objects, so these assignments keep the same references and only the validated values
            // change.
            chohyoData.青色申告決算書_農業所得用.Page1 = LoadPage1(chohyoData);
            chohyoData.青色申告決算書_農業所得用.Page4 = LoadPage4(chohyoData);

            // This is the same three-section copy-back as in SumUpInternalKaikei; Page2 and Page3
            // come across as the proxy loaded them, with no validation pass.
            data.青色申告決算書_農業所得用 = DataCopyUtility.Copy<青色申告決算書_農業所得用>(data.青色申告決算書_農業所得用, chohyoData.青色申告決算書_農業所得用);
            data.表示設定 = DataCopyUtility.Copy<表示設定>(data.表示設定, chohyoData.表示設定);
            data.控除額設定 = DataCopyUtility.Copy<控除額設定>(data.控除額設定, chohyoData.控除額設定);
        }

        /// <summary>
        /// 第1表の値を取り扱います
        /// </summary>
        /// <param name="chohyoData"></param>
        /// <returns></returns>
        private 青色申告決算書_農業所得用Page1 LoadPage1(所得税申告書 chohyoData)
        {
            // This private method checks disposal even though its only caller, LoadChohyoData, has
            // already checked; LoadPage4 does not check.
            this.ThrowIfDisposed();

            青色申告決算書_農業所得用Page1 data = chohyoData.青色申告決算書_農業所得用.Page1;

            // Validation happens in place on data, which is the same Page1 object held by
            // chohyoData.
            LoadPage1_損益金額(chohyoData, data);

            return data;
        }

        /// <summary>
        /// 第1表の値を取り扱います_損益計算
        /// </summary>
        /// <param name="data"></param>
        private void LoadPage1_損益金額(所得税申告書 chohyoData, 青色申告決算書_農業所得用Page1 data)
        {
            // Each amount is replaced by GetValueWithValidation's result on its own current value,
            // items 01 to 48 in order.
            data.損益金額_01 = this.GetValueWithValidation(data.損益金額_01);
            data.損益金額_02 = this.GetValueWithValidation(data.損益金額_02);
            data.損益金額_03 = this.GetValueWithValidation(data.損益金額_03);
            data.損益金額_04 = this.GetValueWithValidation(data.損益金額_04);
            data.損益金額_05 = this.GetValueWithValidation(data.損益金額_05);
            data.損益金額_06 = this.GetValueWithValidation(data.損益金額_06);
            data.損益金額_07 = this.GetValueWithValidation(data.損益金額_07);
            data.損益金額_08 = this.GetValueWithValidation(data.損益金額_08);
            data.損益金額_09 = this.GetValueWithValidation(data.損益金額_09);
            data.損益金額_10 = this.GetValueWithValidation(data.損益金額_10);
            data.損益金額_11 = this.GetValueWithValidation(data.損益金額_11);
            data.損益金額_12 = this.GetValueWithValidation(data.損益金額_12);
            data.損益金額_13 = this.GetValueWithValidation(data.損益金額_13);
            data.損益金額_14 = this.GetValueWithValidation(data.損益金額_14);
            data.損益金額_15 = this.GetValueWithValidation(data.損益金額_15);
            data.損益金額_16 = this.GetValueWithValidation(data.損益金額_16);
            data.損益金額_17 = this.GetValueWithValidation(data.損益金額_17);
            data.損益金額_18 = this.GetValueWithValidation(data.損益金額_18);
            data.損益金額_19 = this.GetValueWithValidation(data.損益金額_19);
            data.損益金額_20 = this.GetValueWithValidation(data.損益金額_20);
            data.損益金額_21 = this.GetValueWithValidation(data.損益金額_21);
            data.損益金額_22 = this.GetValueWithValidation(data.損益金額_22);
            data.損益金額_23 = this.GetValueWithValidation(data.損益金額_23);
            data.損益金額_24 = this.GetValueWithValidation(data.損益金額_24);
            data.損益金額_25 = this.GetValueWithValidation(data.損益金額_25);
            data.損益金額_26 = this.GetValueWithValidation(data.損益金額_26);
            data.損益金額_27 = this.GetValueWithValidation(data.損益金額_27);
            data.損益金額_28 = this.GetValueWithValidation(data.損益金額_28);
            data.損益金額_29 = this.GetValueWithValidation(data.損益金額_29);
            data.損益金額_30 = this.GetValueWithValidation(data.損益金額_30);
            data.損益金額_31 = this.GetValueWithValidation(data.損益金額_31);
            data.損益金額_32 = this.GetValueWithValidation(data.損益金額_32);
            data.損益金額_33 = this.GetValueWithValidation(data.損益金額_33);
            data.損益金額_34 = this.GetValueWithValidation(data.損益金額_34);
            data.損益金額_35 = this.GetValueWithValidation(data.損益金額_35);
            data.損益金額_36 = this.GetValueWithValidation(data.損益金額_36);
            data.損益金額_37 = this.GetValueWithValidation(data.損益金額_37);
            data.損益金額_38 = this.GetValueWithValidation(data.損益金額_38);
            data.損益金額_39 = this.GetValueWithValidation(data.損益金額_39);
            data.損益金額_40 = this.GetValueWithValidation(data.損益金額_40);
            data.損益金額_41 = this.GetValueWithValidation(data.損益金額_41);
            data.損益金額_42 = this.GetValueWithValidation(data.損益金額_42);
            data.損益金額_43 = this.GetValueWithValidation(data.損益金額_43);
            data.損益金額_44 = this.GetValueWithValidation(data.損益金額_44);
            data.損益金額_45 = this.GetValueWithValidation(data.損益金額_45);
            data.損益金額_46 = this.GetValueWithValidation(data.損益金額_46);
            // Item 47 is the exception: it ignores its current value and takes
            // chohyoData.控除額設定.控除額, so whatever the proxy put in 損益金額_47 is overwritten by the
            // deduction setting.
            data.損益金額_47 = this.GetValueWithValidation(chohyoData.控除額設定.控除額);
            data.損益金額_48 = this.GetValueWithValidation(data.損益金額_48);
        }

        /// <summary>
        /// 第4表の値を取り扱います
        /// </summary>
        /// <param name="chohyoData"></param>
        /// <returns></returns>
        private 青色申告決算書_農業所得用Page4 LoadPage4(所得税申告書 chohyoData)
        {
            // Page4 is processed in place in five groups: the special deduction amounts, opening
            // and closing assets, and opening and closing liabilities and capital.
            青色申告決算書_農業所得用Page4 data = chohyoData.青色申告決算書_農業所得用.Page4;

            LoadP4青色申告特別控除額(data);
            LoadP4貸借期首資産金額(data);
            LoadP4貸借期末資産金額(data);
            LoadP4貸借期首負債資本金額(data);
            LoadP4貸借期末負債資本金額(data);

            return data;
        }

        /// <summary>
        /// 第4表の値を取り扱います_青色申告特別控除額
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4青色申告特別控除額(青色申告決算書_農業所得用Page4 data)
        {
            // The 65万 and 上記以外 variants of チ and リ are validated separately, each on its own
            // value.
            data.青色申告特別控除額_ヘ = this.GetValueWithValidation(data.青色申告特別控除額_ヘ);
            data.青色申告特別控除額_ト = this.GetValueWithValidation(data.青色申告特別控除額_ト);
            data.青色申告特別控除額_チ_65万の特別控除 = this.GetValueWithValidation(data.青色申告特別控除額_チ_65万の特別控除);
            data.青色申告特別控除額_リ_65万の特別控除 = this.GetValueWithValidation(data.青色申告特別控除額_リ_65万の特別控除);
            data.青色申告特別控除額_チ_上記以外 = this.GetValueWithValidation(data.青色申告特別控除額_チ_上記以外);
            data.青色申告特別控除額_リ_上記以外 = this.GetValueWithValidation(data.青色申告特別控除額_リ_上記以外);
        }

        /// <summary>
        /// 第4表の値を取り扱います_貸借金額　期首資産
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4貸借期首資産金額(青色申告決算書_農業所得用Page4 data)
        {
            // The B-suffixed rows are validated one by one; 合計B goes through the same call and is
            // not recomputed from the rows.
            data.貸借金額_資産_01B = this.GetValueWithValidation(data.貸借金額_資産_01B);
            data.貸借金額_資産_02B = this.GetValueWithValidation(data.貸借金額_資産_02B);
            data.貸借金額_資産_03B = this.GetValueWithValidation(data.貸借金額_資産_03B);
            data.貸借金額_資産_04B = this.GetValueWithValidation(data.貸借金額_資産_04B);
            data.貸借金額_資産_05B = this.GetValueWithValidation(data.貸借金額_資産_05B);
            data.貸借金額_資産_06B = this.GetValueWithValidation(data.貸借金額_資産_06B);
            data.貸借金額_資産_07B = this.GetValueWithValidation(data.貸借金額_資産_07B);
            data.貸借金額_資産_08B = this.GetValueWithValidation(data.貸借金額_資産_08B);
            data.貸借金額_資産_09B = this.GetValueWithValidation(data.貸借金額_資産_09B);
            data.貸借金額_資産_10B = this.GetValueWithValidation(data.貸借金額_資産_10B);
            data.貸借金額_資産_11B = this.GetValueWithValidation(data.貸借金額_資産_11B);
            data.貸借金額_資産_12B = this.GetValueWithValidation(data.貸借金額_資産_12B);
            data.貸借金額_資産_13B = this.GetValueWithValidation(data.貸借金額_資産_13B);
            data.貸借金額_資産_14B = this.GetValueWithValidation(data.貸借金額_資産_14B);
            data.貸借金額_資産_15B = this.GetValueWithValidation(data.貸借金額_資産_15B);
            data.貸借金額_資産_16B = this.GetValueWithValidation(data.貸借金額_資産_16B);
            data.貸借金額_資産_17B = this.GetValueWithValidation(data.貸借金額_資産_17B);
            data.貸借金額_資産_18B = this.GetValueWithValidation(data.貸借金額_資産_18B);
            data.貸借金額_資産_19B = this.GetValueWithValidation(data.貸借金額_資産_19B);
            data.貸借金額_資産_20B = this.GetValueWithValidation(data.貸借金額_資産_20B);
            data.貸借金額_資産_21B = this.GetValueWithValidation(data.貸借金額_資産_21B);
            data.貸借金額_資産_22B = this.GetValueWithValidation(data.貸借金額_資産_22B);
            data.貸借金額_資産_23B = this.GetValueWithValidation(data.貸借金額_資産_23B);
            data.貸借金額_資産_合計B = this.GetValueWithValidation(data.貸借金額_資産_合計B);
        }

        /// <summary>
        /// 第4表の値を取り扱います_貸借金額　期末資産
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4貸借期末資産金額(青色申告決算書_農業所得用Page4 data)
        {
            // The E-suffixed rows follow the same pattern, and 合計E is likewise validated rather
            // than summed.
            data.貸借金額_資産_01E = this.GetValueWithValidation(data.貸借金額_資産_01E);
            data.貸借金額_資産_02E = this.GetValueWithValidation(data.貸借金額_資産_02E);
            data.貸借金額_資産_03E = this.GetValueWithValidation(data.貸借金額_資産_03E);
            data.貸借金額_資産_04E = this.GetValueWithValidation(data.貸借金額_資産_04E);
            data.貸借金額_資産_05E = this.GetValueWithValidation(data.貸借金額_資産_05E);
            data.貸借金額_資産_06E = this.GetValueWithValidation(data.貸借金額_資産_06E);
            data.貸借金額_資産_07E = this.GetValueWithValidation(data.貸借金額_資産_07E);
            data.貸借金額_資産_08E = this.GetValueWithValidation(data.貸借金額_資産_08E);
            data.貸借金額_資産_09E = this.GetValueWithValidation(data.貸借金額_資産_09E);
            data.貸借金額_資産_10E = this.GetValueWithValidation(data.貸借金額_資産_10E);
            data.貸借金額_資産_11E = this.GetValueWithValidation(data.貸借金額_資産_11E);
            data.貸借金額_資産_12E = this.GetValueWithValidation(data.貸借金額_資産_12E);
            data.貸借金額_資産_13E = this.GetValueWithValidation(data.貸借金額_資産_13E);
            data.貸借金額_資産_14E = this.GetValueWithValidation(data.貸借金額_資産_14E);
            data.貸借金額_資産_15E = this.GetValueWithValidation(data.貸借金額_資産_15E);
            data.貸借金額_資産_16E = this.GetValueWithValidation(data.貸借金額_資産_16E);
            data.貸借金額_資産_17E = this.GetValueWithValidation(data.貸借金額_資産_17E);
            data.貸借金額_資産_18E = this.GetValueWithValidation(data.貸借金額_資産_18E);
            data.貸借金額_資産_19E = this.GetValueWithValidation(data.貸借金額_資産_19E);
            data.貸借金額_資産_20E = this.GetValueWithValidation(data.貸借金額_資産_20E);
            data.貸借金額_資産_21E = this.GetValueWithValidation(data.貸借金額_資産_21E);
            data.貸借金額_資産_22E = this.GetValueWithValidation(data.貸借金額_資産_22E);
            data.貸借金額_資産_23E = this.GetValueWithValidation(data.貸借金額_資産_23E);
            data.貸借金額_資産_24E = this.GetValueWithValidation(data.貸借金額_資産_24E);
            data.貸借金額_資産_合計E = this.GetValueWithValidation(data.貸借金額_資産_合計E);
        }

        /// <summary>
        /// 第4表の値を取り扱います_貸借金額　期首負債・資本
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4貸借期首負債資本金額(青色申告決算書_農業所得用Page4 data)
        {
            // Each B-suffixed liability and capital row listed here is passed through
            // GetValueWithValidation on its own value, along with 合計B.
            data.貸借金額_負債資本_01B = this.GetValueWithValidation(data.貸借金額_負債資本_01B);
            data.貸借金額_負債資本_02B = this.GetValueWithValidation(data.貸借金額_負債資本_02B);
            data.貸借金額_負債資本_03B = this.GetValueWithValidation(data.貸借金額_負債資本_03B);
            data.貸借金額_負債資本_04B = this.GetValueWithValidation(data.貸借金額_負債資本_04B);
            data.貸借金額_負債資本_05B = this.GetValueWithValidation(data.貸借金額_負債資本_05B);
            data.貸借金額_負債資本_06B = this.GetValueWithValidation(data.貸借金額_負債資本_06B);
            data.貸借金額_負債資本_07B = this.GetValueWithValidation(data.貸借金額_負債資本_07B);
            data.貸借金額_負債資本_08B = this.GetValueWithValidation(data.貸借金額_負債資本_08B);
            data.貸借金額_負債資本_09B = this.GetValueWithValidation(data.貸借金額_負債資本_09B);
            data.貸借金額_負債資本_10B = this.GetValueWithValidation(data.貸借金額_負債資本_10B);
            data.貸借金額_負債資本_11B = this.GetValueWithValidation(data.貸借金額_負債資本_11B);
            data.貸借金額_負債資本_12B = this.GetValueWithValidation(data.貸借金額_負債資本_12B);
            data.貸借金額_負債資本_13B = this.GetValueWithValidation(data.貸借金額_負債資本_13B);
            data.貸借金額_負債資本_14B = this.GetValueWithValidation(data.貸借金額_負債資本_14B);
            data.貸借金額_負債資本_15B = this.GetValueWithValidation(data.貸借金額_負債資本_15B);
            data.貸借金額_負債資本_16B = this.GetValueWithValidation(data.貸借金額_負債資本_16B);
            data.貸借金額_負債資本_17B = this.GetValueWithValidation(data.貸借金額_負債資本_17B);
            data.貸借金額_負債資本_18B = this.GetValueWithValidation(data.貸借金額_負債資本_18B);
            data.貸借金額_負債資本_19B = this.GetValueWithValidation(data.貸借金額_負債資本_19B);
            data.貸借金額_負債資本_20B = this.GetValueWithValidation(data.貸借金額_負債資本_20B);
            data.貸借金額_負債資本_21B = this.GetValueWithValidation(data.貸借金額_負債資本_21B);
            data.貸借金額_負債資本_23B = this.GetValueWithValidation(data.貸借金額_負債資本_23B);
            data.貸借金額_負債資本_合計B = this.GetValueWithValidation(data.貸借金額_負債資本_合計B);
        }

        /// <summary>
        /// 第4表の値を取り扱います_貸借金額　期末負債・資本
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4貸借期末負債資本金額(青色申告決算書_農業所得用Page4 data)
        {
            // The E-suffixed liability and capital rows, with 合計E, are validated the same way.
            data.貸借金額_負債資本_01E = this.GetValueWithValidation(data.貸借金額_負債資本_01E);
            data.貸借金額_負債資本_02E = this.GetValueWithValidation(data.貸借金額_負債資本_02E);
            data.貸借金額_負債資本_03E = this.GetValueWithValidation(data.貸借金額_負債資本_03E);
            data.貸借金額_負債資本_04E = this.GetValueWithValidation(data.貸借金額_負債資本_04E);
            data.貸借金額_負債資本_05E = this.GetValueWithValidation(data.貸借金額_負債資本_05E);
            data.貸借金額_負債資本_06E = this.GetValueWithValidation(data.貸借金額_負債資本_06E);
            data.貸借金額_負債資本_07E = this.GetValueWithValidation(data.貸借金額_負債資本_07E);
            data.貸借金額_負債資本_08E = this.GetValueWithValidation(data.貸借金額_負債資本_08E);
            data.貸借金額_負債資本_09E = this.GetValueWithValidation(data.貸借金額_負債資本_09E);
            data.貸借金額_負債資本_10E = this.GetValueWithValidation(data.貸借金額_負債資本_10E);
            data.貸借金額_負債資本_11E = this.GetValueWithValidation(data.貸借金額_負債資本_11E);
            data.貸借金額_負債資本_12E = this.GetValueWithValidation(data.貸借金額_負債資本_12E);
            data.貸借金額_負債資本_13E = this.GetValueWithValidation(data.貸借金額_負債資本_13E);
            data.貸借金額_負債資本_14E = this.GetValueWithValidation(data.貸借金額_負債資本_14E);
            data.貸借金額_負債資本_15E = this.GetValueWithValidation(data.貸借金額_負債資本_15E);
            data.貸借金額_負債資本_16E = this.GetValueWithValidation(data.貸借金額_負債資本_16E);
            data.貸借金額_負債資本_17E = this.GetValueWithValidation(data.貸借金額_負債資本_17E);
            data.貸借金額_負債資本_18E = this.GetValueWithValidation(data.貸借金額_負債資本_18E);
            data.貸借金額_負債資本_19E = this.GetValueWithValidation(data.貸借金額_負債資本_19E);
            data.貸借金額_負債資本_20E = this.GetValueWithValidation(data.貸借金額_負債資本_20E);
            data.貸借金額_負債資本_21E = this.GetValueWithValidation(data.貸借金額_負債資本_21E);
            data.貸借金額_負債資本_22E = this.GetValueWithValidation(data.貸借金額_負債資本_22E);
            data.貸借金額_負債資本_23E = this.GetValueWithValidation(data.貸借金額_負債資本_23E);
            data.貸借金額_負債資本_24E = this.GetValueWithValidation(data.貸借金額_負債資本_24E);
            data.貸借金額_負債資本_合計E = this.GetValueWithValidation(data.貸借金額_負債資本_合計E);
        }

        /// <summary>
        /// The whole 所得税申告書 is passed to the proxy as it is; this model changes nothing before
        /// saving.
        /// </summary>
        public void SaveChohyoData(所得税申告書 data)
        {
            this.ThrowIfDisposed();
            this.proxy.SaveChohyoData(data);
        }

        /// <summary>
        /// SumUp and SumUpExternal both call this first, so the proxy holds the caller's latest
        /// data before any totalling.
        /// </summary>
        public void UpdateChohyoData(所得税申告書 data)
        {
            this.ThrowIfDisposed();
            this.proxy.UpdateChohyoData(data);
        }

        public void ClearDataOfRecordFromR5(ref 所得税申告書 data)
        {
            this.ThrowIfDisposed();
        }

        #endregion
    }
}
