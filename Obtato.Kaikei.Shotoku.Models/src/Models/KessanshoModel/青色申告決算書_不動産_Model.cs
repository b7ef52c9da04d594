/*
 * Drives the blue-return financial statement for real-estate income: each public method checks
 * that the instance is not disposed and then hands most work to a proxy built in the constructor.
 * The proxy is created once, so it is in place before any other call. Data flows from the full
 * return object into the proxy, and the proxy's result is then merged back into three sections of
 * the caller's object. Local steps then fill difference and total fields and blank the
 * balance-sheet page when the display settings ask for it. The external path also runs a proxy
 * SumUp and reloads the data, while the plain path skips both.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Shotoku.Library.DataCopy;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// 青色申告決算書(不動産所得)の機能を提供します.
    /// </summary>
    public class 青色申告決算書_不動産_Model : KessanshoModelBase, IShinkokuModel, IDisposable
    {
        /// <summary>
        /// インスタンスを生成し、Proxy を初期化します。
        /// </summary>
        public 青色申告決算書_不動産_Model(KessanshoAdapterContainer container)
            : base(container)
        {
            // Must run in the constructor because every other member uses this.proxy, which is
            // only assigned here.
            InitializeProxy();
        }

        public override void InitializeProxy()
        {
            // Picks the two proxy types for the real-estate statement; the base class's generic
            // InitializeProxy creates them and stores the instance in this.proxy.
            this.InitializeProxy<KessanshoServiceProxy_BFudosan, KessanshoServiceProxy_BFudosanSub>();
        }

        /// <summary>
        /// Packager 等の外部コンポーネントの集計を行います。
        /// </summary>
        public void SumUpExternal(ref 所得税申告書 data)
        {
            // Delegates with isEtax false, so the mappings and load use the non-e-Tax layout.
            SumUpExternal(ref data, false);
        }

        /// <summary>
        /// Packager 等の外部コンポーネントの集計を行います。
        /// </summary>
        public void SumUpExternal(ref 所得税申告書 data, bool isEtax)
        {
            // Order matters: the proxy is updated first, then it aggregates, then its result is
            // loaded and merged into data. Only after that do the sheet-level and plugin
            // calculations run on the merged values.
            ThrowIfDisposed();
            this.UpdateChohyoData(data);
            this.proxy.SumUp(); // SumUp算前に呼出
            // Reloads the data the proxy just aggregated. This also post-processes page 1 and page
            // 4 and copies the result into data before the later steps read it.
            this.LoadChohyoData(ref data, isEtax);
            this.SumUpInternalKaikei(ref data);
            this.SumUpInternalPlugin(ref data);

            // Checks are optional: with no checker attached, the method ends after the plugin
            // calculations. Print checks also need error info and run only after the
            // breakdown-amount check.
            if (this.KessanshoDataCheck != null)
            {
                this.KessanshoDataCheck.内訳金額のチェック(data.青色申告決算書_不動産所得用);
                if (this.帳票エラー情報 != null)
                {
                    // The checker gets this model's error info just before the print check, so the
                    // print check sees the current error container.
                    this.KessanshoDataCheck.帳票エラー情報 = this.帳票エラー情報;
                    this.KessanshoDataCheck.印刷エラーのチェック();
                }
            }
        }

        /// <summary>
        /// 集計を行います。
        /// </summary>
        public void SumUp(ref 所得税申告書 data)
        {
            // Lighter than SumUpExternal: it neither calls proxy.SumUp nor reloads the data. So it
            // recalculates only from values already present in data after the proxy update.
            ThrowIfDisposed();
            this.UpdateChohyoData(data);
            this.SumUpInternalKaikei(ref data);
            this.SumUpInternalPlugin(ref data);

            if (this.KessanshoDataCheck != null)
            {
                // Same two-stage check as in SumUpExternal, run on the real-estate statement
                // section of data.
                this.KessanshoDataCheck.内訳金額のチェック(data.青色申告決算書_不動産所得用);
                if (this.帳票エラー情報 != null)
                {
                    this.KessanshoDataCheck.帳票エラー情報 = this.帳票エラー情報;
                    this.KessanshoDataCheck.印刷エラーのチェック();
                }
            }
        }

        /// <summary>
        /// 帳票本体への集計を行います。
        /// </summary>
        public void SumUpInternalKaikei(ref 所得税申告書 data)
        {
            ThrowIfDisposed();

            // The proxy returns a separate return object. Only the three sections below are merged
            // back, and every other section of data keeps its current contents.
            所得税申告書 chohyoData = this.proxy.SumUpInternalKaikei(data);

            // DataCopyUtility.Copy takes the existing section first and the proxy's section
            // second. Its result replaces the reference held in data.
            data.青色申告決算書_不動産所得用 = DataCopyUtility.Copy<青色申告決算書_不動産所得用>(data.青色申告決算書_不動産所得用, chohyoData.青色申告決算書_不動産所得用);
            data.表示設定 = DataCopyUtility.Copy<表示設定>(data.表示設定, chohyoData.表示設定);
            data.控除額設定 = DataCopyUtility.Copy<控除額設定>(data.控除額設定, chohyoData.控除額設定);
        }

        /// <summary>
        /// プラグイン帳票への集計を行います。
        /// </summary>
        public void SumUpInternalPlugin(ref 所得税申告書 data)
        {
            ThrowIfDisposed();

            // Works on data's page objects directly, so every assignment below changes data in
            // place without any copy step.
            青色申告決算書_不動産所得用Page1 chohyoData1 = data.青色申告決算書_不動産所得用.Page1;
            // Only the first element of Page2 and of Page3 is read and written; this assumes both
            // lists hold at least one entry.
            青色申告決算書_不動産所得用Page2 chohyoData2 = data.青色申告決算書_不動産所得用.Page2[0];
            青色申告決算書_不動産所得用Page3 chohyoData3 = data.青色申告決算書_不動産所得用.Page3[0];
            // The extra page-3 difference fields are reached through the AsV30() view of the
            // statement, not as a direct property.
            青色申告決算書_不動産所得用Page3追加差額_V3_0 chohyoData3P = data.青色申告決算書_不動産所得用.AsV30().Page3追加差額_V3_0;

            // 借入金利子の必要経費計算
            Amount total借入金利子 = default(decimal?);
            // Adds up the deductible-expense amount of every loan-interest line. With no lines,
            // the total keeps its initial default(decimal?) value.
            foreach (var line in chohyoData3.借入金利子)
            {
                total借入金利子 += line.必要経費算入額;
            }

            // 差額の計算
            var diff賃貸料 = 差額計算_一致(chohyoData1.損益金額_01, chohyoData2.年額_計);
            var diff礼金等 = 差額計算_一致(chohyoData1.損益金額_02, chohyoData2.礼金_計);
            var diff固定資産 = 差額計算_一致(chohyoData1.損益金額_08, chohyoData3.固定資産_必要経費算入額_計);
            var diff地代家賃 = 差額計算_一致(chohyoData1.損益金額_10, chohyoData3.地代家賃_計);
            var diff給料賃金 = 差額計算_一致(chohyoData1.損益金額_11, chohyoData2.給料賃金_合計_計);
            var diff専従者給与 = 差額計算_一致(chohyoData1.損益金額_20, chohyoData2.専従者給与.合計);
            var diff借入金利子 = 差額計算_超過(chohyoData1.損益金額_09, total借入金利子);

            // 差額計算結果をデータモデルへ反映
            // 【帳票3/4 ページ目】
            // ①固定資産
            chohyoData3.固定資産_決算額      = diff固定資産.First;
            // First holds the settlement amount and Second holds the difference; both are stored
            // for fixed assets and for land rent.
            chohyoData3.固定資産_決算額との差額 = diff固定資産.Second;
            // ②地代家賃
            chohyoData3.地代家賃_決算額      = diff地代家賃.First;
            chohyoData3.地代家賃_決算額との差額 = diff地代家賃.Second;

            // 【帳票2/4 ページ目】
            // STEP1 賃貸料等
            chohyoData2.賃貸料差額       = diff賃貸料.Second;
            // Page 2 only stores the difference (Second) of each pair, and not the First value.
            chohyoData2.礼金権利金更新料差額  = diff礼金等.Second;
            // STEP3 給料賃金
            chohyoData2.給料賃金差額       = diff給料賃金.Second;
            chohyoData2.専従者給与差額      = diff専従者給与.Second;

            // 【帳票5/11 ページ目】
            // ②借入金利子
            chohyoData3P.借入金利子_必要経費算入額_計   = total借入金利子;
            // The loan-interest total from the loop is stored next to its difference from page-1
            // item 09.
            chohyoData3P.借入金利子_必要経費算入額_差額 = diff借入金利子.Second;

            // 本年分の不動産所得（帳票1/4）
            Amount total_23 = chohyoData1.損益金額_23;
            // Flags whether page-1 item 23 is negative, using the Amount wrapper's IsMinus. The
            // flag goes into item 24's check field on the same Page1 object as chohyoData1.
            data.青色申告決算書_不動産所得用.Page1.損益金額_24_Bizチェック = total_23.IsMinus;
        }

        /// <summary>
        /// 特別勘定の使用状況を算出し、帳票データに格納します。
        /// </summary>
        public override void Set_特別勘定使用有無()
        {
            // The override does nothing after the disposal check: no special-account usage is
            // computed or stored for this statement.
            ThrowIfDisposed();
            // 不動産所得は特別勘定不可．
            return;
        }

        /// <summary>
        /// 控除額を設定する。
        /// </summary>
        public override void Set_控除額()
        {
            ThrowIfDisposed();
            // The deduction amount is computed and stored entirely by the proxy; this model adds
            // no logic of its own.
            this.proxy.SetKojoAmount();
        }

        /// <summary>
        /// 青色申告特別控除前の所得金額を計算します。
        /// </summary>
        public override System.Nullable<decimal> Get_青色申告特別控除前の所得金額()
        {
            ThrowIfDisposed();
            // Returns the proxy's value unchanged, and it may be null.
            return this.proxy.GetAoiroTokubetuKojoMaeAmount();
        }

        /// <summary>
        /// 本年分の不動産所得の金額の設定処理。
        /// 不動産所得では個別の設定は行いません。
        /// </summary>
        public override void Set_本年分の不動産所得の金額()
        {
            ThrowIfDisposed();
        }

        /// <summary>
        /// DataModel to chohyoData
        /// </summary>
        public void LoadChohyoData(ref 所得税申告書 data)
        {
            // Same as the two-argument overload with isEtax false.
            LoadChohyoData(ref data, false);
        }

        /// <summary>
        /// DataModel to chohyoData
        /// </summary>
        public void LoadChohyoData(ref 所得税申告書 data, bool isEtax)
        {
            ThrowIfDisposed();

            // A missing statement is replaced by a default instance first. Later steps read its
            // line definitions and page objects, and the final copy needs a target.
            if (data.青色申告決算書_不動産所得用 == null)
            {
                data.青色申告決算書_不動産所得用 = 青色申告決算書_不動産所得用.CreateDefault();
            }

            // Both mappings must be set up before proxy.LoadChohyoData runs. They pass the
            // statement type's page-2 income-breakdown lines and page-3 fixed-asset lines; the
            // e-Tax flag affects only the income mapping.
            this.proxy.SetupFudosanShotokuMapping(isEtax, 青色申告決算書_不動産所得用.青色申告決算書_不動産所得用Page2不動産所得収入内訳Lines);
            this.proxy.SetupKoteiShisanMapping(青色申告決算書_不動産所得用.青色申告決算書_不動産所得用Page3固定資産Lines);

            // The proxy builds a separate return object. Pages 1 and 4 of that result are
            // post-processed before anything reaches data.
            var chohyoData = this.proxy.LoadChohyoData(data, isEtax);

            // 帳票1 ページ目
            chohyoData.青色申告決算書_不動産所得用.Page1 = LoadPage1(chohyoData);
            // 帳票4 ページ目
            chohyoData.青色申告決算書_不動産所得用.Page4 = LoadPage4(chohyoData);

            // 戻り値を既存データへコピー
            data.青色申告決算書_不動産所得用 = DataCopyUtility.Copy<青色申告決算書_不動産所得用>(data.青色申告決算書_不動産所得用,
                chohyoData.青色申告決算書_不動産所得用);
            // As in SumUpInternalKaikei, only the statement, display settings and deduction
            // settings are merged back into data.
            data.表示設定 = DataCopyUtility.Copy<表示設定>(data.表示設定, chohyoData.表示設定);
            data.控除額設定 = DataCopyUtility.Copy<控除額設定>(data.控除額設定, chohyoData.控除額設定);
        }

        /// <summary>
        /// DataModel to chohyoData（帳票1 ページ目）
        /// </summary>
        private 青色申告決算書_不動産所得用Page1 LoadPage1(所得税申告書 chohyoData)
        {
            // Returns the same Page1 instance it reads, after its amounts are changed in place, so
            // the assignment in LoadChohyoData keeps the reference.
            ThrowIfDisposed();

            青色申告決算書_不動産所得用Page1 chohyo = chohyoData.青色申告決算書_不動産所得用.Page1;

            LoadPage1損益金額(chohyo);

            return chohyo;
        }

        /// <summary>
        /// DataModel to chohyoData（帳票1 ページ目　損益金額部分）
        /// </summary>
        /// <param name="data">帳票データ</param>
        private void LoadPage1損益金額(青色申告決算書_不動産所得用Page1 data)
        {
            // Each of the items 01 to 23 is passed through the base class's GetValueWithValidation
            // and written back to the same field.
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
        }

        /// <summary>
        /// DataModel to chohyoData（帳票4 ページ目）
        /// </summary>
        private 青色申告決算書_不動産所得用Page4 LoadPage4(所得税申告書 chohyoData)
        {
            // Reads the display settings from the proxy result, not from the caller's data, so the
            // blanking follows the settings the proxy returned.
            青色申告決算書_不動産所得用Page4 chohyo = chohyoData.青色申告決算書_不動産所得用.Page4;
            表示設定 settings = chohyoData.表示設定;

            // The visibility flag is the inverse of the blank-print setting: when blank printing
            // is on, the balance sheet is marked not shown and every loader below writes null.
            chohyo.貸借対照表表示可否 = !settings.不動産所得用紙貸借空欄印刷設定;

            LoadP4_ヘッダ情報(chohyo, settings);
            LoadP4_貸借資本科目名(chohyo, settings);
            LoadP4_貸借期首資本(chohyo, settings);
            LoadP4_貸借期末資本(chohyo, settings);
            LoadP4_貸借負債資本科目名(chohyo, settings);
            LoadP4_貸借期首負債資本(chohyo, settings);
            LoadP4_貸借期末負債資本(chohyo, settings);

            return chohyo;
        }

        /// <summary>
        /// Text fields come back unchanged when visible; unlike amounts, they are not validated.
        /// </summary>
        private string GetStringIfVisible(string value, 表示設定 表示設定)
        {
            return 表示設定.不動産所得用紙貸借空欄印刷設定 ? null : value;
        }

        /// <summary>
        /// Dates come back unchanged when visible and become null when blank printing is set.
        /// </summary>
        private DateTime? GetDateIfVisible(DateTime? date, 表示設定 表示設定)
        {
            return 表示設定.不動産所得用紙貸借空欄印刷設定 ? null : date;
        }

        /// <summary>
        /// Amounts are the only kind run through GetValueWithValidation, and only when the sheet is
        /// visible. With blank printing on, the result is null without validating.
        /// </summary>
        private decimal? GetDecimalIfVisible(decimal? value, 表示設定 表示設定)
        {
            return 表示設定.不動産所得用紙貸借空欄印刷設定 ? null : GetValueWithValidation(value);
        }

        private void LoadP4_ヘッダ情報(青色申告決算書_不動産所得用Page4 data, 表示設定 表示設定)
        {
            // The business period shown on page 4 is taken from the accounting period in the
            // display settings, not from values already on the page.
            data.事業期間_自 = GetDateIfVisible(表示設定.会計期間_自, 表示設定);
            data.事業期間_至 = GetDateIfVisible(表示設定.会計期間_至, 表示設定);
        }

        private void LoadP4_貸借資本科目名(青色申告決算書_不動産所得用Page4 data, 表示設定 表示設定)
        {
            // Only the label text is replaced; the label objects stay, so each of them must be
            // non-null before this runs.
            data.貸借名称_資産_19.Value = GetStringIfVisible(data.貸借名称_資産_19.Value, 表示設定);
            data.貸借名称_資産_20.Value = GetStringIfVisible(data.貸借名称_資産_20.Value, 表示設定);
            data.貸借名称_資産_21.Value = GetStringIfVisible(data.貸借名称_資産_21.Value, 表示設定);
            data.貸借名称_資産_22.Value = GetStringIfVisible(data.貸借名称_資産_22.Value, 表示設定);
            data.貸借名称_資産_23.Value = GetStringIfVisible(data.貸借名称_資産_23.Value, 表示設定);
        }

        private void LoadP4_貸借期首資本(青色申告決算書_不動産所得用Page4 data, 表示設定 表示設定)
        {
            // Beginning-of-period asset amounts (suffix B), plus their total, are blanked or
            // validated one field at a time.
            data.貸借金額_資産_01B = GetDecimalIfVisible(data.貸借金額_資産_01B, 表示設定);
            data.貸借金額_資産_02B = GetDecimalIfVisible(data.貸借金額_資産_02B, 表示設定);
            data.貸借金額_資産_03B = GetDecimalIfVisible(data.貸借金額_資産_03B, 表示設定);
            data.貸借金額_資産_04B = GetDecimalIfVisible(data.貸借金額_資産_04B, 表示設定);
            data.貸借金額_資産_05B = GetDecimalIfVisible(data.貸借金額_資産_05B, 表示設定);
            data.貸借金額_資産_06B = GetDecimalIfVisible(data.貸借金額_資産_06B, 表示設定);
            data.貸借金額_資産_07B = GetDecimalIfVisible(data.貸借金額_資産_07B, 表示設定);
            data.貸借金額_資産_08B = GetDecimalIfVisible(data.貸借金額_資産_08B, 表示設定);
            data.貸借金額_資産_09B = GetDecimalIfVisible(data.貸借金額_資産_09B, 表示設定);
            data.貸借金額_資産_10B = GetDecimalIfVisible(data.貸借金額_資産_10B, 表示設定);
            data.貸借金額_資産_11B = GetDecimalIfVisible(data.貸借金額_資産_11B, 表示設定);
            data.貸借金額_資産_12B = GetDecimalIfVisible(data.貸借金額_資産_12B, 表示設定);
            data.貸借金額_資産_13B = GetDecimalIfVisible(data.貸借金額_資産_13B, 表示設定);
            data.貸借金額_資産_14B = GetDecimalIfVisible(data.貸借金額_資産_14B, 表示設定);
            data.貸借金額_資産_15B = GetDecimalIfVisible(data.貸借金額_資産_15B, 表示設定);
            data.貸借金額_資産_16B = GetDecimalIfVisible(data.貸借金額_資産_16B, 表示設定);
            data.貸借金額_資産_17B = GetDecimalIfVisible(data.貸借金額_資産_17B, 表示設定);
            data.貸借金額_資産_18B = GetDecimalIfVisible(data.貸借金額_資産_18B, 表示設定);
            data.貸借金額_資産_19B = GetDecimalIfVisible(data.貸借金額_資産_19B, 表示設定);
            data.貸借金額_資産_20B = GetDecimalIfVisible(data.貸借金額_資産_20B, 表示設定);
            data.貸借金額_資産_21B = GetDecimalIfVisible(data.貸借金額_資産_21B, 表示設定);
            data.貸借金額_資産_22B = GetDecimalIfVisible(data.貸借金額_資産_22B, 表示設定);
            data.貸借金額_資産_23B = GetDecimalIfVisible(data.貸借金額_資産_23B, 表示設定);
            data.貸借金額_資産_合計B = GetDecimalIfVisible(data.貸借金額_資産_合計B, 表示設定);
        }

        private void LoadP4_貸借期末資本(青色申告決算書_不動産所得用Page4 data, 表示設定 表示設定)
        {
            // End-of-period asset amounts (suffix E) include row 24, which the beginning-of-period
            // list does not contain.
            data.貸借金額_資産_01E = GetDecimalIfVisible(data.貸借金額_資産_01E, 表示設定);
            data.貸借金額_資産_02E = GetDecimalIfVisible(data.貸借金額_資産_02E, 表示設定);
            data.貸借金額_資産_03E = GetDecimalIfVisible(data.貸借金額_資産_03E, 表示設定);
            data.貸借金額_資産_04E = GetDecimalIfVisible(data.貸借金額_資産_04E, 表示設定);
            data.貸借金額_資産_05E = GetDecimalIfVisible(data.貸借金額_資産_05E, 表示設定);
            data.貸借金額_資産_06E = GetDecimalIfVisible(data.貸借金額_資産_06E, 表示設定);
            data.貸借金額_資産_07E = GetDecimalIfVisible(data.貸借金額_資産_07E, 表示設定);
            data.貸借金額_資産_08E = GetDecimalIfVisible(data.貸借金額_資産_08E, 表示設定);
            data.貸借金額_資産_09E = GetDecimalIfVisible(data.貸借金額_資産_09E, 表示設定);
            data.貸借金額_資産_10E = GetDecimalIfVisible(data.貸借金額_資産_10E, 表示設定);
            data.貸借金額_資産_11E = GetDecimalIfVisible(data.貸借金額_資産_11E, 表示設定);
            data.貸借金額_資産_12E = GetDecimalIfVisible(data.貸借金額_資産_12E, 表示設定);
            data.貸借金額_資産_13E = GetDecimalIfVisible(data.貸借金額_資産_13E, 表示設定);
            data.貸借金額_資産_14E = GetDecimalIfVisible(data.貸借金額_資産_14E, 表示設定);
            data.貸借金額_資産_15E = GetDecimalIfVisible(data.貸借金額_資産_15E, 表示設定);
            data.貸借金額_資産_16E = GetDecimalIfVisible(data.貸借金額_資産_16E, 表示設定);
            data.貸借金額_資産_17E = GetDecimalIfVisible(data.貸借金額_資産_17E, 表示設定);
            data.貸借金額_資産_18E = GetDecimalIfVisible(data.貸借金額_資産_18E, 表示設定);
            data.貸借金額_資産_19E = GetDecimalIfVisible(data.貸借金額_資産_19E, 表示設定);
            data.貸借金額_資産_20E = GetDecimalIfVisible(data.貸借金額_資産_20E, 表示設定);
            data.貸借金額_資産_21E = GetDecimalIfVisible(data.貸借金額_資産_21E, 表示設定);
            data.貸借金額_資産_22E = GetDecimalIfVisible(data.貸借金額_資産_22E, 表示設定);
            data.貸借金額_資産_23E = GetDecimalIfVisible(data.貸借金額_資産_23E, 表示設定);
            data.貸借金額_資産_24E = GetDecimalIfVisible(data.貸借金額_資産_24E, 表示設定);
            data.貸借金額_資産_合計E = GetDecimalIfVisible(data.貸借金額_資産_合計E, 表示設定);
        }

        private void LoadP4_貸借負債資本科目名(青色申告決算書_不動産所得用Page4 data, 表示設定 表示設定)
        {
            // Liability and capital labels 04 to 21 are handled the same way as the asset labels,
            // through their Value property.
            data.貸借名称_負債資本_04.Value = GetStringIfVisible(data.貸借名称_負債資本_04.Value, 表示設定);
            data.貸借名称_負債資本_05.Value = GetStringIfVisible(data.貸借名称_負債資本_05.Value, 表示設定);
            data.貸借名称_負債資本_06.Value = GetStringIfVisible(data.貸借名称_負債資本_06.Value, 表示設定);
            data.貸借名称_負債資本_07.Value = GetStringIfVisible(data.貸借名称_負債資本_07.Value, 表示設定);
            data.貸借名称_負債資本_08.Value = GetStringIfVisible(data.貸借名称_負債資本_08.Value, 表示設定);
            data.貸借名称_負債資本_09.Value = GetStringIfVisible(data.貸借名称_負債資本_09.Value, 表示設定);
            data.貸借名称_負債資本_10.Value = GetStringIfVisible(data.貸借名称_負債資本_10.Value, 表示設定);
            data.貸借名称_負債資本_11.Value = GetStringIfVisible(data.貸借名称_負債資本_11.Value, 表示設定);
            data.貸借名称_負債資本_12.Value = GetStringIfVisible(data.貸借名称_負債資本_12.Value, 表示設定);
            data.貸借名称_負債資本_13.Value = GetStringIfVisible(data.貸借名称_負債資本_13.Value, 表示設定);
            data.貸借名称_負債資本_14.Value = GetStringIfVisible(data.貸借名称_負債資本_14.Value, 表示設定);
            data.貸借名称_負債資本_15.Value = GetStringIfVisible(data.貸借名称_負債資本_15.Value, 表示設定);
            data.貸借名称_負債資本_16.Value = GetStringIfVisible(data.貸借名称_負債資本_16.Value, 表示設定);
            data.貸借名称_負債資本_17.Value = GetStringIfVisible(data.貸借名称_負債資本_17.Value, 表示設定);
            data.貸借名称_負債資本_18.Value = GetStringIfVisible(data.貸借名称_負債資本_18.Value, 表示設定);
            data.貸借名称_負債資本_19.Value = GetStringIfVisible(data.貸借名称_負債資本_19.Value, 表示設定);
            data.貸借名称_負債資本_20.Value = GetStringIfVisible(data.貸借名称_負債資本_20.Value, 表示設定);
            data.貸借名称_負債資本_21.Value = GetStringIfVisible(data.貸借名称_負債資本_21.Value, 表示設定);
        }

        private void LoadP4_貸借期首負債資本(青色申告決算書_不動産所得用Page4 data, 表示設定 表示設定)
        {
            // Beginning-of-period liability and capital amounts follow the fields listed here. A
            // row left out of this list keeps its loaded value even when blank printing is set.
            data.貸借金額_負債資本_01B = GetDecimalIfVisible(data.貸借金額_負債資本_01B, 表示設定);
            data.貸借金額_負債資本_02B = GetDecimalIfVisible(data.貸借金額_負債資本_02B, 表示設定);
            data.貸借金額_負債資本_03B = GetDecimalIfVisible(data.貸借金額_負債資本_03B, 表示設定);
            data.貸借金額_負債資本_04B = GetDecimalIfVisible(data.貸借金額_負債資本_04B, 表示設定);
            data.貸借金額_負債資本_05B = GetDecimalIfVisible(data.貸借金額_負債資本_05B, 表示設定);
            data.貸借金額_負債資本_06B = GetDecimalIfVisible(data.貸借金額_負債資本_06B, 表示設定);
            data.貸借金額_負債資本_07B = GetDecimalIfVisible(data.貸借金額_負債資本_07B, 表示設定);
            data.貸借金額_負債資本_08B = GetDecimalIfVisible(data.貸借金額_負債資本_08B, 表示設定);
            data.貸借金額_負債資本_09B = GetDecimalIfVisible(data.貸借金額_負債資本_09B, 表示設定);
            data.貸借金額_負債資本_10B = GetDecimalIfVisible(data.貸借金額_負債資本_10B, 表示設定);
            data.貸借金額_負債資本_11B = GetDecimalIfVisible(data.貸借金額_負債資本_11B, 表示設定);
            data.貸借金額_負債資本_12B = GetDecimalIfVisible(data.貸借金額_負債資本_12B, 表示設定);
            data.貸借金額_負債資本_13B = GetDecimalIfVisible(data.貸借金額_負債資本_13B, 表示設定);
            data.貸借金額_負債資本_14B = GetDecimalIfVisible(data.貸借金額_負債資本_14B, 表示設定);
            data.貸借金額_負債資本_15B = GetDecimalIfVisible(data.貸借金額_負債資本_15B, 表示設定);
            data.貸借金額_負債資本_16B = GetDecimalIfVisible(data.貸借金額_負債資本_16B, 表示設定);
            data.貸借金額_負債資本_17B = GetDecimalIfVisible(data.貸借金額_負債資本_17B, 表示設定);
            data.貸借金額_負債資本_18B = GetDecimalIfVisible(data.貸借金額_負債資本_18B, 表示設定);
            data.貸借金額_負債資本_19B = GetDecimalIfVisible(data.貸借金額_負債資本_19B, 表示設定);
            data.貸借金額_負債資本_20B = GetDecimalIfVisible(data.貸借金額_負債資本_20B, 表示設定);
            data.貸借金額_負債資本_21B = GetDecimalIfVisible(data.貸借金額_負債資本_21B, 表示設定);
            data.貸借金額_負債資本_23B = GetDecimalIfVisible(data.貸借金額_負債資本_23B, 表示設定);
            data.貸借金額_負債資本_合計B = GetDecimalIfVisible(data.貸借金額_負債資本_合計B, 表示設定);
        }

        private void LoadP4_貸借期末負債資本(青色申告決算書_不動産所得用Page4 data, 表示設定 表示設定)
        {
            // End-of-period liability and capital amounts cover rows 01 to 24 and the total, and
            // each goes through the same visibility rule.
            data.貸借金額_負債資本_01E = GetDecimalIfVisible(data.貸借金額_負債資本_01E, 表示設定);
            data.貸借金額_負債資本_02E = GetDecimalIfVisible(data.貸借金額_負債資本_02E, 表示設定);
            data.貸借金額_負債資本_03E = GetDecimalIfVisible(data.貸借金額_負債資本_03E, 表示設定);
            data.貸借金額_負債資本_04E = GetDecimalIfVisible(data.貸借金額_負債資本_04E, 表示設定);
            data.貸借金額_負債資本_05E = GetDecimalIfVisible(data.貸借金額_負債資本_05E, 表示設定);
            data.貸借金額_負債資本_06E = GetDecimalIfVisible(data.貸借金額_負債資本_06E, 表示設定);
            data.貸借金額_負債資本_07E = GetDecimalIfVisible(data.貸借金額_負債資本_07E, 表示設定);
            data.貸借金額_負債資本_08E = GetDecimalIfVisible(data.貸借金額_負債資本_08E, 表示設定);
            data.貸借金額_負債資本_09E = GetDecimalIfVisible(data.貸借金額_負債資本_09E, 表示設定);
            data.貸借金額_負債資本_10E = GetDecimalIfVisible(data.貸借金額_負債資本_10E, 表示設定);
            data.貸借金額_負債資本_11E = GetDecimalIfVisible(data.貸借金額_負債資本_11E, 表示設定);
            data.貸借金額_負債資本_12E = GetDecimalIfVisible(data.貸借金額_負債資本_12E, 表示設定);
            data.貸借金額_負債資本_13E = GetDecimalIfVisible(data.貸借金額_負債資本_13E, 表示設定);
            data.貸借金額_負債資本_14E = GetDecimalIfVisible(data.貸借金額_負債資本_14E, 表示設定);
            data.貸借金額_負債資本_15E = GetDecimalIfVisible(data.貸借金額_負債資本_15E, 表示設定);
            data.貸借金額_負債資本_16E = GetDecimalIfVisible(data.貸借金額_負債資本_16E, 表示設定);
            data.貸借金額_負債資本_17E = GetDecimalIfVisible(data.貸借金額_負債資本_17E, 表示設定);
            data.貸借金額_負債資本_18E = GetDecimalIfVisible(data.貸借金額_負債資本_18E, 表示設定);
            data.貸借金額_負債資本_19E = GetDecimalIfVisible(data.貸借金額_負債資本_19E, 表示設定);
            data.貸借金額_負債資本_20E = GetDecimalIfVisible(data.貸借金額_負債資本_20E, 表示設定);
            data.貸借金額_負債資本_21E = GetDecimalIfVisible(data.貸借金額_負債資本_21E, 表示設定);
            data.貸借金額_負債資本_22E = GetDecimalIfVisible(data.貸借金額_負債資本_22E, 表示設定);
            data.貸借金額_負債資本_23E = GetDecimalIfVisible(data.貸借金額_負債資本_23E, 表示設定);
            data.貸借金額_負債資本_24E = GetDecimalIfVisible(data.貸借金額_負債資本_24E, 表示設定);
            data.貸借金額_負債資本_合計E = GetDecimalIfVisible(data.貸借金額_負債資本_合計E, 表示設定);
        }

        /// <summary>
        /// SaveChohyoData (proxy to DM)
        /// DBへの保存を伴います
        /// ファイル保存時に呼ばれます
        /// </summary>
        public void SaveChohyoData(所得税申告書 data)
        {
            ThrowIfDisposed();

            // Persistence is handled entirely by the proxy. The method returns nothing, and data
            // is passed by value because the reference is not replaced.
            this.proxy.SaveChohyoData(data);
        }

        /// <summary>
        /// UpdateChohyoData(Init, Update)
        /// ・起動時
        /// ・いずれかのデータが更新されたとき
        /// 呼ばれます
        /// </summary>
        public void UpdateChohyoData(所得税申告書 data)
        {
            ThrowIfDisposed();

            // 集計処理前の準備
            this.proxy.UpdateChohyoData(data);
        }

        public void ClearDataOfRecordFromR5(ref 所得税申告書 data)
        {
            ThrowIfDisposed();
        }
    }
}
