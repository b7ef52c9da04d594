/*
 * Declares a read-only catalogue of URL strings, so callers look an address up by property instead
 * of holding it themselves. Every member is a get-only string, so the implementation picks each
 * value and callers cannot change it through this interface. By name, the members fall into
 * groups: product and service pages, Redirect pages, FAQURL_ pages per product, and login pages.
 */
namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// Nothing here states whether a value may be null or empty, so callers should not assume
    /// either without checking the implementation they receive.
    /// </summary>
    public interface IPublicURLManager
    {
        string MyPageURL { get; }
        string ProductRegisterURL { get; }
        string ContractInfoURL { get; }

        string RequirePasswordURL { get; }

        string KaikeiOLURL { get; }

        string AoiroOLURL { get; }

        string ShiroiroOLURL { get; }

        string PayrollOLURL { get; }

        string NxPayrollOLURL { get; }

        string NxAttendexOLURL { get; }

        string NxHrisOLURL { get; }

        string MisocaURL { get; }

        string EmployeeOLURL { get; }

        string NxKaikeiOLURL { get; }

        string NxCommerceOLURL { get; }

        string NxExpenseOLURL { get; }

        string NxVouchersOLURL { get; }

        string ZEXTOLURL { get; }

        string HrasstOLURL { get; }

        string NxExpMidOLURL { get; }

        string YCasOLURL { get; }

        string YBankOLURL { get; }

        string AiKichoOLURL { get; }

        string VouchersMNGURL { get; }

        string VouchersMNGWebPageURL { get; }

        string ShikinNavURL { get; }

        string SupportPageURL { get; }
        
        string ObtatoPapPageURL { get; }

        string RegInfoChangePageURL { get; }

        string CommonDataPageURL { get; }

        string OpEfficiencyPageURL { get; }

        string AcquisitionSupportPageURL { get; }

        string AddedValueURL { get; }

        string ProductSeminarURL { get; }

        string SuppliesPurchaseURL { get; }

        string ProductIntroURL { get; }

        /// <summary>
        /// Properties with the Redirect prefix form a group of their own, separate from the direct
        /// page addresses above.
        /// </summary>
        string RedirectMyPortalWebURL { get; }

        string RedirectObtatoIdURL { get; }

        string RedirectBnsGrpURL { get; }

        string RedirectProductURL { get; }

        string RedirectBillingURL { get; }

        string RedirectSupportTelephoneURL { get; }

        string RedirectSupportServiceURL { get; }

        string RedirectServiceAvailabilityURL { get; }

        string RedirectObtatoCorporationURL { get; }

        /// <summary>
        /// FAQSearchURL is the only FAQ entry not tied to a product name; the FAQURL_ entries that
        /// follow each carry one.
        /// </summary>
        string FAQSearchURL { get; }

        /// <summary>
        /// Some products have several FAQ entries, told apart by an edition suffix such as _std,
        /// _pro, _pro2U or _NW.
        /// </summary>
        string FAQURL_Kaikei_std { get; }

        string FAQURL_Kaikei_pro { get; }

        string FAQURL_Kaikei_pro2U { get; }

        string FAQURL_Kaikei_NW { get; }

        string FAQURL_Kaikei_AE { get; }

        string FAQURL_Aoiro { get; }

        string FAQURL_Hanbai_std { get; }

        string FAQURL_Hanbai_pro { get; }

        string FAQURL_Hanbai_pro2U { get; }

        string FAQURL_Hanbai_pro5U { get; }

        string FAQURL_Hanbai_NW { get; }

        string FAQURL_Payroll { get; }

        string FAQURL_Kyuyo { get; }

        string FAQURL_Kokyaku { get; }

        string FAQURL_Seikyu { get; }

        /// <summary>
        /// From here most FAQURL_ entries pair by name with an OLURL property above, for example
        /// FAQURL_KaikeiOL with KaikeiOLURL; FAQURL_NxPayrollStandard has no such partner.
        /// </summary>
        string FAQURL_KaikeiOL { get; }

        string FAQURL_AoiroOL { get; }

        string FAQURL_ShiroiroOL { get; }

        string FAQURL_PayrollOL { get; }

        string FAQURL_NxPayrollOL { get; }

        string FAQURL_NxPayrollStandard { get; }

        string FAQURL_NxAttendexOL { get; }

        string FAQURL_NxHrisOL { get; }

        string FAQURL_EmployeeOL { get; }

        string FAQURL_Misoca { get; }

        string FAQURL_NxKaikeiOL { get; }

        string FAQURL_NxCommerceOL { get; }

        string FAQURL_NxExpenseOL { get; }

        string FAQURL_NxVouchersOL { get; }

        string FAQURL_ZEXTOL { get; }

        string FAQURL_HrasstOL { get; }

        string FAQURL_NxExpMidOL { get; }

        string FAQURL_YCasOL { get; }

        string FAQURL_YBankOL { get; }

        string FAQURL_AiKichoOL { get; }

        string WhatsConfOpURL { get; }

        string OpenFromYDriveURL { get; }

        string RedirectPageShareDataDescriptionURL { get; }

        /// <summary>
        /// The login addresses come as two separate members, one for the web page and one for the
        /// redirect.
        /// </summary>
        string LoginWebPageURL { get; }

        string LoginRedirectURL { get; }
    }
}
