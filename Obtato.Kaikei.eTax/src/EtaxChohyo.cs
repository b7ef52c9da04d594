/*
 * Loads the income-tax return data for e-Tax output and holds it as an XML-serializable object
 * whose root element is "eTax". Load is the entry point: it loads the output-form, office and
 * e-Tax settings, builds the tax-return model, fills in individual numbers, totals the data, keeps
 * the forms that apply and drops the ones the form selection excludes. It then derives the notice
 * list, the postal code and the submission-omission flags. SetEtaxSoshinhyoData is meant to run
 * after Load, because it and its helpers read BHyo, which Load assigns. KaikeiVersionMgr reads the
 * running executable's file version, which decides how individual numbers are loaded.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using System.Xml.Serialization;
using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Library.Wrapper;

namespace Obtato.Kaikei.eTax
{
    /// <summary>
    /// Public fields and properties become XML content when serialized; members marked XmlIgnore
    /// stay in memory only and are not written out.
    /// </summary>
    [XmlRoot(ElementName = "eTax", IsNullable = false)]
    public class EtaxChohyo
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object during
        /// deserialization.
        /// </summary>
        public EtaxChohyo()
        {
        }

        /// <summary>
        /// Only one of each pair of financial-statement forms is assigned, by SetShohyoData: the
        /// blue-return forms when the office is set to blue return, otherwise the 収支内訳書 forms.
        /// Forms that don't apply stay null.
        /// </summary>
        public Shotoku.Data.青色申告決算書_一般用 AoshinIppan;
        public Shotoku.Data.青色申告決算書_不動産所得用 AoshinFudosan;
        public Shotoku.Data.青色申告決算書_農業所得用 AoshinNogyo;
        /// <summary>
        /// No agricultural 収支内訳書 field exists, so the agriculture flag is ignored for non-blue
        /// returns.
        /// </summary>
        public Shotoku.Data.収支内訳書_一般用 ShiroIppan;
        public Shotoku.Data.収支内訳書_不動産所得用 ShiroFudosan;

        /// <summary>
        /// Assigned in SetShohyoData from the loaded data and then trimmed in Load according to
        /// 帳票選択. Every later step in Load and in the submission-sheet methods reads it.
        /// </summary>
        public Shotoku.Data.申告書B BHyo;

        /// <summary>
        /// 帳票エラー情報オブジェクト
        /// </summary>
        [XmlIgnore]
        internal IETax帳票エラー情報 帳票エラー情報;

        /// <summary>
        /// Deferred LINQ query assigned at the end of Load. It is evaluated each time it is
        /// enumerated, against the notice dictionary that the model filled.
        /// </summary>
        [XmlIgnore]
        internal IEnumerable<Shotoku.お知らせ項目> お知らせ項目一覧
        {
            get;
            private set;
        }
        /// <summary>
        /// Result of the blue-return special deduction check, taken from the model after the data
        /// has been totalled.
        /// </summary>
        [XmlIgnore]
        internal Shotoku.青色申告特別控除エラー 青色申告特別控除エラー { get; private set; }

        /// <summary>
        /// Number of land-and-building transfer detail sheets kept. It is set to 0 when that form
        /// is not selected, and otherwise to the selected count.
        /// </summary>
        [XmlIgnore]
        internal int 譲渡所得の内訳書_土地建物用_作成枚数 { get; private set; }


        /// <summary>
        /// These settings objects start as fresh instances, so Load can call their Load methods
        /// without a null check.
        /// </summary>
        public JigyoshoSettei Jigyosho = new JigyoshoSettei();

        public EtaxSettei Settei = new EtaxSettei();

        public EtaxOutputChohyo Chohyo = new EtaxOutputChohyo();

        public EtaxSoshinhyo EtaxSoshinhyo = new EtaxSoshinhyo();
        public Etax提出省略書類 Etax提出省略書類 = new Etax提出省略書類();

        /// <summary>
        /// データロードタイミングでイベント共有するイベントハンドラ
        /// </summary>
        internal event EventHandler<ChohyoDataLoadedEventArgs> ChohyoDataLoaded;

        /// <summary>
        /// Raised after SumUpAll, with the totalled data. ChohyoDataLoaded fires earlier with data
        /// that has not yet been totalled.
        /// </summary>
        internal event EventHandler<ChohyoDataLoadedEventArgs> SummedUp;

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void Load()
        {
            // Order matters here: ClearUnUseItem needs the office settings that Jigyosho.Load
            // reads. Settei is loaded before the model runs, so later assignments to kojinBango
            // and the zip codes take precedence over, or fill gaps in, the stored settings.
            Chohyo.Load();
            Jigyosho.Load();
            Chohyo.ClearUnUseItem(this.Jigyosho);
            Settei.Load();

            //お知らせ用辞書
            IDictionary<お知らせメッセージID, お知らせ項目> omdic = new SortedDictionary<お知らせメッセージID, お知らせ項目>();

            // A new error-info object is created on each Load. Its output filter is derived from
            // the Chohyo just loaded, so it reflects the current form selection.
            帳票エラー情報 = new ETax帳票エラー情報();
            帳票エラー情報.出力フィルター = ETax帳票エラー情報Util.FilterChohyo(this.Chohyo);

            // The model depends on the adapter container, the settings model and the
            // individual-number model. Nested using blocks dispose them in reverse order, so all
            // three outlive the model.
            using (KessanshoAdapterContainer con = KessanshoAdapterContainer.Create())
            using (申告設定_Model sm = new 申告設定_Model())
            using (個人番号_Model kojinMd = 個人番号_Model.Factory(sm))
            using (所得税申告書_Model model = 所得税申告書_Model.Factory(con, omdic, sm, 帳票エラー情報, kojinMd))
            {
                //Load時には更新は行わない
                var data = model.LoadData(isEtax: true);
                var dataChanged = model.データ更新が発生したか;
                model.ReloadCache();

                //マイナンバー設定ファイルの読み込み
                //(ver23.00.00.00 のデフォルトのマイナンバーを利用していない、マイナンバー設定ファイルの読み込み必要な更新であったら)
                if (KaikeiVersionMgr.Major > 23 || (KaikeiVersionMgr.Major == 23 && KaikeiVersionMgr.Minor > 0))
                {
                    // Runs when the executable's file version is later than 23.0, for example 23.1
                    // or 24.0. In that case the number comes from kojinMd and LoadMyNumber fills
                    // the data. For version 23.0 or earlier, the numbers are copied from the
                    // MyNumberServiceProxy set instead.
                    Settei.kojinBango = kojinMd.GetMyNumber();
                    kojinMd.LoadMyNumber(data, true);
                }
                else
                {
                    var proxy = new MyNumberServiceProxy();
                    MyNumberSet set = proxy.GetMyNumberSet();

                    this.SetMyNumber個人番号(data, Settei, kojinMd.GetMyNumber());
                    this.SetMyNumber配偶者(data, set.Haigusha);
                    this.SetMyNumber扶養親族(data, set.FuyoShinzoku);
                    this.SetMyNumber事業専従者(data, set.JigyoSenjusha);
                }
                // Subscribers receive the data before totalling, right after the individual
                // numbers have been filled in.
                this.ChohyoDataLoaded?.Invoke(this, new ChohyoDataLoadedEventArgs(data));


                // Totalled for e-Tax output, as the forms were loaded.
                model.SumUpAll(ref data, isEtax: true);

                // data is passed to SumUpAll by ref, so this event carries whatever reference
                // SumUpAll left in data.
                this.SummedUp?.Invoke(this, new ChohyoDataLoadedEventArgs(data));

                this.SetEtaxNumber(data); //これはロードされたデータの加工になるので、model.SumUpAll()を呼び出した後で行う
                //個人番号出力状況の設定
                if (KaikeiVersionMgr.Major > 26 || (KaikeiVersionMgr.Major == 26 && KaikeiVersionMgr.Minor >= 1))
                {
                    // Only for file version 26.1 or later; for example, 26.0 skips this call.
                    kojinMd.Set個人番号出力状況(data);
                }

                // Must run before the pruning below, because this call assigns BHyo, which the
                // pruning modifies.
                this.SetShohyoData(data, con.JigyoshoAdp);

                // 第三表～第四表・確定申告書付表・
                // 譲渡所得の内訳書・先物取引に係る雑所得等の金額の計算明細書の
                // 作成条件に基づいて作成対象外の帳票をnullに
                if (data.AsV20() != null)
                {
                    // Each unchecked selection nulls the matching pages of BHyo, so those forms
                    // are not output.
                    Shotoku.Data.申告設定.帳票選択 帳票選択 = data.AsV20().帳票選択;
                    if (!帳票選択.第三表)
                    {
                        this.BHyo.AsV20().Shinkoku3 = null;
                    }

                    if (!帳票選択.第四表)
                    {
                        this.BHyo.AsV20().Shinkoku4Page1 = null;
                        this.BHyo.AsV20().Shinkoku4Page2 = null;
                    }

                    if (!帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用)
                    {
                        this.BHyo.AsV20().FuhyoPage1 = null;
                        this.BHyo.AsV20().FuhyoPage2 = null;
                    }

                    if (!帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
                    {
                        this.BHyo.AsV20().JotoPage1 = null;
                        this.BHyo.AsV20().JotoPage2 = null;
                    }

                    if (!帳票選択.譲渡所得の内訳書_土地_建物用)
                    {
                        this.BHyo.AsV20().TochiTate = null;
                        譲渡所得の内訳書_土地建物用_作成枚数 = 0;
                    }
                    else
                    {
                        // Trims the land-and-building sheet list down to the selected count. For
                        // example, with a count of 2 and 4 sheets, index 2 is removed twice and 2
                        // sheets remain. If the list already has no more entries than the count,
                        // nothing is removed.
                        this.譲渡所得の内訳書_土地建物用_作成枚数 = 帳票選択.土地建物用作成枚数;
                        while (譲渡所得の内訳書_土地建物用_作成枚数 < this.BHyo.AsV20().TochiTate.Count)
                        {
                            this.BHyo.AsV20().TochiTate.RemoveAt(譲渡所得の内訳書_土地建物用_作成枚数);
                        }
                    }

                    // The futures-trading forms are only pruned when BHyo is the 申告書B_V10 type.
                    if (this.BHyo is 申告書B_V10)
                    {
                        if (!帳票選択.先物取引に係る雑所得等の金額の計算明細書)
                        {
                            this.BHyo.AsV100().SakimonoMeisai = null;
                        }

                        if (!帳票選択.確定申告書付表_先物取引に係る繰越損失用)
                        {
                            this.BHyo.AsV100().SakimonoFuhyo = null;
                        }
                    }
                }

                this.青色申告特別控除エラー = model.Check青色申告特別控除(data);
            }


            // The upper and lower address lines of page 1 are joined into one string before the
            // area code is derived from them.
            this.Settei.SetJisAreaCodeOfJan1st(this.BHyo.Page1.平成XX年1月1日の住所_上段.Value + this.BHyo.Page1.平成XX年1月1日の住所_下段.Value);

            //お知らせ用辞書からデータ取得
            this.お知らせ項目一覧 = from bm in Chohyo.SelectBootModules()
                                    from om in お知らせ項目.FiletrMessage(omdic, bm).Values
                                    select om;

            //BHyoがあれば未設定の郵便番号をBHyo.Page1から設定。
            if (this.BHyo != null)
            {
                // Zip codes from page 1 only fill settings that are null or empty, so a stored
                // value is never overwritten.
                if (this.BHyo.Page1 != null)
                {
                    if (string.IsNullOrEmpty(this.Settei.zipCode1))
                    {
                        this.Settei.zipCode1 = this.BHyo.Page1.郵便番号_郵便区番号;
                    }
                    if (string.IsNullOrEmpty(this.Settei.zipCode2))
                    {
                        this.Settei.zipCode2 = this.BHyo.Page1.郵便番号_町域番号;
                    }
                }
            }
            // Runs last because it reads the page-1, page-2 and deduction data of the BHyo that
            // was assigned and trimmed above.
            this.SetEtax提出省略書類();
        }

        /// <summary>
        /// Both steps read 申告書等送信票設定 from BHyo, so Load must have run first. The second step
        /// appends to the その他の書類 lists without clearing them, so each call adds entries again.
        /// </summary>
        internal void SetEtaxSoshinhyoData()
        {
            this.SetEtaxSoshinhyoData_提出書類_特記事項();
            this.SetEtaxSoshinhyoData_その他書類();
        }

        /// <summary>
        /// 【提出書類】一面・二面（特記事項）
        /// </summary>
        private void SetEtaxSoshinhyoData_提出書類_特記事項()
        {
            // Each 提出区分 value is looked up by its document ID in the BHyo settings list.
            var model1 = this.EtaxSoshinhyo.一面;

            // 申告書（第一表・第二表）
            model1.申告書_第一表_第二表 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.第一表第二表);
            // 第三表（分離課税用）
            model1.申告書_第三表_分離課税用 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.第三表);
            // 第四表（損失申告用）
            model1.申告書_第四表_損失申告用 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.第四表);

            // 決算書（収支内訳書 一般用）
            model1.決算書_収支内訳書_一般用 =
                this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.青色決算書_一般用)
                | this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.収支内訳書_一般用);
            // 決算書（収支内訳書 農業所得用）
            model1.決算書_収支内訳書_農業所得用 =
                this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.青色決算書_農業所得用);
            // 決算書（収支内訳書 不動産所得用）
            model1.決算書_収支内訳書_不動産所得用 =
                this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.青色決算書_不動産所得用)
                | this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.収支内訳書_不動産所得用);

            // 所得の内訳書
            model1.所得の内訳書 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.所得の内訳書);
            // 確定申告書付表（譲渡所得の内訳書 土地建物用）
            model1.確定申告書付表_譲渡所得の内訳書_土地建物用 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.確定申告書付表_譲渡所得の内訳書土地建物用);
            // 確定申告書付表（譲渡所得の内訳書 総合譲渡用）
            model1.確定申告書付表_譲渡所得の内訳書_総合譲渡用 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.確定申告書付表_譲渡所得の内訳書総合譲渡用);

            // 株式等に係る譲渡所得等の計算明細書
            model1.株式等に係る譲渡所得等の計算明細書 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.株式等に係る譲渡所得等の計算明細書);
            // 居住用財産の譲渡損失等に関する明細書等
            model1.居住用財産の譲渡損失等に関する明細書等 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.居住用財産の譲渡損失等に関する明細書等);

            // 医療費控除に添付する書類等（医療費控除の明細書・セルフメディケーション税制の明細書・医療費通知）
            model1.医療費控除の明細書_セルフメディケーション税制の明細書_医療費通知 =
                this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.医療費控除の明細書)
                | this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.セルフメディケーション税制の明細書)
                | this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.医療費通知);
            // 医療費控除に添付する書類等（医療費控除を受けるために必要な医師等が発行した証明書等）
            model1.医療費控除を受けるために必要な医師等が発行した証明書等 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.医療費控除を受けるために必要な医師等が発行した証明書等);
            // 医療費控除に添付する書類等（セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類）
            model1.セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.セルフメディケーション税制に係る一定の取組を行ったことを明らかにする書類);
            // 社会保険料控除に添付する書類等（社会保険料の支払額を証する書類）
            model1.社会保険料の支払額を証する書類 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.社会保険料控除の支払証明書);
            // 小規模企業共済等掛金控除に添付する書類等（小規模企業共済等掛金の支払額を証する書類）
            model1.小規模企業共済等掛金の支払額を証する書類 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.小規模企業共済支払証明書);
            // 生命保険料控除・地震保険料控除に添付する書類等（生命保険料・地震保険料等の支払額を証する書類）
            model1.生命保険料_地震保険料等の支払額を証する書類 =
                this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.生命保険料控除_地震保険料控除の証明書類等_生命保険)
                | this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.生命保険料控除_地震保険料控除の証明書類等_地震保険);

            // 寄附金控除・政党等寄附金特別控除に添付する書類等（寄附金の受領証等・寄附金・政党等寄附金特別控除に関する書類）
            model1.寄附金の受領証等_寄附金_政党等寄附金特別_控除に関する書類 =
                this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.寄附金)
                | this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.政党等寄附金);
            // 特定増改築等・住宅借入金等特別控除に添付する書類等（特定増改築等・住宅借入金等特別控除に関する書類等）
            model1.特定増改築等_住宅借入金等特別控除に関する書類等 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.特定増改築等_住宅借入金等特別控除に関する書類等);
            // その他（不動産登記簿謄本・抄本・登記事項証明書）
            model1.不動産登記簿謄本_抄本_登記事項証明書 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.不動産登記簿謄本);

            // その他（特例適用のための証明書等）
            model1.特例適用のための証明書等 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.特例適用のための証明書等);

            // （収支内訳書 業務に係る雑所得用）
            model1.収支内訳書_業務に係る雑所得用 = this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.収支内訳書_業務に係る雑所得用);

            // 特記事項
            model1.特記事項 = this.BHyo.AsV80().申告書等送信票設定.特記事項;
        }

        /// <summary>
        /// 【その他書類】一面・二面
        /// </summary>
        private void SetEtaxSoshinhyoData_その他書類()
        {
            // Fixed documents come first, then user-entered ones. The 一面 holds at most five
            // entries in total, and the rest spill over to the 二面.
            var soshinhyoSettei = this.BHyo.AsV80().申告書等送信票設定;
            var model1 = this.EtaxSoshinhyo.一面;
            var model2 = this.EtaxSoshinhyo.二面;

            // 確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用
            if ((this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.所得の内訳書を除くその他の関係書類_確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用) & 1) != 0)
            {
                model1.その他の書類.Add(new 送信票_その他の書類
                {
                    関係項目等 = "譲渡所得関係",
                    書類名 = "確定申告書付表（上場株式等に係る譲渡損失の損益通算及び繰越控除用）",
                    提出区分 = 1,
                });
            }

            // 先物取引に係る雑所得等の金額の計算明細書
            if ((this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.所得の内訳書を除くその他の関係書類_先物取引に係る雑所得等の金額の計算明細書) & 1) != 0)
            {
                model1.その他の書類.Add(new 送信票_その他の書類
                {
                    関係項目等 = "譲渡所得関係",
                    書類名 = "先物取引に係る雑所得等の金額の計算明細書",
                    提出区分 = 1,
                });
            }

            // 確定申告書付表（先物取引に係る繰越損失用）
            if ((this.SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId.所得の内訳書を除くその他の関係書類_確定申告書付表_先物取引に係る繰越損失用) & 1) != 0)
            {
                model1.その他の書類.Add(new 送信票_その他の書類
                {
                    関係項目等 = "譲渡所得関係",
                    書類名 = "確定申告書付表（先物取引に係る繰越損失用）",
                    提出区分 = 1,
                });
            }

            foreach (var その他の書類 in soshinhyoSettei.その他の書類リスト)
            {
                // User rows with an empty or null document name are skipped entirely.
                if (string.IsNullOrEmpty(その他の書類.書類名))
                {
                    continue;
                }
                var その他の書類1men = new 送信票_その他の書類
                {
                    関係項目等 = その他の書類.関係項目等,
                    書類名 = その他の書類.書類名,
                    提出区分 = その他の書類.提出区分,
                };

                // The fixed entries above count toward the five on the 一面. For example, if two
                // fixed entries were added, the first three named user rows go on the 一面 and any
                // later rows go on the 二面.
                if (model1.その他の書類.Count < 5)
                {
                    model1.その他の書類.Add(その他の書類1men);
                }
                else
                {
                    model2.その他の書類.Add(その他の書類1men);
                }
            }
        }

        /// <summary>
        /// 【提出書類】提出区分取得
        /// </summary>
        private int SetEtaxSoshinhyoData_提出区分取得(SoshinhyoId shoruiId)
        {
            var soshinhyoSettei = this.BHyo.AsV80().申告書等送信票設定;

            // Single expects exactly one entry with this ID. With none, or with more than one, it
            // throws InvalidOperationException.
            var result = soshinhyoSettei.提出書類リスト.Single(item => item.書類ID == (int)shoruiId);
            return result.提出区分;
        }

        /// <summary>
        /// 提出省略書類設定
        /// </summary>
        private void SetEtax提出省略書類()
        {
            // Each helper sets its own Output flags from the BHyo data and its 提出省略 settings.
            this.SetEtax社会保険料等に係る控除証明書等の記載事項();
            this.SetEtax医療費に係る使用証明書等の記載事項();
            this.SetEtax寄附金の受領証等の記載事項();
        }

        /// <summary>
        /// 社会保険料等に係る控除証明書等の記載事項
        /// </summary>
        private void SetEtax社会保険料等に係る控除証明書等の記載事項()
        {
            // 作成省略計算
            if (this.BHyo.Page1.差引金額.AsV80().小計_編集)
            {
                // When the subtotal has been edited by hand, all four flags and the combined
                // Output are left as they were.
                return;
            }

            this.SetEtax社会保険料等に係る控除証明書等の記載事項_社会保険料();
            this.SetEtax社会保険料等に係る控除証明書等の記載事項_小規模企業共済等();
            this.SetEtax社会保険料等に係る控除証明書等の記載事項_生命保険料();
            this.SetEtax社会保険料等に係る控除証明書等の記載事項_地震保険料();

            // The combined flag is true if any one of the four categories is marked for omission.
            this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output = this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output社会保険料
                || this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output生命保険料
                || this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output地震保険料
                || this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output小規模企業共済等;
        }

        /// <summary>
        /// 社会保険料等に係る控除証明書等の記載事項_社会保険料
        /// </summary>
        private void SetEtax社会保険料等に係る控除証明書等の記載事項_社会保険料()
        {
            var model = this.BHyo.AsV100().社会保険料情報;
            // Starts at 0, and null amounts are filtered out, so the sum never becomes null. If
            // model is null the total stays 0, so the 提出省略 branch only runs with a non-null model.
            decimal? 支払保険料 = 0;
            if (null != model)
            {
                foreach (var 社会保険料支払証明書 in model.証明書記載事項.Where(x => x.支払保険料.HasValue))
                {
                    支払保険料 = 支払保険料 + 社会保険料支払証明書.支払保険料;
                }
            }

            if (支払保険料 > 0)
            {
                // For example, certificates of 12000 and 3000 give 15000, which is above 0, so the
                // flag mirrors the model's 提出省略.
                this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output社会保険料 = model.提出省略;
            }
            else
            {
                this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output社会保険料 = false;
            }
        }

        /// <summary>
        /// 社会保険料等に係る控除証明書等の記載事項_小規模企業共済等
        /// </summary>
        private void SetEtax社会保険料等に係る控除証明書等の記載事項_小規模企業共済等()
        {
            var model = this.BHyo.AsV100().小規模企業共済情報;
            // Same totalling rule as for social insurance: null amounts are skipped, and a null
            // model leaves the total at 0.
            decimal? 支払掛金 = 0;
            if (null != model)
            {
                foreach (var 小規模企業共済支払証明書 in model.証明書記載事項.Where(x => x.支払掛金.HasValue))
                {
                    支払掛金 = 支払掛金 + 小規模企業共済支払証明書.支払掛金;
                }
            }

            if (支払掛金 > 0)
            {
                this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output小規模企業共済等 = model.提出省略;
            }
            else
            {
                this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output小規模企業共済等 = false;
            }
        }

        /// <summary>
        /// 社会保険料等に係る控除証明書等の記載事項_生命保険料
        /// </summary>
        private void SetEtax社会保険料等に係る控除証明書等の記載事項_生命保険料()
        {
            var model = this.BHyo.AsV100().生命保険料情報;
            if (null != model)
            {
                // The flag can only become true if at least one certificate is marked as 源泉徴収票.
                var 生命保険料控除証明書 = model.証明書記載事項.FirstOrDefault(x => x.年末調整 == 年末調整等での申告.源泉徴収票);
                if (生命保険料控除証明書 != null)
                {
                    // The page-2 amounts that are not from year-end adjustment are totalled. LINQ
                    // Sum over nullable decimals skips nulls and gives 0 when every value is null;
                    // for example, 40000, null and 10000 give 50000.
                    var 生命保険料 = new decimal?[]
                    {
                        this.BHyo.Page2Main.AsV90().生命保険料控除_一般_うち年末調整等以外_新,
                        this.BHyo.Page2Main.AsV90().生命保険料控除_一般_うち年末調整等以外,
                        this.BHyo.Page2Main.AsV90().生命保険料控除_個人年金_うち年末調整等以外_新,
                        this.BHyo.Page2Main.AsV90().生命保険料控除_個人年金_うち年末調整等以外,
                        this.BHyo.Page2Main.AsV90().生命保険料控除_介護医療_うち年末調整等以外_新,
                    }.Sum();
                    if (生命保険料 > 0)
                    {
                        // True only when the withholding slip was not entered and omission is
                        // requested.
                        this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output生命保険料 = model.源泉徴収票の入力 == false && model.提出省略;
                    }
                    else
                    {
                        this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output生命保険料 = false;
                    }
                }
                else
                {
                    this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output生命保険料 = false;
                }
            }
            else
            {
                this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output生命保険料 = false;
            }
        }

        /// <summary>
        /// 社会保険料等に係る控除証明書等の記載事項_地震保険料
        /// </summary>
        private void SetEtax社会保険料等に係る控除証明書等の記載事項_地震保険料()
        {
            var model = this.BHyo.AsV100().地震保険料情報;
            if (null != model)
            {
                var 地震保険料控除証明書 = model.証明書記載事項.FirstOrDefault(x => x.年末調整 == 年末調整等での申告.源泉徴収票);
                if (地震保険料控除証明書 != null)
                {
                    // Only the earthquake and old long-term non-life amounts count here, using the
                    // same null-skipping Sum.
                    var 地震保険料 = new decimal?[]
                    {
                        this.BHyo.Page2Main.AsV90().地震保険料控除_地震保険_うち年末調整等以外,
                        this.BHyo.Page2Main.AsV90().地震保険料控除_旧長期損害_うち年末調整等以外,
                    }.Sum();
                    if (地震保険料 > 0)
                    {
                        this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output地震保険料 = model.源泉徴収票の入力 == false && model.提出省略;
                    }
                    else
                    {
                        this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output地震保険料 = false;
                    }
                }
                else
                {
                    this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output地震保険料 = false;
                }
            }
            else
            {
                this.Etax提出省略書類.社会保険料等に係る控除証明書等の記載事項.Output地震保険料 = false;
            }
        }

        /// <summary>
        /// 医療費に係る使用証明書等の記載事項
        /// </summary>
        private void SetEtax医療費に係る使用証明書等の記載事項()
        {
            var model = this.BHyo.AsV20().Iryouhi.AsV90();
            // This method only ever sets Output to true. When self-medication is chosen, or no
            // notice amount or detail row exists, Output keeps its current value.
            if (!model.セルフメディケーション税制の適用を受ける)
            {
                // Any one of the three medical-expense notice amounts, or at least one detail row,
                // is enough, as long as 提出省略 is also true.
                if ((model.医療費通知_額.HasValue ||
                   model.医療費通知_支払った額.HasValue ||
                   model.医療費通知_補填される金額.HasValue ||
                   model.明細.Count > 0) && model.提出省略 == true)
                {
                    this.Etax提出省略書類.医療費に係る使用証明書等の記載事項.Output = true;
                }
            }
        }

        /// <summary>
        /// 寄附金の受領証等の記載事項
        /// </summary>
        private void SetEtax寄附金の受領証等の記載事項()
        {
            var model = this.BHyo.AsV100().寄附金情報;
            if (null != model)
            {
                // The flag follows 提出省略 only when the donation deduction on page 1 is greater than
                // 0.
                if (this.BHyo.Page1.AsV60().差引金額.寄附金控除_16 > 0)
                {
                    this.Etax提出省略書類.寄附金の受領証等の記載事項.Output = model.提出省略;
                }
                else
                {
                    this.Etax提出省略書類.寄附金の受領証等の記載事項.Output = false;
                }
            }
            else
            {
                this.Etax提出省略書類.寄附金の受領証等の記載事項.Output = false;
            }
        }

        /// <summary>
        /// 帳票データの設定
        /// </summary>
        private void SetShohyoData(所得税申告書 data, IJigyoshoSetteiAdapterWrapper adapter)
        {
            // 決算書
            if (adapter.ShinkokuKind == ShinkokuKind.青色)
            {
                // The checks are independent, so an office with several income types gets several
                // statement forms assigned.
                if (adapter.IsIppan)
                {
                    this.AoshinIppan = data.青色申告決算書_一般用;
                }
                if (adapter.IsFudosan || adapter.IsFudosanKengyo)
                {
                    this.AoshinFudosan = data.青色申告決算書_不動産所得用;
                }
                if (adapter.IsNogyo)
                {
                    this.AoshinNogyo = data.青色申告決算書_農業所得用;
                }
            }
            else//収支内訳書
            {
                // For a non-blue return, only the general and real-estate 収支内訳書 forms are taken.
                if (adapter.IsIppan)
                {
                    this.ShiroIppan = data.収支内訳書_一般用;
                }
                if (adapter.IsFudosan || adapter.IsFudosanKengyo)
                {
                    this.ShiroFudosan = data.収支内訳書_不動産所得用;
                }
            }

            //次に申告書Ｂをセット
            this.BHyo = data.申告書B;
        }

        public Boolean HasOutputChohyo
        {
            get
            {
                // True when Chohyo holds at least one entry.
                return 0 < Chohyo.Count;
            }
        }

        /// <summary>
        /// 各帳票選択状態を記録しておく。
        /// </summary>
        public virtual void MarkTimestamp()
        {
            // The form selections are stamped with the local current time.
            Chohyo.MarkTimestamp(DateTime.Now);
        }

        /// <summary>
        /// 本人の個人番号を設定
        /// </summary>
        private void SetMyNumber個人番号(Shotoku.Data.所得税申告書 data, EtaxSettei Settei, string myNumber)
        {
            // The same number is written both to page 1 and to the settings, so the two agree.
            data.申告書B.Page1.AsV60().個人番号.Value = myNumber;
            Settei.kojinBango = myNumber;
        }

        /// <summary>
        /// 配偶者の個人番号を設定
        /// </summary>
        private void SetMyNumber配偶者(Shotoku.Data.所得税申告書 data, string myNumber)
        {
            Shotoku.Data.申告書B_ダイアログ本人該当事項等_V2_0 model = data.申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;
            // The number is only written when the spouse record is the V3_0 type; otherwise it is
            // left unset.
            if (model.配偶者 is Shotoku.Data.申告書B_ダイアログ本人該当事項等配偶者_V3_0)
            {
                model.配偶者.AsV30().個人番号.Value = myNumber;
            }
        }

        /// <summary>
        /// 扶養親族の個人番号を設定
        /// </summary>
        private void SetMyNumber扶養親族(Shotoku.Data.所得税申告書 data, List<string> fuyoShinzoku)
        {
            Shotoku.Data.申告書B_ダイアログ本人該当事項等_V2_0 model = data.申告書B.申告書B_スライディングボード.本人該当事項等_V2_0;
            // Only the first dependent's type is checked, and every entry is then treated as V3_0.
            // The i-th dependent gets fuyoShinzoku[i], so the list must have at least as many
            // entries as there are dependents.
            if (model.扶養親族_V2_0[0] is Shotoku.Data.申告書B_ダイアログ本人該当事項等扶養親族_V3_0)
            {
                int i = 0;
                foreach (Shotoku.Data.申告書B_ダイアログ本人該当事項等扶養親族_V2_0 fuyo in model.扶養親族_V2_0)
                {
                    fuyo.AsV30().個人番号.Value = fuyoShinzoku[i];
                    i++;
                }
            }
        }

        /// <summary>
        /// 事業専従者の個人番号を設定
        /// </summary>
        private void SetMyNumber事業専従者(Shotoku.Data.所得税申告書 data, List<string> jigyoSenjusha)
        {
            Shotoku.Data.申告書B_ダイアログ事業専従者 model = data.申告書B.申告書B_スライディングボード.事業専従者;
            if (model is Shotoku.Data.申告書B_ダイアログ事業専従者_V4_0)
            {
                Shotoku.Data.申告書B_ダイアログ事業専従者_V4_0 model1 = (model as Shotoku.Data.申告書B_ダイアログ事業専従者_V4_0).AsV40();
                // Only the first salary row's type is checked. The i-th row gets jigyoSenjusha[i],
                // so the list needs at least as many entries as there are rows.
                if (model1.専従者給与内訳[0] is Shotoku.Data.申告書B_ダイアログ事業専従者専従者給与内訳_V4_0)
                {
                    int i = 0;
                    foreach (Shotoku.Data.申告書B_ダイアログ事業専従者専従者給与内訳 senjushaNaiyaku in model1.専従者給与内訳)
                    {
                        senjushaNaiyaku.AsV40().個人番号.Value = jigyoSenjusha[i];
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// 本人配偶者フラグ、個人番号設定
        /// </summary>
        /// <param name="data">出力データ</param>
        private void SetEtaxNumber(所得税申告書 data)
        {
            //配偶者控除の個人番号設定
            data.申告書B.Page2Main.AsV60().配偶者控除_個人番号_eTax用.Value = data.申告書B.Page2Main.AsV60().配偶者控除_個人番号.Value;

            //各第二表の個人番号をeTax用に設定
            foreach (Shotoku.Data.申告書BPage2 page2 in data.申告書B.Page2)
            {
                //扶養控除
                foreach (Shotoku.Data.申告書BPage2扶養控除_V2_0 fuyo in page2.AsV60().扶養控除_V2)
                {
                    // For each page-2 instance, the individual numbers of dependents, dependents
                    // under 16 and family employees are copied into their e-Tax fields.
                    fuyo.個人番号_eTax用 = fuyo.個人番号;
                }
                //住民税・１６歳未満の扶養親族
                foreach (Shotoku.Data.申告書BPage2住民税_16歳未満の扶養親族_V2_0 hu16 in page2.AsV60().住民税_16歳未満の扶養親族_V2)
                {
                    hu16.個人番号_eTax用 = hu16.個人番号;
                }
                //事業専従者
                foreach (Shotoku.Data.申告書BPage2事業専従者_V2_0 jigyo in page2.AsV60().事業専従者_V2)
                {
                    jigyo.個人番号_eTax用 = jigyo.個人番号;
                }
            }

            {
                // The resident-tax spouse number is copied only when page 2 converts to the V7_0
                // form.
                Shotoku.Data.申告書BPage2_V7_0 model = data.申告書B.Page2Main.AsV70();
                if (model != null)
                {
                    //住民税・配偶者欄
                    model.住民税_同一生計配偶者.個人番号_eTax用.Value = model.住民税_同一生計配偶者.個人番号.Value;
                }
            }
        }

        /// <summary>
        /// Version numbers are read from the current process's main-module file version on every
        /// access. Major and Minor are therefore separate reads of the same file version.
        /// </summary>
        internal static class KaikeiVersionMgr
        {
            public static int Major
            {
                [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
                get
                {
                    return System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo.FileMajorPart;
                }
            }
            public static int Minor
            {
                [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
                get
                {
                    return System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo.FileMinorPart;
                }
            }
            public static int Private
            {
                [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
                get
                {
                    return System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo.FilePrivatePart;
                }
            }
        }
    }
}
