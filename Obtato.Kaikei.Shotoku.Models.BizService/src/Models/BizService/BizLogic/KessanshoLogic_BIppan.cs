/*
 * Moves the general-form blue return between the output managers and the in-memory return object.
 * The Load methods read each item by its PsDataIdDef id, and by row index for list rows, into
 * pages 1 to 4. SumUpInternalKaikei rebuilds the page-2 totals and the page-3 remainder rows, and
 * UpdateChohyoData writes the editable page-2 and first page-3 inputs back with the same ids and
 * indexes. All of these use the managers resolved in the constructor. The page classes for
 * versions 8.0 and 12, and the accounting version, decide which fields are read, summed or
 * written.
 */
using System;
using System.Linq;
using System.Text;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizService.Wrapper;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using static Obtato.Kaikei.Shotoku.Data.申告設定;
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoDef;

    /// <summary>
    /// 青色申告決算書一般用のロジッククラスです。 <br />
    /// </summary>
    public class KessanshoLogic_BIppan : KessanshoLogicBase
    {
        // 加入団体名ロジック
        private IKanyuDantaiNameLogic kanyuDantaiNameLogic;

        /// <summary>
        /// 青色申告決算書一般用ロジッククラスのインスタンスを作成します。 <br />
        /// </summary>
        /// <param name="container">IoC管理オブジェクト</param>
        public KessanshoLogic_BIppan
            (Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer.IInstanceContainer container)
            : base(container)
        {
            // Runs inside the constructor after base(container) has returned, so the Resolve calls
            // can use container and jigyoshoAdapter, which this class never assigns itself. A
            // failed resolve propagates out of the constructor, and no instance is produced.
            InitalizeOutputMgr();
        }

        /// <summary>
        /// 各アダプターを初期化します。 <br />
        /// </summary>
        protected void InitalizeOutputMgr()
        {
            // 主業のマネージャを取得する
            isMain = true;
            // These wrappers take the data-control adapter and the office adapter, so that adapter
            // must already be set up when the base constructor finishes.
            commonOutputMgr = new PsKessanShoCommonOutputManagerWrapper(container.Resolve<IPsKessanShoCommonOutputManager>(Properties.Resources.決算書共通データ出力マネージャ_青色),
              container.Resolve<IDataCtrlAdapter>(), jigyoshoAdapter.adapter);
            // The depreciation-list adapter is picked by a named registration, so the resource
            // string has to match a name the container knows. It takes the same two extra
            // arguments as the common manager.
            genkaShokyakuAdapter = new PsGenkaShokyakuListAdapterWrapper(container.Resolve<IPsGenkaShokyakuListAdapter>(Properties.Resources.減価償却アダプタ名称_主業一般),
   container.Resolve<IDataCtrlAdapter>(), jigyoshoAdapter.adapter);
            // outputMgr is the main-business manager that every Load, SumUp and Save method below
            // reads and writes, so all of them depend on this assignment having happened.
            outputMgr = new PsKessanShoOutputManagerWrapper(container.Resolve<IPsKessanShoOutputManager>(Properties.Resources.決算書データ出力マネージャー_主業青一),
  container.Resolve<IDataCtrlAdapter>(), jigyoshoAdapter.adapter);
            // A secondary output manager exists only for a business that also has real-estate
            // income; otherwise it stays unset.
            if (jigyoshoAdapter.IsFudosanKengyo)
            {
                outputMgrSub = new PsKessanShoOutputManagerWrapper(container.Resolve<IPsKessanShoOutputManager>(Properties.Resources.決算書データ出力マネージャー_青兼業),
                     container.Resolve<IDataCtrlAdapter>(), jigyoshoAdapter.adapter);
            }
            // 加入団体名ロジックを取得する
            kanyuDantaiNameLogic = container.Resolve<IKanyuDantaiNameLogic>();
        }

        /// <summary>
        /// 帳票の内部計算を行います。
        /// </summary>
        /// <param name="data">受け取った表計算データ。</param>
        /// <returns>制御情報と計算結果を含む青色申告決算書一般用の表計算データ。</returns>
        public override Data.所得税申告書 SumUpInternalKaikei(Data.所得税申告書 data)
        {
            // The base disposal check comes first, before any page or manager is touched.
            ThrowIfDisposed();

            // Only the first page-2 and page-3 entries are worked on, so both lists need at least
            // one element before this runs. LoadPage3 is what appends page-3 entries.
            Data.青色申告決算書_一般用Page1 page1 = data.青色申告決算書_一般用.Page1;
            Data.青色申告決算書_一般用Page2 page2 = data.青色申告決算書_一般用.Page2[0];
            Data.青色申告決算書_一般用Page3 page3 = data.青色申告決算書_一般用.Page3[0];


            #region 2ページ

            /* 2ページ */

            System.Nullable<decimal> kyuyo_jujitsu_goukei = page2.給料賃金_従事月数_その他;
            // The wage, bonus and withholding seeds are the "other" row values that Load給与賃金
            // stored from row index 5 of the same items.
            System.Nullable<decimal> kyuyo_kyuryo_goukei = page2.給料賃金_給料賃金_その他;
            System.Nullable<decimal> kyuyo_shoyo_goukei = page2.給料賃金_賞与_その他;

            //20210217 Bizへのタスク連携 12+11 :No27
            Data.青色申告決算書_一般用Page2 page2Sum = page2;
            // The wage total for the "other" row (column index 5) is taken from the output manager
            // rather than computed here, and it seeds the running total before the per-row totals
            // are added.
            page2Sum.給料賃金_合計_その他 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kyuryo_06, 5);
            // page2Sum is the same object as page2, not a copy, so this read starts the total from
            // the manager value that was just written.
            System.Nullable<decimal> kyuyo_itsugen_goukei = page2.給料賃金_合計_その他;

            System.Nullable<decimal> kyuyo_genentsu_goukei = page2.給料賃金_源泉徴収税額_その他;
            // Page3 version 12 or later carries four named wage rows on page 2, older layouts
            // five, so the loop bound follows the page-3 type; the "other" row is summed
            // separately from the _その他 fields first.
            var addKyuyoCnt = (page3 is 青色申告決算書_一般用Page3_V12) ? 4 : 5;
            // The page-2 wage list must hold at least addKyuyoCnt rows, or the indexer below
            // fails. Example: for a version-12 page 3 the bound is 4, which covers rows 0 to 3.
            for (int index = 0; index < addKyuyoCnt; index++) //5行目またはVersion.12以降は4行目まで
            {
                // Sum treats null as absent, so a column whose rows are all empty keeps the seed
                // value, which may itself be null.
                kyuyo_jujitsu_goukei = Sum(kyuyo_jujitsu_goukei, page2.給料賃金[index].従事月数);
                kyuyo_kyuryo_goukei = Sum(kyuyo_kyuryo_goukei, page2.給料賃金[index].給料賃金);
                kyuyo_shoyo_goukei = Sum(kyuyo_shoyo_goukei, page2.給料賃金[index].賞与);
                //20210217 Bizへのタスク連携 12+11 :No27
                Data.青色申告決算書_一般用Page2給料賃金 rec = page2.給料賃金[index];
                // Each row's total is likewise read back from the output manager at the row index,
                // overwriting whatever the row held, and only then added to the page total.
                rec.合計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kyuryo_06, index);
                // The row total is read after the overwrite above. The page total is therefore
                // built from the manager's row totals and never from a 合計 value edited on the
                // page.
                kyuyo_itsugen_goukei = Sum(kyuyo_itsugen_goukei, page2.給料賃金[index].合計);
                kyuyo_genentsu_goukei = Sum(kyuyo_genentsu_goukei, page2.給料賃金[index].源泉徴収税額);
            }
            // The five totals are written only after the loop and replace earlier results. None of
            // them feeds the next run, because the seeds come from the _その他 fields and the
            // manager. Running the calculation twice with unchanged inputs gives the same totals.
            page2.給料賃金_延べ従事月数 = kyuyo_jujitsu_goukei;
            page2.給料賃金_給料賃金_計 = kyuyo_kyuryo_goukei;
            page2.給料賃金_賞与_計 = kyuyo_shoyo_goukei;
            page2.給料賃金_合計_計 = kyuyo_itsugen_goukei;
            page2.給料賃金_源泉徴収税額_計 = kyuyo_genentsu_goukei;
            // The family-employee accumulators begin as null rather than zero, so a page with no
            // family rows at all ends with null totals.
            System.Nullable<decimal> qualified_jujitsu_goukei = null;
            System.Nullable<decimal> qualified_kyuryo_goukei = null;
            System.Nullable<decimal> qualified_shoyo_goukei = null;
            System.Nullable<decimal> qualified_itsugen_goukei = null;
            System.Nullable<decimal> qualified_genentsu_goukei = null;

            // Every family-employee row is totalled, so the bound is the collection size; unlike
            // the wage loop there is no "other" row to seed the totals, which therefore start from
            // null.
            for (int index = 0; index < page2.専従者給与.Count; index++) //20210217 Bizへのタスク連携 12+11 :No27
            {
                qualified_jujitsu_goukei = Sum(qualified_jujitsu_goukei, page2.専従者給与[index].従事月数);
                qualified_kyuryo_goukei = Sum(qualified_kyuryo_goukei, page2.専従者給与[index].専従者給与);
                qualified_shoyo_goukei = Sum(qualified_shoyo_goukei, page2.専従者給与[index].賞与);

                // rec is the row object itself, so writing its 合計 changes the page row that is
                // read two lines further down.
                Data.青色申告決算書_一般用Page2専従者給与 rec = page2.専従者給与[index];
                // As with wages, the per-row total comes from the output manager, here at 1236
                // with the row index.
                rec.合計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_SenjuSha_07, index);
                qualified_itsugen_goukei = Sum(qualified_itsugen_goukei, page2.専従者給与[index].合計);

                qualified_genentsu_goukei = Sum(qualified_genentsu_goukei, page2.専従者給与[index].源泉徴収税額);
            }
            // As with wages, these totals replace the earlier ones. They are derived only from row
            // fields and manager values, so a repeated call gives the same result.
            page2.専従者給与_延べ従事月数 = qualified_jujitsu_goukei;
            page2.専従者給与_専従者給与_計 = qualified_kyuryo_goukei;
            page2.専従者給与_賞与_計 = qualified_shoyo_goukei;
            page2.専従者給与_合計_計 = qualified_itsugen_goukei;
            page2.専従者給与_源泉徴収税額_計 = qualified_genentsu_goukei;

            // page2b aliases page2, so the write below lands on the same page object that received
            // the totals above.
            Data.青色申告決算書_一般用Page2 page2b = page2;
            // Item 5 of the bad-debt reserve calculation is not derived from items 1 to 4 here; it
            // is re-read from the output manager after those may have been written back.
            page2b.貸倒引当金繰入額の計算_5 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kashidaore_05);//20210217 Bizへのタスク連携 12+11 :No27

            #endregion

            #region 3ページ

            /* 3ページ */
            Data.青色申告決算書_一般用Page3 page3b = page3;
            // The rent total is refreshed from the output manager instead of summing the rent rows
            // on page 3.
            page3b.地代家賃_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Chidai_04_Total);//20210217 Bizへのタスク連携 12+11 :No27

            //20210217 Bizへのタスク連携 12+11 :No27
            if (page3 is 青色申告決算書_一般用Page3_V12)
            {
                // These accumulators exist only for version-12 pages, which are the only ones that
                // carry the four named sales and purchase rows.
                System.Nullable<decimal> uriagekinSum = null;
                System.Nullable<decimal> shiireSum = null;
                // The bound is fixed at four, so 売上金額 and 仕入金額 must each have at least four rows
                // on a version-12 page. Slot 4 is not summed, because it is where the remainder
                // goes.
                for (var i = 0; i < 4; i++)
                {
                    uriagekinSum = Sum(uriagekinSum, page3.AsV12().売上金額[i].売上金額);
                    shiireSum = Sum(shiireSum, page3.AsV12().仕入金額[i].仕入金額);
                }
                // The sales-detail total is forced to equal income-statement line 01, so the
                // "other than above" row absorbs whatever the four named customers do not cover.
                // Example: a total of 1,000,000 with named rows of 300,000 and 200,000 leaves
                // 500,000.
                page3.AsV12().売上金額_計 = page1.損益金額_01;
                // The test uses the total just copied from page 1, so the branch taken follows
                // whatever LoadPage1 last stored in 損益金額_01.
                if (page3.AsV12().売上金額_計 != null)
                {
                    // The previous value is kept so the output manager is written only when the
                    // remainder actually changes.
                    System.Nullable<decimal> work = page3.AsV12().売上金額_上記以外;
                    // The remainder on the page is replaced every time, even when it equals the
                    // old value. Only the manager write below is conditional.
                    page3.AsV12().売上金額_上記以外 = Sub(page3.AsV12().売上金額_計, uriagekinSum);

                    // Equals here is object.Equals on boxed nullable decimals. Two nulls count as
                    // equal, a null and a number do not, and numbers compare by value, so 500000m
                    // and 500000.00m are equal and cause no write.
                    if (!Equals(work, page3.AsV12().売上金額_上記以外))
                    {
                        // Index 4 is the fifth slot of item 1423, after the four named rows 0 to
                        // 3, and holds the remainder.
                        outputMgr.SetDouble(PsDataIdDef.B_Ippan_Uriage_04, (double?)page3.AsV12().売上金額_上記以外, 4);
                    }
                }
                else
                {
                    // Without a total there is nothing to subtract from, so the remainder is
                    // cleared instead of being reported as the negative of the named rows.
                    page3.AsV12().売上金額_上記以外 = null;
                }

                // The purchase-detail total mirrors the sales handling but follows
                // income-statement line 03.
                page3.AsV12().仕入金額_計 = page1.損益金額_03;
                if (page3.AsV12().仕入金額_計 != null)
                {
                    System.Nullable<decimal> work = page3.AsV12().仕入金額_上記以外;
                    // Example: a line-03 total of 800,000 against named purchases adding up to
                    // 400,000 leaves a remainder of 400,000.
                    page3.AsV12().仕入金額_上記以外 = Sub(page3.AsV12().仕入金額_計, shiireSum);
                    // Writing only on change means an unchanged remainder is not pushed back to
                    // the manager on every recalculation.
                    if (!Equals(work, page3.AsV12().仕入金額_上記以外))
                    {
                        // The purchase remainder is written to slot 4 of item 1433, again only
                        // when it changed.
                        outputMgr.SetDouble(PsDataIdDef.B_Ippan_Shiire_04, (double?)page3.AsV12().仕入金額_上記以外, 4);
                    }
                }
                else
                {
                    // This branch does not write to the manager, so slot 4 keeps its previous
                    // value until UpdateChohyoData saves the cleared remainder; the sales branch
                    // behaves the same way.
                    page3.AsV12().仕入金額_上記以外 = null;
                }
            }

            #endregion

            // The same object that came in is returned, changed in place, so callers holding
            // either reference see the new totals.
            return data;
        }

        /// <summary>
        /// 特別控除の設定を行います。
        /// </summary>
        public override void SetTokubetsuKanjoFlg()
        {
            // The base overload does the work; this override only supplies the general form's item
            // id for the special-deduction flag.
            ThrowIfDisposed();
            // 1266 is the item number passed to the base implementation for this form.
            SetTokubetsuKanjoFlg(PsDataIdDef.B_Ippan_UseSPKojo);
        }
        /// <summary>
        /// 現在の不動産の額を取得し、設定します。
        /// </summary>
        public override void SetCurrentFudosanAmount()
        {
            // The item passed here is the one Load青色申告特別控除額 reads into 青色申告特別控除額の計算_6, so both
            // methods work on the same slot.
            ThrowIfDisposed();
            // 1260 is the item the special-deduction calculation reads first for line 6 on page 2.
            SetCurrentFudosanAmount(PsDataIdDef.B_Ippan_Kojo_01);
        }
        #region LoadData
        /// <summary>
        /// BS/PLデータから決算書一般用のデータをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        /// <returns>CSデータ</returns>
        public override Data.所得税申告書 LoadChohyoHeadder(Data.所得税申告書 data)
        {
            // This fills form-level header fields rather than page fields. The period and filing
            // date are copied from display settings already on data, and only the owner number
            // comes from a manager.
            ThrowIfDisposed();

            // データをデータクラスに保存する
            data.青色申告決算書_一般用.事業期間_自 = data.表示設定.会計期間_自;
            data.青色申告決算書_一般用.事業期間_至 = data.表示設定.会計期間_至;
            // The period start, period end and filing date all overwrite whatever the form held
            // before, including with null when the settings hold none.
            data.青色申告決算書_一般用.提出年月日 = data.表示設定.提出日;
            data.青色申告決算書_一般用.年分 = 年分();
            // The owner number comes from commonOutputMgr rather than outputMgr, like the owner
            // and office details in the page-1 header.
            data.青色申告決算書_一般用.事業主番号 = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Bango);

            return data;
        }

        /// <summary>
        /// BS/PLデータから決算書一般用のデータをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        /// <param name="page">ページ</param>
        /// <returns>CSデータ</returns>
        public override Data.所得税申告書 LoadPage1(Data.所得税申告書 data, int page)
        {
            // Page 1 is filled in three steps on the same page object. None of them reads what
            // another wrote, so their order does not matter.
            ThrowIfDisposed();
            // ヘッダ情報
            LoadP1ヘッダ情報(data.青色申告決算書_一般用.Page1);
            LoadP1損益計算書項目名(data.青色申告決算書_一般用.Page1);
            LoadP1損益計算書金額(data.青色申告決算書_一般用.Page1, data.控除額設定);

            return data;
        }

        /// <summary>
        /// BS/PLデータからP1-ヘッダ情報の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP1ヘッダ情報(Data.青色申告決算書_一般用Page1 data)
        {
            // データをデータクラスに保存する
            data.住所_01.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address1);
            // Each header field is a wrapper whose Value receives the string. The addresses,
            // phones and advisor details all come from commonOutputMgr.
            data.住所_02.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address2);
            data.フリガナ.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);
            data.氏名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);
            data.事業所所在地_01.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address1);
            data.事業所所在地_02.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address2);
            // Home and office phone numbers are each stored as three separate parts, area code,
            // exchange and subscriber number, read from three items.
            data.電話番号_自宅_市外局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel1);
            data.電話番号_自宅_市内局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel2);
            data.電話番号_自宅_加入者番号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel3);
            data.電話番号_事業所_市外局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Tel1);
            data.電話番号_事業所_市内局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Tel2);
            data.電話番号_事業所_加入者番号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Tel3);
            data.業種名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_GyoshuName);
            data.屋号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Yago);
            // The association name is the one header value not read from a manager. It relies on
            // kanyuDantaiNameLogic having been resolved in InitalizeOutputMgr.
            data.加入団体名.Value = kanyuDantaiNameLogic.LoadKanyuDantaiName();
            // The tax-advisor block uses its own address, name and three-part phone items, filled
            // in the same way.
            data.依頼税理士等_事務所所在地_01.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address1);
            data.依頼税理士等_事務所所在地_02.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address2);
            data.依頼税理士等_名称.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Name);
            data.依頼税理士等_電話番号_市外局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel1);
            data.依頼税理士等_電話番号_市内局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel2);
            data.依頼税理士等_電話番号_加入者番号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel3);

        }

        /// <summary>
        /// BS/PLデータからP1-損益計算書の項目名をロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP1損益計算書項目名(Data.青色申告決算書_一般用Page1 data)
        {
            // データをデータクラスに保存する
            data.損益名称_25.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_25);
            data.損益名称_26.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_26);
            data.損益名称_27.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_27);
            data.損益名称_28.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_28);
            data.損益名称_29.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_29);
            data.損益名称_30.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_30);
            data.損益名称_35.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_35);
            data.損益名称_36.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_36);
            data.損益名称_40.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_40);
            data.損益名称_41.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Soneki_KamokuName_41);
        }

        /// <summary>
        /// BSPLデータから、P1-損益計算書の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        /// <param name="koujoData">控除額設定</param>
        private void LoadP1損益計算書金額(Data.青色申告決算書_一般用Page1 data, 控除額設定 koujoData)
        {
            // データをデータクラスに保存する
            data.損益金額_01 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_01);
            // Each (decimal?) cast keeps null as null, so an empty item stays empty on the page. A
            // NaN, an infinity or a double beyond decimal's range would make the explicit
            // conversion throw OverflowException.
            data.損益金額_02 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_02);
            data.損益金額_03 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_03);
            data.損益金額_04 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_04);
            data.損益金額_05 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_05);
            data.損益金額_06 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_06);
            data.損益金額_07 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_07);
            data.損益金額_08 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_08);
            data.損益金額_09 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_09);
            data.損益金額_10 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_10);
            data.損益金額_11 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_11);
            data.損益金額_12 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_12);
            data.損益金額_13 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_13);
            data.損益金額_14 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_14);
            data.損益金額_15 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_15);
            data.損益金額_16 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_16);
            data.損益金額_17 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_17);
            data.損益金額_18 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_18);
            data.損益金額_19 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_19);
            data.損益金額_20 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_20);
            data.損益金額_21 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_21);
            data.損益金額_22 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_22);
            data.損益金額_23 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_23);
            data.損益金額_24 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_24);
            data.損益金額_25 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_25);
            data.損益金額_26 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_26);
            data.損益金額_27 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_27);
            data.損益金額_28 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_28);
            data.損益金額_29 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_29);
            data.損益金額_30 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_30);
            data.損益金額_31 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_31);
            data.損益金額_32 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_32);
            data.損益金額_33 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_33);
            data.損益金額_34 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_34);
            data.損益金額_35 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_35);
            data.損益金額_36 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_36);
            data.損益金額_37 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_37);
            data.損益金額_38 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_38);
            data.損益金額_39 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_39);
            data.損益金額_40 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_40);
            data.損益金額_41 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_41);
            data.損益金額_42 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_42);
            data.損益金額_43 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_43);
            // The blue-return special deduction comes from the deduction settings, not from the
            // output manager; item 1093 is therefore not read.
            data.損益金額_44 = koujoData.控除額; // 青色申告特別控除額
            data.損益金額_45 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Soneki_Amount_45); // 差引金額
        }

        /// <summary>
        /// BSPLデータから、P2-決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        /// <returns>CSデータ</returns>
        public override Data.所得税申告書 LoadPage2(Data.所得税申告書 data, int page, bool isETax)
        {
            // Every step fills the first page-2 entry, so Page2 needs at least one element.
            // SumUpInternalKaikei later relies on the wage and family rows that these steps fill.
            ThrowIfDisposed();

            // 氏名
            Load氏名(data.青色申告決算書_一般用.Page2[0]);

            // 月別売上仕入
            Load月別売上仕入(data.青色申告決算書_一般用.Page2[0]);

            // 給与賃金
            Load給与賃金(data.青色申告決算書_一般用.Page2[0]);

            // 専従者給与
            Load専従者給与(data.青色申告決算書_一般用.Page2[0]);

            // 貸倒引当金
            Load貸倒引当金(data.青色申告決算書_一般用.Page2[0]);

            // 青色申告特別控除額
            Load青色申告特別控除額(data.青色申告決算書_一般用.Page2[0]);

            return data;
        }

        /// <summary>
        /// BS/PLデータからP2-氏名の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void Load氏名(Data.青色申告決算書_一般用Page2 data)
        {
            // データをデータクラスに保存する
            data.フリガナ.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);
            // Page 2 repeats the owner's name and its reading from the same common items used for
            // the page-1 header.
            data.氏名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);
        }

        /// <summary>
        /// BS/PLデータからP2-月別売上（収入）金額及び仕入金額の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void Load月別売上仕入(Data.青色申告決算書_一般用Page2 data)
        {
            // データをデータクラスに保存する
            for (var index = 0; index < data.月別売上仕入.Count; index++)
            {
                // The loop follows the page's own row count. index also serves as the manager's
                // row index for both the sales and the purchase items.
                data.月別売上仕入[index].売上金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_01, index);
                data.月別売上仕入[index].仕入金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_02, index);
            }
            // Indexes 12 and 13 of item 1200 follow the monthly rows and hold household
            // consumption and miscellaneous income.
            data.月別売上仕入_家事消費等 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_01, 12);
            data.月別売上仕入_雑収入 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_01, 13);
            // The sales and purchase totals come from separate total items and are not summed from
            // the rows here.
            data.月別売上仕入_売上金額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_01_Total);
            data.月別売上仕入_仕入金額_計 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_02_Total);

            //20210216 消費税軽減税率対応 Bizへのタスク連携
            if (data is Data.青色申告決算書_一般用Page2_V8_0)
            {
                // Only version 8.0 pages have the reduced-rate fields. The flag is set whenever
                // the accounting version is 26.1 or later, even when the tax status leaves both
                // amounts null.
                bool bIzkeigenSpecialLogic = false;
                // Both sums start as null. They stay null for versions before 26.1 and for
                // businesses the tax-status test excludes.
                System.Nullable<decimal> uriage_sum = null;
                System.Nullable<decimal> shiire_sum = null;
                // From accounting version 30.2 onward, reduced-rate totals are only taken when the
                // business is neither exempt nor on simplified taxation and has no start date for
                // a taxable period; from 26.1 up to 30.2 the last condition does not apply.
                if (jigyoshoAdapter.KaikeiMajorVersion > 30
                     || (jigyoshoAdapter.KaikeiMajorVersion == 30 && jigyoshoAdapter.KaikeiMinorVersion >= 2))
                {
                    //Bizで集計されてる値
                    bIzkeigenSpecialLogic = true;
                    // Example: a business on version 31.0 that is neither exempt nor on simplified
                    // taxation, but has a taxable-period start date, gets the flag set true and
                    // both sums left null. The same business on version 30.1 takes the next branch
                    // and gets both sums.
                    if (!jigyoshoAdapter.IsMenzei
                                && !jigyoshoAdapter.IsKaniKazei
                                && !jigyoshoAdapter.IsExistKazeiKikanKaishibi) //3603への対応
                    {
                        uriage_sum = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_01_Keigen);//売上金額（計）のうち軽減税率の対象分
                        shiire_sum = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_02_Keigen);//仕入金額（計）のうち軽減税率の対象分
                    }
                }
                else if (jigyoshoAdapter.KaikeiMajorVersion > 26 || (jigyoshoAdapter.KaikeiMajorVersion == 26 && jigyoshoAdapter.KaikeiMinorVersion >= 1))
                {
                    //Bizで集計されてる値
                    bIzkeigenSpecialLogic = true;
                    if (!jigyoshoAdapter.IsMenzei
                                && !jigyoshoAdapter.IsKaniKazei) //3603への対応
                    {
                        uriage_sum = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_01_Keigen);//売上金額（計）のうち軽減税率の対象分
                        shiire_sum = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Tsukibetsu_02_Keigen);//仕入金額（計）のうち軽減税率の対象分
                    }
                }

                // These three fields are written on every load of a version 8.0 page. An older
                // accounting version therefore resets them to false and null instead of leaving
                // earlier values.
                data.AsV80().月別売上仕入_うち軽減税率対象_Bizチェック = bIzkeigenSpecialLogic;
                data.AsV80().月別売上仕入_売上金額_計_うち軽減税率対象 = uriage_sum;
                data.AsV80().月別売上仕入_仕入金額_計_うち軽減税率対象 = shiire_sum;
            }
        }

        /// <summary>
        /// BS/PLデータからP2-給与賃金の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void Load給与賃金(Data.青色申告決算書_一般用Page2 data)
        {
            // データをデータクラスに保存する
            // 給与賃金 一行目から五行目
            for (int i = 0; i < 6; i++)
            {
                // 最後はその他で特別扱い
                if (i < 5)
                {
                    // Rows 0 to 4 are read only when the page actually has that row. A shorter
                    // list skips the missing rows instead of failing.
                    if (data.給料賃金.Count > i)
                    {
                        // The row index goes to the manager as i, so page row i and manager slot i
                        // correspond.
                        data.給料賃金[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Kyuryo_01_Name, i);
                        // Age and months worked are read with GetLong, and the money columns with
                        // GetDouble plus a nullable decimal cast.
                        data.給料賃金[i].年齢 = outputMgr.GetLong(PsDataIdDef.B_Ippan_Kyuryo_02, i);
                        data.給料賃金[i].従事月数 = outputMgr.GetLong(PsDataIdDef.B_Ippan_Kyuryo_03, i);
                        data.給料賃金[i].給料賃金 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kyuryo_04, i);
                        data.給料賃金[i].賞与 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kyuryo_05, i);
                        data.給料賃金[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kyuryo_07, i);
                    }
                }
                else
                {
                    // The headcount of the "other" row has no row index, unlike the other fields
                    // read with index 5.
                    data.給料賃金_その他人数 = outputMgr.GetLong(PsDataIdDef.B_Ippan_Kyuryo_01_Other);
                    // The "other" figures go into page-level _その他 fields rather than a list row,
                    // which is why this branch needs no Count check.
                    data.給料賃金_従事月数_その他 = outputMgr.GetLong(PsDataIdDef.B_Ippan_Kyuryo_03, i);
                    data.給料賃金_給料賃金_その他 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kyuryo_04, i);
                    data.給料賃金_賞与_その他 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kyuryo_05, i);
                    data.給料賃金_源泉徴収税額_その他 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kyuryo_07, i);
                }
            }

        }

        /// <summary>
        /// BS/PLデータからP2-専従者給与の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void Load専従者給与(Data.青色申告決算書_一般用Page2 data)
        {
            // 専従者給与 一行目から四行目
            for (int i = 0; i < data.専従者給与.Count; i++)
            {
                // データをデータクラスに保存する
                data.専従者給与[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_SenjuSha_01, i);
                // Rows follow the page's Count, and every field shares row index i. The per-row
                // total that SumUpInternalKaikei reads is not loaded here.
                data.専従者給与[i].続柄.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_SenjuSha_02, i);
                data.専従者給与[i].年齢 = outputMgr.GetLong(PsDataIdDef.B_Ippan_SenjuSha_03, i);
                data.専従者給与[i].従事月数 = outputMgr.GetLong(PsDataIdDef.B_Ippan_SenjuSha_04, i);
                data.専従者給与[i].専従者給与 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_SenjuSha_05, i);
                data.専従者給与[i].賞与 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_SenjuSha_06, i);
                data.専従者給与[i].源泉徴収税額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_SenjuSha_08, i);
            }
        }

        /// <summary>
        /// BS/PLデータからP2-貸倒引当金の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void Load貸倒引当金(Data.青色申告決算書_一般用Page2 data)
        {
            // データをデータクラスに保存する
            data.貸倒引当金繰入額の計算_1 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kashidaore_01);
            data.貸倒引当金繰入額の計算_2 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kashidaore_02);
            data.貸倒引当金繰入額の計算_3 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kashidaore_03);
            data.貸倒引当金繰入額の計算_4 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kashidaore_04);

        }

        /// <summary>
        /// BS/PLデータからP2-青色申告特別控除額の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void Load青色申告特別控除額(Data.青色申告決算書_一般用Page2 data)
        {
            // データをデータクラスに保存する
            data.青色申告特別控除額の計算_6 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kojo_01);
            data.青色申告特別控除額の計算_7 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kojo_02);

            //20210217 Bizへのタスク連携 12+11 :No27
            data.青色申告特別控除額の計算_8_1 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kojo_03);
            // The field names pair 8_1 with 9_1 and 8_2 with 9_2, while the items run from Kojo_03
            // to Kojo_06 in read order. So 9_1 takes Kojo_04 and 8_2 takes Kojo_05.
            data.青色申告特別控除額の計算_9_1 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kojo_04);
            data.青色申告特別控除額の計算_8_2 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kojo_05);
            data.青色申告特別控除額の計算_9_2 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Kojo_06);
        }

        /// <summary>
        /// BS/PLデータから決算書一般用のデータをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        /// <returns>CSデータ</returns>
        public override Data.所得税申告書 LoadPage3(Data.所得税申告書 data, int page, bool isETax)
        {
            // page is the first page-3 index to load, and entries before it are left unchanged.
            ThrowIfDisposed();

            // Pages are loaded from the requested page up to the fixed-asset page count; existing
            // pages are refilled in place and missing ones are appended, so the list grows to at
            // least that count.
            for (int index = page; index < _固定資産ページ数; index++)
            {
                // Example: with page 0, a list of one page and a page count of 3, index 0 is
                // refilled in place and indexes 1 and 2 are appended, giving three pages. Appended
                // pages land at the end of the list, so indexes line up only when page does not
                // exceed the current count.
                if (index < data.青色申告決算書_一般用.Page3.Count)
                {
                    // The result is stored back into the slot; for a non-null page it is the same
                    // object, refilled.
                    data.青色申告決算書_一般用.Page3[index] = LoadPage3(data.青色申告決算書_一般用.Page3[index], index, isETax);
                }
                else
                {
                    // A null page makes the private overload create a fresh page before filling
                    // it.
                    data.青色申告決算書_一般用.Page3.Add(LoadPage3((Data.青色申告決算書_一般用Page3)null, index, isETax));
                }
            }

            return data;
        }


        /// <summary>
        /// BS/PLデータから決算書一般用3ページのデータをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        /// <returns>CSデータ</returns>
        private Data.青色申告決算書_一般用Page3 LoadPage3(Data.青色申告決算書_一般用Page3 data, int page, bool isEtax)
        {
            // データをデータクラスに保存する
            if (data == null)
            {
                // The page is created with a default year value.
                data = 青色申告決算書_一般用.CreatePage3(default(JNendo));
            }

            // Totals and the sales, purchase, interest, rent, fee and special-circumstance details
            // exist only on the first fixed-asset page; later pages get asset rows only.
            if (page == 0)
            {
                // 合計欄
                固定資産合計欄マッピング((rec) =>
                {
                    // The lambda captures data, which is non-null by this point, and receives the
                    // totals record from the base mapping helper.
                    data.固定資産_普通償却費_計 = rec.普通償却費;
                    data.固定資産_割増償却費_計 = rec.割増償却費;
                    data.固定資産_償却費合計_計 = rec.償却費合計;
                    data.固定資産_必要経費算入額_計 = rec.必要経費算入額;
                    data.固定資産_未償却残高_計 = rec.未償却残高;
                });


                /*== 固定資産一ページ目のみ ==*/

                //売上(収入)金額の明細
                LoadP3売上_収入_金額の明細(data);
                //仕入金額の明細
                LoadP3仕入金額の明細(data);

                // 利子割引率
                LoadP3利子割引率(data);
                // 地代家賃
                LoadP3地代家賃(data);
                // 税理士等の報酬
                LoadP3税理士等の報酬(data);
                // 特殊事情
                LoadP3特殊事情(data);
            }


            // 通常データ
            固定資産マッピング(isEtax, page, (index, rec) =>
            {
                // 名称
                data.固定資産[index].名称.Value = rec.名称;
                // 面積又は数量
                data.固定資産[index].面積又は数量 = rec.面積又は数量;
                // 単位
                data.固定資産[index].単位 = rec.単位;
                // 取得年月
                data.固定資産[index].取得年月 = rec.取得年月;
                // 取得年月_年
                data.固定資産[index].取得年月_年 = rec.取得年月_年;
                // 取得年月_月
                data.固定資産[index].取得年月_月 = rec.取得年月_月;
                // 取得価額
                data.固定資産[index].取得価額 = rec.取得価額;
                // 償却保証額
                data.固定資産[index].償却保証額 = rec.償却保証額;
                // 償却基礎額
                data.固定資産[index].償却基礎額 = rec.償却基礎額;
                // 償却方法
                data.固定資産[index].償却方法 = rec.償却方法;
                // 耐用年数
                data.固定資産[index].耐用年数 = rec.耐用年数;
                // 償却率_実値
                data.固定資産[index].償却率_実値 = rec.償却率_実値;
                // 償却率
                data.固定資産[index].償却率 = rec.償却率;
                // 償却期間
                data.固定資産[index].償却期間 = rec.償却期間;
                // 普通償却費
                data.固定資産[index].普通償却費 = rec.普通償却費;
                // 割増償却費
                data.固定資産[index].割増償却費 = rec.割増償却費;
                // 償却費合計
                data.固定資産[index].償却費合計 = rec.償却費合計;
                // 事業専用割合
                data.固定資産[index].事業専用割合 = rec.事業専用割合;
                // 必要経費算入額
                data.固定資産[index].必要経費算入額 = rec.必要経費算入額;
                // 未償却残高
                data.固定資産[index].未償却残高 = rec.未償却残高;
                // 摘要
                data.固定資産[index].摘要 = rec.摘要;

            });

            // A page created above goes back to the public LoadPage3, which appends it; a page
            // that was passed in comes back as the same object.
            return data;
        }

        /// <summary>
        /// BSPLデータから、P3-売上(収入)金額の明細の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP3売上_収入_金額の明細(Data.青色申告決算書_一般用Page3 data)
        {
            //20210216 消費税軽減税率対応 Bizへのタスク連携 No27
            if (!(data is Data.青色申告決算書_一般用Page3_V12))
            {
                // Pages other than version 12 have no sales-detail fields, so they are returned
                // untouched.
                return;
            }

            // Before accounting version 30.2 the detail fields stay unread and the check flag is
            // set false so the form can tell them apart from empty data.
            if (IsBeforeKaikei30_2())
            {
                data.AsV12().会計24_v30_2_以降起動_Bizチェック = false;
                return;
            }
            // From 30.2 on, the flag is set true before the rows are read. This loader is the only
            // place in the class that sets it; the purchase loader uses the same version test but
            // leaves the flag alone.
            data.AsV12().会計24_v30_2_以降起動_Bizチェック = true;

            for (var index = 0; index < 4; index++)
            {
                data.AsV12().売上金額[index].売上先名.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Uriage_01, index);
                data.AsV12().売上金額[index].所在地.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Uriage_02, index);
                // The registration or corporate number is assigned as a plain string, while the
                // name and address go through Value wrappers.
                data.AsV12().売上金額[index].登録番号または法人番号 = outputMgr.GetString(PsDataIdDef.B_Ippan_Uriage_03, index);
                data.AsV12().売上金額[index].売上金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Uriage_04, index);
            }
        }
        /// <summary>
        /// BSPLデータから、P3-仕入金額の明細の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP3仕入金額の明細(Data.青色申告決算書_一般用Page3 data)
        {
            //20210216 消費税軽減税率対応 Bizへのタスク連携 No27
            if (!(data is Data.青色申告決算書_一般用Page3_V12))
            {
                return;
            }

            if (IsBeforeKaikei30_2())
            {
                // Before 30.2 the purchase rows stay as they were, and unlike the sales loader
                // this branch does not touch the check flag.
                return;
            }

            // As with sales, the four named rows are read, and the remainder slot is left to the
            // internal calculation.
            for (var index = 0; index < 4; index++)
            {
                data.AsV12().仕入金額[index].仕入先名.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Shiire_01, index);
                data.AsV12().仕入金額[index].所在地.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Shiire_02, index);
                data.AsV12().仕入金額[index].登録番号または法人番号 = outputMgr.GetString(PsDataIdDef.B_Ippan_Shiire_03, index);
                data.AsV12().仕入金額[index].仕入金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shiire_04, index);
            }
        }

        /// <summary>
        /// BSPLデータから、P3-利子割引金額の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP3利子割引率(Data.青色申告決算書_一般用Page3 data)
        {
            // Rows follow the page's Count. Address and name are two items at the same row index,
            // followed by the borrowed amount, the interest and the deductible amount.
            for (var index = 0; index < data.利子割引料.Count; index++)
            {
                data.利子割引料[index].住所.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Rishi_01_Address, index);
                data.利子割引料[index].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Rishi_01_Name, index);
                data.利子割引料[index].借入金等の金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Rishi_02, index);
                data.利子割引料[index].利子割引料 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Rishi_03, index);
                data.利子割引料[index].必要経費算入額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Rishi_04, index);
            }
        }

        /// <summary>
        /// BSPLデータから、P3-地代家賃の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP3地代家賃(Data.青色申告決算書_一般用Page3 data)
        {
            // Rent rows are read by index up to the page's Count. The rent total is not loaded
            // here; SumUpInternalKaikei fetches it.
            for (var index = 0; index < data.地代家賃.Count; index++)
            {
                data.地代家賃[index].住所.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Chidai_01_Address, index);
                data.地代家賃[index].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Chidai_01_Name, index);
                data.地代家賃[index].賃借物件.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Chidai_02, index);
                // The key-money kind arrives as a manager code, is cast to YachinKBN and is
                // converted by KbnToType. SaveP3地代家賃 reverses this with TypeToKbn.
                data.地代家賃[index].権利金または更新料.種別 = KessanshoLogicBase.KbnToType((YachinKBN)outputMgr.GetKBN(PsDataIdDef.B_Ippan_Chidai_03_KBN, index));
                data.地代家賃[index].権利金または更新料.金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Chidai_03_Amount, index);
                data.地代家賃[index].賃借料 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Chidai_03_ChinshakuAmount, index);
                data.地代家賃[index].必要経費算入額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Chidai_04, index);
            }
        }

        /// <summary>
        /// BSPLデータから、P3-税理士等の報酬の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP3税理士等の報酬(Data.青色申告決算書_一般用Page3 data)
        {
            // Fee rows follow the page's Count, with address, name, fee, deductible amount and
            // withholding at the same index.
            for (var index = 0; index < data.税理士等の報酬.Count; index++)
            {
                data.税理士等の報酬[index].住所.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Zeirishi_01_Address, index);
                data.税理士等の報酬[index].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Zeirishi_01_Name, index);
                data.税理士等の報酬[index].報酬等の金額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Zeirishi_02, index);
                data.税理士等の報酬[index].必要経費算入額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Zeirishi_03, index);
                data.税理士等の報酬[index].源泉徴収税額 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Zeirishi_04, index);
            }
        }

        /// <summary>
        /// BSPLデータから、P3-特殊事情の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP3特殊事情(Data.青色申告決算書_一般用Page3 data)
        {
            // Version 12 pages read 16 special-circumstance lines from item 1411; older pages use
            // item 1410 for as many lines as the page holds.
            if (data is Data.青色申告決算書_一般用Page3_V12)
            {
                //20210216 消費税軽減税率対応 Bizへのタスク連携 No27
                if (IsBeforeKaikei30_2())
                {
                    // Before 30.2, a version-12 page keeps its special-circumstance lines
                    // untouched, and the older note item is not read either.
                    return;
                }
                // Sixteen lines are always read, so 特殊事情 on a version-12 page must hold at least
                // sixteen entries.
                for (var index = 0; index < 16; index++)
                {
                    data.特殊事情[index].特殊事情.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_NoteFromR5, index);
                }

                // Returning here stops the older note item from also being read into a version-12
                // page.
                return;
            }
            // Older pages read as many lines as their list holds.
            for (var index = 0; index < data.特殊事情.Count; index++)
            {
                data.特殊事情[index].特殊事情.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Note, index);
            }
        }


        /// <summary>
        /// BS/PLデータから、P4-決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        /// <returns>CSデータ</returns>
        public override Data.所得税申告書 LoadPage4(Data.所得税申告書 data)
        {
            // Page 4 is filled in three groups: assets, liabilities and capital, and manufacturing
            // cost. Each group loads item names and then amounts, and no step reads another's
            // results.
            ThrowIfDisposed();

            // 資産項目名
            LoadP4資産項目名(data.青色申告決算書_一般用.Page4);
            // Beginning and end amounts come from separate items for each line, and each has its
            // own separately stored total.
            LoadP4期首資産(data.青色申告決算書_一般用.Page4);
            LoadP4期末資産(data.青色申告決算書_一般用.Page4);

            // 負債資本項目名
            LoadP4負債資本項目名(data.青色申告決算書_一般用.Page4);
            LoadP4期首負債資本(data.青色申告決算書_一般用.Page4);
            LoadP4期末負債資本(data.青色申告決算書_一般用.Page4);

            // 製造原価項目名
            LoadP4製造原価項目名(data.青色申告決算書_一般用.Page4);
            Load製造原価金額(data.青色申告決算書_一般用.Page4);
            // The manufacturing-cost usage flag comes from jigyoshoAdapter, not from a manager.
            LoadP4製造原価使用可否(data.青色申告決算書_一般用.Page4);

            return data;
        }

        /// <summary>
        /// BS/PLデータから、P4-資産項目名の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP4資産項目名(Data.青色申告決算書_一般用Page4 data)
        {
            // データをデータクラスに保存する
            data.貸借名称_資産_17.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Shisan_KamokuName_17);
            data.貸借名称_資産_18.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Shisan_KamokuName_18);
            data.貸借名称_資産_19.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Shisan_KamokuName_19);
            data.貸借名称_資産_20.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Shisan_KamokuName_20);
            data.貸借名称_資産_21.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Shisan_KamokuName_21);
            data.貸借名称_資産_22.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Shisan_KamokuName_22);
            data.貸借名称_資産_23.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Shisan_KamokuName_23);
        }

        /// <summary>
        /// BSPLデータから、P4-期首資産の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP4期首資産(Data.青色申告決算書_一般用Page4 data)
        {
            // データをデータクラスに保存する
            data.貸借金額_資産_01B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_01);
            // The total at the end of each amount loader is read from its own item, not added up
            // from the lines.
            data.貸借金額_資産_02B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_02);
            data.貸借金額_資産_03B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_03);
            data.貸借金額_資産_04B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_04);
            data.貸借金額_資産_05B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_05);
            data.貸借金額_資産_06B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_06);
            data.貸借金額_資産_07B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_07);
            data.貸借金額_資産_08B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_08);
            data.貸借金額_資産_09B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_09);
            data.貸借金額_資産_10B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_10);
            data.貸借金額_資産_11B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_11);
            data.貸借金額_資産_12B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_12);
            data.貸借金額_資産_13B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_13);
            data.貸借金額_資産_14B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_14);
            data.貸借金額_資産_15B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_15);
            data.貸借金額_資産_16B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_16);
            data.貸借金額_資産_17B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_17);
            data.貸借金額_資産_18B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_18);
            data.貸借金額_資産_19B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_19);
            data.貸借金額_資産_20B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_20);
            data.貸借金額_資産_21B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_21);
            data.貸借金額_資産_22B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_22);
            data.貸借金額_資産_23B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_23);
            data.貸借金額_資産_合計B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_StartAmount_Total);
        }

        /// <summary>
        /// BSPLデータから、P4-期末資産の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP4期末資産(Data.青色申告決算書_一般用Page4 data)
        {
            // データをデータクラスに保存する
            data.貸借金額_資産_01E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_01);
            data.貸借金額_資産_02E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_02);
            data.貸借金額_資産_03E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_03);
            data.貸借金額_資産_04E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_04);
            data.貸借金額_資産_05E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_05);
            data.貸借金額_資産_06E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_06);
            data.貸借金額_資産_07E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_07);
            data.貸借金額_資産_08E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_08);
            data.貸借金額_資産_09E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_09);
            data.貸借金額_資産_10E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_10);
            data.貸借金額_資産_11E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_11);
            data.貸借金額_資産_12E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_12);
            data.貸借金額_資産_13E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_13);
            data.貸借金額_資産_14E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_14);
            data.貸借金額_資産_15E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_15);
            data.貸借金額_資産_16E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_16);
            data.貸借金額_資産_17E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_17);
            data.貸借金額_資産_18E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_18);
            data.貸借金額_資産_19E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_19);
            data.貸借金額_資産_20E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_20);
            data.貸借金額_資産_21E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_21);
            data.貸借金額_資産_22E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_22);
            data.貸借金額_資産_23E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_23);
            data.貸借金額_資産_24E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_24);
            data.貸借金額_資産_合計E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Shisan_EndAmount_Total);
        }

        /// <summary>
        /// BS/PLデータから、P4-負債資本項目名の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP4負債資本項目名(Data.青色申告決算書_一般用Page4 data)
        {
            // データをデータクラスに保存する
            data.貸借名称_負債資本_07.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_07);
            data.貸借名称_負債資本_08.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_08);
            data.貸借名称_負債資本_09.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_09);
            data.貸借名称_負債資本_10.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_10);
            data.貸借名称_負債資本_11.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_11);
            data.貸借名称_負債資本_12.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_12);
            data.貸借名称_負債資本_13.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_13);
            data.貸借名称_負債資本_15.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_15);
            data.貸借名称_負債資本_16.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_16);
            data.貸借名称_負債資本_17.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_17);
            data.貸借名称_負債資本_18.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_18);
            data.貸借名称_負債資本_19.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_19);
            data.貸借名称_負債資本_20.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_20);
            data.貸借名称_負債資本_21.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Fusai_KamokuName_21);
        }

        /// <summary>
        /// BSPLデータから、P4-期首負債資本の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP4期首負債資本(Data.青色申告決算書_一般用Page4 data)
        {
            // データをデータクラスに保存する
            data.貸借金額_負債資本_01B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_01);
            data.貸借金額_負債資本_02B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_02);
            data.貸借金額_負債資本_03B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_03);
            data.貸借金額_負債資本_04B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_04);
            data.貸借金額_負債資本_05B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_05);
            data.貸借金額_負債資本_06B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_06);
            data.貸借金額_負債資本_07B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_07);
            data.貸借金額_負債資本_08B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_08);
            data.貸借金額_負債資本_09B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_09);
            data.貸借金額_負債資本_10B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_10);
            data.貸借金額_負債資本_11B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_11);
            data.貸借金額_負債資本_12B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_12);
            data.貸借金額_負債資本_13B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_13);
            data.貸借金額_負債資本_14B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_14);
            data.貸借金額_負債資本_15B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_15);
            data.貸借金額_負債資本_16B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_16);
            data.貸借金額_負債資本_17B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_17);
            data.貸借金額_負債資本_18B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_18);
            data.貸借金額_負債資本_19B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_19);
            data.貸借金額_負債資本_20B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_20);
            data.貸借金額_負債資本_21B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_21);
            data.貸借金額_負債資本_23B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_23);
            data.貸借金額_負債資本_合計B = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_StartAmount_Total);
        }

        /// <summary>
        /// BSPLデータから、P4-期末負債資本の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP4期末負債資本(Data.青色申告決算書_一般用Page4 data)
        {
            // データをデータクラスに保存する
            data.貸借金額_負債資本_01E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_01);
            data.貸借金額_負債資本_02E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_02);
            data.貸借金額_負債資本_03E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_03);
            data.貸借金額_負債資本_04E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_04);
            data.貸借金額_負債資本_05E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_05);
            data.貸借金額_負債資本_06E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_06);
            data.貸借金額_負債資本_07E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_07);
            data.貸借金額_負債資本_08E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_08);
            data.貸借金額_負債資本_09E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_09);
            data.貸借金額_負債資本_10E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_10);
            data.貸借金額_負債資本_11E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_11);
            data.貸借金額_負債資本_12E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_12);
            data.貸借金額_負債資本_13E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_13);
            data.貸借金額_負債資本_14E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_14);
            data.貸借金額_負債資本_15E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_15);
            data.貸借金額_負債資本_16E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_16);
            data.貸借金額_負債資本_17E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_17);
            data.貸借金額_負債資本_18E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_18);
            data.貸借金額_負債資本_19E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_19);
            data.貸借金額_負債資本_20E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_20);
            data.貸借金額_負債資本_21E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_21);
            data.貸借金額_負債資本_22E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_22);
            data.貸借金額_負債資本_23E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_23);
            data.貸借金額_負債資本_24E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_24);
            data.貸借金額_負債資本_合計E = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Fusai_EndAmount_Total);
        }

        /// <summary>
        /// BSPLデータから、P4-製造原価項目名の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP4製造原価項目名(Data.青色申告決算書_一般用Page4 data)
        {
            // データをデータクラスに保存する
            data.製造名称_12.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Genka_KamokuName_12);
            data.製造名称_13.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Genka_KamokuName_13);
            data.製造名称_14.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Genka_KamokuName_14);
            data.製造名称_15.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Genka_KamokuName_15);
            data.製造名称_16.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Genka_KamokuName_16);
            data.製造名称_17.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Genka_KamokuName_17);
            data.製造名称_18.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Genka_KamokuName_18);
            data.製造名称_19.Value = outputMgr.GetString(PsDataIdDef.B_Ippan_Genka_KamokuName_19);
        }

        /// <summary>
        /// BSPLデータから、P4-製造原価金額の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void Load製造原価金額(Data.青色申告決算書_一般用Page4 data)
        {
            // データをデータクラスに保存する
            data.製造金額_01 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_01);
            data.製造金額_02 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_02);
            data.製造金額_03 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_03);
            data.製造金額_04 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_04);
            data.製造金額_05 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_05);
            data.製造金額_06 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_06);
            data.製造金額_07 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_07);
            data.製造金額_08 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_08);
            data.製造金額_09 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_09);
            data.製造金額_10 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_10);
            data.製造金額_11 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_11);
            data.製造金額_12 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_12);
            data.製造金額_13 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_13);
            data.製造金額_14 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_14);
            data.製造金額_15 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_15);
            data.製造金額_16 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_16);
            data.製造金額_17 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_17);
            data.製造金額_18 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_18);
            data.製造金額_19 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_19);
            data.製造金額_20 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_20);
            data.製造金額_21 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_21);
            data.製造金額_22 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_22);
            data.製造金額_23 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_23);
            data.製造金額_24 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_24);
            data.製造金額_25 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_25);
            data.製造金額_26 = (decimal?)outputMgr.GetDouble(PsDataIdDef.B_Ippan_Genka_Amount_26);
        }

        /// <summary>
        /// BS/PLデータから、P4- 製造原価 該当の有無の決算書データをロードを行います。 <br/>
        /// </summary>
        /// <param name="data">Bizから取得したデータ</param>
        private void LoadP4製造原価使用可否(Data.青色申告決算書_一般用Page4 data)
        {
            // データをデータクラスに保存する
            data.製造原価科目使用可否 = jigyoshoAdapter.UseSeizoGenka; // 製造原価 該当の有無
        }

        #endregion


        /// <summary>
        /// 決算書一般用の印刷データを更新する。
        /// </summary>
        /// <param name="data">決算書一般用のデータ。</param>
        public override void UpdateChohyoData(Data.所得税申告書 data)
        {
            // Page 2 is saved before page 3. The two steps write different item ids, so their
            // order has no effect on the result.
            ThrowIfDisposed();

            // Only the first page 2 and first page 3 are written back; other fixed-asset pages are
            // never saved here.
            Save_Page2(data.青色申告決算書_一般用.Page2[0]);
            Save_Page3(data.青色申告決算書_一般用.Page3[0]);
        }

        /// <summary>
        /// 決算書一般用2ページ目のデータより、決算書一般用印刷データを更新する。
        /// </summary>
        private void Save_Page2(Data.青色申告決算書_一般用Page2 data)
        {
            ThrowIfDisposed();

            SaveP2給与賃金(data);
            SaveP2専従者給与(data);
            SaveP2貸倒引当金(data);
        }

        /// <summary>
        /// 決算書一般用の印刷データ（給与賃金）を更新する。
        /// </summary>
        /// <param name="data">決算書一般用2ページ目のデータ。</param>
        private void SaveP2給与賃金(Data.青色申告決算書_一般用Page2 data)
        {
            //20210217 Bizへのタスク連携 12+11 :No27
            // 給与賃金 一行目から五行目
            for (int i = 0; i < 6; i++)
            {
                // 最後はその他で特別扱い
                if (i < 5)
                {
                    // This Count check mirrors Load給与賃金, so a row missing from the page is neither
                    // read nor written, and its manager slot keeps its value.
                    if (data.給料賃金.Count > i)
                    {
                        outputMgr.SetString(PsDataIdDef.B_Ippan_Kyuryo_01_Name, data.給料賃金[i].氏名.Value, i);
                        // Age and months go back through nullable int casts, so a null field
                        // passes null rather than zero.
                        outputMgr.SetLong(PsDataIdDef.B_Ippan_Kyuryo_02, (int?)data.給料賃金[i].年齢, i);
                        outputMgr.SetLong(PsDataIdDef.B_Ippan_Kyuryo_03, (int?)data.給料賃金[i].従事月数, i);
                        // Money fields are cast from decimal? to double?. Null stays null, and a
                        // decimal with more significant digits than a double holds is rounded.
                        outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kyuryo_04, (double?)data.給料賃金[i].給料賃金, i);
                        outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kyuryo_05, (double?)data.給料賃金[i].賞与, i);
                        outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kyuryo_07, (double?)data.給料賃金[i].源泉徴収税額, i);
                    }
                }
                else
                {
                    // The "other" row writes its headcount without an index and its other figures
                    // at index 5, which matches the layout the load reads.
                    outputMgr.SetLong(PsDataIdDef.B_Ippan_Kyuryo_01_Other, (int?)data.給料賃金_その他人数);
                    outputMgr.SetLong(PsDataIdDef.B_Ippan_Kyuryo_03, (int?)data.給料賃金_従事月数_その他, i);
                    outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kyuryo_04, (double?)data.給料賃金_給料賃金_その他, i);
                    outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kyuryo_05, (double?)data.給料賃金_賞与_その他, i);
                    outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kyuryo_07, (double?)data.給料賃金_源泉徴収税額_その他, i);
                }
            }
        }

        /// <summary>
        /// 決算書一般用の印刷データ（専従者給与）を更新する。
        /// </summary>
        /// <param name="data">決算書一般用2ページ目のデータ。</param>
        private void SaveP2専従者給与(Data.青色申告決算書_一般用Page2 data)
        {
            // 専従者給与 一行目から四行目
            for (int i = 0; i < data.専従者給与.Count; i++)
            {
                // データをデータクラスに保存する
                outputMgr.SetString(PsDataIdDef.B_Ippan_SenjuSha_01, data.専従者給与[i].氏名.Value, i);
                outputMgr.SetString(PsDataIdDef.B_Ippan_SenjuSha_02, data.専従者給与[i].続柄.Value, i);
                outputMgr.SetLong(PsDataIdDef.B_Ippan_SenjuSha_03, (int?)data.専従者給与[i].年齢, i);
                outputMgr.SetLong(PsDataIdDef.B_Ippan_SenjuSha_04, (int?)data.専従者給与[i].従事月数, i);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_SenjuSha_05, (double?)data.専従者給与[i].専従者給与, i);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_SenjuSha_06, (double?)data.専従者給与[i].賞与, i);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_SenjuSha_08, (double?)data.専従者給与[i].源泉徴収税額, i);
            }
        }

        /// <summary>
        /// 決算書一般用の印刷データ（貸倒引当金）を更新する。
        /// </summary>
        /// <param name="data">決算書一般用2ページ目のデータ。</param>
        private void SaveP2貸倒引当金(Data.青色申告決算書_一般用Page2 data)
        {
            // データをデータクラスに保存する
            outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kashidaore_01, (double?)data.貸倒引当金繰入額の計算_1);
            outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kashidaore_02, (double?)data.貸倒引当金繰入額の計算_2);
            outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kashidaore_03, (double?)data.貸倒引当金繰入額の計算_3);
            outputMgr.SetDouble(PsDataIdDef.B_Ippan_Kashidaore_04, (double?)data.貸倒引当金繰入額の計算_4);

        }

        /// <summary>
        /// 決算書一般用3ページ目のデータより、決算書一般用印刷データを更新する。
        /// </summary>
        private void Save_Page3(Data.青色申告決算書_一般用Page3 data)
        {
            // Each step writes its own item group and none depends on another's output, so the
            // order has no effect. The rent total is not written; SumUpInternalKaikei reads it
            // from the manager.
            ThrowIfDisposed();

            SaveP3売上_収入_金額の明細(data);
            SaveP3仕入金額の明細(data);

            SaveP3利子割引率(data);
            SaveP3地代家賃(data);
            SaveP3税理士等の報酬(data);

            SaveP3特殊事情(data);
        }
        /// <summary>
        /// 決算書一般用の印刷データ（P3売上(収入)金額の明細）を更新する。
        /// </summary>
        /// <param name="data">決算書一般用3ページ目のデータ。</param>
        private void SaveP3売上_収入_金額の明細(Data.青色申告決算書_一般用Page3 data)
        {
            //20210216 消費税軽減税率対応 Bizへのタスク連携 No27
            if (!(data is Data.青色申告決算書_一般用Page3_V12))
            {
                return;
            }

            // Before version 30.2 nothing is written, matching the load, which left these fields
            // unread.
            if (IsBeforeKaikei30_2())
            {
                // On accounting versions before 30.2 nothing is written for sales, not even the
                // remainder.
                return;
            }

            // Rows 0 to 3 go back with the same four items and indexes the load used.
            for (var index = 0; index < 4; index++)
            {
                outputMgr.SetString(PsDataIdDef.B_Ippan_Uriage_01, data.AsV12().売上金額[index].売上先名.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Ippan_Uriage_02, data.AsV12().売上金額[index].所在地.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Ippan_Uriage_03, data.AsV12().売上金額[index].登録番号または法人番号, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Uriage_04, (double?)data.AsV12().売上金額[index].売上金額, index);
            }
            // The remainder computed by the internal calculation is saved to slot 4 after the four
            // named rows, in the same layout the load uses.
            outputMgr.SetDouble(PsDataIdDef.B_Ippan_Uriage_04, (double?)data.AsV12().売上金額_上記以外, 4);
        }
        /// <summary>
        /// 決算書一般用の印刷データ（P3仕入金額の明細）を更新する。
        /// </summary>
        /// <param name="data">決算書一般用3ページ目のデータ。</param>
        private void SaveP3仕入金額の明細(Data.青色申告決算書_一般用Page3 data)
        {
            //20210216 消費税軽減税率対応 Bizへのタスク連携 No27
            if (!(data is Data.青色申告決算書_一般用Page3_V12))
            {
                return;
            }

            if (IsBeforeKaikei30_2())
            {
                return;
            }

            // Purchases follow the same layout as sales: four named rows, then the remainder in
            // slot 4.
            for (var index = 0; index < 4; index++)
            {
                outputMgr.SetString(PsDataIdDef.B_Ippan_Shiire_01, data.AsV12().仕入金額[index].仕入先名.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Ippan_Shiire_02, data.AsV12().仕入金額[index].所在地.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Ippan_Shiire_03, data.AsV12().仕入金額[index].登録番号または法人番号, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Shiire_04, (double?)data.AsV12().仕入金額[index].仕入金額, index);
            }
            // This write always happens, whereas SumUpInternalKaikei writes slot 4 only when the
            // remainder changes. After a cleared total it passes null.
            outputMgr.SetDouble(PsDataIdDef.B_Ippan_Shiire_04, (double?)data.AsV12().仕入金額_上記以外, 4);
        }

        /// <summary>
        /// 決算書一般用の印刷データ（P3利子割引金額の明細）を更新する。
        /// </summary>
        /// <param name="data">決算書一般用3ページ目のデータ。</param>
        private void SaveP3利子割引率(Data.青色申告決算書_一般用Page3 data)
        {
            // Every interest row the page holds is written back with the same items and indexes
            // the load used.
            for (var index = 0; index < data.利子割引料.Count; index++)
            {
                outputMgr.SetString(PsDataIdDef.B_Ippan_Rishi_01_Address, data.利子割引料[index].住所.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Ippan_Rishi_01_Name, data.利子割引料[index].氏名.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Rishi_02, (double?)data.利子割引料[index].借入金等の金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Rishi_03, (double?)data.利子割引料[index].利子割引料, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Rishi_04, (double?)data.利子割引料[index].必要経費算入額, index);
            }
        }

        /// <summary>
        /// 決算書一般用の印刷データ（P3地代家賃の明細）を更新する。
        /// </summary>
        /// <param name="data">決算書一般用3ページ目のデータ。</param>
        private void SaveP3地代家賃(Data.青色申告決算書_一般用Page3 data)
        {
            // Rent rows go back by index, up to the page's Count.
            for (var index = 0; index < data.地代家賃.Count; index++)
            {
                outputMgr.SetString(PsDataIdDef.B_Ippan_Chidai_01_Address, data.地代家賃[index].住所.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Ippan_Chidai_01_Name, data.地代家賃[index].氏名.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Ippan_Chidai_02, data.地代家賃[index].賃借物件.Value, index);
                // TypeToKbn turns the page's kind back into the manager code, reversing the
                // KbnToType used by LoadP3地代家賃.
                outputMgr.SetKBN(PsDataIdDef.B_Ippan_Chidai_03_KBN, KessanshoLogicBase.TypeToKbn(data.地代家賃[index].権利金または更新料.種別), index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Chidai_03_Amount, (double?)data.地代家賃[index].権利金または更新料.金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Chidai_03_ChinshakuAmount, (double?)data.地代家賃[index].賃借料, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Chidai_04, (double?)data.地代家賃[index].必要経費算入額, index);
            }
        }

        /// <summary>
        /// 決算書一般用の印刷データ（P3税理士等への報酬の明細）を更新する。
        /// </summary>
        /// <param name="data">決算書一般用3ページ目のデータ。</param>
        private void SaveP3税理士等の報酬(Data.青色申告決算書_一般用Page3 data)
        {
            // Fee rows are written to the same items and indexes the load read them from.
            for (var index = 0; index < data.税理士等の報酬.Count; index++)
            {
                outputMgr.SetString(PsDataIdDef.B_Ippan_Zeirishi_01_Address, data.税理士等の報酬[index].住所.Value, index);
                outputMgr.SetString(PsDataIdDef.B_Ippan_Zeirishi_01_Name, data.税理士等の報酬[index].氏名.Value, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Zeirishi_02, (double?)data.税理士等の報酬[index].報酬等の金額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Zeirishi_03, (double?)data.税理士等の報酬[index].必要経費算入額, index);
                outputMgr.SetDouble(PsDataIdDef.B_Ippan_Zeirishi_04, (double?)data.税理士等の報酬[index].源泉徴収税額, index);
            }
        }

        /// <summary>
        /// 決算書一般用の印刷データ（P3特殊事情）を更新する。 <br />
        /// </summary>
        /// <param name="data">決算書一般用3ページ目のデータ。</param>
        private void SaveP3特殊事情(Data.青色申告決算書_一般用Page3 data)
        {
            // Version-12 pages save to the newer note item and older pages to the original one,
            // each matching the item the load read from.
            if (data is Data.青色申告決算書_一般用Page3_V12)
            {
                //20210216 消費税軽減税率対応 Bizへのタスク連携 No27
                if (IsBeforeKaikei30_2())
                {
                    // Before 30.2 nothing is written, so the manager keeps its lines as they were.
                    return;
                }
                // Sixteen lines are written, so the page's list must hold at least sixteen
                // entries.
                for (var index = 0; index < 16; index++)
                {
                    outputMgr.SetString(PsDataIdDef.B_Ippan_NoteFromR5, data.特殊事情[index].特殊事情.Value, index);
                }
                // Returning here stops a version-12 page from also writing into the older note
                // item.
                return;
            }
            // Older pages write as many lines as their list holds.
            for (var index = 0; index < data.特殊事情.Count; index++)
            {
                outputMgr.SetString(PsDataIdDef.B_Ippan_Note, data.特殊事情[index].特殊事情.Value, index);
            }
        }
    }
}
