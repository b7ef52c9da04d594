/*
 * Supplies the web addresses of pages and online services the application opens, through one
 * shared instance reached via Singleton. Most getters pass three values to GetFromHKLM: a shared
 * debug service key, a value name for the URL, and the built-in resource URL of the same name.
 * They use the RegistryManager built once in the private constructor and return its result
 * unchanged. Nothing is cached, so each property read repeats the lookup. The Redirect getters and
 * VouchersMNGWebPageURL return resource strings with no lookup, the two login getters build a
 * fresh RegistryManager per read, and FAQURL_EmployeeOL returns null.
 */
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// 共通URL管理クラス
    /// </summary>
    public class PublicURLManager : IPublicURLManager
    {
        #region 実装
        /// <summary>
        /// Holds the one shared instance. It starts null, is filled on the first read of Singleton,
        /// and is not reassigned anywhere else in this class.
        /// </summary>
        private static IPublicURLManager singleton;
        /// <summary>
        /// Registry reader made in the constructor and shared by the lookup getters.
        /// LoginWebPageURL and LoginRedirectURL do not use it; they build their own reader on each
        /// read.
        /// </summary>
        private IRegistryManager registry;
        /// <summary>
        /// The only way callers get an instance, since the constructor is private. It is typed as
        /// IPublicURLManager, so callers see only the interface members and can be given another
        /// implementation of that interface.
        /// </summary>
        public static IPublicURLManager Singleton
        {
            get
            {
                // Lazy creation: on the first read singleton is null, so the constructor runs; on
                // later reads it is set and construction is skipped. Example: reading Singleton
                // twice returns the same reference, and only the first read creates a
                // RegistryManager.
                if (singleton == null)
                {
                    singleton = new PublicURLManager();
                }
                return singleton;
            }
        }
        /// <summary>
        /// Private so no code outside this class can make a second instance; Singleton is its only
        /// caller.
        /// </summary>
        private PublicURLManager()
        {
            // Set here so every lookup getter can assume registry is non-null. It has no other
            // assignment, so one reader serves all reads for the life of the shared instance.
            this.registry = new RegistryManager();
        }
        #endregion

        #region 実装

        #region 汎用URL
        /// <summary>
        /// マイページURLを読み込みます。
        /// </summary>
        public string MyPageURL
        {
            // Pattern used by most getters: the shared debug service key, the value name for this
            // URL, and the default resource URL are passed in that order, and the result is
            // returned as is. To add a URL, add a Registry_ value name and a default resource with
            // matching names and copy this line.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_MyPageURL, Resources.MyPageURL); }

        }

        /// <summary>
        /// 支払登録ページのURLを読み込みます。
        /// </summary>
        public string ProductRegisterURL
        {
            // Same key and pattern as MyPageURL; only the value name and default differ. Keep each
            // Registry_ name paired with its own default resource. Swapping one would mix two
            // pages: the registry value of one with the default of the other.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_ProductRegisterURL, Resources.ProductRegisterURL); }
        }

        /// <summary>
        /// 契約内容ページのURLを読み込みます。
        /// </summary>
        public string ContractInfoURL
        {
            // Another lookup under the shared debug service key. Changing that key's value for
            // this name affects only this getter, since no other property passes
            // Registry_ContractInfoURL.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_ContractInfoURL, Resources.ContractInfoURL); }
        }

        /// <summary>
        /// PWレベル条件付きURLを読み込みます。
        /// </summary>
        public string RequirePasswordURL
        {
            // Same lookup pattern. The result passes through unchanged, so callers get exactly
            // what GetFromHKLM returns, with no trimming or checks here.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_RequirePasswordURL, Resources.RequirePasswordURL); }
        }
        #endregion

        #region ショートカット/スタートメニューから起動されるプログラムのURL

        /// <summary>
        /// 会計オンラインのURLを取得
        /// </summary>
        public string NxKaikeiOLURL
        {
            // Launch URLs in this region use the same debug service key as the general URLs above.
            // Whatever GetFromHKLM reads for that key therefore applies to all of them together,
            // not per product.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_NxKaikeiOLURL, Resources.NxKaikeiOLURL); }
        }

        /// <summary>
        /// 商取オンラインのURLを取得
        /// </summary>
        public string NxCommerceOLURL
        {
            // Same pattern as NxKaikeiOLURL, with its own value name and default resource.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_NxCommerceOLURL, Resources.NxCommerceOLURL); }
        }

        /// <summary>
        /// くちばしのURLを取得
        /// </summary>
        public string NxExpenseOLURL
        {
            // Lookup with its own value name; the property, value name and resource all share the
            // NxExpenseOL stem, which is how the three are matched throughout this class.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_NxExpenseOLURL, Resources.NxExpenseOLURL); }
        }

        /// <summary>
        /// 経費申請中小企業向けのURLを取得
        /// </summary>
        public string NxExpMidOLURL
        {
            // Same pattern; kept separate from NxExpenseOLURL by its own value name, so the two
            // URLs can differ even though both read the same key.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_NxExpMidOLURL, Resources.NxExpMidOLURL); }
        }

        /// <summary>
        /// 証憑管理オンラインのURLを取得
        /// </summary>
        public string NxVouchersOLURL
        {
            // Same pattern. It sits beside VouchersMNGURL and VouchersMNGWebPageURL, but those
            // read other value names or none at all.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_NxVouchersOLURL, Resources.NxVouchersOLURL); }
        }

        /// <summary>
        /// 会計王ＯＬのURLを取得
        /// </summary>
        public string KaikeiOLURL
        {
            // Same pattern. The Kaikei and NxKaikei getters use different value names, so changing
            // one leaves the other as it was.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_KaikeiOLURL, Resources.KaikeiOLURL); }
        }

        /// <summary>
        /// 青色申告ＯＬのURLを取得
        /// </summary>
        public string AoiroOLURL
        {
            // Same pattern; paired with ShiroiroOLURL below, each with its own value name.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_AoiroOLURL, Resources.AoiroOLURL); }
        }

        /// <summary>
        /// 白色申告ＯＬのURLを取得
        /// </summary>
        public string ShiroiroOLURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_ShiroiroOLURL, Resources.ShiroiroOLURL); }
        }

        /// <summary>
        /// 給与計算Ｗｅｂ．ＯＬのURLを取得
        /// </summary>
        public string PayrollOLURL
        {
            // Same pattern; distinct from NxPayrollOLURL, which reads Registry_NxPayrollOLURL.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_PayrollOLURL, Resources.PayrollOLURL); }
        }

        /// <summary>
        /// 給与（Next）のURLを取得
        /// </summary>
        public string NxPayrollOLURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_NxPayrollOLURL, Resources.NxPayrollOLURL); }
        }

        /// <summary>
        /// 勤怠のURLを取得
        /// </summary>
        public string NxAttendexOLURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_NxAttendexOLURL, Resources.NxAttendexOLURL); }
        }

        /// <summary>
        /// 人事 / 配置管理のURLを取得
        /// </summary>
        public string NxHrisOLURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_NxHrisOLURL, Resources.NxHrisOLURL); }
        }

        /// <summary>
        /// スピード見積請求書のURLを取得
        /// </summary>
        public string MisocaURL
        {
            // Same pattern. The property, value name and resource all use the Misoca stem.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_MisocaURL, Resources.MisocaURL); }
        }

        /// <summary>
        /// ビジネスフォン外線　使い放題ＯＬのURLを取得
        /// </summary>
        public string ZEXTOLURL
        {
            // Same pattern; the stem ZEXTOL is upper case in all three names, so searches by name
            // must match that case.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_ZEXTOLURL, Resources.ZEXTOLURL); }
        }

        /// <summary>
        /// ハートフォースのURLを取得
        /// </summary>
        public string HrasstOLURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_HrasstOLURL, Resources.HrasstOLURL); }
        }

        /// <summary>
        /// 年調奉行のURLを取得
        /// </summary>
        public string YCasOLURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_YCasOLURL, Resources.YCasOLURL); }
        }

        /// <summary>
        /// 口座振込依頼のURLを取得
        /// </summary>
        public string YBankOLURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_YBankOLURL, Resources.YBankOLURL); }
        }

        /// <summary>
        /// 社員名簿＆住民税電子送付のURLを取得
        /// </summary>
        public string EmployeeOLURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_EmployeeOLURL, Resources.EmployeeOLURL); }
        }

        /// <summary>
        /// 証憑管理マネージャのURLを取得
        /// </summary>
        public string VouchersMNGURL
        {
            // Lookup-based, unlike VouchersMNGWebPageURL just below, which skips the registry.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_VouchersMNGURL, Resources.VouchersMNGURL); }
        }

        /// <summary>
        /// IDへのログインボタンを表示するページのURLを取る
        /// </summary>
        public string VouchersMNGWebPageURL
        {
            // No registry step: the resource string is returned directly. Its neighbour
            // VouchersMNGURL can be changed through the debug service key, but this one cannot.
            get { return Resources.VouchersMNGWebPageURL; }
        }

        /// <summary>
        /// 資金ナビ(検索)のURLを取得
        /// </summary>
        public string ShikinNavURL
        {
            // The only getter that reads RegistryKey_DebugShikinNaviURL instead of the shared
            // debug service key. The property is named ShikinNavURL, while the value name and
            // resource use ShikinNavi, so search for both spellings when changing it.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugShikinNaviURL, Resources.Registry_ShikinNaviURL, Resources.ShikinNaviURL); }
        }

        /// <summary>
        /// サポートページURLを取得.
        /// </summary>
        public string SupportPageURL
        {
            // Back to the shared debug service key and the usual three arguments.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SupportPageURL, Resources.SupportPageURL); }
        }

        /// <summary>
        /// ＡＩ記帳のログインページを開くURL
        /// </summary>
        public string AiKichoOLURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_AiKichoOLURL, Resources.AiKichoOLURL); }
        }

        /// <summary>
        /// パップページのURLを取る
        /// </summary>
        public string ObtatoPapPageURL
        {
            // Same pattern, with the ObtatoPapPageURL stem in all three names.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_ObtatoPapPageURL, Resources.ObtatoPapPageURL); }
        }

        /// <summary>
        /// 登録情報ページのURLを取る
        /// </summary>
        public string RegInfoChangePageURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_RegInfoChangePageURL, Resources.RegInfoChangePageURL); }
        }

        /// <summary>
        /// 「データ管理」ページのURLを取る
        /// </summary> 
        public string CommonDataPageURL
        {
            // Same pattern as the page URLs above; only the value name and default differ.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_CommonDataPageURL, Resources.CommonDataPageURL); }
        }

        /// <summary>
        /// 業務効率見える化サーベイのURLを取得.
        /// </summary>
        public string OpEfficiencyPageURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_OpEfficiencyPageURL, Resources.OpEfficiencyPageURL); }
        }

        /// <summary>
        /// ITツール導入補助金支援のURLを取得
        /// </summary>
        public string AcquisitionSupportPageURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_AcquisitionSupportPageURL, Resources.AcquisitionSupportPageURL); }
        }

        /// <summary>
        /// 付加価値サービスの案内ページのURLを取る
        /// </summary>
        public string AddedValueURL
        {
            // Same pattern. The promotional page URLs from here to ProductIntroURL each have their
            // own value name under the shared key.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_AddedValueURL, Resources.AddedValueURL); }
        }

        /// <summary>
        /// セミナー情報案内ページのURLを取る
        /// </summary>
        public string ProductSeminarURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_ProductSeminarURL, Resources.ProductSeminarURL); }
        }

        /// <summary>
        /// 消耗品通販の案内ページのURLを取る
        /// </summary>
        public string SuppliesPurchaseURL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_SuppliesPurchaseURL, Resources.SuppliesPurchaseURL); }
        }

        /// <summary>
        /// プロダクト商品案内のURLを取る
        /// </summary>
        public string ProductIntroURL
        {
            // Last lookup-based getter in this region; the redirect region below begins with fixed
            // strings.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_ProductIntroURL, Resources.ProductIntroURL); }
        }

        #endregion

        #region リダイレクト専用URL

        /// <summary>
        /// マイポータルのURLを取る
        /// </summary>
        public string RedirectMyPortalWebURL
        {
            // The Redirect getters return fixed resource strings with no lookup, so every read
            // gives the same value. They cannot be redirected per machine the way the lookup
            // getters can. Note the property name adds a Redirect prefix that the resource name
            // lacks.
            get { return Resources.MyPortalWebURL; }
        }
        
        /// <summary>
        /// IDページのURLを取得
        /// </summary>
        public string RedirectObtatoIdURL
        {
            // Fixed resource string, as for RedirectMyPortalWebURL.
            get { return Resources.ObtatoIdURL; }
        }

        /// <summary>
        /// くちばしページのURLを取得
        /// </summary>
        public string RedirectBnsGrpURL
        {
            get { return Resources.BnsGrpURL; }
        }

        /// <summary>
        /// WEBサイトURL
        /// </summary>
        public string RedirectProductURL
        {
            // Fixed resource. This and the getters down to RedirectObtatoCorporationURL share the
            // same summary text but return different resources, so go by the resource name, not
            // the summary.
            get { return Resources.ProductURL; }
        }

        /// <summary>
        /// WEBサイトURL
        /// </summary>
        public string RedirectBillingURL
        {
            get { return Resources.BillingURL; }
        }

        /// <summary>
        /// WEBサイトURL
        /// </summary>
        public string RedirectSupportTelephoneURL
        {
            get { return Resources.SupportTelephoneURL; }
        }

        /// <summary>
        /// WEBサイトURL
        /// </summary>
        public string RedirectSupportServiceURL
        {
            get { return Resources.SupportServiceURL; }
        }

        /// <summary>
        /// WEBサイトURL
        /// </summary>
        public string RedirectServiceAvailabilityURL
        {
            get { return Resources.ServiceAvailabilityURL; }
        }

        /// <summary>
        /// WEBサイトURL
        /// </summary>
        public string RedirectObtatoCorporationURL
        {
            // Last of the plain resource getters before the FAQ lookups.
            get { return Resources.ObtatoCorporationURL; }
        }

        /// <summary>
        /// FAQ検索画面
        /// </summary>
        public string FAQSearchURL
        {
            // Though placed in the redirect region, the FAQ getters from here on use the registry
            // lookup with the shared debug service key, like the launch URLs.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQSearchURL, Resources.FAQSearchURL); }
        }

        /// <summary>
        /// FAQ会計スタンダード
        /// </summary>
        public string FAQURL_Kaikei_std
        {
            // FAQ edition variants such as std, pro, pro2U and NW each have their own value name
            // and default. Example: FAQURL_Kaikei_pro and FAQURL_Kaikei_pro2U can return different
            // pages although both are for the same product line.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Kaikei_std, Resources.FAQURL_Kaikei_std); }
        }

        /// <summary>
        /// FAQ会計プロフェッショナル
        /// </summary>
        public string FAQURL_Kaikei_pro
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Kaikei_pro, Resources.FAQURL_Kaikei_pro); }
        }

        /// <summary>
        /// FAQ会計プロフェッショナル（２ユーザ）
        /// </summary>
        public string FAQURL_Kaikei_pro2U
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Kaikei_pro2U, Resources.FAQURL_Kaikei_pro2U); }
        }

        /// <summary>
        /// FAQ会計NW
        /// </summary>
        public string FAQURL_Kaikei_NW
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Kaikei_NW, Resources.FAQURL_Kaikei_NW); }
        }

        /// <summary>
        /// FAQアフィリエイト会計スタンダード
        /// </summary>
        public string FAQURL_Kaikei_AE
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Kaikei_AE, Resources.FAQURL_Kaikei_AE); }
        }

        /// <summary>
        /// FAQ青色申告オンライン
        /// </summary>
        public string FAQURL_Aoiro
        {
            // FAQURL_Aoiro and FAQURL_AoiroOL below are separate getters with separate value
            // names, even though both summaries name the same product.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Aoiro, Resources.FAQURL_Aoiro); }
        }

        /// <summary>
        /// FAQ販売管理
        /// </summary>
        public string FAQURL_Hanbai_std
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Hanbai_std, Resources.FAQURL_Hanbai_std); }
        }

        /// <summary>
        /// FAQ商取引プロフェッショナル
        /// </summary>
        public string FAQURL_Hanbai_pro
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Hanbai_pro, Resources.FAQURL_Hanbai_pro); }
        }

        /// <summary>
        /// FAQ商取引プロフェッショナル（２ユーザ）
        /// </summary>
        public string FAQURL_Hanbai_pro2U
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Hanbai_pro2U, Resources.FAQURL_Hanbai_pro2U); }
        }

        /// <summary>
        /// FAQ商取引プロフェッショナル（５ユーザ）
        /// </summary>
        public string FAQURL_Hanbai_pro5U
        {
            // Same pattern; the 5U variant exists only for the Hanbai group in this class.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Hanbai_pro5U, Resources.FAQURL_Hanbai_pro5U); }
        }
        
        /// <summary>
        /// FAQ商取引NW
        /// </summary>
        public string FAQURL_Hanbai_NW
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Hanbai_NW, Resources.FAQURL_Hanbai_NW); }
        }

        /// <summary>
        /// FAQ給与計算Web．プロフェッショナル
        /// </summary>
        public string FAQURL_Payroll
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Payroll, Resources.FAQURL_Payroll); }
        }

        /// <summary>
        /// FAQ給与大臣Ver.5.0
        /// </summary>
        public string FAQURL_Kyuyo
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Kyuyo, Resources.FAQURL_Kyuyo); }
        }

        /// <summary>
        /// FAQ顧客大臣.Plus
        /// </summary>
        public string FAQURL_Kokyaku
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Kokyaku, Resources.FAQURL_Kokyaku); }
        }

        /// <summary>
        /// FAQ請求大臣
        /// </summary>
        public string FAQURL_Seikyu
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Seikyu, Resources.FAQURL_Seikyu); }
        }

        /// <summary>
        /// FAQ会計オンライン
        /// </summary>
        public string FAQURL_KaikeiOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_KaikeiOL, Resources.FAQURL_KaikeiOL); }
        }

        /// <summary>
        /// FAQ白色申告オンライン
        /// </summary>
        public string FAQURL_ShiroiroOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_ShiroiroOL, Resources.FAQURL_ShiroiroOL); }
        }

        /// <summary>
        /// FAQ青色申告オンライン
        /// </summary>
        public string FAQURL_AoiroOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_AoiroOL, Resources.FAQURL_AoiroOL); }
        }

        /// <summary>
        /// FAQ給与計算Web．オンライン
        /// </summary>
        public string FAQURL_PayrollOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_PayrollOL, Resources.FAQURL_PayrollOL); }
        }

        /// <summary>
        /// FAQ給与Next　オンライン
        /// </summary>
        public string FAQURL_NxPayrollOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_NxPayrollOL, Resources.FAQURL_NxPayrollOL); }
        }

        /// <summary>
        /// FAQ給与Nxスタンダード
        /// </summary>
        public string FAQURL_NxPayrollStandard
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_NxPayrollStandard, Resources.FAQURL_NxPayrollStandard); }
        }

        /// <summary>
        /// FAQ勤怠Next　オンライン
        /// </summary>
        public string FAQURL_NxAttendexOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_NxAttendexOL, Resources.FAQURL_NxAttendexOL); }
        }

        /// <summary>
        /// FAQ人事／配置管理 オンライン
        /// </summary>
        public string FAQURL_NxHrisOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_NxHrisOL, Resources.FAQURL_NxHrisOL); }
        }

        /// <summary>
        /// FAQ社員名簿＆住民税電子送付
        /// </summary>
        public string FAQURL_EmployeeOL
        {
            // Returns null on every read, with no lookup and no resource, unlike every other FAQ
            // getter. Code that builds links from FAQ URLs must handle null for this product.
            get { return null; }
        }

        /// <summary>
        /// FAQスピード見積請求書
        /// </summary>
        public string FAQURL_Misoca
        {
            // Back to the usual lookup for the remaining FAQ getters.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_Misoca, Resources.FAQURL_Misoca); }
        }

        /// <summary>
        /// FAQ会計Next　オンライン
        /// </summary>
        public string FAQURL_NxKaikeiOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_NxKaikeiOL, Resources.FAQURL_NxKaikeiOL); }
        }

        /// <summary>
        /// FAQ商取引Next　オンライン
        /// </summary>
        public string FAQURL_NxCommerceOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_NxCommerceOL, Resources.FAQURL_NxCommerceOL); }
        }

        /// <summary>
        /// FAQくちばしNext　オンライン
        /// </summary>
        public string FAQURL_NxExpenseOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_NxExpenseOL, Resources.FAQURL_NxExpenseOL); }
        }

        /// <summary>
        /// FAQ証憑管理 オンライン
        /// </summary>
        public string FAQURL_NxVouchersOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_NxVouchersOL, Resources.FAQURL_NxVouchersOL); }
        }

        /// <summary>
        /// FAQ ビジネスフォン 外線電話 使い放題 オンライン
        /// </summary>
        public string FAQURL_ZEXTOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_ZEXTOL, Resources.FAQURL_ZEXTOL); }
        }

        /// <summary>
        /// FAQ ハートフォース オンライン
        /// </summary>
        public string FAQURL_HrasstOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_HrasstOL, Resources.FAQURL_HrasstOL); }
        }

        /// <summary>
        /// FAQ くちばし中小企業 オンライン
        /// </summary>
        public string FAQURL_NxExpMidOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_NxExpMidOL, Resources.FAQURL_NxExpMidOL); }
        }

        /// <summary>
        /// FAQ 年調奉行 オンライン
        /// </summary>
        public string FAQURL_YCasOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_YCasOL, Resources.FAQURL_YCasOL); }
        }

        /// <summary>
        /// FAQ 口座振込依頼 オンライン
        /// </summary>
        public string FAQURL_YBankOL
        {
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_YBankOL, Resources.FAQURL_YBankOL); }
        }

        /// <summary>
        /// FAQ ＡＩ記帳 オンライン
        /// </summary>
        public string FAQURL_AiKichoOL
        {
            // Last FAQ getter; it uses the same stem, AiKichoOL, as AiKichoOLURL, but with the
            // FAQURL_ prefix.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FAQURL_AiKichoOL, Resources.FAQURL_AiKichoOL); }
        }

        /// <summary>
        /// 「そもそも何の製品?」ページのURL
        /// </summary>
        public string WhatsConfOpURL
        {
            // The value name here comes from RegistryKey_WhatsConfOpURL, not a Registry_ entry as
            // in most getters. It is still passed second, as the value name under the shared debug
            // service key.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.RegistryKey_WhatsConfOpURL, Resources.WhatsConfOpURL); }
        }

        /// <summary>
        /// ＹドライブからWEBブラウザでページを開く際に元ページのURLをセットするためのURL
        /// </summary>
        public string OpenFromYDriveURL
        {
            // Same naming as WhatsConfOpURL: a RegistryKey_ resource is passed as the value name,
            // with the shared debug service key first.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.RegistryKey_OpenFromYDriveURL, Resources.OpenFromYDriveURL); }
        }

        /// <summary>
        /// 専用ポータルへの移行ページURLを取得するメソッド
        /// </summary>
        public string RedirectPageShareDataDescriptionURL
        {
            // Fixed resource string with no lookup, like the other Redirect getters.
            get { return Resources.ShareDataDescriptionURL; }
        }

        /// <summary>
        /// ログイン画面URLを取得するメソッド
        /// </summary>
        public string LoginWebPageURL
        {
            // Builds a new RegistryManager on each read instead of using the registry field, and
            // calls GetFromHKLM through IRegistryManager, the type the field is declared as. The
            // result does not depend on the reader set in the constructor. The arguments keep the
            // usual key, value name, default order.
            get { return ((IRegistryManager)new RegistryManager()).GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_LoginWebPageURL, Resources.LoginWebPageURL); }
        }

        /// <summary>
        /// ログイン画面URLを取得するメソッド
        /// </summary>
        public string LoginRedirectURL
        {
            // Same fresh-reader approach as LoginWebPageURL, with its own value name and default.
            // The two are separate reads through separate readers, so nothing ties their results
            // to each other.
            get { return ((IRegistryManager)new RegistryManager()).GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_LoginRedirectURL, Resources.LoginRedirectURL); }
        }

        #endregion
        #endregion
    }
}
