/*
 * Holds the settings for one invoice, split into Y_, S_ and K_ field groups that each use their
 * own enums. The constructor gives every property a starting value, so strings start empty rather
 * than null.
 */
namespace Obtato.App.Atena.Model
{
    class InvoiceSetting
    {
        public static readonly enumK_PayKind K_PayKind_DefaultVal = enumK_PayKind.PREPAY;
        public static readonly enumK_InvoiceKind K_InvoiceKind_DefaultVal = enumK_InvoiceKind.PARCELSERVICE;
        public static readonly decimal K_NumberOfPackages_DefaultVal = 1;
        /// <summary>
        /// Same values as the defaults but held separately, so changing a default leaves the fixed
        /// value untouched.
        /// </summary>
        public static readonly decimal K_NumberOfPackages_FixedVal = 1;
        public static readonly enumK_PayKind K_PayKind_FixedVal = enumK_PayKind.PREPAY;
        public int LastInvoiceType { get; set; }            // 直前の帳票種類
        public string Y_DemandPaymentCustomerNo { get; set; }     // 請求管理CD
        public string Y_DemandPaymentClassNo { get; set; }        // 請求分類CD
        public string Y_FareManagementNo { get; set; }          // 料金管理№
        public enumY_InvoiceKind Y_InvoiceKind { get; set; }        // 送り状種類
        public enumY_CoolKind Y_CoolKind { get; set; }           // クール区分
        public enumS_InvoiceKind S_InvoiceKind { get; set; }        // 送り状種類
        public enumS_CoolKind S_CoolKind { get; set; }           // クール区分
        public enumS_PayKind S_PayKind { get; set; }           // 支払い区分コード
        public string K_ShipperNo { get; set; }             // 荷送人注番
        public enumK_PayKind K_PayKind { get; set; }           // 支払い区分コード
        public enumK_InvoiceKind K_InvoiceKind { get; set; }        // 送り状種類
        /// <summary>
        /// Nullable, so it can be set to null even though the constructor starts it at 1.
        /// </summary>
        public decimal? K_NumberOfPackages { get; set; }      // PCRレコード：取扱個数

        public InvoiceSetting()
        {
            LastInvoiceType = 0;
            Y_DemandPaymentCustomerNo = "";
            Y_DemandPaymentClassNo = "";
            Y_FareManagementNo = "";
            Y_InvoiceKind = enumY_InvoiceKind.PAYMENT;
            Y_CoolKind = enumY_CoolKind.NORMAL;
            S_InvoiceKind = enumS_InvoiceKind.PARCELSERVICE;
            // enumS_CoolKind starts at 1, so the implicit default of 0 would match no defined
            // member; this sets one explicitly.
            S_CoolKind = enumS_CoolKind.S_COOLNORMAL;
            S_PayKind = enumS_PayKind.PREPAY;
            K_ShipperNo = "";
            // K_ fields take the shared DefaultVal statics, which keeps new instances in step with
            // them.
            K_InvoiceKind = K_InvoiceKind_DefaultVal;
            K_PayKind = K_PayKind_DefaultVal;
            K_NumberOfPackages = K_NumberOfPackages_DefaultVal;
        }
  }     
}
