/*
 * Hosts many WCF service contracts in one singleton object and hands each operation to a
 * business-logic object resolved from the container, usually wrapped in the base class's Execute.
 * For some calls the address the request came in on picks the logic: segments of the endpoint URI
 * decide where phone numbers are read from, which account-settings or financial-statement logic
 * answers (through suffix-keyed dictionaries), and the version number given to the settings and
 * 申告書B logic. Calls made through this class's own Execute overrides rebuild those dictionaries
 * first. Calls written as base.Execute skip that step. Several logic getters stamp the current
 * accounting major and minor version onto the instance they resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using log4net;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl.ImplBase;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceContract;
using ResourcesB = Obtato.Kaikei.Shotoku.Models.BizService.Properties.Resources;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl
{
    using static Obtato.Kaikei.Shotoku.Data.申告設定;

    /// <summary>
    /// 各サービス共通の処理を実装したクラスを提供します
    /// </summary>
    [ServiceBehavior(
        IncludeExceptionDetailInFaults = true, 
        InstanceContextMode = InstanceContextMode.Single, 
        UseSynchronizationContext = true)]
    public class IntegralServiceImpl :
        ServiceImplBase,
        IDataCheckService,
        IDisposable,
        IEtaxSetteiService,
        IEtaxStatusService,
        IFudosanShotokuService,
        IJigyoshoSetteiService,
        IKanjoKamokuService,
        ITsukibetuKamokuService,
        IKessanshoService,
        IShinkokuSetteiService,
        IShinkokuSetteiService_V2_0,
        IShinkokuSetteiService_V3_0,
        IShinkokuSetteiService_V4_0,
        IShinkokuSetteiService_V5_0,
        IShinkokushoBService,
        IUserLogService,
        IHelpService
    {
        /// <summary>
        /// Static, so all calls share it. The 勘定科目 Get/Set pair and every method in the 申告設定 region
        /// write Start and End debug lines with it, and only Get also logs the field name it was
        /// given.
        /// </summary>
        private static readonly ILog _log = Obtato.Kaikei.Logger.Logger.GetLogger();

        /// <summary>
        /// 所得税申告書Bのバージョン毎のサービス名
        /// </summary>
        private static readonly string[] UriVersionsForShinkokushoB = new string[]
        {
            ServiceResources.英字サービス名_申告書B,
            ServiceResources.英字サービス名_申告書B_V2,
            ServiceResources.英字サービス名_申告書B_V3,
            ServiceResources.英字サービス名_申告書B_V4,
            ServiceResources.英字サービス名_申告書B_V5,
            ServiceResources.英字サービス名_申告書B_V6,
            ServiceResources.英字サービス名_申告書B_V7,
            ServiceResources.英字サービス名_申告書B_V8,
            ServiceResources.英字サービス名_申告書B_V9,
            ServiceResources.英字サービス名_申告書B_V10,
            ServiceResources.英字サービス名_申告書B_V11,
            ServiceResources.英字サービス名_申告書B_V12,
            ServiceResources.英字サービス名_申告書B_V13,
            ServiceResources.英字サービス名_申告書B_V14,
            ServiceResources.英字サービス名_申告書B_V15
        };

        /// <summary>
        /// 申告設定のバージョン毎のサービス名
        /// </summary>
        private static readonly string[] UriVersionsForShinkokuSettei = new string[]
        {
            ServiceResources.英字サービス名称_申告設定,
            ServiceResources.英字サービス名称_申告設定_V2,
            ServiceResources.英字サービス名称_申告設定_V3,
            ServiceResources.英字サービス名称_申告設定_V4,
            ServiceResources.英字サービス名称_申告設定_V5
        };

        /// <summary>
        /// 電話番号を取得するサービス名
        /// </summary>
        private static readonly string[] ServiceNameArrayForTelNo = new string[]
        {
            ServiceResources.英字サービス名称_eTax設定,
            ServiceResources.英字サービス名称_事業所設定
        };

        /// <summary>
        /// 勘定科目設定のサービス名
        /// </summary>
        private static readonly string[] ServiceNameArrayForKanjoKamoku = new string[]
        {
            ServiceResources.英字サービス名_勘定科目設定
        };

        /// <summary>
        /// 勘定科目設定のサフィックス
        /// </summary>
        private static readonly string[] ServiceSuffixArrayForKanjoKamoku = new string[]
        {
            ServiceResources.サフィックス_勘定科目_一般,
            ServiceResources.サフィックス_勘定科目_農業,
            ServiceResources.サフィックス_勘定科目_不動産,
            ServiceResources.サフィックス_勘定科目_不動産兼業
        };

        /// <summary>
        /// 決算書のサービス名
        /// </summary>
        private static readonly string[] ServiceNameArrayForKessansho = new string[]
        {
            ServiceResources.英字サービス名_決算書
        };

        /// <summary>
        /// 決算書のサフィックス
        /// </summary>
        private static readonly string[] ServiceSuffixArrayForKessansho = new string[]
        {
            ServiceResources.サフィックス_決算書_青一,
            ServiceResources.サフィックス_決算書_青農,
            ServiceResources.サフィックス_決算書_青不,
            ServiceResources.サフィックス_決算書_白一,
            ServiceResources.サフィックス_決算書_白不,
            ServiceResources.サフィックス_決算書_青不兼業,
            ServiceResources.サフィックス_決算書_白不兼業
        };

        #region Dispose関連


        /// <summary>
        /// Set once by Dispose(bool) and never reset. Its only effect is to make later Dispose
        /// calls return early.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// リソースの解放を実行する
        /// </summary>
        public void Dispose()
        {
            // Forwards with disposing set to true. The private overload does not read that
            // argument, so setting the flag is the whole effect of disposing.
            Dispose(true);
        }

        /// <summary>
        /// リソースの解放を行う
        /// </summary>
        /// <param name="disposing">マネージリソースの解放を行うどうか</param>
        private void Dispose(bool disposing)
        {
            // Repeated Dispose calls stop here, so the flag assignment below runs at most once per
            // instance. With InstanceContextMode.Single the host creates one instance and serves
            // every endpoint from it.
            if (disposed) return;

            disposed = true;
        }

        #endregion Dispose関連

        #region データ整合性チェック

        /// <summary>
        /// データ整合性チェックロジック
        /// </summary>
        private Models.BizService.BizLogic.IDataCheckLogic dataCheckLogic
        {
            // Each read calls container.Resolve again rather than caching. The data-check methods
            // below all reach the logic through this getter.
            get
            {
                var result = container.Resolve<Models.BizService.BizLogic.IDataCheckLogic>();
                // Both version numbers are written on every access, overwriting whatever the
                // resolved object held, so the logic always works with the accounting version
                // current at call time.
                result.KaikeiMajorVersion = KaikeiVersionMgr.Major;
                result.KaikeiMinorVersion = KaikeiVersionMgr.Minor;
                return result;
            }
        }

        /// <summary>
        /// 繰戻（還付金）の区分リストを取得します
        /// </summary>
        /// <returns>
        /// 繰戻（還付金）の区分リスト
        /// </returns>
        public IDictionary<int, int> GetKurimodoshiAmountKubun()
        {
            // Calls ServiceImplBase.Execute directly through base, so this class's Execute
            // override and its InitHashTables step are skipped. The data-check logic reads neither
            // dictionary, so the skip does not matter here.
            return base.Execute(() =>
                dataCheckLogic.GetKurimodoshiAmountKubun()
            );
        }

        /// <summary>
        /// 繰越（還付金）の区分リストを取得します
        /// </summary>
        /// <returns>
        /// 繰越（還付金）区分リスト
        /// </returns>
        public IDictionary<int, int> GetKuriireAmountKubun()
        {
            // Same path as the 繰戻 query. The key-to-value map built by the logic goes back to the
            // caller unchanged, and an empty map is passed through as is.
            return base.Execute(() =>
                dataCheckLogic.GetKuriireAmountKubun()
            );
        }

        /// <summary>
        /// 専従者給与の区分リストを取得する
        /// </summary>
        /// <returns>
        /// 専従者給与の区分リスト
        /// </returns>
        public IDictionary<int, int> GetSenjuuKyuuyo()
        {
            // The 専従者給与 map is produced entirely by the data-check logic. This method adds only
            // the Execute wrapper around the single call.
            return base.Execute(() =>
                dataCheckLogic.GetSenjuuKyuuyo()
            );
        }

        /// <summary>
        /// 普通償却費の金額リストを取得する
        /// </summary>
        /// <returns>
        /// 普通償却費の金額リスト
        /// </returns>
        public double?[] GetFutsuShokyakuAmounts(bool isMain)
        {
            // isMain is forwarded untouched, and this method gives the flag no meaning of its own.
            // The nullable entries of the returned array come straight from the logic, so callers
            // must handle null elements.
            return base.Execute(() =>
                dataCheckLogic.GetFutsuShokyakuAmounts(isMain)
            );
        }

        /// <summary>
        /// 所得税の控除前の金額を取得する
        /// </summary>
        /// <returns>
        /// 所得税の控除前の金額
        /// </returns>
        public double GetKojomaeAmount(bool isMain)
        {
            // The amount before deduction and the deduction itself (next method) come from two
            // separate service calls. Each call resolves and version-stamps its own logic instance
            // through the getter.
            return base.Execute(() =>
                dataCheckLogic.GetKojomaeAmount(isMain)
            );
        }

        /// <summary>
        /// 所得税の控除金額を取得する
        /// </summary>
        /// <returns>
        /// 所得税の控除金額
        /// </returns>
        public double GetKojoAmount(bool isMain)
        {
            // Forwards isMain the same way as GetKojomaeAmount, so the two amounts are computed
            // for the same side only when the caller passes the same flag to both.
            return base.Execute(() =>
                dataCheckLogic.GetKojoAmount(isMain)
            );
        }

        /// <summary>
        /// データが変更されているかを判定する
        /// </summary>
        /// <returns>
        /// 変更されている場合True、そうでなければFalse
        /// </returns>
        public bool IsDataChanged()
        {
            // The changed-or-not answer depends wholly on the state the resolved logic reads.
            // Nothing in this class records changes.
            return base.Execute(() =>
                dataCheckLogic.IsDataChanged()
            );
        }

        /// <summary>
        /// 不整合が発生していないかを判定する
        /// </summary>
        /// <returns>
        /// 整合が取れている場合True、そうでなければFalse
        /// </returns>
        public bool IsValidBeginBalance()
        {
            // The opening-balance check and the balance check in the next method are separate
            // operations, and neither calls the other here.
            return base.Execute(() =>
                dataCheckLogic.IsValidBeginBalance()
            );
        }

        /// <summary>
        /// 不整合が発生していないかを判定する
        /// </summary>
        /// <returns>
        /// 整合が取れている場合True、そうでなければFalse
        /// </returns>
        public bool IsValidBalance()
        {
            // Returns the logic's verdict directly. Per the remark on IsValidFukugoZandaka, this
            // check can itself produce check-error output, so the order in which a caller runs
            // these checks matters.
            return base.Execute(() =>
                dataCheckLogic.IsValidBalance()
            );
        }

        /// <summary>
        /// 整合性チェックエラーが出力されているかを判定する
        /// </summary>
        /// <returns>
        /// エラーが出力されている場合True、そうでなければFalse
        /// </returns>
        /// <remarks>
        /// 直前のチェックでIsValidBalance ()を呼ぶと、その判定でチェックエラーの出力が行われるため
        /// 判定しない
        /// </remarks>
        public bool IsValidFukugoZandaka()
        {
            // This method does not call IsValidBalance itself. Keeping the two checks in the order
            // the remark describes is the caller's job.
            return base.Execute(() =>
                dataCheckLogic.IsValidFukugoZandaka()
            );
        }

        /// <summary>
        /// 不整合が発生していないかを判定する
        /// </summary>
        /// <returns>
        /// 整合が取れている場合True、そうでなければFalse
        /// </returns>
        public bool IsValidMikakuteiKanjo()
        {
            // Forwarded as a single logic call, with no extra handling of the result.
            return base.Execute(() =>
                dataCheckLogic.IsValidMikakuteiKanjo()
            );
        }

        /// <summary>
        /// 承認済みの事業所かどうかを判別
        /// </summary>
        /// <returns>
        /// 承認済みの事業所の場合True、そうでなければFalse
        /// </returns>
        public bool IsValidShonin()
        {
            // The approval check for the office is forwarded as is. Its counterpart for earlier
            // fiscal years follows.
            return base.Execute(() =>
                dataCheckLogic.IsValidShonin()
            );
        }

        /// <summary>
        /// 前年以前に承認してあるかを判定
        /// </summary>
        /// <returns>
        /// 整合が取れている場合True、そうでなければFalse
        /// </returns>
        public bool IsValidShoninPrevNendo()
        {
            // Kept separate from IsValidShonin so a caller can tell current approval apart from
            // approval in a prior year.
            return base.Execute(() =>
                dataCheckLogic.IsValidShoninPrevNendo()
            );
        }

        /// <summary>
        /// 白色の残高の整合性を判定する
        /// </summary>
        /// <returns>
        /// 判定結果
        /// </returns>
        public int[] IsValidZandakaShiroiro(bool isMain)
        {
            // Despite the Is prefix this returns an int array, not a bool. The array is handed
            // back exactly as the logic built it, and isMain is forwarded untouched.
            return base.Execute(() =>
                dataCheckLogic.IsValidZandakaShiroiro(isMain)
            );
        }

        /// <summary>
        /// 科目名を取得する
        /// </summary>
        /// <returns>科目名を取得する</returns>
        public string GetFukugoKamokuName()
        {
            // Takes no argument, so which account's name comes back is decided inside the logic.
            // GetKamokuName below takes an explicit ID instead.
            return base.Execute(() =>
                dataCheckLogic.GetFukugoKamokuName()
            );
        }

        /// <summary>
        /// 科目名を取得する
        /// </summary>
        /// <param name="id">科目ID</param>
        /// <returns>科目名</returns>
        public string GetKamokuName(int id)
        {
            // id is not range-checked here. Any validation or lookup failure comes from the logic
            // and is handled by the base Execute.
            return base.Execute(() =>
                 dataCheckLogic.GetKamokuName(id)
            );
        }

        /// <summary>
        /// 貸借対照表の増減金額合計が０かを判定
        /// </summary>
        /// <returns>
        /// ０の時のみTrue
        /// </returns>
        public bool IsValidUsageLimitShiwake()
        {
            // The summary says true only when the balance-sheet change total is zero. That
            // comparison happens inside the logic, and this wrapper adds nothing to it.
            return base.Execute(() =>
                dataCheckLogic.IsValidUsageLimitShiwake()
            );
        }

        #endregion データ整合性チェック

        #region e-Tax設定

        /// <summary>
        /// e-Tax設定ロジック
        /// </summary>
        private Contract.ServiceContract.IEtaxSetteiLogic eTaxSetteiLogic
        {
            // Unlike the data-check getter, this one resolves without stamping version numbers.
            // Each Get and Set below resolves again, so whether a setter's write is seen by a
            // later getter depends on how the container registers this type.
            get
            {
                return container.Resolve<Contract.ServiceContract.IEtaxSetteiLogic>();
            }
        }
        
        /// <summary>
        /// 納税地を取得します。
        /// </summary>
        /// <returns>納税地</returns>
        public string GetAddr()
        {
            // The e-Tax settings getters and setters below follow one pattern. The getter returns
            // the logic property inside the generic Execute, and the setter assigns it inside the
            // Action overload.
            return base.Execute(() =>
                eTaxSetteiLogic.addr
            );
        }

        /// <summary>
        /// 納税地を設定します。
        /// </summary>
        /// <param name="value">納税地</param>
        public void SetAddr(string value)
        {
            // The setter lambda is a statement block, so the Action overload of base.Execute is
            // chosen and nothing is returned to the caller.
            base.Execute(() =>
            {
                eTaxSetteiLogic.addr = value;
            });
        }

        /// <summary>
        /// e-Taxフリガナを取得します
        /// </summary>
        /// <returns>e-Taxフリガナ</returns>
        public string GetFurigana()
        {
            // Reads the stored reading of the name through a freshly resolved logic.
            return base.Execute(() =>
                eTaxSetteiLogic.furigana
            );
        }

        /// <summary>
        /// e-Taxフリガナを設定します
        /// </summary>
        /// <param name="value">e-Taxフリガナ</param>
        public void SetFurigana(string value)
        {
            base.Execute(() =>
            {
                eTaxSetteiLogic.furigana = value;
            });
        }

        /// <summary>
        /// 住所・居所の市区町村コードを取得します。
        /// </summary>
        /// <returns>市区町村コード</returns>
        public string GetJisAreaCode()
        {
            // Pairs with SearchJISAreaCode further down, which derives a code from an address.
            // This getter only returns the stored value.
            return base.Execute(() =>
                eTaxSetteiLogic.jisAreaCode
            );
        }

        /// <summary>
        /// 住所・居所の市区町村コードを設定します。
        /// </summary>
        /// <param name="value">市区町村コード</param>
        public void SetJisAreaCode(string value)
        {
            // Stores the code as given. This method does not check it against SearchJISAreaCode or
            // against the prefecture code.
            base.Execute(() =>
            {
                eTaxSetteiLogic.jisAreaCode = value;
            });
        }

        /// <summary>
        /// 局署コードを取得します。
        /// </summary>
        /// <returns>局署コード</returns>
        public string GetKyokushoCode()
        {
            // The office code is held as a string here, while the tax-office code further down is
            // an int.
            return base.Execute(() =>
                eTaxSetteiLogic.kyokushoCode
            );
        }

        /// <summary>
        /// 局署コードを設定します。
        /// </summary>
        /// <param name="value">局署コード</param>
        public void SetKyokushoCode(string value)
        {
            base.Execute(() =>
            {
                eTaxSetteiLogic.kyokushoCode = value;
            });
        }

        /// <summary>
        /// e-Taxサービスでの連絡先の氏名を取得します。
        /// </summary>
        /// <returns>連絡先の氏名</returns>
        public string GetName()
        {
            // Reads and writes a contact name kept in the e-Tax logic. It is not the business
            // owner name from the 事業所 logic.
            return base.Execute(() =>
                eTaxSetteiLogic.name
            );
        }

        /// <summary>
        /// e-Taxサービスでの連絡先の氏名を設定します。
        /// </summary>
        /// <param name="value">連絡先の氏名</param>
        public void SetName(string value)
        {
            base.Execute(() =>
            {
                eTaxSetteiLogic.name = value;
            });
        }

        /// <summary>
        /// 都道府県コードを取得します。
        /// </summary>
        /// <returns>都道府県コード</returns>
        public int GetPrefCode()
        {
            // The prefecture code is an int, unlike the municipality code, which is a string.
            return base.Execute(() =>
                eTaxSetteiLogic.prefCode
            );
        }

        /// <summary>
        /// 都道府県コードを設定します。
        /// </summary>
        /// <param name="value">都道府県コード</param>
        public void SetPrefCode(int value)
        {
            base.Execute(() =>
            {
                eTaxSetteiLogic.prefCode = value;
            });
        }

        /// <summary>
        /// ソフトウェア名称を取得します。
        /// </summary>
        /// <returns>ソフトウェア名称</returns>
        public string GetSoftNM()
        {
            // The software name is readable and writable through the service like any other e-Tax
            // field.
            return base.Execute(() =>
                eTaxSetteiLogic.softNM
            );
        }

        /// <summary>
        /// ソフトウェア名称を設定します。
        /// </summary>
        /// <param name="value">ソフトウェア名称</param>
        public void SetSoftNM(string value)
        {
            base.Execute(() =>
            {
                eTaxSetteiLogic.softNM = value;
            });
        }

        /// <summary>
        /// 税務署に提出する書類に関する連絡先①を設定します。
        /// </summary>
        /// <param name="value">税務署に提出する書類に関する連絡先①</param>
        public void SetTelNo1(string value)
        {
            base.Execute(() =>
            {
                // Phone setters always write to the e-Tax logic, whichever endpoint is called. The
                // matching GetTelNo1 reads from the e-Tax logic or the 事業所 logic depending on the
                // endpoint URI.
                eTaxSetteiLogic.telNo1 = value;
            });
        }

        /// <summary>
        /// 税務署に提出する書類に関する連絡先②を設定します。
        /// </summary>
        /// <param name="value">税務署に提出する書類に関する連絡先②</param>
        public void SetTelNo2(string value)
        {
            base.Execute(() =>
            {
                // Same as SetTelNo1, for the second part of the number. GetTelNo2 is the reader.
                eTaxSetteiLogic.telNo2 = value;
            });
        }

        /// <summary>
        /// 税務署に提出する書類に関する連絡先③を設定します。
        /// </summary>
        /// <param name="value">税務署に提出する書類に関する連絡先③</param>
        public void SetTelNo3(string value)
        {
            base.Execute(() =>
            {
                // Same as SetTelNo1, for the third part of the number. GetTelNo3 is the reader.
                eTaxSetteiLogic.telNo3 = value;
            });
        }

        /// <summary>
        /// e-Tax利用者識別番号を取得します。
        /// </summary>
        /// <returns>e-Tax利用者識別番号</returns>
        public string GetUserCode()
        {
            // The e-Tax user identification number is passed through as a string, with no
            // formatting or length handling in this class.
            return base.Execute(() =>
                eTaxSetteiLogic.userCode
            );
        }

        /// <summary>
        /// e-Tax利用者識別番号を設定します。
        /// </summary>
        /// <param name="value">e-Tax利用者識別番号</param>
        public void SetUserCode(string value)
        {
            base.Execute(() =>
            {
                eTaxSetteiLogic.userCode = value;
            });
        }

        /// <summary>
        /// 税務署コードを取得します。
        /// </summary>
        /// <returns>税務署コード</returns>
        public int GetZeimushoCode()
        {
            // Int counterpart of the string office code above, stored and read without conversion.
            return base.Execute(() =>
                eTaxSetteiLogic.zeimushoCode
            );
        }

        /// <summary>
        /// 税務署コードを設定します。
        /// </summary>
        /// <param name="value">税務署コード</param>
        public void SetZeimushoCode(int value)
        {
            base.Execute(() =>
            {
                eTaxSetteiLogic.zeimushoCode = value;
            });
        }

        /// <summary>
        /// 納税地郵便番号①を取得します。
        /// </summary>
        /// <returns>納税地郵便番号①</returns>
        public string GetZipCode1()
        {
            // The postal code is split into two string parts. Each part has its own getter and
            // setter, and no joining happens here.
            return base.Execute(() =>
                eTaxSetteiLogic.zipCode1
            );
        }

        /// <summary>
        /// 納税地郵便番号①を設定します。
        /// </summary>
        /// <param name="value">納税地郵便番号①</param>
        public void SetZipCode1(string value)
        {
            base.Execute(() =>
            {
                eTaxSetteiLogic.zipCode1 = value;
            });
        }

        /// <summary>
        /// 納税地郵便番号②を取得します。
        /// </summary>
        /// <returns>納税地郵便番号②</returns>
        public string GetZipCode2()
        {
            return base.Execute(() =>
                eTaxSetteiLogic.zipCode2
            );
        }

        /// <summary>
        /// 納税地郵便番号②を設定します。
        /// </summary>
        /// <param name="value">納税地郵便番号②</param>
        public void SetZipCode2(string value)
        {
            // Writes only the second part of the postal code. The first part stays as it was.
            base.Execute(() =>
            {
                eTaxSetteiLogic.zipCode2 = value;
            });
        }

        /// <summary>
        /// e-Tax用の住所,居所1より市区町村コードを検索
        /// </summary>
        /// <param name="strAddress">住所,居所1</param>
        /// <returns>市区町村コード</returns>
        public string SearchJISAreaCode(string strAddress)
        {
            // The address string is forwarded unchanged, and the logic returns the municipality
            // code it finds. This method does not store the result through SetJisAreaCode.
            return base.Execute(() =>
                eTaxSetteiLogic.SearchJISAreaCode(strAddress)
            );
        }

        /// <summary>
        /// 消費税届出書等簡便送付対象を取得します。
        /// </summary>
        /// <returns>消費税届出書等簡便送付対象</returns>
        public int GetNotifyShohiKanpu()
        {
            // The 簡便送付対象 flags below are plain ints. What each value means is decided by the logic
            // and its callers, not by this class.
            return base.Execute(() =>
                eTaxSetteiLogic.notifyShohiKanpu
            );
        }

        /// <summary>
        /// 消費税確定申告書簡便送付対象を取得します。
        /// </summary>
        /// <returns>消費税確定申告書簡便送付対象</returns>
        public int GetNotifyShohiKasan()
        {
            return base.Execute(() =>
                eTaxSetteiLogic.notifyShohiKasan
            );
        }

        /// <summary>
        /// 所得税届出書等簡便送付対象を取得します。
        /// </summary>
        /// <returns>所得税届出書等簡便送付対象</returns>
        public int GetNotifvelleVexKanpu()
        {
            // One of three income-tax flags (Kanpu, Yotei, Kasan), each with its own getter and
            // setter pair.
            return base.Execute(() =>
                eTaxSetteiLogic.notifvelleVexKanpu
            );
        }

        /// <summary>
        /// 所得税確定申告書（予定納税）簡便送付対象を取得します。
        /// </summary>
        /// <returns>所得税確定申告書（予定納税）簡便送付対象</returns>
        public int GetNotifvelleVexYotei()
        {
            return base.Execute(() =>
                eTaxSetteiLogic.notifvelleVexYotei
            );
        }

        /// <summary>
        /// 所得税確定申告書（簡便送付対象）簡便送付対象を取得します。
        /// </summary>
        /// <returns>所得税確定申告書（簡便送付対象）簡便送付対象</returns>
        public int GetNotifvelleVexKasan()
        {
            // Read separately from the Yotei flag even though both concern the income-tax final
            // return.
            return base.Execute(() =>
                eTaxSetteiLogic.notifvelleVexKasan
            );
        }

        /// <summary>
        /// 消費税届出書等簡便送付対象を設定します。
        /// </summary>
        /// <param name="value">消費税届出書等簡便送付対象</param>
        public void SetNotifyShohiKanpu(int value)
        {
            base.Execute(() =>
            {
                // Assigns the consumption-tax notification flag. Like every setter here, it
                // changes only that one property.
                eTaxSetteiLogic.notifyShohiKanpu = value;
            });
        }

        /// <summary>
        /// 消費税確定申告書簡便送付対象を設定します。
        /// </summary>
        /// <param name="value">消費税確定申告書簡便送付対象</param>
        public void SetNotifyShohiKasan(int value)
        {
            base.Execute(() =>
            {
                eTaxSetteiLogic.notifyShohiKasan = value;
            });
        }

        /// <summary>
        /// 所得税届出書等簡便送付対象を設定します。
        /// </summary>
        /// <param name="value">所得税届出書等簡便送付対象</param>
        public void SetNotifvelleVexKanpu(int value)
        {
            base.Execute(() =>
            {
                // Income-tax counterpart of SetNotifyShohiKanpu.
                eTaxSetteiLogic.notifvelleVexKanpu = value;
            });
        }

        /// <summary>
        /// 所得税確定申告書（予定納税）簡便送付対象を設定します。
        /// </summary>
        /// <param name="value">所得税確定申告書（予定納税）簡便送付対象</param>
        public void SetNotifvelleVexYotei(int value)
        {
            base.Execute(() =>
            {
                // Writes the 予定納税 flag only. The other two income-tax flags are not touched.
                eTaxSetteiLogic.notifvelleVexYotei = value;
            });
        }

        /// <summary>
        /// 所得税確定申告書（簡便送付対象）簡便送付対象を設定します。
        /// </summary>
        /// <param name="value">所得税確定申告書（簡便送付対象）簡便送付対象</param>
        public void SetNotifvelleVexKasan(int value)
        {
            base.Execute(() =>
            {
                // Last of the five flag setters.
                eTaxSetteiLogic.notifvelleVexKasan = value;
            });
        }


        #endregion eTax設定

        #region e-Tax状態

        /// <summary>
        /// e-Tax状態ロジック
        /// </summary>
        private Models.BizService.BizLogic.IEtaxStatusLogic eTaxStatusLogic
        {
            get
            {
                // Resolved without version stamping, the same as the e-Tax settings logic.
                return container.Resolve<Models.BizService.BizLogic.IEtaxStatusLogic>();
            }
        }

        /// <summary>
        /// 該当会計年度のeTaxStatusを配列で取得。
        /// 無ければ作成し戻す。
        /// </summary>
        /// <returns>該当会計年度のeTaxStatus配列</returns>
        public int[] QueryArray()
        {
            // The summary says the logic creates the status for the fiscal year when none exists,
            // so this call may write data as well as read it.
            return 
                base.Execute(() =>
                    eTaxStatusLogic.QueryArray()
            );
        }

        /// <summary>
        /// 行番号に対応するタイムスタンプが記入された配列を更新
        /// </summary>
        /// <param name="ary">行番号に対応するタイムスタンプが記入された配列</param>
        /// <param name="lastTimeStamp">最終タイムスタンプ</param>
        public void UpdateTimeStamp(int[] ary, DateTime? lastTimeStamp)
        {
            // The array is indexed by row number with timestamps in its entries. It is forwarded
            // with the nullable last timestamp, and null is passed as is.
            base.Execute(() =>
                eTaxStatusLogic.UpdateTimeStamp(ary, lastTimeStamp)
            );
        }

        #endregion e-Tax状態

        #region 不動産所得ロジック

        /// <summary>
        /// 不動産所得ロジック
        /// </summary>
        private Models.BizService.BizLogic.IFudosanShotokuBizLogic fudosanShotokuBizLogic
        {
            get
            {
                // The 不動産所得 breakdown methods below each resolve this logic again and forward
                // their arguments unchanged.
                return container.Resolve<Models.BizService.BizLogic.IFudosanShotokuBizLogic>();
            }
        }

        #region IFudosanShotokuService メンバ

        /// <summary>
        /// 各不動産所得内訳にデータを挿入する
        /// </summary>
        /// <param name="rec">挿入すべき追加行のレコード内容であるデータ契約</param>
        /// <returns>常にTrueを返す</returns>
        public bool Append(FudousanDataContract rec)
        {
            // The summary says this always returns true. Failures would surface as exceptions
            // through Execute, not as a false result.
            return base.Execute(() =>
                fudosanShotokuBizLogic.Append(rec)
            );
        }

        /// <summary>
        /// 指定レコード行を削除します
        /// </summary>
        /// <param name="id">削除すべき行に記載したレコードIDチェックナンバー</param>
        /// <returns>常にTrueを返す</returns>
        public bool Delete(int id)
        {
            // Deletes by record ID. The result, documented as always true, comes from the logic.
            return base.Execute(() =>
                fudosanShotokuBizLogic.Delete(id)
            );
        }

        /// <summary>
        /// レコードを挿入された順に取得
        /// </summary>
        /// <returns>レコードを挿入された順に取得</returns>
        public FudousanDataContract GetTotal()
        {
            // Returns a single data contract named as a total, built by the logic from the stored
            // rows.
            return base.Execute(() =>
                fudosanShotokuBizLogic.GetTotal()
            );
        }
        
        /// <summary>
        /// 指定レコードを修正します
        /// </summary>
        /// <param name="rec">修正すべき行の新しい値であるデータ契約(IDは変更しません)</param>
        /// <returns>対象行にチェックナンバーが満たせず、修正ができなかった場合はFalseを返す</returns>
        public bool Modify(FudousanDataContract rec)
        {
            // A false result means the row's check number did not match, per the summary. The ID
            // inside rec selects the row and is not changed.
            return base.Execute(() =>
                fudosanShotokuBizLogic.Modify(rec)
            );
        }

        /// <summary>
        /// 指定レコードを順序だけ修正します
        /// </summary>
        /// <param name="rec">修正すべき行の新しい値であるデータ契約(IDは変更しません)</param>
        /// <returns>対象行にチェックナンバーが満たせず、修正ができなかった場合はFalseを返す</returns>
        public bool ModifyOrder(FudousanDataContract rec)
        {
            // Changes only the ordering of the row identified by rec. It reports a check-number
            // mismatch the same way as Modify.
            return base.Execute(() =>
                fudosanShotokuBizLogic.ModifyOrder(rec)
            );
        }

        /// <summary>
        /// 会計年度ごとの不動産所得内訳を辞書形式で順番付きで取得します
        /// KeyにIDをValueに各種データ契約をArrayで返します
        /// </summary>
        /// <returns>IDをKeyに、データ契約を要素に持つそれぞれの不動産所得内訳辞書(挿入された順に並んだ)</returns>
        public IDictionary<int, FudousanDataContract> Query()
        {
            // Keyed by record ID, in insertion order according to the summary. Any ordering
            // guarantee depends on the dictionary type the logic returns.
            return base.Execute(() =>
                fudosanShotokuBizLogic.Query()
            );
        }

        /// <summary>
        /// キャッシュの再読み込み
        /// </summary>
        public void ReloadCache()
        {
            // Reloading happens inside the logic. Later Query or GetTotal calls see whatever the
            // reload produced.
            base.Execute(() =>
                fudosanShotokuBizLogic.ReloadCache()
            );
        }

        #endregion

        #endregion 不動産所得ロジック

        #region 事業所設定ロジック

        /// <summary>
        /// 事業所設定ロジック
        /// </summary>
        private Models.BizService.BizLogic.IJigyoshoSetteiLogic jigyoshoSetteiLogic
        {
            get
            {
                // Resolved on every access without version stamping. The getters below read
                // properties of the business-office settings.
                return container.Resolve<Models.BizService.BizLogic.IJigyoshoSetteiLogic>();
            }
        }

        /// <summary>
        /// 事業開始年月日を取得します
        /// </summary>
        /// <returns>事業開始年月日</returns>
        public DateTime? GetBOP()
        {
            // Nullable, so a missing start date reaches the caller as null.
            return base.Execute(() =>
                jigyoshoSetteiLogic.BOP
            );
        }

        /// <summary>
        /// 事業廃止年月日を取得します
        /// </summary>
        /// <returns>事業廃止年月日</returns>
        public DateTime? GetEOP()
        {
            // Also nullable. A business still in operation would typically have no end date, but
            // this method passes whatever the logic holds.
            return base.Execute(() =>
                jigyoshoSetteiLogic.EOP
            );
        }

        /// <summary>
        /// 業種を取得します
        /// </summary>
        /// <returns>業種</returns>
        public KessanshoType GetGyoshu()
        {
            // Returns a KessanshoType. The boolean IsFudosan, IsIppan and IsNogyo queries below
            // expose related classifications one by one.
            return base.Execute(() =>
                jigyoshoSetteiLogic.Gyoshu
            );
        }

        /// <summary>
        /// 不動産所得かを取得します
        /// </summary>
        /// <returns>不動産所得ならtrue</returns>
        public bool IsFudosan()
        {
            return base.Execute(() =>
                jigyoshoSetteiLogic.IsFudosan
            );
        }

        /// <summary>
        /// 兼業の不動産所得かを取得します
        /// </summary>
        /// <returns>不動産所得ならtrue</returns>
        public bool IsFudosanKengyo()
        {
            // Separate from IsFudosan, so a caller can tell a main rental business from a rental
            // side business.
            return base.Execute(() =>
                jigyoshoSetteiLogic.IsFudosanKengyo
            );
        }

        /// <summary>
        /// 事業所所得が一般かを取得します
        /// </summary>
        /// <returns>事業所所得が一般ならtrue</returns>
        public bool IsIppan()
        {
            return base.Execute(() =>
                jigyoshoSetteiLogic.IsIppan
            );
        }

        /// <summary>
        /// 事業所所得が個人かを取得します
        /// </summary>
        /// <returns>事業所所得が個人ならtrue</returns>
        public bool IsKojin()
        {
            // Asks the logic whether the business is individual. It is answered independently of
            // the 一般, 農業 and 不動産 flags.
            return base.Execute(() =>
                jigyoshoSetteiLogic.IsKojin
            );
        }

        /// <summary>
        /// 事業所所得が農業かを取得します
        /// </summary>
        /// <returns>事業所所得が農業ならtrue</returns>
        public bool IsNogyo()
        {
            return base.Execute(() =>
                jigyoshoSetteiLogic.IsNogyo
            );
        }

        /// <summary>
        /// 会社名を取得します
        /// </summary>
        /// <returns>会社名</returns>
        public string GetKaishaName()
        {
            return base.Execute(() =>
                jigyoshoSetteiLogic.KaishaName
            );
        }

        /// <summary>
        /// 科目体系を取得します。
        /// </summary>
        /// <returns>科目体系</returns>
        public int GetKamokuTaikei()
        {
            // The account-system value is an int. Its meaning is not interpreted in this class.
            return base.Execute(() =>
                jigyoshoSetteiLogic.KamokuTaikei
            );
        }

        /// <summary>
        /// 申告の種類を取得します
        /// </summary>
        /// <returns>申告種類</returns>
        public ShinkokuKind GetShinkokuKind()
        {
            // The return kind is an enum from the logic, passed through unchanged.
            return base.Execute(() =>
                jigyoshoSetteiLogic.ShinkokuKind
            );
        }

        /// <summary>
        /// 兼業会計の場合、製造原価の行を使用しているかを取得します
        /// </summary>
        /// <returns>製造原価の行が使用か</returns>
        public bool UseSeizoGenka()
        {
            // Only meaningful for side-business accounting according to the summary. The logic
            // decides the value, including for other cases.
            return base.Execute(() =>
                jigyoshoSetteiLogic.UseSeizoGenka
            );
        }

        /// <summary>
        /// e-Tax設定：住所・居所1を文字数制限してからを取得します。
        /// </summary>
        /// <returns>住所・居所1</returns>
        public string GetAddress1()
        {
            // According to the summary, the logic applies the length limit before returning. No
            // trimming happens in this method.
            return base.Execute(() =>
                jigyoshoSetteiLogic.Address1
            );
        }

        /// <summary>
        /// e-Tax設定：事務所・事業所の住所等を文字数制限してからを取得します。
        /// </summary>
        /// <returns>事務所・事業所の住所等</returns>
        public string GetAddress2()
        {
            return base.Execute(() =>
                jigyoshoSetteiLogic.Address2
            );
        }

        /// <summary>
        /// e-Tax設定：事業者の氏名またび名称を文字数制限してからを取得します。
        /// </summary>
        /// <returns>事業者の氏名またび名称</returns>
        public string GetJigyonushiName()
        {
            // Trimmed by the logic in the same way as the two addresses above.
            return base.Execute(() =>
               jigyoshoSetteiLogic.JigyonushiName
            );
        }

        /// <summary>
        /// e-Tax設定：電子帳簿アドオン有効かを取得します。
        /// </summary>
        /// <returns>電子帳簿アドオン</returns>
        public bool IsDenshiChoboOn()
        {
            return base.Execute(() =>
              jigyoshoSetteiLogic.IsDenshiChoboOn
            );
        }

        /// <summary>
        /// e-Tax設定：税務署に提出する書類に関する連絡先①と事業所の電話番号①を文字数制限してからを取得します。
        /// </summary>
        /// <returns>電話番号①</returns>
        public string GetTelNo1()
        {
            // The endpoint choice is made before Execute runs. If the URI matches neither the
            // e-Tax nor the 事業所 service name, GetServiceNameOrSuffix throws
            // InvalidOperationException outside Execute's handling. ServiceNameArrayForTelNo lists
            // e-Tax first, so a URI containing both names reads from the e-Tax logic.
            if (GetServiceNameOrSuffix(ServiceNameArrayForTelNo) == ServiceResources.英字サービス名称_eTax設定)
            {
                return base.Execute(() =>
                        eTaxSetteiLogic.telNo1
                    );
            }
            else
            {
                // Any matched name other than the e-Tax one falls through here. With the two-entry
                // array, that means the 事業所 service.
                return base.Execute(() =>
                        jigyoshoSetteiLogic.TelNo1
                    );
            }
        }

        /// <summary>
        /// e-Tax設定：税務署に提出する書類に関する連絡先②と事業所の電話番号②を文字数制限してからを取得します。
        /// </summary>
        /// <returns>電話番号②</returns>
        public string GetTelNo2()
        {
            // Same endpoint test as GetTelNo1, repeated on each call because
            // GetServiceNameOrSuffix keeps no state between calls.
            if (GetServiceNameOrSuffix(ServiceNameArrayForTelNo) == ServiceResources.英字サービス名称_eTax設定)
            {
                return base.Execute(() =>
                        eTaxSetteiLogic.telNo2
                    );
            }
            else
            {
                return base.Execute(() =>
                        jigyoshoSetteiLogic.TelNo2
                    );
            }
        }

        /// <summary>
        /// e-Tax設定：税務署に提出する書類に関する連絡先③と事業所の電話番号③を文字数制限してからを取得します。
        /// </summary>
        /// <returns>電話番号③</returns>
        public string GetTelNo3()
        {
            // Same branching for the third part. SetTelNo3 always writes to the e-Tax logic
            // whatever the endpoint.
            if (GetServiceNameOrSuffix(ServiceNameArrayForTelNo) == ServiceResources.英字サービス名称_eTax設定)
            {
                return base.Execute(() =>
                        eTaxSetteiLogic.telNo3
                    );
            }
            else
            {
                return base.Execute(() =>
                        jigyoshoSetteiLogic.TelNo3
                    );
            }
        }

        #endregion 事業所設定ロジック

        #region 勘定科目ロジック

        #region 勘定科目ロジック

        /// <summary>
        /// 勘定科目ロジック(一般)
        /// </summary>
        private Models.BizService.BizLogic.IKanjoKamokuLogic kanjoKamokuLogicIppan
        {
            get
            {
                // Returns null when checkLogic says the business is not 一般. InitHashTables stores
                // that null under the 一般 suffix instead of resolving a logic that does not apply.
                if (!checkLogic.IsIppan)
                    return null;
                // Resolves by a named registration, so the four account logics are separate
                // registrations of the same interface and are told apart only by these resource
                // keys.
                return container.Resolve<Models.BizService.BizLogic.IKanjoKamokuLogic>(ResourcesB.勘定科目サービスロジック_主業一般);
            }
        }

        /// <summary>
        /// 勘定科目ロジック(農業)
        /// </summary>
        private Models.BizService.BizLogic.IKanjoKamokuLogic kanjoKamokuLogicNogyo
        {
            get
            {
                // Null unless checkLogic reports 農業. That null is what kanjoKamokuLogic returns
                // for the 農業 suffix.
                if (!checkLogic.IsNogyo)
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKanjoKamokuLogic>(ResourcesB.勘定科目サービスロジック_主業農業);
            }
        }

        /// <summary>
        /// 勘定科目ロジック(不動産)
        /// </summary>
        private Models.BizService.BizLogic.IKanjoKamokuLogic kanjoKamokuLogicFudosan
        {
            get
            {
                // Guarded by IsFudosan in the same way, so the 不動産 entry is filled only for rental
                // businesses.
                if (!checkLogic.IsFudosan)
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKanjoKamokuLogic>(ResourcesB.勘定科目サービスロジック_主業不動産);
            }
        }

        /// <summary>
        /// 勘定科目ロジック(兼業)
        /// </summary>
        private Models.BizService.BizLogic.IKanjoKamokuLogic kanjoKamokuLogicSub
        {
            get
            {
                // The side-business logic depends on IsKengyo, not on the main-business kind. It
                // can therefore be present alongside one of the other three.
                if (!checkLogic.IsKengyo)
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKanjoKamokuLogic>(ResourcesB.勘定科目サービスロジック_兼業);
            }
        }

        #endregion 勘定科目ロジック

        /// <summary>
        /// Dictionarykey：サフィックスでDictionaryvalue:勘定科目ロジックのDictionaryです。
        /// </summary>
        IDictionary<string, Models.BizService.BizLogic.IKanjoKamokuLogic> kanjoKamokuLogicDic { get; set; }
        
        /// <summary>
        /// ２つのサービス名と各勘定科目ロジックのDictionaryからが各勘定科目ロジック
        /// </summary>
        private Models.BizService.BizLogic.IKanjoKamokuLogic kanjoKamokuLogic
        {
            // Only kanjoKamokuLogicDic is read here, and only InitHashTables fills it. The getter
            // works inside this class's Execute override, which Get and Set below use. Through
            // base.Execute the dictionary could still be null on the first call.
            get
            {
                // The return value is discarded. The call still throws InvalidOperationException
                // when no URI segment matches the account-settings service name, so a request on
                // another endpoint stops here before the suffix lookup.
                GetServiceNameOrSuffix(ServiceNameArrayForKanjoKamoku);
                // The suffix comes back without '/', matching the keys InitHashTables builds.
                // Example: a segment "abc/" matches the suffix "abc/" and yields the key "abc".
                // The value is null when checkLogic rejected that business kind.
                return kanjoKamokuLogicDic[GetServiceNameOrSuffix(ServiceSuffixArrayForKanjoKamoku)];
            }
        }

        /// <summary>
        /// 項目名から、勘定科目設定を取得する
        /// </summary>
        /// <param name="fieldName">項目名</param>
        /// <returns>勘定科目設定</returns>
        public 勘定科目設定 Get(string fieldName)
        {
            // Logs the requested field name before the call so a failing lookup can be tied to its
            // input.
            _log.Debug(string.Format("Start[FieldName:{0}]", fieldName));
            try
            {
                // Unqualified Execute binds to this class's override, which rebuilds both
                // dictionaries before kanjoKamokuLogic reads them.
                return Execute(() =>
                    kanjoKamokuLogic.Get(fieldName)
                    );
            }
            finally
            {
                // In a finally block, so End is logged even when Execute or the lookup throws.
                _log.Debug("End");
            }

        }

        /// <summary>
        /// 勘定科目設定を格納する
        /// </summary>
        /// <param name="data">勘定科目設定</param>
        /// <returns>成功時はtrue</returns>
        public bool Set(勘定科目設定 data)
        {
            // Set logs only Start and End. The data is not written to the log.
            _log.Debug("Start");
            try
            {
                // Goes through the override like Get, so the endpoint suffix picks which account
                // logic stores the data.
                return Execute(() =>
                    kanjoKamokuLogic.Set(data)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        #endregion 勘定科目ロジック

        #region 月別売上勘定科目ロジック

        /// <summary>
        /// 月別売上勘定科目ロジック
        /// </summary>
        Models.BizService.BizLogic.ITsukibetuKamokuBizLogic tsukibetuKamokuLogic
        {
            get
            {
                // A single unnamed registration, with no business-kind check and no version
                // stamping, unlike the account logics above.
                return container.Resolve<Models.BizService.BizLogic.ITsukibetuKamokuBizLogic>();
            }
        }

        #region ITsukibetuKamokuService メンバ

        /// <summary>
        /// 項目名から、月別売上勘定科目設定を取得する
        /// </summary>
        /// <param name="fieldName">項目名</param>
        /// <returns>月別売上勘定科目設定</returns>
        月別売上勘定科目設定 ITsukibetuKamokuService.Get(string fieldName)
        {
            // Implemented explicitly because the class already has a public Get(string) returning
            // 勘定科目設定, and C# cannot overload on return type alone. Callers must use the
            // ITsukibetuKamokuService contract to reach it.
            return base.Execute(() =>
                tsukibetuKamokuLogic.Get(fieldName)
            );
        }

        /// <summary>
        /// 月別売上勘定科目設定を格納する
        /// </summary>
        /// <param name="data">月別売上勘定科目設定</param>
        public void Set(月別売上勘定科目設定 data)
        {
            // Needs no explicit implementation because its parameter type differs from
            // Set(勘定科目設定). Unlike that Set, it returns nothing and goes through base.Execute.
            base.Execute(() =>
                tsukibetuKamokuLogic.Set(data)
            );
        }

        #endregion

        #endregion
        
        #region 決算書ロジック

        /// <summary>
        /// 決算書ロジック(青色一般)
        /// </summary>
        private Models.BizService.BizLogic.IKessanshoLogic kessanshoLogic_BIppan
        {
            get
            {
                // Null unless checkLogic reports 青色一般. InitHashTables stores the result under the
                // 青一 suffix.
                if (!checkLogic.IsBIppan)
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKessanshoLogic>(ResourcesB.決算書サービスロジック_主業青一);
            }
        }

        /// <summary>
        /// 決算書ロジック(青色農業)
        /// </summary>
        private Models.BizService.BizLogic.IKessanshoLogic kessanshoLogic_BNogyo
        {
            get
            {
                // Guarded by IsNogyo. This entry sits under the 青農 suffix.
                if (!checkLogic.IsNogyo)
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKessanshoLogic>(ResourcesB.決算書サービスロジック_主業青農);
            }
        }

        /// <summary>
        /// 決算書ロジック(青色不動産)
        /// </summary>
        private Models.BizService.BizLogic.IKessanshoLogic kessanshoLogic_BFudosan
        {
            get
            {
                // Filled only when checkLogic reports 青色不動産.
                if (!checkLogic.IsBFudosan) 
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKessanshoLogic>(ResourcesB.決算書サービスロジック_主業青不);
            }
        }

        /// <summary>
        /// 決算書ロジック(白色一般)
        /// </summary>
        private Models.BizService.BizLogic.IKessanshoLogic kessanshoLogic_WIppan
        {
            get
            {
                // The 白色一般 entry, resolved only when IsWIppan holds.
                if (!checkLogic.IsWIppan)
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKessanshoLogic>(ResourcesB.決算書サービスロジック_主業白一);
            }
        }

        /// <summary>
        /// 決算書ロジック(白色不動産)
        /// </summary>
        private Models.BizService.BizLogic.IKessanshoLogic kessanshoLogic_WFudosan
        {
            get
            {
                // The 白色不動産 entry, resolved only when IsWFudosan holds.
                if (!checkLogic.IsWFudosan)
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKessanshoLogic>(ResourcesB.決算書サービスロジック_主業白不);
            }
        }

        /// <summary>
        /// 決算書ロジック(青色兼業)
        /// </summary>
        private Models.BizService.BizLogic.IKessanshoLogic kessanshoLogic_BSub
        {
            get
            {
                // The side-business logics depend on IsBKengyo and IsWKengyo, so they can coexist
                // with a main-business entry.
                if (!checkLogic.IsBKengyo)
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKessanshoLogic>(ResourcesB.決算書サービスロジック_青兼業);
            }
        }

        /// <summary>
        /// 決算書ロジック(白色兼業)
        /// </summary>
        private Models.BizService.BizLogic.IKessanshoLogic kessanshoLogic_WSub
        {
            get
            {
                // Last of the seven kessansho entries. Its key is the 白不兼業 suffix.
                if (!checkLogic.IsWKengyo)
                    return null;
                return container.Resolve<Models.BizService.BizLogic.IKessanshoLogic>(ResourcesB.決算書サービスロジック_白兼業);
            }
        }
        #endregion 決算書ロジック

        /// <summary>
        /// Dictionarykey：サフィックスでDictionaryvalue:決算書ロジックのDictionaryです。
        /// </summary>
        IDictionary<string, Models.BizService.BizLogic.IKessanshoLogic> kessanshoLogicDic { get; set; }

        /// <summary>
        /// ２つのサービス名と各決算書ロジックのDictionaryからが各決算書ロジック
        /// </summary>
        private Models.BizService.BizLogic.IKessanshoLogic kessanshoLogic
        {
            // Same two-step lookup as kanjoKamokuLogic, using the financial-statement name and
            // suffix arrays. It likewise depends on InitHashTables having run in this call.
            get
            {
                // The result is discarded. The call throws InvalidOperationException when the URI
                // lacks the financial-statement service name, so other endpoints stop here.
                GetServiceNameOrSuffix(ServiceNameArrayForKessansho);
                // The seven suffixes are tried in array order, and the first one present in the
                // URI picks the logic. A rejected business kind gives a null entry.
                return kessanshoLogicDic[GetServiceNameOrSuffix(ServiceSuffixArrayForKessansho)];
            }
        }

        #region IKessanshoService メンバ

        /// <summary>
        /// 所得税申告書A第一表用の内訳を集計する
        /// </summary>
        /// <param name="data">集計する所得税申告書A第一表</param>
        /// <returns>集計した所得税申告書A第一表</returns>
        public 所得税申告書 SumUpInternalKaikei(所得税申告書 data)
        {
            // Uses this class's Execute, so the dictionaries are rebuilt and the suffix of the
            // current endpoint picks which statement logic totals the return.
            return Execute(() =>
                kessanshoLogic.SumUpInternalKaikei(data)
            );
        }

        /// <summary>
        /// 直近五年間の特別控除額の特例が適応するかを設定する
        /// </summary>
        public void SetTokubetsuKanjoFlg()
        {
            // Has no input. The flag is set on whatever state the chosen statement logic holds.
            Execute(() =>
                kessanshoLogic.SetTokubetsuKanjoFlg()
            );
        }

        /// <summary>
        /// 青色申告特別控除前の所得金額を取得する
        /// </summary>
        /// <returns>
        /// 青色申告特別控除前の所得金額
        /// </returns>
        public decimal? GetAoiroTokubetuKojoMaeAmount()
        {
            // Nullable decimal, so the logic can report that no amount is available.
            return Execute(() =>
                kessanshoLogic.GetAoiroTokubetuKojoMaeAmount()
            );
        }
        /// <summary>
        /// 現在の不動産所得の金額を設定する
        /// </summary>
        public void SetCurrentFudosanAmount()
        {
            // Like SetKojoAmount below, this updates state inside the chosen logic and returns
            // nothing to the caller.
            Execute(() =>
                kessanshoLogic.SetCurrentFudosanAmount()
            );
        }

        /// <summary>
        /// 所得税の控除額を集計する
        /// </summary>
        public void SetKojoAmount()
        {
            Execute(() =>
                kessanshoLogic.SetKojoAmount()
            );
        }

        /// <summary>
        /// 帳票データを保存
        /// </summary>
        /// <param name="data">
        /// 帳票データ
        /// </param>
        public void SaveChohyoData(所得税申告書 data)
        {
            // Save and Update are separate operations in the logic. This class does not choose
            // between them based on whether data exists.
            Execute(() =>
                kessanshoLogic.SaveChohyoData(data)
            );
        }

        /// <summary>
        /// 帳票データを更新
        /// </summary>
        /// <param name="data">
        /// 帳票データ
        /// </param>
        public void UpdateChohyoData(所得税申告書 data)
        {
            // Counterpart of SaveChohyoData, forwarding the same report data type.
            Execute(() =>
                kessanshoLogic.UpdateChohyoData(data)
            );
        }

        /// <summary>
        /// 別表（内訳書）の値をそれぞれの帳票に反映
        /// </summary>
        public void ReloadSeparatelyCache()
        {
            // Asks the chosen statement logic to copy the separate breakdown schedules into the
            // reports.
            Execute(() =>
                kessanshoLogic.ReloadSeparatelyCache()
            );
        }

        /// <summary>
        /// 不動産所得のマッピング処理
        /// </summary>
        /// <param name="isETax">
        /// e-Tax対象
        /// </param>
        /// <param name="countPerPage">
        /// １ページの件数
        /// </param>
        public void SetupFudosanShotokuMapping(bool isETax, int countPerPage)
        {
            // isETax and the page size are forwarded unchanged. This method does not check
            // countPerPage, so zero or negative values reach the logic.
            Execute(() =>
                kessanshoLogic.SetupFudosanShotokuMapping(isETax,countPerPage)
            );
        }

        /// <summary>
        /// 固定資産のマッピング処理
        /// </summary>
        /// <param name="countPerPage">
        /// １ページの件数
        /// </param>
        public void SetupKoteiShisanMapping(int countPerPage)
        {
            // Fixed-asset counterpart of the rental mapping. It takes only the page size.
            Execute(() =>
                kessanshoLogic.SetupKoteiShisanMapping(countPerPage)
            );
        }

        /// <summary>
        /// 確定している申告書のデータを集計する
        /// </summary>
        public void SumUp()
        {
            // Totals only what the chosen logic treats as finalized, per the summary.
            Execute(() =>
                kessanshoLogic.SumUp()
            );
        }

        /// <summary>
        /// 所得税申告書の帳票データの読み込みを行う
        /// </summary>
        /// <param name="data">
        /// 帳票情報
        /// </param>
        /// <param name="isETax">
        /// e-Tax対象かどうか
        /// </param>
        /// <returns>
        /// 帳票データ
        /// </returns>
        public 所得税申告書 LoadChohyoData(所得税申告書 data, bool isETax)
        {
            return Execute(() =>
                {
                    // All five steps run inside one Execute, so the dictionaries are built once
                    // and every kessanshoLogic access here returns the same entry. Each step
                    // receives the object the previous step returned.
                    data = kessanshoLogic.LoadChohyoHeadder(data);
                    // Pages one to three are loaded starting at index 0. isETax goes only to pages
                    // two and three, and page four takes neither.
                    data = kessanshoLogic.LoadPage1(data, 0);
                    data = kessanshoLogic.LoadPage2(data, 0, isETax);
                    data = kessanshoLogic.LoadPage3(data, 0, isETax);
                    data = kessanshoLogic.LoadPage4(data);
                    return data;
                }
           );
        }

        #endregion

        #region 合計ロジック

        /// <summary>
        /// 申告書ロジック
        /// </summary>
        private Models.BizService.BizLogic.IShinkokuSetteiLogic shinkokuSetteiLogic
        {
            get
            {
                // Resolved again on every access and stamped with the accounting version, like the
                // data-check logic. The 申告設定 methods below all reach the logic through this
                // getter.
                var result = container.Resolve<Models.BizService.BizLogic.IShinkokuSetteiLogic>();
                result.KaikeiMajorVersion = KaikeiVersionMgr.Major;
                result.KaikeiMinorVersion = KaikeiVersionMgr.Minor;
                return result;
            }
        }

        #region IShinkokuSetteiService メンバ
        /// <summary>
        /// 出力管理テーブルの合計
        /// </summary>
        public void SumUpOutPutMgr()
        {
            _log.Debug("Start");
            try
            {
                // Every method in this region uses base.Execute, so InitHashTables does not run
                // for them and they work without the URI-suffix dictionaries.
                base.Execute(() =>
                    shinkokuSetteiLogic.SumUpOutPutMgr()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 会計年度からの初期化処理を行う
        /// </summary>
        public void Initialize()
        {
            _log.Debug("Start");
            try
            {
                // Initializes from the fiscal year inside the logic. The wrapper adds only logging
                // and the base Execute.
                base.Execute(() =>
                    shinkokuSetteiLogic.Initialize()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 依頼税理士情報の取得
        /// </summary>
        /// <returns>依頼税理士情報</returns>
        public 依頼税理士 LoadZeirishiData()
        {
            _log.Debug("Start");
            try
            {
                // Returns the 税理士 record the logic loads, with no change here.
                return base.Execute(() =>
                    shinkokuSetteiLogic.LoadZeirishiData()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 控除額入力画面の値を読み込む
        /// </summary>
        /// <returns>控除額設定</returns>

        public 控除額設定 LoadKojoAmountSetting()
        {
            _log.Debug("Start");
            try
            {
                // Reads the deduction input screen values. Saving goes through SaveKojoAmouontData
                // or SaveAll.
                return base.Execute(() =>
                    shinkokuSetteiLogic.LoadKojoAmountSetting()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 控除額を保存する
        /// </summary>
        /// <param name="data">控除額データ</param>
        public void SaveKojoAmouontData(控除額設定 data)
        {
            _log.Debug("Start");
            try
            {
                // Stores the deduction data alone. The five- and six-argument SaveAll methods save
                // it together with the other settings.
                base.Execute(() =>
                    shinkokuSetteiLogic.SaveKojoAmouontData(data)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 申告に使用する事業主情報を読み込む
        /// </summary>
        /// <returns>事業主データ</returns>
        public 事業主 ImportJigyoshuData(事業主 data)
        {
            _log.Debug("Start");
            try
            {
                return base.Execute(() =>
                {
                    // GetShinkokuSetteiVersion maps the endpoint URI to a number from 1 to 5. A
                    // URI with no versioned segment throws InvalidOperationException before any
                    // import starts.
                    shinkokuSetteiLogic.Version = GetShinkokuSetteiVersion();
                    return shinkokuSetteiLogic.ImportJigyoshuData(data);
                }
                );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 申告に使用する事業主情報を読み込む
        /// </summary>
        /// <returns>事業主データ</returns>
        public 事業主 LoadJigyoshuData()
        {
            _log.Debug("Start");
            try
            {
                // Unlike ImportJigyoshuData, this load sets no Version from the URI.
                return base.Execute(() =>
                    shinkokuSetteiLogic.LoadJigyoshuData()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 申告に使用する事業所情報を読み込む
        /// </summary>
        /// <returns>事業所情報</returns>
        public 事業所情報 ImportJigyoshoData(事業所情報 data)
        {
            _log.Debug("Start");
            try
            {
                // The 事業所 import passes data straight through. Unlike the 事業主 import, it sets no
                // Version first.
                return base.Execute(() =>
                    shinkokuSetteiLogic.ImportJigyoshoData(data)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }


        /// <summary>
        /// 申告に使用する事業所情報を読み込む
        /// </summary>
        /// <returns>事業所情報</returns>
        public 事業所情報 LoadJigyoshoData()
        {
            _log.Debug("Start");
            try
            {
                // Loads the stored office information without taking any input.
                return base.Execute(() =>
                    shinkokuSetteiLogic.LoadJigyoshoData()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 番号制度対応バージョン全てのデータを保存する
        /// </summary>
        /// <param name="jigyoshu">事業主データ</param>
        /// <param name="zeirishi">依頼税理士データ</param>
        /// <param name="jigyosho">事業所情報データ</param>
        /// <param name="display">表示設定データ</param>
        /// <param name="kojo">控除額設定データ</param>
        /// <returns>成功時はTrue、失敗時はFalse</returns>
        public bool SaveAll(事業主 jigyoshu, 依頼税理士 zeirishi, 事業所情報 jigyosho, 表示設定 display, 控除額設定 kojo)
        {
            _log.Debug("Start");
            try
            {
                // The five-argument overload saves everything except 帳票選択. The six-argument
                // overload below also saves that selection.
                return base.Execute(() =>
                    shinkokuSetteiLogic.SaveAll(jigyoshu, zeirishi, jigyosho, display, kojo)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 表示設定情報の読み込み
        /// </summary>
        /// <returns>表示データ</returns>
        public 表示設定 LoadDisplaySetting()
        {
            _log.Debug("Start");
            try
            {
                // Loads the display settings that SaveAll stores.
                return base.Execute(() =>
                    shinkokuSetteiLogic.LoadDisplaySetting()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 控除額の変更を解除します
        /// </summary>
        public void TeardownKojoAmountSettingChange()
        {
            _log.Debug("Start");
            try
            {
                // Undoes pending deduction-setting changes inside the logic. Nothing is returned
                // to show whether any existed.
                base.Execute(() =>
                    shinkokuSetteiLogic.TeardownKojoAmountSettingChange()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 青色申告特別控除の入力時、応答用の控除額を構築して返す
        /// </summary>
        /// <returns>承認判定及び算出した控除額</returns>
        public 控除額設定 LoadKojoAmountWithoutRefresh()
        {
            _log.Debug("Start");
            try
            {
                // Builds the deduction response without a refresh, per the name. The approval
                // check and amount calculation both happen in the logic.
                return base.Execute(() =>
                    shinkokuSetteiLogic.LoadKojoAmountWithoutRefresh()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 青色申告特別控除設定の変更内容を、所得税申告書各表及び計算表に反映させる。
        /// </summary>
        /// <param name="data">控除額設定データ</param>
        public void ChangeAoiroTokubetuKojoSetting(控除額設定 data)
        {
            _log.Debug("Start");
            try
            {
                // Applies the blue-return special deduction change to the return sheets inside one
                // logic call.
                base.Execute(() =>
                    shinkokuSetteiLogic.ChangeAoiroTokubetuKojoSetting(data)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 番号制度対応バージョン全てのデータを保存する
        /// </summary>
        /// <returns>成功時はTrue、失敗時はFalse</returns>
        public bool SaveAll(事業主 事業主, 依頼税理士 依頼税理士, 事業所情報 事業所情報, 表示設定 表示設定, 控除額設定 控除額設定, 帳票選択 帳票選択)
        {
            _log.Debug("Start");
            try
            {
                // Parameter names repeat their type names. This overload differs from the earlier
                // SaveAll only by the extra 帳票選択 argument.
                return base.Execute(() =>
                    shinkokuSetteiLogic.SaveAll(事業主, 依頼税理士, 事業所情報, 表示設定, 控除額設定, 帳票選択)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 帳票設定読み込み
        /// </summary>
        /// <returns>帳票設定</returns>
        public 帳票選択 LoadChohyoSetting()
        {
            _log.Debug("Start");
            try
            {
                // Reads the report selection that the six-argument SaveAll writes.
                return base.Execute(() =>
                    shinkokuSetteiLogic.LoadChohyoSetting()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// ナビゲーション情報の読み込み
        /// </summary>
        /// <returns>ナビゲーションデータ</returns>
        public 操作ナビ LoadNavi()
        {
            _log.Debug("Start");
            try
            {
                // Navigation data is loaded and saved as one 操作ナビ object.
                return base.Execute(() =>
                    shinkokuSetteiLogic.LoadNavi()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// ナビゲーション情報の保存
        /// </summary>
        public void SaveNavi(操作ナビ data)
        {
            _log.Debug("Start");
            try
            {
                // Stores the whole navigation object passed in.
                base.Execute(() =>
                    shinkokuSetteiLogic.SaveNavi(data)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }
        #endregion 合計ロジックバージョン2.0

        #region 合計ロジックバージョン3.0

        /// <summary>
        /// マイナンバーの取得
        /// </summary>
        /// <returns>マイナンバー</returns>
        public string GetMyNumber()
        {
            _log.Debug("Start");
            try
            {
                // The individual-number methods below forward strings as given. No format checks
                // or masking happen in this class.
                return base.Execute(() =>
                    shinkokuSetteiLogic.GetMyNumber()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// マイナンバーの保存
        /// </summary>
        /// <param name="bango">マイナンバー</param>
        public void SetMyNumber(string bango)
        {
            _log.Debug("Start");
            try
            {
                // The number is passed to the logic as is, including null or empty strings.
                base.Execute(() =>
                    shinkokuSetteiLogic.SetMyNumber(bango)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 配偶者マイナンバーの取得
        /// </summary>
        /// <returns>配偶者マイナンバー</returns>
        public string GetMyNumberHaigusha()
        {
            _log.Debug("Start");
            try
            {
                // Spouse counterpart of GetMyNumber.
                return base.Execute(() =>
                    shinkokuSetteiLogic.GetMyNumberHaigusha()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 配偶者マイナンバーの保存
        /// </summary>
        /// <param name="bango">配偶者マイナンバー</param>
        public void SetMyNumberHaigusha(string bango)
        {
            _log.Debug("Start");
            try
            {
                // Stores the spouse number without checks here.
                base.Execute(() =>
                    shinkokuSetteiLogic.SetMyNumberHaigusha(bango)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 扶養親族マイナンバーの取得
        /// </summary>
        /// <returns>扶養親族マイナンバー</returns>
        public IEnumerable<string> GetMyNumberFuyoShinzoku()
        {
            _log.Debug("Start");
            try
            {
                // Dependents' numbers come back as a sequence. How many entries there are and in
                // what order is decided by the logic.
                return base.Execute(() =>
                    shinkokuSetteiLogic.GetMyNumberFuyoShinzoku()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 扶養親族マイナンバーの保存
        /// </summary>
        /// <param name="bangos">扶養親族マイナンバー</param>
        public void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos)
        {
            _log.Debug("Start");
            try
            {
                // The sequence is forwarded without being copied or counted, so the logic
                // enumerates the caller's sequence.
                base.Execute(() =>
                    shinkokuSetteiLogic.SetMyNumberFuyoShinzoku(bangos)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 事業専従者マイナンバーの取得
        /// </summary>
        /// <returns>事業専従者マイナンバー</returns>
        public IEnumerable<string> GetMyNumberJigyoSenjusha()
        {
            _log.Debug("Start");
            try
            {
                // Full-time family employees' numbers, returned as a sequence like the dependents'
                // numbers.
                return base.Execute(() =>
                    shinkokuSetteiLogic.GetMyNumberJigyoSenjusha()
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 事業専従者マイナンバーの保存
        /// </summary>
        /// <param name="bangos">事業専従者マイナンバー</param>
        public void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos)
        {
            _log.Debug("Start");
            try
            {
                // Forwards the sequence unchanged, as SetMyNumberFuyoShinzoku does.
                base.Execute(() =>
                    shinkokuSetteiLogic.SetMyNumberJigyoSenjusha(bangos)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// マイナンバー出力可否ステータスの保存
        /// </summary>
        /// <param name="hasOutput">マイナンバー出力可否ステータス</param>
        public void SetMyNumberOutputStatus(bool hasOutput)
        {
            _log.Debug("Start");
            try
            {
                // Records only whether individual numbers may be output. The numbers themselves
                // are untouched.
                base.Execute(() =>
                    shinkokuSetteiLogic.SetMyNumberOutputStatus(hasOutput)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 納税地の設定を保存する
        /// </summary>
        /// <param name="value">納税地</param>
        public void SetNozeichiShubetsu(申告書BPage1納税地種別? value)
        {
            _log.Debug("Start");
            try
            {
                // Takes a nullable enum, so null is a valid input and is forwarded to the logic.
                base.Execute(() =>
                    shinkokuSetteiLogic.SetNozeichiShubetsu(value)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 個人番号欄の取得
        /// </summary>
        /// <param name="category">分類を示す文字列</param>
        /// <param name="index">分類中のインデックス</param>
        /// <returns>個人番号欄</returns>
        public string GetKojinBango(string category, int index)
        {
            _log.Debug("Start");
            try
            {
                // Reads one number field chosen by a category string and an index within it.
                // Unknown categories or indexes are handled by the logic.
                return base.Execute(() =>
                    shinkokuSetteiLogic.GetKojinBango(category, index)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }

        /// <summary>
        /// 個人番号欄の保存
        /// </summary>
        /// <param name="category">分類を示す文字列</param>
        /// <param name="index">分類中のインデックス</param>
        /// <param name="value">個人番号欄</param>
        public void SetKojinBango(string category, int index, string value)
        {
            _log.Debug("Start");
            try
            {
                // Writes one number field addressed by category and index. The other fields are
                // unchanged.
                base.Execute(() =>
                    shinkokuSetteiLogic.SetKojinBango(category, index, value)
                    );
            }
            finally
            {
                _log.Debug("End");
            }
        }
        #endregion 合計ロジックバージョン3.0

        #endregion 合計ロジック

        #region バージョン番号取得

        /// <summary>
        /// 所得税申告書違いを吸収するためのバージョンを取得する
        /// </summary>
        /// <returns>バージョン番号</returns>
        private static int GetVersion()
        {
            // Needs an active WCF call, because OperationContext.Current supplies the endpoint
            // address. This line is outside the try, so only failures of the matching step are
            // rewrapped.
            var localAddress = OperationContext.Current.Channel.LocalAddress.Uri.Segments;
            try
            {
                // Pairs each service name with its 1-based position and joins on exact segment
                // equality, without stripping '/'. Example: a URI segment equal to the third entry
                // gives version 3. Because Join keeps outer order, First returns the lowest
                // matching version.
                return (from uriversion in UriVersionsForShinkokushoB.Select((uri, index) => new { uri, version = index + 1 })
                        join segment in localAddress on uriversion.uri equals segment
                        select uriversion.version
                       ).First();
            }
            catch (InvalidOperationException exception)
            {
                // First throws when no segment matches. The error is rethrown with a message
                // pointing at the service URI configuration, and the original is kept as the inner
                // exception.
                throw new InvalidOperationException("サポートしていないバージョンのURIです。サービスに対するURIの設定に誤りがあると思われます。", exception);
            }
        }

        /// <summary>
        /// 番号制度対応バージョンの違いを吸収するためのバージョンを取得する
        /// </summary>
        /// <returns>バージョン番号</returns>
        private static int GetShinkokuSetteiVersion()
        {
            // Same approach as GetVersion, but over the five 申告設定 service names, so the result
            // ranges from 1 to 5.
            var localAddress = OperationContext.Current.Channel.LocalAddress.Uri.Segments;
            try
            {
                // Uri.Segments keeps the trailing '/' on every segment but the last, so a name
                // matches only when it equals the segment exactly, slash included.
                return (from uriversion in UriVersionsForShinkokuSettei.Select((uri, index) => new { uri, version = index + 1 })
                        join segment in localAddress on uriversion.uri equals segment
                        select uriversion.version
                       ).First();
            }
            catch (InvalidOperationException exception)
            {
                // Same rewrapping as GetVersion, so callers see InvalidOperationException
                // whichever table failed to match.
                throw new InvalidOperationException("サポートしていないバージョンのURIです。サービスに対するURIの設定に誤りがあると思われます。", exception);
            }
        }

        #endregion バージョン番号取得

        #region ITEM_B

        /// <summary>
        /// 所得税申告書（青色）ロジック
        /// </summary>
        private Models.BizService.BizLogic.IShinkokuBLogic shinkokushoBLogic
        {
            get
            {
                // Stamped with the accounting version like the other versioned getters. Every 申告書B
                // method below also assigns Version from GetVersion before calling the logic.
                var result = container.Resolve<Models.BizService.BizLogic.IShinkokuBLogic>();
                result.KaikeiMajorVersion = KaikeiVersionMgr.Major;
                result.KaikeiMinorVersion = KaikeiVersionMgr.Minor;
                return result;
            }
        }

        #region ユニットテストのためパブリック直下でシリアライズ可能な匿名クラスの変わりに作成したメソッド


        /// <summary>
        /// Carries the report data and the found flag out of the Execute lambda, since an out
        /// parameter cannot be assigned inside a lambda. Fields are used instead of properties so
        /// ret.Result can be passed as an out argument.
        /// </summary>
        private class LoadShinkokuBDataImplData
        {
            public 所得税申告書 Data;
            public bool Result;
        }

        /// <summary>
        /// 所得税申告書（青色）帳票データの取得を行う
        /// </summary>
        /// <param name="data">参照する帳票情報</param>
        /// <param name="result">帳票データがなく、Nullの時はfalse、あり、インポート等でNULLでない時はtrue</param>
        /// <returns>帳票情報</returns>
        public 所得税申告書 LoadShinkokuBData(所得税申告書 data, out bool result)
        {

            #region 匿名型ではユニットテスト時データコントラクトシリアライズに失敗するため

            // Version is taken from the endpoint URI inside the Execute call, so an unsupported
            // URI fails inside the base Execute handling.
            LoadShinkokuBDataImplData implData = base.Execute(() =>
                {
                    shinkokushoBLogic.Version = GetVersion();
                    return LoadShinkokuBDataImpl(data);
                }
            );
            // Unpacks the helper object. The out parameter is assigned only here, after Execute
            // returns normally.
            data = implData.Data;
            result = implData.Result;
            #endregion 匿名型ではユニットテスト時データコントラクトシリアライズに失敗するため
            return data;
        }

        /// <summary>
        /// LoadShinkokuBDataのロジック本体
        /// </summary>
        /// <param name="data">帳票情報</param>
        /// <returns>帳票データ</returns>
        private LoadShinkokuBDataImplData LoadShinkokuBDataImpl(所得税申告書 data)
        {
            // Data starts as the input, and the next line replaces it with whatever the logic
            // returns.
            var ret = new LoadShinkokuBDataImplData() { Data = data };
            // The logic writes the found flag straight into the Result field through the out
            // argument.
            ret.Data = shinkokushoBLogic.LoadShinkokuBData(data, out ret.Result);
            return ret;
        }

        #endregion ユニットテストのためパブリック直下でシリアライズ可能な匿名クラスの変わりに作成したメソッド

        /// <summary>
        /// 所得税申告書（青色）帳票データの保存を行う
        /// </summary>
        /// <param name="data">帳票データ</param>
        /// <returns>常にtrue</returns>
        public bool SaveShinkokuBData(申告書B data)
        {
            return base.Execute(() =>
                {
                    // Saving uses the version from the URI, so the same data sent to two versioned
                    // endpoints is saved by differently versioned logic.
                    shinkokushoBLogic.Version = GetVersion();
                    return shinkokushoBLogic.SaveShinkokuBData(data);
                }
            );
        }

        /// <summary>
        /// 所得税申告書（青色）印刷オプションの読み込みを行う
        /// </summary>
        /// <param name="data">読み込み先の帳票データ</param>
        /// <returns>印刷オプション情報の付け加えた帳票データ</returns>
        public 申告書B LoadPrintOption(申告書B data)
        {
            return base.Execute(() =>
                {
                    // The print options are loaded into the passed report data, which the logic
                    // returns.
                    shinkokushoBLogic.Version = GetVersion();
                    return shinkokushoBLogic.LoadPrintOption(data);
                }
            );
        }

        /// <summary>
        /// 所得税申告書（青色）印刷オプションの保存を行う
        /// </summary>
        /// <param name="data">印刷オプションを含む帳票データ</param>
        /// <param name="minusType">マイナス印刷オプション</param>
        /// <returns>保存結果</returns>
        public bool SavePrintOption(申告書B data, Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType minusType)
        {
            return base.Execute(() =>
                {
                    // The minus-sign option is forwarded together with the data, and the logic's
                    // result is returned.
                    shinkokushoBLogic.Version = GetVersion();
                    return shinkokushoBLogic.SavePrintOption(data, minusType);
                }
            );
        }

        /// <summary>
        /// 過年度分データが存在するかを取得する
        /// </summary>
        /// <returns>過年度分データが存在する場合はTrue、存在しない場合はFalse。</returns>
        public bool IsExistPastYearData()
        {
            return base.Execute(() =>
                {
                    shinkokushoBLogic.Version = GetVersion();
                    // IsExistPastYearData is a property of the logic, read after Version is set.
                    return shinkokushoBLogic.IsExistPastYearData;
                }
            );
        }
        #endregion

        #region 申告書作成支援ユーティリティ ログ

        /// <summary>
        /// ログ情報管理ロジック
        /// </summary>
        private Models.BizService.BizLogic.IUserLogLogic userLogLogic
        {
            get
            {
                // Resolved on every access and stamped with the accounting version before any log
                // operation.
                var result = container.Resolve<Models.BizService.BizLogic.IUserLogLogic>();
                result.KaikeiMajorVersion = KaikeiVersionMgr.Major;
                result.KaikeiMinorVersion = KaikeiVersionMgr.Minor;
                return result;
            }
        }
        
        #region IUserLogService メンバ

        /// <summary>
        /// 起動ログ出力
        /// </summary>
        public void Bootstrap()
        {
            base.Execute(() =>
                {
                    // Startup, shutdown and print logging each go through base.Execute with no
                    // return value.
                    userLogLogic.Bootstrap();
                }
            );
        }

        /// <summary>
        /// 終了ログ出力
        /// </summary>
        public void Shutdown()
        {
            base.Execute(() =>
                {
                    userLogLogic.Shutdown();
                }
            );
        }

        /// <summary>
        /// 印刷ログ出力
        /// </summary>
        /// <param name="screenName">XMLから呼び出されたSaveDataContractで渡された画面名を渡す</param>
        /// <param name="description">XMLから呼び出されたSaveDataContractで渡された記載内容を渡す</param>
        public void Print(string screenName, string description)
        {
            base.Execute(() =>
                {
                    // The screen name and description are forwarded as given, per the parameter
                    // notes.
                    userLogLogic.Print(screenName, description);
                }
            );
        }

        #endregion

        #endregion 申告書作成支援ユーティリティ ログ

        #region ヘルプサービス

        /// <summary>
        /// ヘルプロジック
        /// </summary>
        private Models.BizService.BizLogic.IHelpLogic helpLogic
        {
            get
            {
                // Resolved without version stamping. Both help methods below use it.
                return container.Resolve<Models.BizService.BizLogic.IHelpLogic>();
            }
        }

        #region IHelpService メンバ

        /// <summary>
        /// 指定した URL のヘルプを表示する
        /// </summary>
        /// <param name="hwnd">親ウィンドウハンドル</param>
        /// <param name="url">URL</param>
        public void ShowHelpByUrl(IntPtr hwnd, string url)
        {
            base.Execute(() =>
                {
                    // The window handle and URL go to the logic unchanged. The explicit return
                    // keeps the lambda an Action.
                    helpLogic.ShowHelpByUrl(hwnd, url);
                    return;
                }
            );
        }

        /// <summary>
        /// 指定したヘルプ ID のヘルプを表示する
        /// </summary>
        /// <param name="hwnd">親ウィンドウハンドル</param>
        /// <param name="helpId">ヘルプ ID</param>
        public void ShowHelpById(IntPtr hwnd, uint helpId)
        {
            base.Execute(() =>
                {
                    // A help ID is an unsigned int, so negative IDs cannot reach the logic through
                    // this method.
                    helpLogic.ShowHelpById(hwnd, helpId);
                    return;
                }
            );
        }

        #endregion

        #endregion

        #region 各サービスメソッド毎の初期化処理


        /// <summary>
        /// 各チェックサービス
        /// </summary>
        /// <param name="action"></param>
        protected override void Execute(Action action)
        {
            // Runs only for calls that write plain Execute (the 勘定科目 Get and Set, and the
            // kessansho methods). Calls written as base.Execute reach ServiceImplBase directly and
            // skip this rebuild.
            InitHashTables();

            base.Execute(action);
        }

        /// <summary>
        /// 各チェックサービス
        /// </summary>
        /// <param name="action"></param>
        protected override TResult Execute<TResult>(Func<TResult> action)
        {
            // Generic counterpart. It rebuilds the dictionaries before any result-returning action
            // that may read kanjoKamokuLogic or kessanshoLogic.
            InitHashTables();

            return base.Execute<TResult>(action);
        }

        /// <summary>
        /// 各チェックサービスの場合、初期化(Dictionaryに格納)する
        /// </summary>
        protected virtual void InitHashTables()
        {
            // Clears the old dictionaries before they are replaced, so any reference still held to
            // them sees them emptied.
            if (kanjoKamokuLogicDic!= null)
                kanjoKamokuLogicDic.Clear();

            if (kessanshoLogicDic != null)
                kessanshoLogicDic.Clear();

            // Building the initializer evaluates every account getter, so each applicable logic is
            // resolved on every call through the override, even logics the request will not use.
            // Keys have '/' removed so they match GetServiceNameOrSuffix's result. Two suffixes
            // that become equal after stripping would make the initializer throw
            // ArgumentException.
            kanjoKamokuLogicDic = new Dictionary<string, Models.BizService.BizLogic.IKanjoKamokuLogic>
            {
                { ServiceResources.サフィックス_勘定科目_一般.Replace("/",string.Empty),kanjoKamokuLogicIppan},
                { ServiceResources.サフィックス_勘定科目_農業.Replace("/",string.Empty),kanjoKamokuLogicNogyo},
                { ServiceResources.サフィックス_勘定科目_不動産.Replace("/",string.Empty),kanjoKamokuLogicFudosan},
                { ServiceResources.サフィックス_勘定科目_不動産兼業.Replace("/",string.Empty),kanjoKamokuLogicSub}
            };

            // Seven statement entries are built the same way. Entries for kinds that checkLogic
            // rejects hold null instead of a resolved logic.
            kessanshoLogicDic = new Dictionary<string, Models.BizService.BizLogic.IKessanshoLogic>
            {
                { ServiceResources.サフィックス_決算書_青一.Replace("/",string.Empty), kessanshoLogic_BIppan},
                { ServiceResources.サフィックス_決算書_青農.Replace("/",string.Empty), kessanshoLogic_BNogyo},
                { ServiceResources.サフィックス_決算書_青不.Replace("/",string.Empty), kessanshoLogic_BFudosan},
                { ServiceResources.サフィックス_決算書_白一.Replace("/",string.Empty), kessanshoLogic_WIppan},
                { ServiceResources.サフィックス_決算書_白不.Replace("/",string.Empty), kessanshoLogic_WFudosan},
                { ServiceResources.サフィックス_決算書_青不兼業.Replace("/",string.Empty), kessanshoLogic_BSub},
                { ServiceResources.サフィックス_決算書_白不兼業.Replace("/",string.Empty), kessanshoLogic_WSub},
            };
        }


       /// <summary>
        /// 自身の(サービス名)を取得する(e-Tax設定サービス,事業所アダプタ,決算書アダプタなど)
        /// </summary>
        /// <param name="serviceNames">e-Tax設定サービス,事業所アダプタなど</param>
        /// <returns>e-Tax設定サービス,事業所アダプタなど</returns>
        internal static string GetServiceNameOrSuffix(string[] serviceNames)
        {
            // The segments of the request's local endpoint address drive the lookup, so this needs
            // an active WCF call. That step is outside the try.
            var localAddress = OperationContext.Current.Channel.LocalAddress.Uri.Segments;
            try
            {
                string serviceName = null;
                // Names are tried in array order, so when several appear in the URI the earliest
                // one in the array wins.
                foreach (var i in serviceNames)
                {
                    // Both sides have '/' removed, so "abc/" and "abc" compare equal. Find returns
                    // null when no segment matches.
                    serviceName =
                        localAddress.ToList().Find(_ => _.Replace("/", string.Empty) == i.Replace("/", string.Empty));
                    if (!string.IsNullOrEmpty(serviceName))
                    {
                        // Returns the segment without '/', the same form as the dictionary keys
                        // built in InitHashTables.
                        return serviceName.Replace("/", string.Empty);
                    }
                }
                // Thrown as the no-match signal and immediately rewrapped by the catch below.
                throw new NullReferenceException();
            }
            catch (Exception exception)
            {
                // Catches every exception from the loop, including the deliberate one above, so
                // callers see InvalidOperationException with the original as the inner exception.
                throw new InvalidOperationException("指定されたURIは対象外です。", exception);
            }
        }
        #endregion
    }
}
