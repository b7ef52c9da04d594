/*
 * Defines shipping-related enumerations; the invoice and cool kinds tag each member with a
 * LocalizableDescription keyed by the member's own name and the Resources type.
 */
using Obtato.App.Atena.FriendlyEnumValues;
using Obtato.App.Atena.Properties;

namespace Obtato.App.Atena.Model
{
	/// <summary>
	/// The numbers are not contiguous (1 and 6 are absent), so stored values must keep these exact
	/// numbers, and an arbitrary int cast here may match no member.
	/// </summary>
	public enum enumY_InvoiceKind
	{
		[LocalizableDescription("PAYMENT", typeof(Resources))]
		PAYMENT = 0,        // 元払い
        [LocalizableDescription("COLLECTONDELIVERY", typeof(Resources))]
		COLLECTONDELIVERY = 2,  // 着払い
        [LocalizableDescription("NORMALMAIL", typeof(Resources))]
		NORMALMAIL = 3,     // 普通郵便
        [LocalizableDescription("TIMESERVICE", typeof(Resources))]
		TIMESERVICE = 4,        // タイム・サービス
        [LocalizableDescription("AFTERPAYMENT", typeof(Resources))]
		AFTERPAYMENT = 5,       // 後払い
        [LocalizableDescription("NEKOPOS", typeof(Resources))]
		NEKOPOS = 7,            // ネコポス
        [LocalizableDescription("COMPACT", typeof(Resources))]
		COMPACT = 8,            // コンパクト
        [LocalizableDescription("COMPACTCOLLECT", typeof(Resources))]
		COMPACTCOLLECT = 9          // コンパクト着払い
	};

	public enum enumY_CoolKind
	{
		[LocalizableDescription("NORMAL", typeof(Resources))]
		NORMAL = 0,     // 一般
		[LocalizableDescription("COOLFREEZE", typeof(Resources))]
		COOLFREEZE = 1, // クール便
		[LocalizableDescription("COLDSTORAGE", typeof(Resources))]
		COLDSTORAGE = 2 // 冷凍
	}

    /// <summary>
    /// 最終印刷配送業者
    /// </summary>
	public enum enumLastInvoiceType
	{
		/// <summary>
		/// Unlike the two enums above, these members carry no description attributes.
		/// </summary>
		GALDENEX=0,
		SAGAWA=1,
		SEINO=2,
		NIHONYUBIN=3
	};
}
