using Obtato.App.Atena.FriendlyEnumValues;
using Obtato.App.Atena.Properties;

namespace Obtato.App.Atena.Model
{
    /// <summary>
    /// Each LocalizableDescription key must name a string in Resources, which supplies the member's
    /// display text.
    /// </summary>
    public enum enumS_InvoiceKind
    {
        [LocalizableDescription("PARCELSERVICE", typeof(Resources))]
        PARCELSERVICE = 0,
        [LocalizableDescription("MAILSERVICE", typeof(Resources))]
        MAILSERVICE = 1
    }
    /// <summary>
    /// Numbering starts at 1, so 0 is not a defined member.
    /// </summary>
    public enum enumS_CoolKind
    {
        [LocalizableDescription("S_COOLNORMAL", typeof(Resources))]
        S_COOLNORMAL = 1,
        [LocalizableDescription("S_COOLFREEZE", typeof(Resources))]
        S_COOLFREEZE = 2,
        [LocalizableDescription("S_COLDSTORAGE", typeof(Resources))]
        S_COLDSTORAGE = 3
    }
    public enum enumS_PayKind
    {
        [LocalizableDescription("PREPAY", typeof(Resources))]
        PREPAY = 1,
        [LocalizableDescription("AFTERPAY", typeof(Resources))]
        AFTERPAY = 2
    }

    // enumY_InvoiceKind and enumY_CoolKind of another version: the fuller copies in Y_EnumDef.cs are built.
#if OTHER_VERSION_Y_ENUMS
    public enum enumY_InvoiceKind
    {
        [LocalizableDescription("PAYMENT", typeof(Resources))]
        PAYMENT = 0,
        [LocalizableDescription("AFTERPAYMENT", typeof(Resources))]
        AFTERPAYMENT = 1,
        [LocalizableDescription("COLLECTONDELIVERY", typeof(Resources))]
        COLLECTONDELIVERY = 2,
    }
    public enum enumY_CoolKind
    {
        [LocalizableDescription("NORMAL", typeof(Resources))]
        NORMAL = 0,
        [LocalizableDescription("COOLFREEZE", typeof(Resources))]
        COOLFREEZE = 1,
        [LocalizableDescription("COMPACT", typeof(Resources))]
        COMPACT = 2,
        [LocalizableDescription("COMPACTCOLLECT", typeof(Resources))]
        COMPACTCOLLECT = 3,
    }

#endif

    /// <summary>
    /// Values 1 and 3 are explicit; renumbering changes what an existing integer maps to.
    /// </summary>
    public enum enumK_PayKind
    {
        /// <summary>
        /// K_-prefixed keys give display text separate from enumS_PayKind's PREPAY and AFTERPAY.
        /// </summary>
        [LocalizableDescription("K_PREPAY", typeof(Resources))]
        PREPAY = 1,
        [LocalizableDescription("K_AFTERPAY", typeof(Resources))]
        AFTERPAY = 3
    }

    /// <summary>
    /// Numbers have gaps (0, 1, 3, 8, 9); existing members must keep theirs and new ones need
    /// unused numbers.
    /// </summary>
    public enum enumK_InvoiceKind
    {
        [LocalizableDescription("K_NORMALSERVICE", typeof(Resources))]
        NORMALSERVICE = 0,
        [LocalizableDescription("K_PARCELSERVICE", typeof(Resources))]
        PARCELSERVICE = 1,
        [LocalizableDescription("K_MINISERVICE", typeof(Resources))]
        MINISERVICE = 3,
        [LocalizableDescription("K_MAILORDERSERVICE", typeof(Resources))]
        MAILORDERSERVICE = 8,
        [LocalizableDescription("K_BUSINESSSERVICE", typeof(Resources))]
        BUSINESSSERVICE = 9,
    }
}
