using System;

namespace Obtato.VoucherViewer.UI.ViewModel
{
    /// <summary>
    /// 未取引原因種別
    /// </summary>
    [Flags]
    public enum IncompleteContentType : byte
    {
        /// <summary>日付</summary>
        Date = 0x01,

        /// <summary>金額</summary>
        Amount = 0x02,

        /// <summary>摘要</summary>
        Content = 0x04,

        /// <summary>範囲</summary>
        Range = 0x08,

        /// <summary>対象外</summary>
        NonTarget = 0x10,

        /// <summary>複数税率数</summary>
        NumOfMultipleTaxRates = 0x20,

        /// <summary>軽減税率確定</summary>
        DecideReducedTaxRates = 0x40,
    }
}
