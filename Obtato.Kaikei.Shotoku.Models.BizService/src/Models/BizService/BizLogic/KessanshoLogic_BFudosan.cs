using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Obtato.Kaikei.Shotoku.Data;

using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.Wrapper;
using Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.Properties;
using Obtato.Kaikei.Shotoku.Models.BizService.PsMapping;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using static Obtato.Kaikei.Shotoku.Models.BizAdapter.KessanshoDef;

    /// <summary>
    /// Fills the blue-form real-estate income statement pages from the calculation engine's output
    /// managers, and writes edited values back. Rental income rows are the only section that can
    /// spill onto continuation pages.
    /// </summary>
    public class KessanshoLogic_BFudosan : KessanshoLogicBase
    {

        /// <summary>
        /// Splits the rental income rows across pages. LoadPage2 reads its PageNum, so
        /// SetupFudosanShotokuMapping must run before any Page2 load.
        /// </summary>
        private KessanshoLogicBase.不動産所得の収支の内訳Pager fudosanPager;

        #region 初期化処理
        /// <summary>
        /// インスタンス初期化
        /// </summary>
        /// <param name="container"></param>
        public KessanshoLogic_BFudosan(IInstanceContainer container)
            : base(container)
        {
            // Runs first because it sets isMain and the output managers. Which managers and
            // depreciation adapter get resolved depends on whether the real-estate frame is the
            // main one.
            InitalizeOutputMgr();

            // The pager is created and initialised here, but it holds no rows until
            // SetupFudosanShotokuMapping passes it the adapter.
            fudosanPager = new KessanshoLogicBase.不動産所得の収支の内訳Pager();
            fudosanPager.Init();

            // The rental income adapter is bound to the same business-unit adapter as the output
            // managers, so both read the same unit's data.
            fudosanAdapter = new FudosanShotokuAdapterWrapper(
                                                                    this.container.Resolve<IFudosanShotokuAdapter>(),
                                                                    this.container.Resolve<IDataCtrlAdapter>(),
                                                                    jigyoshoAdapter.adapter
                                                                   );
        }

        /// <summary>
        /// 各種出力マネージャを初期化する
        /// </summary>
        protected void InitalizeOutputMgr()
        {
            //主フレ判断
            isMain = jigyoshoAdapter.IsFudosan;

            //決算書データマネージャ
            commonOutputMgr =
                        new PsKessanShoCommonOutputManagerWrapper(
                                container.Resolve<IPsKessanShoCommonOutputManager>(Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.決算書共通データ出力マネージャ_青色),
                                container.Resolve<IDataCtrlAdapter>(),
                                jigyoshoAdapter.adapter);

            //マップごとにアダプターを分ける必要がある
            if (isMain)
            {
                //主フレアダプター

                genkaShokyakuAdapter =
                            new PsGenkaShokyakuListAdapterWrapper(
                                    container.Resolve<IPsGenkaShokyakuListAdapter>(Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.減価償却アダプタ名称_主業不動産),
                                    container.Resolve<IDataCtrlAdapter>(),
                                    jigyoshoAdapter.adapter);

                //決算書データマネージャ
                outputMgr =
                           new PsKessanShoOutputManagerWrapper(
                                    container.Resolve<IPsKessanShoOutputManager>(Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.決算書データ出力マネージャー_主業青不),
                                    container.Resolve<IDataCtrlAdapter>(),
                                    jigyoshoAdapter.adapter);
            }
            else
            {
                //兼フレアダプター

                genkaShokyakuAdapter =
                            new PsGenkaShokyakuListAdapterWrapper(
                                    container.Resolve<IPsGenkaShokyakuListAdapter>(Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.減価償却アダプタ名称_兼業),
                                    container.Resolve<IDataCtrlAdapter>(),
                                    jigyoshoAdapter.adapter);

                //決算書データマネージャ
                outputMgr =
                            new PsKessanShoOutputManagerWrapper(
                                    container.Resolve<IPsKessanShoOutputManager>(Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources.決算書データ出力マネージャー_青兼業),
                                    container.Resolve<IDataCtrlAdapter>(),
                                    jigyoshoAdapter.adapter);
            }
        }

        #endregion

        #region BaseLogic部分

        /// <summary>
        /// 控除関連の数値を設定します。
        /// </summary>
        public override void SetKojoAmount()
        {
            // The main real-estate frame uses the shared deduction logic. Only the concurrent case
            // reads the deduction from the common manager.
            if( isMain ){
                base.SetKojoAmount();
                return;
            }

            // 控除額(雑6)
            double? krKojoAmount = commonOutputMgr.GetDouble( PsDataIdDef.Common_TokubetsuKojyo_KojyoAmount, 1 );
            // The deduction from common item 103 goes in as the first amount, and the second
            // amount is always 0.0 in this branch.
            outputMgr.SetKojoAmount( krKojoAmount, 0.0 );
        }
        #endregion

        #region 計上され得る内訳外計算のサマリ更新
        /// <summary>
        /// 計上され得る内訳外の計算結果を集計します。
        /// （関数名を改めなければならないが、既に決算書で使用しているので据え置き）
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override 所得税申告書 SumUpInternalKaikei(所得税申告書 data)
        {
            // Copies engine-computed totals into the model. It reads only page 0 of Page2 and
            // Page3, because the wage and rent totals live only there.
            ThrowIfDisposed();

            // The wage row count comes from the model, and engine item 11235 is read at the same
            // row index. Row i in the model must match row i in the engine.
            for (int i = 0; i < data.青色申告決算書_不動産所得用.Page2[0].給料賃金内訳.Count; i++)
            {
                var item = data.青色申告決算書_不動産所得用.Page2[0].給料賃金内訳[i];

                // An engine value with nothing in it becomes a null field, not zero.
                item.合計 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Kyuryo_06, i).ToNullOrValue();
            }

            data.青色申告決算書_不動産所得用.Page2[0].給料賃金_延べ従事月数 = outputMgr.GetLong(PsDataIdDef.B_Fudosan_Kyuryo_03_Total).ToNullOrValue();
            data.青色申告決算書_不動産所得用.Page2[0].給料賃金_給料賃金_計 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Kyuryo_04_Total).ToNullOrValue();
            data.青色申告決算書_不動産所得用.Page2[0].給料賃金_賞与_計 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Kyuryo_05_Total).ToNullOrValue();
            data.青色申告決算書_不動産所得用.Page2[0].給料賃金_合計_計 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Kyuryo_06_Total).ToNullOrValue();
            data.青色申告決算書_不動産所得用.Page2[0].給料賃金_源泉徴収税額_計 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Kyuryo_07_Total).ToNullOrValue();

            data.青色申告決算書_不動産所得用.Page2[0].専従者給与.合計 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_SenjuSha_07).ToNullOrValue();

            // The rent total is stored on the first Page3 only. Continuation pages carry no
            // totals.
            data.青色申告決算書_不動産所得用.Page3[0].地代家賃_計 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Chidai_04_Total).ToNullOrValue();   

            return data;
        }
        #endregion  計上され得る内訳外計算のサマリ更新

        #region パーツデータ更新

        /// <summary>
        /// ヘッダー情報をロードする。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override 所得税申告書 LoadChohyoHeadder(所得税申告書 data)
        {
            // The header period and submission date come from the display settings, not the
            // engine. Only the owner number is read from the common manager.
            ThrowIfDisposed();

            //y23 事業期間自
            data.青色申告決算書_不動産所得用.事業期間_自 = data.表示設定.会計期間_自;

            //y24 事業期間自
            data.青色申告決算書_不動産所得用.事業期間_至 = data.表示設定.会計期間_至;

            //y25 提出日
            data.青色申告決算書_不動産所得用.提出年月日 = data.表示設定.提出日;

            //y26 年分
            data.青色申告決算書_不動産所得用.年分 = 年分();

            //y37 事業主番号
            data.青色申告決算書_不動産所得用.事業主番号 = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Bango);

            // Returns the same instance it was given, changed in place.
            return data;
        }

        /// <summary>
        /// Page1更新
        /// </summary>
        /// <param name="data"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override 所得税申告書 LoadPage1(所得税申告書 data, int page)
        {
            // Replaces Page1 with the result of the private overload. The deduction settings are
            // passed in because line 22 comes from them, not from the engine.
            data.青色申告決算書_不動産所得用.Page1 = LoadPage1(data.青色申告決算書_不動産所得用.Page1, data.控除額設定);

            return data;
        }

        /// <summary>
        /// Fills Page1 fields. Personal and adviser details come from the common manager. Label and
        /// amount lines come from the statement manager.
        /// </summary>
        private 青色申告決算書_不動産所得用Page1 LoadPage1(青色申告決算書_不動産所得用Page1 data, Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定 koujoData)
        {
            ThrowIfDisposed();

            //y5 住所_上段
            data.住所_01.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address1);

            //y6 住所_下段
            data.住所_02.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address2);

            //y9 職業
            data.職業.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_GyoshuName);

            //y12 フリガナ
            data.フリガナ.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);

            //y13 氏名
            data.氏名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);

            //y14 電話番号_市外局番
            data.電話番号_市外局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel1);

            //y15 電話番号_市内局番
            data.電話番号_市内局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel2);

            //y16 電話番号_加入者番号
            data.電話番号_加入者番号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel3);

            //y25 依頼税理士等_事務所所在地_上段
            data.依頼税理士等_事務所所在地_01.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address1);

            //y26 依頼税理士等_事務所所在地_下段
            data.依頼税理士等_事務所所在地_02.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address2);

            //y27 依頼税理士等_名称
            data.依頼税理士等_名称.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Name);

            //y28 依頼税理士等_電話番号_市外局番
            data.依頼税理士等_電話番号_市外局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel1);

            //y29 依頼税理士等_電話番号_市内局番
            data.依頼税理士等_電話番号_市内局番.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel2);

            //y30 依頼税理士等_電話番号_加入者番号
            data.依頼税理士等_電話番号_加入者番号.Value = commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel3);

            // y35 損益名称_3
            data.損益名称_03.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Soneki_KamokuName_03);

            // y44 損益名称_12
            data.損益名称_12.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Soneki_KamokuName_12);

            // y45 損益名称_13
            data.損益名称_13.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Soneki_KamokuName_13);

            // y46 損益名称_14
            data.損益名称_14.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Soneki_KamokuName_14);

            // y47 損益名称_15
            data.損益名称_15.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Soneki_KamokuName_15);

            // y48 損益名称_16
            data.損益名称_16.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Soneki_KamokuName_16);

            //y56 損益金額_01
            data.損益金額_01 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_01).ToNullOrValue();

            //y57 損益金額_02
            data.損益金額_02 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_02).ToNullOrValue();

            //y58 損益金額_03
            data.損益金額_03 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_03).ToNullOrValue();

            //y59 損益金額_04
            data.損益金額_04 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_04).ToNullOrValue();

            //y60 損益金額_05
            data.損益金額_05 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_05).ToNullOrValue();

            //y61 損益金額_06
            data.損益金額_06 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_06).ToNullOrValue();

            //y62 損益金額_07
            data.損益金額_07 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_07).ToNullOrValue();

            //y63 損益金額_08
            data.損益金額_08 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_08).ToNullOrValue();

            //y64 損益金額_09
            data.損益金額_09 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_09).ToNullOrValue();

            //y65 損益金額_10
            data.損益金額_10 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_10).ToNullOrValue();

            //y66 損益金額_11
            data.損益金額_11 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_11).ToNullOrValue();

            //y67 損益金額_12
            data.損益金額_12 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_12).ToNullOrValue();

            //y68 損益金額_13
            data.損益金額_13 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_13).ToNullOrValue();

            //y69 損益金額_14
            data.損益金額_14 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_14).ToNullOrValue();

            //y70 損益金額_15
            data.損益金額_15 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_15).ToNullOrValue();

            //y71 損益金額_16
            data.損益金額_16 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_16).ToNullOrValue();

            //y72 損益金額_17
            data.損益金額_17 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_17).ToNullOrValue();

            //y73 損益金額_18
            data.損益金額_18 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_18).ToNullOrValue();

            //y74 損益金額_19
            data.損益金額_19 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_19).ToNullOrValue();

            //y75 損益金額_20
            data.損益金額_20 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_20).ToNullOrValue();

            //y76 損益金額_21
            data.損益金額_21 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_21).ToNullOrValue();

            //y77 損益金額_22
            if (jigyoshoAdapter.IsFudosanKengyo)
            {
                // When real estate is a concurrent business, the concurrent deduction amount is
                // used. Otherwise the general amount is used.
                data.損益金額_22 = koujoData.不動産兼業時控除額;
            }
            else
            {
                // The non-concurrent case, including the main real-estate frame, uses the general
                // deduction amount.
                data.損益金額_22 = koujoData.控除額;
            }
            

            //y78 損益金額_23
            data.損益金額_23 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_23).ToNullOrValue();

            //y345 損益金額_24
            data.損益金額_24 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Chidai_FusaiRishiAmount).ToNullOrValue();

            // The same Page1 instance is returned after being filled in place.
            return data;
        }
        #endregion パーツデータ更新

        #region パーツデータ更新
        /// <summary>
        /// Page2をロードする。
        /// 引数で指定されたページのデータを変更する。
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="isEtax"></param>
        /// <returns></returns>
        public override 所得税申告書 LoadPage2(所得税申告書 data, int page, bool isETax)
        {
            // Loads from the requested page up to the pager's page count. Pages before the
            // requested page are left as they are.
            ThrowIfDisposed();

            // If the pager has fewer pages than the model list, the extra pages in the list are
            // not touched. Pages past the end of the list are created and appended.
            for (int i = page; i < fudosanPager.PageNum; i++)
            {
                // 通常時
                if (i < data.青色申告決算書_不動産所得用.Page2.Count)
                {
                    // Pages that already exist are refilled in place.
                    data.青色申告決算書_不動産所得用.Page2[i] = LoadPage2(i, data.青色申告決算書_不動産所得用.Page2[i]);
                }
                else
                {
                    // 続紙作成
                    var reporter = Obtato.Kaikei.Shotoku.Data.青色申告決算書_不動産所得用.CreatePage2Next(data.青色申告決算書_不動産所得用.Page2[0]);

                    // 2ページ目 以降
                    data.青色申告決算書_不動産所得用.Page2.Add(LoadPage2(i, reporter));
                }
            }

            // Continuation pages are built with Page2[0] as their template, so Page2[0] must exist
            // before this runs.
            return data;
        }

        /// <summary>
        /// Page2をロードする。
        /// 引数で指定されたページのデータを変更する。
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="isEtax"></param>
        /// <returns></returns>
        private 青色申告決算書_不動産所得用Page2 LoadPage2(int page, 青色申告決算書_不動産所得用Page2 data)
        {
            // Name, rental totals, wages and family-employee pay appear only on the first page.
            // Continuation pages get only the rental income rows.
            if (page == 0)
            {
                //y27 フリガナ
                data.フリガナ.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);

                //y28 氏名
                data.氏名.Value = commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);

                // The totals come from the rental adapter for all pages combined, not from the
                // rows on this page.
                var total = fudosanAdapter.Total;
                //y66 年額_計
                data.年額_計 = total.yearAmount.ToNullOrValue();

                //y67 礼金_計
                data.礼金_計 = total.yachinAmount.ToNullOrValue();

                //y68 その他_計
                data.その他_計 = total.kakikaeAmount.ToNullOrValue();

                //y69 保証金_計
                data.保証金_計 = total.hoshoAmount.ToNullOrValue();

                // The row count is set by the model's fixed wage table. Engine rows beyond it are
                // not read.
                for (int i = 0; i < data.給料賃金内訳.Count; i++)
                {
                    //y70 給料賃金内訳_氏名
                    data.給料賃金内訳[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Kyuryo_01, i);

                    //y71 給料賃金内訳_年齢
                    data.給料賃金内訳[i].年齢 = outputMgr.GetLong(PsDataIdDef.B_Fudosan_Kyuryo_02, i).ToNullOrValue();

                    //y72 給料賃金内訳_従事月数
                    data.給料賃金内訳[i].従事月数 = outputMgr.GetLong(PsDataIdDef.B_Fudosan_Kyuryo_03, i).ToNullOrValue();

                    //y73 給料賃金内訳_給料賃金
                    data.給料賃金内訳[i].給料賃金 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Kyuryo_04, i).ToNullOrValue();

                    //y74 給料賃金内訳_賞与
                    data.給料賃金内訳[i].賞与 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Kyuryo_05, i).ToNullOrValue();

                    //y76 給料賃金内訳_源泉徴収税額
                    data.給料賃金内訳[i].源泉徴収税額 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Kyuryo_07, i).ToNullOrValue();
                }

                //y89 専従者給与_氏名
                data.専従者給与.氏名.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_SenjuSha_01);

                //y90 専従者給与_続柄
                data.専従者給与.続柄.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_SenjuSha_02);

                //y91 専従者給与_年齢
                data.専従者給与.年齢 = outputMgr.GetLong(PsDataIdDef.B_Fudosan_SenjuSha_03).ToNullOrValue();

                //y92 専従者給与_従事月数
                data.専従者給与.従事月数 = outputMgr.GetLong(PsDataIdDef.B_Fudosan_SenjuSha_04).ToNullOrValue();

                //y93 専従者給与_専従者給与
                data.専従者給与.専従者給与 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_SenjuSha_05).ToNullOrValue();

                //y94 専従者給与_賞与
                data.専従者給与.賞与 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_SenjuSha_06).ToNullOrValue();

                //y96 専従者給与_源泉徴収税額
                data.専従者給与.源泉徴収税額 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_SenjuSha_08).ToNullOrValue();
            }

            // 不動産所得収支内訳はページングが発生する場合がある

            fudosanPager.Mapping(page, (index, rec) =>
                {
                    // Only rows of the V12 type get their area normalised and written back to the
                    // adapter. Other row types copy the record as is.
                    if (typeof(青色申告決算書_不動産所得用Page2不動産所得収入内訳_V12) == data.不動産所得収入内訳[index].GetType())
                    {
                        data.不動産所得収入内訳[index].貸家貸地等の別.Value = rec.貸家貸地等の別;
                        data.不動産所得収入内訳[index].用途.Value = rec.用途;
                        data.不動産所得収入内訳[index].所在地.Value = rec.所在地;
                        data.不動産所得収入内訳[index].住所.Value = rec.住所;
                        data.不動産所得収入内訳[index].氏名.Value = rec.氏名;

                        data.不動産所得収入内訳[index].契約期間_自 = rec.契約期間_自;
                        data.不動産所得収入内訳[index].契約期間_至 = rec.契約期間_至;

                        // 面積を小数1桁の表示形式に整える
                        var currentText = rec.面積;
                        // Reformats the area as a one-decimal string in the range 0 to 99999.9.
                        // The text before formatting is kept so a change can be detected.
                        rec.面積 = ToDecimalString( rec.面積, 0, 99999.9m, 1 );

                        data.不動産所得収入内訳[index].面積 = rec.面積;
                        data.不動産所得収入内訳[index].月額 = rec.月額;
                        data.不動産所得収入内訳[index].年額 = rec.年額;

                        // A missing kind is treated as YachinKBN value 0 before it is converted to
                        // the page's kind type.
                        data.不動産所得収入内訳[index].礼金権利金更新料.種別 = YachinKBNToType<青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料種別>((YachinKBN)rec.礼金権利金更新料_種別.GetValueOrDefault(0));
                        data.不動産所得収入内訳[index].礼金権利金更新料.金額 = rec.礼金権利金更新料_金額;
                        data.不動産所得収入内訳[index].その他 = rec.その他;
                        data.不動産所得収入内訳[index].保証金 = rec.保証金;

                        // 面積の値に変更があった場合はアダプターの再読み込みを行う
                        if (currentText != rec.面積)
                        {
                            // The reformatted row is converted back to the adapter's record shape,
                            // so later reads and totals see the same area the page shows.
                            var record = KessanshoLogicBase.不動産所得の収支の内訳.Convert(rec);
                            fudosanAdapter.Modify(record);
                        }
                    }
                    else
                    {
                        // Rows of other types carry the raw area text, with no formatting and no
                        // write-back.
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

                        data.不動産所得収入内訳[index].礼金権利金更新料.種別 = YachinKBNToType<青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料種別>((YachinKBN)rec.礼金権利金更新料_種別.GetValueOrDefault(0));
                        data.不動産所得収入内訳[index].礼金権利金更新料.金額 = rec.礼金権利金更新料_金額;
                        data.不動産所得収入内訳[index].その他 = rec.その他;
                        data.不動産所得収入内訳[index].保証金 = rec.保証金;
                    }
                });

            // The page instance passed in is returned after being filled.
            return data;
        }
        #endregion パーツデータ更新

        #region パーツデータ更新
        /// <summary>
        /// Page3をロードする。
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="isEtax"></param>
        /// <returns></returns>
        public override 所得税申告書 LoadPage3(所得税申告書 data, int page, bool isETax)
        {
            // Loads pages from the requested index up to the base class's fixed-asset page count.
            ThrowIfDisposed();

            for (int i = page; i < _固定資産ページ数; i++)
            {
                // 通常時
                if (i < data.青色申告決算書_不動産所得用.Page3.Count)
                {
                    // Pages that already exist are refilled in place.
                    data.青色申告決算書_不動産所得用.Page3[i] = LoadPage3(i, data.青色申告決算書_不動産所得用.Page3[i], isETax);
                }
                else
                {
                    // A missing page is passed as null, and the private overload creates a fresh
                    // one.
                    data.青色申告決算書_不動産所得用.Page3.Add(LoadPage3(i, null, isETax));
                }
            }

            // The model is returned after Page3 is refilled from the requested page onward.
            return data;
        }

        /// <summary>
        /// Page3をロードする。
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="isEtax"></param>
        /// <returns></returns>
        private 青色申告決算書_不動産所得用Page3 LoadPage3(int page, 青色申告決算書_不動産所得用Page3 data, bool isEtax)
        {
            // Fills one Page3. Summary totals and the expense tables are only on page 0.
            // Fixed-asset rows are on every page.
            ThrowIfDisposed();

            if (data == null)
            {
                // A null page is replaced by a newly created one, so callers can append pages that
                // do not exist yet.
                data = 青色申告決算書_不動産所得用.CreatePage3();
            }

            if (page == 0)
            {
                // The depreciation totals cover all assets, not just those on this page, so they
                // are set only on the first page.
                固定資産合計欄マッピング(
                        (rec) =>
                            {
                                // y217 固定資産等の償却費の計算_普通償却費_計
                                data.固定資産_普通償却費_計 = rec.普通償却費;

                                // y218 固定資産等の償却費の計算_割増償却費_計
                                data.固定資産_割増償却費_計 = rec.割増償却費;

                                // y219 固定資産等の償却費の計算_償却費合計_計
                                data.固定資産_償却費合計_計 = rec.償却費合計;

                                // y220 固定資産等の償却費の計算_必要経費算入額_計
                                data.固定資産_必要経費算入額_計 = rec.必要経費算入額;

                                // y221 固定資産等の償却費の計算_未償却残高_計
                                data.固定資産_未償却残高_計 = rec.未償却残高;
                            });

                // Rent, interest and adviser fee rows are indexed by table row. The row counts
                // come from the model's fixed tables.
                for (int i = 0; i < data.地代家賃.Count; i++)
                {
                    // y232 (2頁目)地代家賃_住所
                    data.地代家賃[i].住所.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Chidai_01_Address, i);

                    // y233 (2頁目)地代家賃_氏名
                    data.地代家賃[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Chidai_01_Name, i);

                    // y234 (2頁目)地代家賃_賃借物件及び家賃の内容
                    data.地代家賃[i].賃借物件.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Chidai_02, i);

                    // y235 (2頁目)地代家賃_右／左
                    data.地代家賃[i].権利金または更新料.種別 = YachinKBNToType<青色申告決算書_不動産所得用Page3地代家賃権利金または更新料種別>((YachinKBN)outputMgr.GetKBN(PsDataIdDef.B_Fudosan_Chidai_03_KBN, i));

                    // y236 (2頁目)地代家賃_金額
                    data.地代家賃[i].権利金または更新料.金額 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Chidai_03_Amount, i).ToNullOrValue();

                    // y237 (2頁目)地代家賃_賃借料
                    data.地代家賃[i].賃借料 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Chidai_03_ChinshakuAmount, i).ToNullOrValue();

                    // y238 (2頁目)地代家賃_必要経費算入額
                    data.地代家賃[i].必要経費算入額 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Chidai_04, i).ToNullOrValue();
                }

                // Interest rows use engine items 11370 to 11374 at the same row index.
                for (int i = 0; i < data.借入金利子.Count; i++)
                {
                    // y244 (2頁目)借入金利子_住所
                    data.借入金利子[i].住所.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Rishi_01_Address, i);

                    // y245 (2頁目)借入金利子_氏名
                    data.借入金利子[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Rishi_01_Name, i);

                    // y246 (2頁目)借入金利子_借入金の金額
                    data.借入金利子[i].借入金等の金額 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Rishi_02, i).ToNullOrValue();

                    // y247 (2頁目)借入金利子_借入金利子
                    data.借入金利子[i].借入金利子 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Rishi_03, i).ToNullOrValue();

                    // y248 (2頁目)借入金利子_必要経費算入額
                    data.借入金利子[i].必要経費算入額 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Rishi_04, i).ToNullOrValue();
                }

                // Adviser fee rows use engine items 11390 to 11394 at the same row index.
                for (int i = 0; i < data.税理士等の報酬.Count; i++)
                {
                    // y256 (2頁目)税理士等の報酬_住所
                    data.税理士等の報酬[i].住所.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Zeirishi_01_Address, i);

                    // y257 (2頁目)税理士等の報酬_氏名
                    data.税理士等の報酬[i].氏名.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Zeirishi_01_Name, i);

                    // y258 (2頁目)税理士等の報酬_報酬等の金額
                    data.税理士等の報酬[i].報酬等の金額 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Zeirishi_02, i).ToNullOrValue();

                    // y259 (2頁目)税理士等の報酬_必要経費算入額
                    data.税理士等の報酬[i].必要経費算入額 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Zeirishi_03, i).ToNullOrValue();

                    // y260 (2頁目)税理士等の報酬_源泉徴収税額
                    data.税理士等の報酬[i].源泉徴収税額 = outputMgr.GetDouble(PsDataIdDef.B_Fudosan_Zeirishi_04, i).ToNullOrValue();
                }
            }

            // The mapping supplies only the asset rows for this page. The index is local to the
            // page.
            固定資産マッピング( isEtax,
                       page,
                       (index, rec) =>
                           {
                               // y162 固定資産等の償却費の計算_名称
                               data.固定資産[index].名称.Value = rec.名称;
                               // y163 固定資産等の償却費の計算_面積又は数量
                               data.固定資産[index].面積又は数量 = rec.面積又は数量;

                               // y164 固定資産等の償却費の計算_単位
                               data.固定資産[index].単位 = rec.単位;

                               // y165 固定資産等の償却費の計算_取得年月
                               data.固定資産[index].取得年月 = rec.取得年月;
                               // y165 固定資産等の償却費の計算_取得年月_年
                               data.固定資産[index].取得年月_年 = rec.取得年月_年;
                               // y165 固定資産等の償却費の計算_取得年月_月
                               data.固定資産[index].取得年月_月 = rec.取得年月_月;

                               // y167 固定資産等の償却費の計算_取得価額
                               data.固定資産[index].取得価額 = rec.取得価額;

                               // y168 固定資産等の償却費の計算_償却保証額
                               data.固定資産[index].償却保証額 = rec.償却保証額;

                               // y169 固定資産等の償却費の計算_償却基礎額
                               data.固定資産[index].償却基礎額 = rec.償却基礎額;

                               // y170 固定資産等の償却費の計算_償却方法
                               data.固定資産[index].償却方法 = rec.償却方法;

                               // y171 固定資産等の償却費の計算_耐用年数(年)
                               data.固定資産[index].耐用年数 = rec.耐用年数;

                               // y172 固定資産等の償却費の計算_償却率の単位は%
                               data.固定資産[index].償却率_実値 = rec.償却率_実値;

                               // y172 固定資産等の償却費の計算_償却率
                               data.固定資産[index].償却率 = rec.償却率;

                               // y173 固定資産等の償却費の計算_償却期間（月）
                               data.固定資産[index].償却期間 = rec.償却期間;

                               // y174 固定資産等の償却費の計算_普通償却費
                               data.固定資産[index].普通償却費 = rec.普通償却費;

                               // y175 固定資産等の償却費の計算_割増償却費
                               data.固定資産[index].割増償却費 = rec.割増償却費;

                               // y176 固定資産等の償却費の計算_償却費合計
                               data.固定資産[index].償却費合計 = rec.償却費合計;

                               // y177 固定資産等の償却費の計算_事業専用割合
                               data.固定資産[index].事業専用割合 = rec.事業専用割合;

                               // y178 固定資産等の償却費の計算_必要経費算入額
                               data.固定資産[index].必要経費算入額 = rec.必要経費算入額;

                               // y179 固定資産等の償却費の計算_未償却残高
                               data.固定資産[index].未償却残高 = rec.未償却残高;

                               // y180 固定資産等の償却費の計算_摘要
                               data.固定資産[index].摘要 = rec.摘要;
                           });

            // The filled Page3 is returned.
            return data;
        }
        #endregion パーツデータ更新

        #region パーツデータ更新
        /// <summary>
        /// Page4をロードする。
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="isEtax"></param>
        /// <returns></returns>
        public override 所得税申告書 LoadPage4(所得税申告書 data)
        {
            // Fills the single balance sheet page. The sections are loaded in a fixed sequence,
            // and each section only sets its own fields.
            ThrowIfDisposed();

            // The balance sheet is shown unless the blank-print setting for the real-estate form
            // is on. The flag is the inverse of that setting.
            data.青色申告決算書_不動産所得用.Page4.貸借対照表表示可否 = !data.表示設定.不動産所得用紙貸借空欄印刷設定;

            LoadP4_ヘッダ情報(data.青色申告決算書_不動産所得用.Page4, data.表示設定);

            LoadP4_貸借資本科目名(data.青色申告決算書_不動産所得用.Page4, data.表示設定);

            LoadP4_貸借期首資本(data.青色申告決算書_不動産所得用.Page4, data.表示設定);

            LoadP4_貸借期末資本(data.青色申告決算書_不動産所得用.Page4, data.表示設定);

            LoadP4_貸借負債資本科目名(data.青色申告決算書_不動産所得用.Page4, data.表示設定);

            LoadP4_貸借期首負債資本(data.青色申告決算書_不動産所得用.Page4, data.表示設定);

            LoadP4_貸借期末負債資本(data.青色申告決算書_不動産所得用.Page4, data.表示設定);

            // y87 (1頁目) 特殊事情
            LoadP4_特殊事情(data.青色申告決算書_不動産所得用.Page4);

            return data;
        }
        
        #region 表示設定
        private string GetStringIfVisible(int id, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            return outputMgr.GetString(id);
        }

        /// <summary>
        /// Returns the date it is given.
        /// </summary>
        private DateTime? GetDateIfVisible(DateTime? date, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            return date;
        }

        /// <summary>
        /// An empty engine value becomes null, so the field stays blank instead of showing zero.
        /// </summary>
        private decimal? GetDecimalIfVisible(int id, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            return outputMgr.GetDouble(id).ToNullOrValue();
        }
        #endregion 表示設定
        /// <summary>
        /// ヘッダ情報の読み込み
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4_ヘッダ情報(青色申告決算書_不動産所得用Page4 data, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            // y322 自
            data.事業期間_自 = GetDateIfVisible(表示設定.会計期間_自, 表示設定);

            // y323 至
            data.事業期間_至 = GetDateIfVisible(表示設定.会計期間_至, 表示設定);
        }
        /// <summary>
        /// 貸借名称_資産
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4_貸借資本科目名(青色申告決算書_不動産所得用Page4 data, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            // y454 (2頁目)貸借名称_19
            data.貸借名称_資産_19.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Shisan_KamokuName_19,表示設定);
            // y455 (2頁目)貸借名称_20
            data.貸借名称_資産_20.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Shisan_KamokuName_20, 表示設定);
            // y456 (2頁目)貸借名称_21
            data.貸借名称_資産_21.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Shisan_KamokuName_21, 表示設定);
            // y457 (2頁目)貸借名称_22
            data.貸借名称_資産_22.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Shisan_KamokuName_22, 表示設定);
            // y458 (2頁目)貸借名称_23
            data.貸借名称_資産_23.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Shisan_KamokuName_23, 表示設定);
        }

        /// <summary>
        /// 貸借名称_資産
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4_貸借負債資本科目名(青色申告決算書_不動産所得用Page4 data, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            // y589 (2頁目)貸借名称_4
            data.貸借名称_負債資本_04.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_04, 表示設定);
            // y590 (2頁目)貸借名称_5
            data.貸借名称_負債資本_05.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_05, 表示設定);
            // y591 (2頁目)貸借名称_6
            data.貸借名称_負債資本_06.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_06, 表示設定);
            // y592 (2頁目)貸借名称_7
            data.貸借名称_負債資本_07.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_07, 表示設定);
            // y593 (2頁目)貸借名称_8
            data.貸借名称_負債資本_08.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_08, 表示設定);
            // y594 (2頁目)貸借名称_9
            data.貸借名称_負債資本_09.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_09, 表示設定);
            // y595 (2頁目)貸借名称_10
            data.貸借名称_負債資本_10.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_10, 表示設定);
            // y596 (2頁目)貸借名称_11
            data.貸借名称_負債資本_11.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_11, 表示設定);
            // y597 (2頁目)貸借名称_12
            data.貸借名称_負債資本_12.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_12, 表示設定);
            // y598 (2頁目)貸借名称_13
            data.貸借名称_負債資本_13.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_13, 表示設定);
            // y599 (2頁目)貸借名称_14
            data.貸借名称_負債資本_14.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_14, 表示設定);
            // y600 (2頁目)貸借名称_15
            data.貸借名称_負債資本_15.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_15, 表示設定);
            // y601 (2頁目)貸借名称_16
            data.貸借名称_負債資本_16.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_16, 表示設定);
            // y602 (2頁目)貸借名称_17
            data.貸借名称_負債資本_17.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_17, 表示設定);
            // y603 (2頁目)貸借名称_18
            data.貸借名称_負債資本_18.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_18, 表示設定);
            // y604 (2頁目)貸借名称_19
            data.貸借名称_負債資本_19.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_19, 表示設定);
            // y605 (2頁目)貸借名称_20
            data.貸借名称_負債資本_20.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_20, 表示設定);
            // y606 (2頁目)貸借名称_21
            data.貸借名称_負債資本_21.Value = GetStringIfVisible(PsDataIdDef.B_Fudosan_Fusai_KamokuName_21, 表示設定);
        }

        /// <summary>
        /// 貸借金額_資産
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4_貸借期首資本(青色申告決算書_不動産所得用Page4 data, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            //y461 【期首】年末/【期中】開始(3)                                  貸借金額_資産_1段目左    金額/左
            //y462 【期首】年末/【期中】開始(3)                                  貸借金額_資産_1段目右    金額/右
            //y463 【期首】年末/【期中】開始(3)                                  貸借金額_資産_2段目左    金額/左
            //y464 【期首】年末/【期中】開始(3)                                  貸借金額_資産_2段目右    金額/右
            //y465 【期首】年末/【期中】開始(3)                                  貸借金額_資産_3段目左    金額/左
            //y466 【期首】年末/【期中】開始(3)                                  貸借金額_資産_3段目右    金額/右
            //y467 【期首】年末/【期中】開始(3)                                  貸借金額_資産_4段目左    金額/左
            //y468 【期首】年末/【期中】開始(3)                                  貸借金額_資産_4段目右    金額/右
            //y469 【期首】年末/【期中】開始(3)                                  貸借金額_資産_5段目左    金額/左
            //y470 【期首】年末/【期中】開始(3)                                  貸借金額_資産_5段目右    金額/右
            //y471 【期首】年末/【期中】開始(3)                                  貸借金額_資産_6段目左    金額/左
            //y472 【期首】年末/【期中】開始(3)                                  貸借金額_資産_6段目右    金額/右
            //y473 【期首】年末/【期中】開始(3)                                  貸借金額_資産_7段目左    金額/左
            //y474 【期首】年末/【期中】開始(3)                                  貸借金額_資産_7段目右    金額/右
            //y475 【期首】年末/【期中】開始(3)                                  貸借金額_資産_8段目左    金額/左
            //y476 【期首】年末/【期中】開始(3)                                  貸借金額_資産_8段目右    金額/右
            //y477 【期首】年末/【期中】開始(3)                                  貸借金額_資産_9段目左    金額/左
            //y478 【期首】年末/【期中】開始(3)                                  貸借金額_資産_9段目右    金額/右
            //y479 【期首】年末/【期中】開始(3)                                  貸借金額_資産_10段目左    金額/左
            //y480 【期首】年末/【期中】開始(3)                                  貸借金額_資産_10段目右    金額/右
            //y481 【期首】年末/【期中】開始(3)                                  貸借金額_資産_11段目左    金額/左
            //y482 【期首】年末/【期中】開始(3)                                  貸借金額_資産_11段目右    金額/右
            //y483 【期首】年末/【期中】開始(3)                                  貸借金額_資産_12段目左    金額/左
            //y484 【期首】年末/【期中】開始(3)                                  貸借金額_資産_12段目右    金額/右
            //y485 【期首】年末/【期中】開始(3)                                  貸借金額_資産_13段目左    金額/左
            //y486 【期首】年末/【期中】開始(3)                                  貸借金額_資産_13段目右    金額/右
            //y487 【期首】年末/【期中】開始(3)                                  貸借金額_資産_14段目左    金額/左
            //y488 【期首】年末/【期中】開始(3)                                  貸借金額_資産_14段目右    金額/右
            //y489 【期首】年末/【期中】開始(3)                                  貸借金額_資産_15段目左    金額/左
            //y490 【期首】年末/【期中】開始(3)                                  貸借金額_資産_15段目右    金額/右
            //y491 【期首】年末/【期中】開始(3)                                  貸借金額_資産_16段目左    金額/左
            //y492 【期首】年末/【期中】開始(3)                                  貸借金額_資産_16段目右    金額/右
            //y493 【期首】年末/【期中】開始(3)                                  貸借金額_資産_17段目左    金額/左
            //y494 【期首】年末/【期中】開始(3)                                  貸借金額_資産_17段目右    金額/右
            //y495 【期首】年末/【期中】開始(3)                                  貸借金額_資産_18段目左    金額/左
            //y496 【期首】年末/【期中】開始(3)                                  貸借金額_資産_18段目右    金額/右
            //y497 【期首】年末/【期中】開始(3)                                  貸借金額_資産_19段目左    金額/左
            //y498 【期首】年末/【期中】開始(3)                                  貸借金額_資産_19段目右    金額/右
            //y499 【期首】年末/【期中】開始(3)                                  貸借金額_資産_20段目左    金額/左
            //y500 【期首】年末/【期中】開始(3)                                  貸借金額_資産_20段目右    金額/右
            //y501 【期首】年末/【期中】開始(3)                                  貸借金額_資産_21段目左    金額/左
            //y502 【期首】年末/【期中】開始(3)                                  貸借金額_資産_21段目右    金額/右
            //y503 【期首】年末/【期中】開始(3)                                  貸借金額_資産_22段目左    金額/左
            //y504 【期首】年末/【期中】開始(3)                                  貸借金額_資産_22段目右    金額/右
            //y505 【期首】年末/【期中】開始(3)                                  貸借金額_資産_23段目左    金額/左
            //y506 【期首】年末/【期中】開始(3)                                  貸借金額_資産_23段目右    金額/右
            //y508 【期首】年末/【期中】開始(3)                                  貸借金額_資産_段目合計      金額/左
            //y510 【期首】年末/【期中】開始(3)                                  貸借金額_資産_段目合計      金額/右
            //y10832 【期首】年末/【期中】開始(3)                                  貸借金額_資産_1段目左    金額/左
            //y10833 【期首】年末/【期中】開始(3)                                  貸借金額_資産_1段目右    金額/右
            //y10834 【期首】年末/【期中】開始(3)                                  貸借金額_資産_2段目左    金額/左
            //y10835 【期首】年末/【期中】開始(3)                                  貸借金額_資産_2段目右    金額/右
            //y10836 【期首】年末/【期中】開始(3)                                  貸借金額_資産_3段目左    金額/左
            //y10837 【期首】年末/【期中】開始(3)                                  貸借金額_資産_3段目右    金額/右
            //y10838 【期首】年末/【期中】開始(3)                                  貸借金額_資産_4段目左    金額/左
            //y10839 【期首】年末/【期中】開始(3)                                  貸借金額_資産_4段目右    金額/右
            //y10840 【期首】年末/【期中】開始(3)                                  貸借金額_資産_5段目左    金額/左
            //y10841 【期首】年末/【期中】開始(3)                                  貸借金額_資産_5段目右    金額/右
            //y10842 【期首】年末/【期中】開始(3)                                  貸借金額_資産_6段目左    金額/左
            //y10843 【期首】年末/【期中】開始(3)                                  貸借金額_資産_6段目右    金額/右
            //y10844 【期首】年末/【期中】開始(3)                                  貸借金額_資産_7段目左    金額/左
            //y10845 【期首】年末/【期中】開始(3)                                  貸借金額_資産_7段目右    金額/右
            //y10846 【期首】年末/【期中】開始(3)                                  貸借金額_資産_8段目左    金額/左
            //y10847 【期首】年末/【期中】開始(3)                                  貸借金額_資産_8段目右    金額/右
            //y10848 【期首】年末/【期中】開始(3)                                  貸借金額_資産_9段目左    金額/左
            //y10849 【期首】年末/【期中】開始(3)                                  貸借金額_資産_9段目右    金額/右
            //y10850 【期首】年末/【期中】開始(3)                                  貸借金額_資産_10段目左    金額/左
            //y10851 【期首】年末/【期中】開始(3)                                  貸借金額_資産_10段目右    金額/右
            //y10852 【期首】年末/【期中】開始(3)                                  貸借金額_資産_11段目左    金額/左
            //y10853 【期首】年末/【期中】開始(3)                                  貸借金額_資産_11段目右    金額/右
            //y10854 【期首】年末/【期中】開始(3)                                  貸借金額_資産_12段目左    金額/左
            //y10855 【期首】年末/【期中】開始(3)                                  貸借金額_資産_12段目右    金額/右
            //y10856 【期首】年末/【期中】開始(3)                                  貸借金額_資産_13段目左    金額/左
            //y10857 【期首】年末/【期中】開始(3)                                  貸借金額_資産_13段目右    金額/右
            //y10858 【期首】年末/【期中】開始(3)                                  貸借金額_資産_14段目左    金額/左
            //y10859 【期首】年末/【期中】開始(3)                                  貸借金額_資産_14段目右    金額/右
            //y10860 【期首】年末/【期中】開始(3)                                  貸借金額_資産_15段目左    金額/左
            //y10861 【期首】年末/【期中】開始(3)                                  貸借金額_資産_15段目右    金額/右
            //y10862 【期首】年末/【期中】開始(3)                                  貸借金額_資産_16段目左    金額/左
            //y10863 【期首】年末/【期中】開始(3)                                  貸借金額_資産_16段目右    金額/右
            //y10864 【期首】年末/【期中】開始(3)                                  貸借金額_資産_17段目左    金額/左
            //y10865 【期首】年末/【期中】開始(3)                                  貸借金額_資産_17段目右    金額/右
            //y10866 【期首】年末/【期中】開始(3)                                  貸借金額_資産_18段目左    金額/左
            //y10867 【期首】年末/【期中】開始(3)                                  貸借金額_資産_18段目右    金額/右
            //y10868 【期首】年末/【期中】開始(3)                                  貸借金額_資産_19段目左    金額/左
            //y10869 【期首】年末/【期中】開始(3)                                  貸借金額_資産_19段目右    金額/右
            //y10870 【期首】年末/【期中】開始(3)                                  貸借金額_資産_20段目左    金額/左
            //y10871 【期首】年末/【期中】開始(3)                                  貸借金額_資産_20段目右    金額/右
            //y10872 【期首】年末/【期中】開始(3)                                  貸借金額_資産_21段目左    金額/左
            //y10873 【期首】年末/【期中】開始(3)                                  貸借金額_資産_21段目右    金額/右
            //y10874 【期首】年末/【期中】開始(3)                                  貸借金額_資産_22段目左    金額/左
            //y10875 【期首】年末/【期中】開始(3)                                  貸借金額_資産_22段目右    金額/右
            //y10876 【期首】年末/【期中】開始(3)                                  貸借金額_資産_23段目左    金額/左
            //y10877 【期首】年末/【期中】開始(3)                                  貸借金額_資産_23段目右    金額/右
            //y10878 【期首】年末/【期中】開始(3)                                  貸借金額_資産_段目合計      金額/左
            //y10879 【期首】年末/【期中】開始(3)                                  貸借金額_資産_段目合計      金額/右
            //発行元 株式会社日本デジタル研究所「令和2年分所得税の確定申告書の送信要領」4ページより


            // y464 貸借金額_資産_01B
            data.貸借金額_資産_01B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_01,表示設定);

            // y466 貸借金額_資産_02B
            data.貸借金額_資産_02B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_02, 表示設定);

            // y468 貸借金額_資産_03B
            data.貸借金額_資産_03B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_03, 表示設定);

            // y470 貸借金額_資産_04B
            data.貸借金額_資産_04B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_04, 表示設定);

            // y472 貸借金額_資産_05B
            data.貸借金額_資産_05B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_05, 表示設定);

            // y474 貸借金額_資産_06B
            data.貸借金額_資産_06B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_06, 表示設定);

            // y476 貸借金額_資産_07B
            data.貸借金額_資産_07B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_07, 表示設定);

            // y478 貸借金額_資産_08B
            data.貸借金額_資産_08B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_08, 表示設定);

            // y480 貸借金額_資産_09B
            data.貸借金額_資産_09B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_09, 表示設定);

            // y482 貸借金額_資産_10B
            data.貸借金額_資産_10B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_10, 表示設定);

            // y484 貸借金額_資産_11B
            data.貸借金額_資産_11B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_11, 表示設定);

            // y486 貸借金額_資産_12B
            data.貸借金額_資産_12B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_12, 表示設定);

            // y488 貸借金額_資産_13B
            data.貸借金額_資産_13B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_13, 表示設定);

            // y490 貸借金額_資産_14B
            data.貸借金額_資産_14B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_14, 表示設定);

            // y492 貸借金額_資産_15B
            data.貸借金額_資産_15B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_15, 表示設定);

            // y494 貸借金額_資産_16B
            data.貸借金額_資産_16B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_16, 表示設定);

            // y496 貸借金額_資産_17B
            data.貸借金額_資産_17B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_17, 表示設定);

            // y498 貸借金額_資産_18B
            data.貸借金額_資産_18B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_18, 表示設定);

            // y500 貸借金額_資産_19B
            data.貸借金額_資産_19B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_19, 表示設定);

            // y502 貸借金額_資産_20B
            data.貸借金額_資産_20B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_20, 表示設定);

            // y504 貸借金額_資産_21B
            data.貸借金額_資産_21B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_21, 表示設定);

            // y506 貸借金額_資産_22B
            data.貸借金額_資産_22B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_22, 表示設定);

            // y508 貸借金額_資産_23B
            data.貸借金額_資産_23B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_23, 表示設定);

            // y510 貸借金額_資産_合計B
            data.貸借金額_資産_合計B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_StartAmount_Total, 表示設定);
        }

        /// <summary>
        /// 貸借金額_資産
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4_貸借期末資本(青色申告決算書_不動産所得用Page4 data, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            //y527 【期末】年末(4)                                               貸借金額_資産_1段目左    金額/左
            //y528 【期末】年末(4)                                               貸借金額_資産_1段目右    金額/右
            //y529 【期末】年末(4)                                               貸借金額_資産_2段目左    金額/左
            //y530 【期末】年末(4)                                               貸借金額_資産_2段目右    金額/右
            //y531 【期末】年末(4)                                               貸借金額_資産_3段目左    金額/左
            //y532 【期末】年末(4)                                               貸借金額_資産_3段目右    金額/右
            //y533 【期末】年末(4)                                               貸借金額_資産_4段目左    金額/左
            //y534 【期末】年末(4)                                               貸借金額_資産_4段目右    金額/右
            //y535 【期末】年末(4)                                               貸借金額_資産_5段目左    金額/左
            //y536 【期末】年末(4)                                               貸借金額_資産_5段目右    金額/右
            //y537 【期末】年末(4)                                               貸借金額_資産_6段目左    金額/左
            //y538 【期末】年末(4)                                               貸借金額_資産_6段目右    金額/右
            //y539 【期末】年末(4)                                               貸借金額_資産_7段目左    金額/左
            //y540 【期末】年末(4)                                               貸借金額_資産_7段目右    金額/右
            //y541 【期末】年末(4)                                               貸借金額_資産_8段目左    金額/左
            //y542 【期末】年末(4)                                               貸借金額_資産_8段目右    金額/右
            //y543 【期末】年末(4)                                               貸借金額_資産_9段目左    金額/左
            //y544 【期末】年末(4)                                               貸借金額_資産_9段目右    金額/右
            //y545 【期末】年末(4)                                               貸借金額_資産_10段目左    金額/左
            //y546 【期末】年末(4)                                               貸借金額_資産_10段目右    金額/右
            //y547 【期末】年末(4)                                               貸借金額_資産_11段目左    金額/左
            //y548 【期末】年末(4)                                               貸借金額_資産_11段目右    金額/右
            //y549 【期末】年末(4)                                               貸借金額_資産_12段目左    金額/左
            //y550 【期末】年末(4)                                               貸借金額_資産_12段目右    金額/右
            //y551 【期末】年末(4)                                               貸借金額_資産_13段目左    金額/左
            //y552 【期末】年末(4)                                               貸借金額_資産_13段目右    金額/右
            //y553 【期末】年末(4)                                               貸借金額_資産_14段目左    金額/左
            //y554 【期末】年末(4)                                               貸借金額_資産_14段目右    金額/右
            //y555 【期末】年末(4)                                               貸借金額_資産_15段目左    金額/左
            //y556 【期末】年末(4)                                               貸借金額_資産_15段目右    金額/右
            //y557 【期末】年末(4)                                               貸借金額_資産_16段目左    金額/左
            //y558 【期末】年末(4)                                               貸借金額_資産_16段目右    金額/右
            //y559 【期末】年末(4)                                               貸借金額_資産_17段目左    金額/左
            //y560 【期末】年末(4)                                               貸借金額_資産_17段目右    金額/右
            //y561 【期末】年末(4)                                               貸借金額_資産_18段目左    金額/左
            //y562 【期末】年末(4)                                               貸借金額_資産_18段目右    金額/右
            //y563 【期末】年末(4)                                               貸借金額_資産_19段目左    金額/左
            //y564 【期末】年末(4)                                               貸借金額_資産_19段目右    金額/右
            //y565 【期末】年末(4)                                               貸借金額_資産_20段目左    金額/左
            //y566 【期末】年末(4)                                               貸借金額_資産_20段目右    金額/右
            //y567 【期末】年末(4)                                               貸借金額_資産_21段目左    金額/左
            //y568 【期末】年末(4)                                               貸借金額_資産_21段目右    金額/右
            //y569 【期末】年末(4)                                               貸借金額_資産_22段目左    金額/左
            //y570 【期末】年末(4)                                               貸借金額_資産_22段目右    金額/右
            //y571 【期末】年末(4)                                               貸借金額_資産_23段目左    金額/左
            //y572 【期末】年末(4)                                               貸借金額_資産_23段目右    金額/右
            //y574 【期末】年末(4)                                               貸借金額_資産_段目合計左   金額/左
            //y576 【期末】年末(4)                                               貸借金額_資産_段目合計右   金額/右
            //y10891 【期末】年末(4)                                               貸借金額_資産_1段目左    金額/左
            //y10892 【期末】年末(4)                                               貸借金額_資産_1段目右    金額/右
            //y10893 【期末】年末(4)                                               貸借金額_資産_2段目左    金額/左
            //y10894 【期末】年末(4)                                               貸借金額_資産_2段目右    金額/右
            //y10895 【期末】年末(4)                                               貸借金額_資産_3段目左    金額/左
            //y10896 【期末】年末(4)                                               貸借金額_資産_3段目右    金額/右
            //y10897 【期末】年末(4)                                               貸借金額_資産_4段目左    金額/左
            //y10898 【期末】年末(4)                                               貸借金額_資産_4段目右    金額/右
            //y10899 【期末】年末(4)                                               貸借金額_資産_5段目左    金額/左
            //y10900 【期末】年末(4)                                               貸借金額_資産_5段目右    金額/右
            //y10901 【期末】年末(4)                                               貸借金額_資産_6段目左    金額/左
            //y10902 【期末】年末(4)                                               貸借金額_資産_6段目右    金額/右
            //y10903 【期末】年末(4)                                               貸借金額_資産_7段目左    金額/左
            //y10904 【期末】年末(4)                                               貸借金額_資産_7段目右    金額/右
            //y10905 【期末】年末(4)                                               貸借金額_資産_8段目左    金額/左
            //y10906 【期末】年末(4)                                               貸借金額_資産_8段目右    金額/右
            //y10907 【期末】年末(4)                                               貸借金額_資産_9段目左    金額/左
            //y10908 【期末】年末(4)                                               貸借金額_資産_9段目右    金額/右
            //y10909 【期末】年末(4)                                               貸借金額_資産_10段目左    金額/左
            //y10910 【期末】年末(4)                                               貸借金額_資産_10段目右    金額/右
            //y10911 【期末】年末(4)                                               貸借金額_資産_11段目左    金額/左
            //y10912 【期末】年末(4)                                               貸借金額_資産_11段目右    金額/右
            //y10913 【期末】年末(4)                                               貸借金額_資産_12段目左    金額/左
            //y10914 【期末】年末(4)                                               貸借金額_資産_12段目右    金額/右
            //y10915 【期末】年末(4)                                               貸借金額_資産_13段目左    金額/左
            //y10916 【期末】年末(4)                                               貸借金額_資産_13段目右    金額/右
            //y10917 【期末】年末(4)                                               貸借金額_資産_14段目左    金額/左
            //y10918 【期末】年末(4)                                               貸借金額_資産_14段目右    金額/右
            //y10919 【期末】年末(4)                                               貸借金額_資産_15段目左    金額/左
            //y10920 【期末】年末(4)                                               貸借金額_資産_15段目右    金額/右
            //y10921 【期末】年末(4)                                               貸借金額_資産_16段目左    金額/左
            //y10922 【期末】年末(4)                                               貸借金額_資産_16段目右    金額/右
            //y10923 【期末】年末(4)                                               貸借金額_資産_17段目左    金額/左
            //y10924 【期末】年末(4)                                               貸借金額_資産_17段目右    金額/右
            //y10925 【期末】年末(4)                                               貸借金額_資産_18段目左    金額/左
            //y10926 【期末】年末(4)                                               貸借金額_資産_18段目右    金額/右
            //y10927 【期末】年末(4)                                               貸借金額_資産_19段目左    金額/左
            //y10928 【期末】年末(4)                                               貸借金額_資産_19段目右    金額/右
            //y10929 【期末】年末(4)                                               貸借金額_資産_20段目左    金額/左
            //y10930 【期末】年末(4)                                               貸借金額_資産_20段目右    金額/右
            //y10931 【期末】年末(4)                                               貸借金額_資産_21段目左    金額/左
            //y10932 【期末】年末(4)                                               貸借金額_資産_21段目右    金額/右
            //y10933 【期末】年末(4)                                               貸借金額_資産_22段目左    金額/左
            //y10934 【期末】年末(4)                                               貸借金額_資産_22段目右    金額/右
            //y10935 【期末】年末(4)                                               貸借金額_資産_23段目左    金額/左
            //y10936 【期末】年末(4)                                               貸借金額_資産_23段目右    金額/右
            //y10938 【期末】年末(4)                                               貸借金額_資産_段目合計左   金額/左
            //y10940 【期末】年末(4)                                               貸借金額_資産_段目合計右   金額/右
            //発行元 株式会社日本デジタル研究所「令和2年分所得税の確定申告書の送信要領」4ページより
            // y597 貸借金額_資産_01E
            data.貸借金額_資産_01E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_01, 表示設定);

            // y598 貸借金額_資産_02E
            data.貸借金額_資産_02E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_02, 表示設定);

            // y599 貸借金額_資産_03E
            data.貸借金額_資産_03E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_03, 表示設定);

            // y600 貸借金額_資産_04E
            data.貸借金額_資産_04E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_04, 表示設定);

            // y601 貸借金額_資産_05E
            data.貸借金額_資産_05E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_05, 表示設定);

            // y602 貸借金額_資産_06E
            data.貸借金額_資産_06E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_06, 表示設定);

            // y603 貸借金額_資産_07E
            data.貸借金額_資産_07E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_07, 表示設定);

            // y604 貸借金額_資産_08E
            data.貸借金額_資産_08E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_08, 表示設定);

            // y605 貸借金額_資産_09E
            data.貸借金額_資産_09E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_09, 表示設定);

            // y606 貸借金額_資産_10E
            data.貸借金額_資産_10E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_10, 表示設定);

            // y607 貸借金額_資産_11E
            data.貸借金額_資産_11E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_11, 表示設定);

            // y608 貸借金額_資産_12E
            data.貸借金額_資産_12E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_12, 表示設定);

            // y609 貸借金額_資産_13E
            data.貸借金額_資産_13E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_13, 表示設定);

            // y610 貸借金額_資産_14E
            data.貸借金額_資産_14E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_14, 表示設定);

            // y611 貸借金額_資産_15E
            data.貸借金額_資産_15E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_15, 表示設定);

            // y612 貸借金額_資産_16E
            data.貸借金額_資産_16E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_16, 表示設定);

            // y613 貸借金額_資産_17E
            data.貸借金額_資産_17E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_17, 表示設定);

            // y614 貸借金額_資産_18E
            data.貸借金額_資産_18E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_18, 表示設定);

            // y615 貸借金額_資産_19E
            data.貸借金額_資産_19E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_19, 表示設定);

            // y616 貸借金額_資産_20E
            data.貸借金額_資産_20E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_20, 表示設定);

            // y617 貸借金額_資産_21E
            data.貸借金額_資産_21E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_21, 表示設定);

            // y618 貸借金額_資産_22E
            data.貸借金額_資産_22E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_22, 表示設定);

            // y619 貸借金額_資産_23E
            data.貸借金額_資産_23E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_23, 表示設定);

            // y620 貸借金額_資産_24E
            data.貸借金額_資産_24E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_24, 表示設定);

            // y622 貸借金額_資産_合計E
            data.貸借金額_資産_合計E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Shisan_EndAmount_Total, 表示設定);
        }
        /// <summary>
        /// 貸借金額_資産
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4_貸借期首負債資本(青色申告決算書_不動産所得用Page4 data, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            //y618 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_01B    1段目左    金額/左
            //y619 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_02B    1段目右    金額/右
            //y620 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_03B    2段目左    金額/左
            //y621 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_04B    2段目右    金額/右
            //y622 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_05B    3段目左    金額/左
            //y623 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_06B    3段目右    金額/右
            //y624 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_07B    4段目左    金額/左
            //y625 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_08B    4段目右    金額/右
            //y626 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_09B    5段目左    金額/左
            //y627 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_10B    5段目右    金額/右
            //y628 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_11B    6段目左    金額/左
            //y629 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_12B    6段目右    金額/右
            //y630 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_13B    7段目左    金額/左
            //y631 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_14B    7段目右    金額/右
            //y632 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_15B    8段目左    金額/左
            //y633 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_16B    8段目右    金額/右
            //y634 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_17B    9段目左    金額/左
            //y635 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_18B    9段目右    金額/右
            //y636 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_19B    10段目左    金額/左
            //y637 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_20B    10段目右    金額/右
            //y638 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_21B    11段目左    金額/左
            //y639 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_22B    11段目右    金額/右
            //y640 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_23B    12段目左    金額/左
            //y641 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_24B    12段目右    金額/右
            //y642 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_段目合計    金額/左
            //y644 (2頁目)【期首】年末/【期中】開始(9)                      貸借金額_負債資本_段目合計    金額/右
            //y11726 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_01B    左段目 金額/左
            //y11727 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_02B    右段目 金額/右
            //y11728 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_03B    左段目 金額/左
            //y11729 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_04B    右段目 金額/右
            //y11730 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_05B    左段目 金額/左
            //y11731 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_06B    右段目 金額/右
            //y11732 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_07B    左段目 金額/左
            //y11733 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_08B    右段目 金額/右
            //y11734 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_09B    左段目 金額/左
            //y11735 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_10B    右段目 金額/右
            //y11736 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_11B    左段目 金額/左
            //y11737 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_12B    右段目 金額/右
            //y11738 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_13B    左段目 金額/左
            //y11739 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_14B    右段目 金額/右
            //y11740 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_15B    左段目 金額/左
            //y11741 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_16B    右段目 金額/右
            //y11742 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_17B    左段目 金額/左
            //y11743 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_18B    右段目 金額/右
            //y11744 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_19B    左段目 金額/左
            //y11745 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_20B    右段目 金額/右
            //y11746 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_21B    左段目 金額/左
            //y11747 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_22B    右段目 金額/右
            //y11748 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_23B    左段目 金額/左
            //y11749 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_24B    右段目 金額/右
            //y11750 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_段目    金額/左
            //y11752 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_段目    金額/右
            //発行元 株式会社日本デジタル研究所「令和2年分所得税の確定申告書の送信要領」4ページより

            // y622 貸借金額_負債資本_01B
            data.貸借金額_負債資本_01B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_01,表示設定);

            // y624 貸借金額_負債資本_02B
            data.貸借金額_負債資本_02B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_02, 表示設定);

            // y626 貸借金額_負債資本_03B
            data.貸借金額_負債資本_03B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_03, 表示設定);

            // y628 貸借金額_負債資本_04B
            data.貸借金額_負債資本_04B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_04, 表示設定);

            // y630 貸借金額_負債資本_05B
            data.貸借金額_負債資本_05B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_05, 表示設定);

            // y632 貸借金額_負債資本_06B
            data.貸借金額_負債資本_06B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_06, 表示設定);

            // y634 貸借金額_負債資本_07B
            data.貸借金額_負債資本_07B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_07, 表示設定);

            // y636 貸借金額_負債資本_08B
            data.貸借金額_負債資本_08B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_08, 表示設定);

            // y638 貸借金額_負債資本_09B
            data.貸借金額_負債資本_09B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_09, 表示設定);

            // y640 貸借金額_負債資本_10B
            data.貸借金額_負債資本_10B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_10, 表示設定);

            // y642 貸借金額_負債資本_11B
            data.貸借金額_負債資本_11B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_11, 表示設定);

            // y644 貸借金額_負債資本_12B
            data.貸借金額_負債資本_12B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_12, 表示設定);

            // y646 貸借金額_負債資本_13B
            data.貸借金額_負債資本_13B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_13, 表示設定);

            // y648 貸借金額_負債資本_14B
            data.貸借金額_負債資本_14B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_14, 表示設定);

            // y650 貸借金額_負債資本_15B
            data.貸借金額_負債資本_15B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_15, 表示設定);

            // y652 貸借金額_負債資本_16B
            data.貸借金額_負債資本_16B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_16, 表示設定);

            // y654 貸借金額_負債資本_17B
            data.貸借金額_負債資本_17B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_17, 表示設定);

            // y656 貸借金額_負債資本_18B
            data.貸借金額_負債資本_18B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_18, 表示設定);

            // y658 貸借金額_負債資本_19B
            data.貸借金額_負債資本_19B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_19, 表示設定);

            // y660 貸借金額_負債資本_20B
            data.貸借金額_負債資本_20B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_20, 表示設定);

            // y662 貸借金額_負債資本_21B
            data.貸借金額_負債資本_21B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_21, 表示設定);

            // y664 貸借金額_負債資本_23B
            data.貸借金額_負債資本_23B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_23, 表示設定);

            // y666 貸借金額_負債資本_合計B
            data.貸借金額_負債資本_合計B = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_StartAmount_Total, 表示設定);
        }

        /// <summary>
        /// 貸借金額_資産
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4_貸借期末負債資本(青色申告決算書_不動産所得用Page4 data, Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定)
        {
            //y683 【期末】年末(4)                                               貸借金額_負債資本_01E    1段目左
            //y684 【期末】年末(4)                                               貸借金額_負債資本_02E    1段目右
            //y685 【期末】年末(4)                                               貸借金額_負債資本_03E    2段目左
            //y686 【期末】年末(4)                                               貸借金額_負債資本_04E    2段目右
            //y687 【期末】年末(4)                                               貸借金額_負債資本_05E    3段目左
            //y688 【期末】年末(4)                                               貸借金額_負債資本_06E    3段目右
            //y689 【期末】年末(4)                                               貸借金額_負債資本_07E    4段目左
            //y690 【期末】年末(4)                                               貸借金額_負債資本_08E    4段目右
            //y691 【期末】年末(4)                                               貸借金額_負債資本_09E    5段目左
            //y692 【期末】年末(4)                                               貸借金額_負債資本_10E    5段目右
            //y693 【期末】年末(4)                                               貸借金額_負債資本_11E    6段目左
            //y694 【期末】年末(4)                                               貸借金額_負債資本_12E    6段目右
            //y695 【期末】年末(4)                                               貸借金額_負債資本_13E    7段目左
            //y696 【期末】年末(4)                                               貸借金額_負債資本_14E    7段目右
            //y697 【期末】年末(4)                                               貸借金額_負債資本_15E    8段目左
            //y698 【期末】年末(4)                                               貸借金額_負債資本_16E    8段目右
            //y699 【期末】年末(4)                                               貸借金額_負債資本_17E    9段目左
            //y700 【期末】年末(4)                                               貸借金額_負債資本_18E    9段目右
            //y701 【期末】年末(4)                                               貸借金額_負債資本_19E    10段目左
            //y702 【期末】年末(4)                                               貸借金額_負債資本_20E    10段目右
            //y703 【期末】年末(4)                                               貸借金額_負債資本_21E    11段目左
            //y704 【期末】年末(4)                                               貸借金額_負債資本_22E    11段目右
            //y705 【期末】年末(4)                                               貸借金額_負債資本_23E    12段目左
            //y706 【期末】年末(4)                                               貸借金額_負債資本_24E    12段目右
            //y708 【期末】年末(4)                                               貸借金額_負債資本_段目合計 左   金額/左
            //y710 【期末】年末(4)                                               貸借金額_負債資本_段目合計 右   金額/右
            //y11765 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_01B    左段目 金額/左
            //y11766 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_02B    右段目 金額/右
            //y11767 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_03B    左段目 金額/左
            //y11768 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_04B    右段目 金額/右
            //y11769 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_05B    左段目 金額/左
            //y11770 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_06B    右段目 金額/右
            //y11771 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_07B    左段目 金額/左
            //y11772 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_08B    右段目 金額/右
            //y11773 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_09B    左段目 金額/左
            //y11774 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_10B    右段目 金額/右
            //y11775 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_11B    左段目 金額/左
            //y11776 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_12B    右段目 金額/右
            //y11777 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_13B    左段目 金額/左
            //y11778 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_14B    右段目 金額/右
            //y11779 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_15B    左段目 金額/左
            //y11780 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_16B    右段目 金額/右
            //y11781 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_17B    左段目 金額/左
            //y11782 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_18B    右段目 金額/右
            //y11783 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_19B    左段目 金額/左
            //y11784 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_20B    右段目 金額/右
            //y11785 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_21B    左段目 金額/左
            //y11786 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_22B    右段目 金額/右
            //y11787 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_23B    左段目 金額/左
            //y11788 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_24B    右段目 金額/右
            //y11789 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_段目    金額/左
            //y11791 【期首】年末/【期中】開始(9)                                  貸借金額_負債資本_段目    金額/右
            //発行元 株式会社日本デジタル研究所「令和2年分所得税の確定申告書の送信要領」4ページより

            // y682 貸借金額_負債資本_01E
            data.貸借金額_負債資本_01E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_01, 表示設定);

            // y684 貸借金額_負債資本_02E
            data.貸借金額_負債資本_02E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_02, 表示設定);

            // y686 貸借金額_負債資本_03E
            data.貸借金額_負債資本_03E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_03, 表示設定);

            // y688 貸借金額_負債資本_04E
            data.貸借金額_負債資本_04E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_04, 表示設定);

            // y690 貸借金額_負債資本_05E
            data.貸借金額_負債資本_05E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_05, 表示設定);

            // y692 貸借金額_負債資本_06E
            data.貸借金額_負債資本_06E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_06, 表示設定);

            // y694 貸借金額_負債資本_07E
            data.貸借金額_負債資本_07E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_07, 表示設定);

            // y696 貸借金額_負債資本_08E
            data.貸借金額_負債資本_08E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_08, 表示設定);

            // y698 貸借金額_負債資本_09E
            data.貸借金額_負債資本_09E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_09, 表示設定);

            // y700 貸借金額_負債資本_10E
            data.貸借金額_負債資本_10E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_10, 表示設定);

            // y702 貸借金額_負債資本_11E
            data.貸借金額_負債資本_11E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_11, 表示設定);

            // y704 貸借金額_負債資本_12E
            data.貸借金額_負債資本_12E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_12, 表示設定);

            // y706 貸借金額_負債資本_13E
            data.貸借金額_負債資本_13E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_13, 表示設定);

            // y708 貸借金額_負債資本_14E
            data.貸借金額_負債資本_14E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_14, 表示設定);

            // y710 貸借金額_負債資本_15E
            data.貸借金額_負債資本_15E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_15, 表示設定);

            // y712 貸借金額_負債資本_16E
            data.貸借金額_負債資本_16E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_16, 表示設定);

            // y714 貸借金額_負債資本_17E
            data.貸借金額_負債資本_17E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_17, 表示設定);

            // y716 貸借金額_負債資本_18E
            data.貸借金額_負債資本_18E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_18, 表示設定);

            // y718 貸借金額_負債資本_19E
            data.貸借金額_負債資本_19E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_19, 表示設定);

            // y720 貸借金額_負債資本_20E
            data.貸借金額_負債資本_20E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_20, 表示設定);

            // y722 貸借金額_負債資本_21E
            data.貸借金額_負債資本_21E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_21, 表示設定);

            // y724 貸借金額_負債資本_22E
            data.貸借金額_負債資本_22E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_22, 表示設定);

            // y726 貸借金額_負債資本_23E
            data.貸借金額_負債資本_23E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_23, 表示設定);

            // y728 貸借金額_負債資本_24E
            data.貸借金額_負債資本_24E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_24, 表示設定);

            // y730 貸借金額_負債資本_合計E
            data.貸借金額_負債資本_合計E = GetDecimalIfVisible(PsDataIdDef.B_Fudosan_Fusai_EndAmount_Total, 表示設定);
        }



        /// <summary>
        /// P1-87 特殊事情
        /// </summary>
        /// <param name="data"></param>
        private void LoadP4_特殊事情(青色申告決算書_不動産所得用Page4 data)
        {
            // Special-circumstance lines share item 11780, one row per index. Save_Page4 writes
            // back with the same id and index.
            for (int i = 0; i < data.特殊事情.Count; i++)
            {
                data.特殊事情[i].特殊事情.Value = outputMgr.GetString(PsDataIdDef.B_Fudosan_Note, i);
            }
        }
        #endregion パーツデータ更新

        #region 出力時の設定の更新

        /// <summary>
        /// コントロールで設定した内容をデータに反映します。
        /// </summary>
        public override void UpdateChohyoData(所得税申告書 data)
        {
            // Writes edited values back to the engine. Only Page2[0] and Page3[0] are written,
            // because the edited wage, family-employee, rent, interest and fee tables exist only
            // on the first page.
            ThrowIfDisposed();

            //データ反映用関数の呼び出し (出力用表示形式にしていない)
            Save_Page1(data.青色申告決算書_不動産所得用.Page1);
            // Rental income rows are not written here. They reach the engine through the rental
            // adapter when their area changes.
            Save_Page2(data.青色申告決算書_不動産所得用.Page2[0]);
            // Depreciation rows are not written back by this method. Only the rent, interest and
            // adviser fee tables on Page3[0] are.
            Save_Page3(data.青色申告決算書_不動産所得用.Page3[0]);
            // Page4 writes back only the special-circumstance lines. Balance sheet amounts are not
            // saved here.
            Save_Page4(data.青色申告決算書_不動産所得用.Page4);
        }

        /// <summary>
        /// Page1 編集データを帳表データに反映する。
        /// </summary>
        /// <param name="data"></param>
        private void Save_Page1(青色申告決算書_不動産所得用Page1 data)
        {
            //反映したいデータを元データへセット
            outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Chidai_FusaiRishiAmount,
                data.損益金額_24.ToNullOrValueDouble());
        }

        /// <summary>
        /// Page2 編集データを帳表データに反映する。
        /// </summary>
        /// <param name="data"></param>
        private void Save_Page2(青色申告決算書_不動産所得用Page2 data)
        {
            // Writes use the same item ids and row indexes that LoadPage2 reads, so a load
            // followed by a save round-trips the values.
            for (int i = 0; i < data.給料賃金内訳.Count; i++)
            {
                // y70 Page2_給料賃金内訳_氏名
                outputMgr.SetString(PsDataIdDef.B_Fudosan_Kyuryo_01, data.給料賃金内訳[i].氏名.Value, i);

                // y71 Page2_給料賃金内訳_年齢
                outputMgr.SetLong(PsDataIdDef.B_Fudosan_Kyuryo_02, data.給料賃金内訳[i].年齢.ToNullOrValueInt(), i);

                // y72 Page2_給料賃金内訳_従事月数
                outputMgr.SetLong(PsDataIdDef.B_Fudosan_Kyuryo_03, data.給料賃金内訳[i].従事月数.ToNullOrValueInt(), i);

                // y73 Page2_給料賃金内訳_給料賃金
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Kyuryo_04,
                    data.給料賃金内訳[i].給料賃金.ToNullOrValueDouble(), i);

                // y74 Page2_給料賃金内訳_賞与
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Kyuryo_05, data.給料賃金内訳[i].賞与.ToNullOrValueDouble(), i);

                // y76 Page2_給料賃金内訳_源泉徴収税額
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Kyuryo_07,
                    data.給料賃金内訳[i].源泉徴収税額.ToNullOrValueDouble(), i);
            }

            // y89 Page2_専従者給与_氏名
            outputMgr.SetString(PsDataIdDef.B_Fudosan_SenjuSha_01, data.専従者給与.氏名.Value);

            // y90 Page2_専従者給与_続柄
            outputMgr.SetString(PsDataIdDef.B_Fudosan_SenjuSha_02, data.専従者給与.続柄.Value);

            // y91 Page2_専従者給与_年齢
            outputMgr.SetLong(PsDataIdDef.B_Fudosan_SenjuSha_03, data.専従者給与.年齢.ToNullOrValueInt());

            // y92 Page2_専従者給与_従事月数
            outputMgr.SetLong(PsDataIdDef.B_Fudosan_SenjuSha_04, data.専従者給与.従事月数.ToNullOrValueInt());

            // y93 Page2_専従者給与_専従者給与
            outputMgr.SetDouble(PsDataIdDef.B_Fudosan_SenjuSha_05,
                data.専従者給与.専従者給与.ToNullOrValueDouble());

            // y94 Page2_専従者給与_賞与
            outputMgr.SetDouble(PsDataIdDef.B_Fudosan_SenjuSha_06, data.専従者給与.賞与.ToNullOrValueDouble());

            // y96 Page2_専従者給与_源泉徴収税額
            outputMgr.SetDouble(PsDataIdDef.B_Fudosan_SenjuSha_08,
                data.専従者給与.源泉徴収税額.ToNullOrValueDouble());
        }

        /// <summary>
        /// Page3 編集データを帳表データに反映する。
        /// </summary>
        /// <param name="data"></param>
        private void Save_Page3(青色申告決算書_不動産所得用Page3 data)
        {
            // Rent rows are written at the same indexes read in LoadPage3. The kind is converted
            // back with the inverse of the load conversion.
            for (int i = 0; i < data.地代家賃.Count; i++)
            {
                // y232 (2頁目)地代家賃_住所
                outputMgr.SetString(PsDataIdDef.B_Fudosan_Chidai_01_Address, data.地代家賃[i].住所.Value, i);

                // y233 (2頁目)地代家賃_氏名
                outputMgr.SetString(PsDataIdDef.B_Fudosan_Chidai_01_Name, data.地代家賃[i].氏名.Value, i);
                // y234 (2頁目)地代家賃_賃借物件及び家賃の内容
                outputMgr.SetString(PsDataIdDef.B_Fudosan_Chidai_02, data.地代家賃[i].賃借物件.Value, i);
                // y235 (2頁目)地代家賃_右／左
                outputMgr.SetKBN(PsDataIdDef.B_Fudosan_Chidai_03_KBN, YachinKBNFromType<青色申告決算書_不動産所得用Page3地代家賃権利金または更新料種別>(data.地代家賃[i].権利金または更新料.種別), i);
                // y236 (2頁目)地代家賃_金額
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Chidai_03_Amount, data.地代家賃[i].権利金または更新料.金額.ToNullOrValueDouble(), i);
                // y237 (2頁目)地代家賃_賃借料
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Chidai_03_ChinshakuAmount, data.地代家賃[i].賃借料.ToNullOrValueDouble(), i);
                // y238 (2頁目)地代家賃_必要経費算入額
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Chidai_04, data.地代家賃[i].必要経費算入額.ToNullOrValueDouble(), i);
            }

            // Interest rows are written back to items 11370 to 11374, the same ids LoadPage3
            // reads.
            for (int i = 0; i < data.借入金利子.Count; i++)
            {
                // y244 (2頁目)借入金利子_住所
                outputMgr.SetString(PsDataIdDef.B_Fudosan_Rishi_01_Address, data.借入金利子[i].住所.Value, i);

                // y245 (2頁目)借入金利子_氏名
                outputMgr.SetString(PsDataIdDef.B_Fudosan_Rishi_01_Name, data.借入金利子[i].氏名.Value, i);

                // y246 (2頁目)借入金利子_借入金の金額
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Rishi_02, data.借入金利子[i].借入金等の金額.ToNullOrValueDouble(), i);

                // y247 (2頁目)借入金利子_借入金利子
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Rishi_03, data.借入金利子[i].借入金利子.ToNullOrValueDouble(), i);

                // y248 (2頁目)借入金利子_必要経費算入額
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Rishi_04, data.借入金利子[i].必要経費算入額.ToNullOrValueDouble(), i);
            }

            // Adviser fee rows are written back to items 11390 to 11394, the same ids LoadPage3
            // reads.
            for (int i = 0; i < data.税理士等の報酬.Count; i++)
            {
                // y256 (2頁目)税理士等の報酬_住所
                outputMgr.SetString(PsDataIdDef.B_Fudosan_Zeirishi_01_Address, data.税理士等の報酬[i].住所.Value, i);

                // y257 (2頁目)税理士等の報酬_氏名
                outputMgr.SetString(PsDataIdDef.B_Fudosan_Zeirishi_01_Name, data.税理士等の報酬[i].氏名.Value, i);

                // y258 (2頁目)税理士等の報酬_報酬等の金額
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Zeirishi_02, data.税理士等の報酬[i].報酬等の金額.ToNullOrValueDouble(), i);

                // y259 (2頁目)税理士等の報酬_必要経費算入額
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Zeirishi_03, data.税理士等の報酬[i].必要経費算入額.ToNullOrValueDouble(), i);

                // y260 (2頁目)税理士等の報酬_源泉徴収税額
                outputMgr.SetDouble(PsDataIdDef.B_Fudosan_Zeirishi_04, data.税理士等の報酬[i].源泉徴収税額.ToNullOrValueDouble(), i);
            }
        }

        /// <summary>
        /// Page4 編集データを帳表データに反映する。
        /// </summary>
        /// <param name="data"></param>
        private void Save_Page4(青色申告決算書_不動産所得用Page4 data)
        {
            // y1200 P4-87 特殊事情
            for (int i = 0; i < data.特殊事情.Count; i++)
            {
                // Each special-circumstance line is written to item 11780 at its row index, the
                // same slot LoadP4_特殊事情 reads.
                outputMgr.SetString(PsDataIdDef.B_Fudosan_Note, data.特殊事情[i].特殊事情.Value, i);
            }
        }
        #endregion 出力時の設定の更新

        #region アダプター
        /// <summary>
        /// 不動産情報を読み込む
        /// （すべてのページで使用可能な構成に変更）
        /// </summary>
        public override void SetupFudosanShotokuMapping(bool isETax, int countPerPage)
        {
            // Must run before LoadPage2, because it sets the row count per page and so the page
            // count that LoadPage2 loops over.
            ThrowIfDisposed();

            // The e-filing flag and rows per page decide how the adapter's rows are split into
            // pages.
            fudosanPager.Setup(isETax, countPerPage, fudosanAdapter);
           
        }
        #endregion アダプター

        #region アダプターデータ更新
        /// <summary>
        /// アダプターデータ更新（コントロールのデータ更新に合わせたタイミングでリロードする）
        /// </summary>
        public override void ReloadSeparatelyCache()
        {
            // The shared caches are reloaded first, then the rental adapter. This keeps the
            // adapter's rows and totals in line with the refreshed engine data.
            ThrowIfDisposed();

            base.ReloadSeparatelyCache();

            // After this reload, the next Page2 load reads fresh rows and totals from the adapter.
            fudosanAdapter.ReloadCache();
        }
        #endregion アダプターデータ更新
    }
}
